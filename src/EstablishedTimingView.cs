/*
 * Lists 17 fixed display modes in a grid whose check column holds the strings "true" or "false" in
 * a DataTable, and converts those checks to and from a '0'/'1' character string under the
 * "EstablishedTiming" key of a shared dictionary. SetDicToPage loads that string into the table
 * and sets whether the page is editable, and SetPageValueToDic writes the table back into the
 * string. The grid itself is read-only, so checks change only through the cell-click handler while
 * editing is on, or through the Clear All and Select All buttons, which are shown only in edit
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public partial class EstablishedTimingView : UserControl, PageInfo
    {
        /// <summary>
        /// Backing store for the grid: column 0 holds the check state as text and column 1 the mode
        /// label. Every loop below assumes rows 0 to 16 exist in this order.
        /// </summary>
        private DataTable resolutionDataTable = new DataTable();
        private bool isEdit;
        /// <summary>
        /// Buffer for the "EstablishedTiming" string, where index i matches table row i. The loops
        /// never touch positions 17 onward, so those keep whatever they last held.
        /// </summary>
        private char[] selectedResolution = new char[24];
        /// <summary>
        /// Mirrors the last SetShow call rather than reading Visible.
        /// </summary>
        private bool isShow;

        public EstablishedTimingView()
        {
            InitializeComponent();
            DataGridViewBinding();
        }

        public EstablishedTimingView(bool flg)
        {
            InitializeComponent();
            DataGridViewBinding();
            // Set after binding, so the defaults from initValue are in place whichever constructor
            // runs.
            this.isEdit = flg;
        }

        #region PageInfo 成員

        public void InitPage(string tagStr, System.Windows.Forms.Panel panel)
        {
            this.Tag = tagStr;
            this.Parent = panel;
        }
        #endregion
        #region DataGridViewBinding
        private void DataGridViewBinding()
        {
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "checkItems";
            this.resolutionDataTable.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "resolutionItems";
            this.resolutionDataTable.Columns.Add(dc);
            this.initValue(ref this.resolutionDataTable);
            resolutionGridView.DataSource = this.resolutionDataTable;
        }

        /// <summary>
        /// Adds 17 empty rows, fills in the labels, then checks six defaults: rows 1, 9, 13, 14, 15
        /// and 16. Unset check cells stay DBNull, which the grid shows as unchecked and which never
        /// equals "true" in the loops below.
        /// </summary>
        private void initValue(ref DataTable dt)
        {
            for (int i = 0; i < 17; i++)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            dt.Rows[0][1] = "720x400 @ 70Hz";
            dt.Rows[1][1] = "720x400 @ 88Hz";
            dt.Rows[2][1] = "640x480 @ 60Hz";
            dt.Rows[3][1] = "640x480 @ 67Hz";
            dt.Rows[4][1] = "640x480 @ 72Hz";
            dt.Rows[5][1] = "640x480 @ 75Hz";
            dt.Rows[6][1] = "800x600 @ 56Hz";
            dt.Rows[7][1] = "800x600 @ 60Hz";
            dt.Rows[8][1] = "800x600 @ 72Hz";
            dt.Rows[9][1] = "800x600 @ 75Hz";
            dt.Rows[10][1] = "832x624 @ 75Hz(Apple Macintosh II)";
            dt.Rows[11][1] = "1024x768 @ 87Hz,interlaced(1024*768i)";
            dt.Rows[12][1] = "1024x768 @ 60Hz";
            dt.Rows[13][1] = "1024x768 @ 70Hz";
            dt.Rows[14][1] = "1024x768 @ 75Hz";
            dt.Rows[15][1] = "1280x1024 @ 75Hz";
            dt.Rows[16][1] = "1152x870 @ 75Hz(Apple Macintosh II)";
            dt.Rows[1][0] = "true";
            dt.Rows[9][0] = "true";
            dt.Rows[13][0] = "true";
            dt.Rows[14][0] = "true";
            dt.Rows[15][0] = "true";
            dt.Rows[16][0] = "true";
        }
        #endregion

        #region Method to use
        public System.Data.DataTable GetResolutionData()
        {
            return resolutionDataTable;
        }

        /// <summary>
        /// Replaces the table that the grid and all loops use, so the new table needs the same two
        /// columns and at least 17 rows.
        /// </summary>
        public void SetResolutionData(System.Data.DataTable dt)
        {
            this.resolutionDataTable = dt;
            resolutionGridView.DataSource = dt;
        }
        #endregion
        #region DataGridView Events
        private void resolutionGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!isEdit)
            {
                return;
            }
            // Uses the current row, which full-row selection moves to the clicked row. Any value
            // other than "true", DBNull included, toggles to "true".
            int rowIndex = resolutionGridView.CurrentRow.Index;  
            if (resolutionDataTable.Rows[rowIndex][0].ToString() == "true")
            {
                resolutionDataTable.Rows[rowIndex][0] = "false";
            }
            else
            {
                resolutionDataTable.Rows[rowIndex][0] = "true";
            }
        }
        #endregion
        #region PageInfo 成員

        public void SetDicToPage(System.Collections.Generic.Dictionary<string, string> dic, bool flg)
        {//設定值到頁面
            this.isEdit = flg;
            string resolution = dic["EstablishedTiming"];
            // An empty value becomes 24 zeros, which leaves every mode unchecked. The string needs
            // at least 17 characters, and any character other than '0' counts as checked, e.g.
            // "1000…" checks only row 0.
            if (resolution.Equals(String.Empty))
            {
                resolution = new String('0', 24);
            }
            selectedResolution = resolution.ToCharArray();
            for (int i = 0; i < 17; i++)
            {
                if (selectedResolution[i] == '0')
                {
                    resolutionDataTable.Rows[i][0] = "false";
                }
                else
                {
                    resolutionDataTable.Rows[i][0] = "true";
                }
            }
            // In edit mode the working buttons replace the grey labels drawn at the same spots;
            // otherwise the labels stand in as disabled-looking copies.
            if (flg)
            {
                labClearAll.Hide();
                labSelectAll.Hide();
                butClearAll.Show();
                butSelectAll.Show();
            }
            else
            {
                labClearAll.Show();
                labSelectAll.Show();
                butClearAll.Hide();
                butSelectAll.Hide();
            }
        }

        /// <summary>
        /// Rebuilds only the first 17 characters from the table and then reports success
        /// unconditionally.
        /// </summary>
        public bool SetPageValueToDic(ref System.Collections.Generic.Dictionary<string, string> dic)
        {//儲存值到dictionary
            for (int i = 0; i < 17; i++)
            {
                if (resolutionDataTable.Rows[i][0].ToString() == "true")
                {
                    selectedResolution[i] = '1';
                }
                else
                {
                    selectedResolution[i] = '0';
                }
            }
            dic["EstablishedTiming"] = new string(selectedResolution);
            return true;
        }

        public void SetShow(bool flg)
        {
            if (flg)
            {
                this.Show();
                isShow = true;
            }
            else
            {
                this.Hide();
                isShow = false;
            }
        }

        public bool IsShow()
        {
            return isShow;
        }

        public string GetClassName()
        {
            return String.Empty;
        }
        #endregion

        private void butClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 17; i++)
            {
                resolutionDataTable.Rows[i][0] = "false";
            }
        }

        private void butSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 17; i++)
            {
                resolutionDataTable.Rows[i][0] = "true";
            }
        }

        #region control buttom color
        /// <summary>
        /// Sets a blue border while the button is pressed and restores grey on release, where
        /// MouseUp also returns focus to the grid.
        /// </summary>
        private void butColor_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(21, 133, 223);
        }

        private void butColor_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            resolutionGridView.Focus();
        }

        private void labDis_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ((Label)sender).ClientRectangle
                , Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid);
        }

        private void but_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(21, 133, 223);
        }

        private void but_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
        }
        #endregion
    }
}
