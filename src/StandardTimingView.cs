/*
 * Edits eight standard timings in a three-column grid. Each row is mirrored to a dictionary key
 * from "StandardTiming1" to "StandardTiming8" as "H,ratio,rate", and an empty string marks an
 * unused row. SetPageValueToDic builds all eight strings first and writes them only if every used
 * row validates, so a rejection leaves all eight keys unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class StandardTimingView : UserControl, PageInfo
    {
        private Label labTitle;
        private DataGridView timingGridView;
        private DataGridViewTextBoxColumn hActivePixel;
        private DataGridViewComboBoxColumn aspectRatio;
        private DataGridViewTextBoxColumn refreshRate;
        private bool isShow;

        public StandardTimingView()
        {
            InitializeComponent();
        }

        public void InitPage(string tagStr, Panel panel)
        {
            this.Tag = tagStr;
            this.Parent = panel;
        }

        public void SetDicToPage(Dictionary<string, string> dic, bool flg)
        {
            for (int i = 0; i < 8; i++)
            {
                // "H,ratio,rate"，空字符串为未使用
                string[] values = dic["StandardTiming" + (i + 1)].Split(',');
                for (int j = 0; j < 3; j++)
                {
                    // Any value that does not split into exactly three parts, including the empty
                    // string, clears the row.
                    timingGridView[j, i].Value = values.Length == 3 ? values[j] : null;
                }
            }
            timingGridView.ReadOnly = !flg;
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            // Commits a cell that is still being edited, so its typed text is in Value before it
            // is read.
            timingGridView.EndEdit();
            string[] timings = new string[8];
            for (int i = 0; i < 8; i++)
            {
                string h = Convert.ToString(timingGridView[0, i].Value);
                string ratio = Convert.ToString(timingGridView[1, i].Value);
                string rate = Convert.ToString(timingGridView[2, i].Value);
                string name = "Standard Timing " + (i + 1);
                timings[i] = String.Empty;
                // An empty H cell marks the row as unused even if ratio or rate are filled in, and
                // those values are dropped on save.
                if (h.Equals(String.Empty))
                {
                    continue;
                }
                // H must be 256-2288 in steps of 8, so 1920 passes and 1366 fails (remainder 6). A
                // ratio must be chosen from the combo box, and the rate must be a whole number
                // from 60 to 123.
                if (!PageCheck.Number(h, name + " H active pixels", 256, 2288, 8)
                    || !PageCheck.Valid(!ratio.Equals(String.Empty), name + " aspect ratio: 16:10, 4:3, 5:4, 16:9")
                    || !PageCheck.Number(rate, name + " refresh rate", 60, 123, 1))
                {
                    return false;
                }
                timings[i] = h + "," + ratio + "," + rate;
            }
            for (int i = 0; i < 8; i++)
            {
                dic["StandardTiming" + (i + 1)] = timings[i];
            }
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

        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.timingGridView = new DataGridView();
            this.hActivePixel = new DataGridViewTextBoxColumn();
            this.aspectRatio = new DataGridViewComboBoxColumn();
            this.refreshRate = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.timingGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Standard Timings";
            // 
            // timingGridView
            // 
            this.timingGridView.AllowUserToAddRows = false;
            this.timingGridView.AllowUserToDeleteRows = false;
            this.timingGridView.AllowUserToResizeColumns = false;
            this.timingGridView.AllowUserToResizeRows = false;
            this.timingGridView.BackgroundColor = Color.FromArgb(242, 242, 242);
            this.timingGridView.BorderStyle = BorderStyle.None;
            this.timingGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.timingGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.hActivePixel,
            this.aspectRatio,
            this.refreshRate});
            this.timingGridView.DefaultCellStyle.BackColor = Color.FromArgb(237, 247, 254);
            this.timingGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(150, 203, 245);
            this.timingGridView.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.timingGridView.GridColor = Color.FromArgb(178, 178, 178);
            this.timingGridView.Location = new Point(11, 50);
            this.timingGridView.MultiSelect = false;
            this.timingGridView.Name = "timingGridView";
            this.timingGridView.RowHeadersVisible = false;
            this.timingGridView.RowTemplate.Height = 23;
            this.timingGridView.Rows.Add(8);
            this.timingGridView.Size = new Size(322, 215);
            this.timingGridView.TabIndex = 0;
            // 
            // hActivePixel
            // 
            this.hActivePixel.HeaderText = "H Active Pixels";
            this.hActivePixel.Name = "hActivePixel";
            this.hActivePixel.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.hActivePixel.Width = 120;
            // 
            // aspectRatio
            // 
            this.aspectRatio.HeaderText = "Aspect Ratio";
            this.aspectRatio.Items.AddRange(new object[] { "16:10", "4:3", "5:4", "16:9" });
            this.aspectRatio.Name = "aspectRatio";
            this.aspectRatio.Width = 100;
            // 
            // refreshRate
            // 
            this.refreshRate.HeaderText = "Rate (Hz)";
            this.refreshRate.Name = "refreshRate";
            this.refreshRate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.refreshRate.Width = 100;
            // 
            // StandardTimingView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.timingGridView);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "StandardTimingView";
            this.Size = new Size(344, 461);
            ((ISupportInitialize)(this.timingGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
