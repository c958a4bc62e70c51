/*
 * Edits audio rows in a three-column grid and converts them to and from three comma-joined
 * dictionary entries, one entry per column. SetDicToPage rebuilds the rows from those entries, and
 * SetPageValueToDic checks every row before it writes anything back. Users add rows only through
 * the Add button, which allows at most ten, and remove them one at a time with Delete.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EDID_Wizard.AudioData
{
    public class AudioDataView : UserControl, PageInfo
    {
        /// <summary>
        /// Dictionary keys in grid column order; SetPageValueToDic writes column c under Keys[c].
        /// </summary>
        private static readonly string[] Keys = { "Audio_Format", "Audio_Channels", "Audio_SampleRates" };
        /// <summary>
        /// Accepted sample-rate tokens; a cell holds one or more of them joined by '/', such as
        /// "48/96".
        /// </summary>
        private static readonly string[] Rates = { "32", "44.1", "48", "88.2", "96", "176.4", "192" };
        private Label labTitle;
        private DataGridView gridAudio;
        private DataGridViewComboBoxColumn Format;
        private DataGridViewTextBoxColumn Channels;
        private DataGridViewTextBoxColumn SampleRates;
        private Button butAdd;
        private Button butDelete;
        private bool isShow;

        public AudioDataView(Panel panel)
        {
            InitializeComponent();
            this.Parent = panel;
        }

        public void InitPage(string tagStr, Panel panel)
        {
            this.Tag = tagStr;
            this.Parent = panel;
        }

        public void SetDicToPage(Dictionary<string, string> dic, bool flg)
        {
            // Row i takes entry i of each list, so the channel and rate lists need at least as
            // many entries as the format list.
            string[] formats = dic["Audio_Format"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] channels = dic["Audio_Channels"].Split(',');
            string[] rates = dic["Audio_SampleRates"].Split(',');
            gridAudio.Rows.Clear();
            for (int i = 0; i < formats.Length; i++)
            {
                gridAudio.Rows.Add(formats[i], channels[i], rates[i]);
            }
            gridAudio.ReadOnly = !flg;
            butAdd.Visible = flg;
            butDelete.Visible = flg;
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            // Commits a cell that is still being edited so that its typed text is read below.
            gridAudio.EndEdit();
            foreach (DataGridViewRow row in gridAudio.Rows)
            {
                if (!PageCheck.Number(Convert.ToString(row.Cells[1].Value), "Channels", 1, 8, 1)
                    || !PageCheck.Valid(Convert.ToString(row.Cells[2].Value).Split('/').All(r => Rates.Contains(r)),
                        "Sample Rates: kHz, /-separated, each one of " + String.Join(", ", Rates)))
                {
                    return false;
                }
            }
            for (int c = 0; c < Keys.Length; c++)
            {
                // Joins column c over all rows, so rows (LPCM, 2, 48/96) and (AC-3, 6, 48) give
                // "LPCM,AC-3", "2,6" and "48/96,48".
                dic[Keys[c]] = String.Join(",", gridAudio.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c].Value)));
            }
            // Three per row, so the two rows in the example above give "6".
            dic["Audio_DataSize"] = (3 * gridAudio.Rows.Count).ToString();
            return true;
        }

        public List<string> getAudioList()
        {
            // Distinct channel-count strings taken from column 1 of every row.
            return gridAudio.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).Distinct().ToList();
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

        private void butAdd_Click(object sender, EventArgs e)
        {
            if (PageCheck.Valid(gridAudio.Rows.Count < 10, "Audio Data: at most 10 rows"))
            {
                gridAudio.Rows.Add("LPCM", "2", "48");
            }
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            if (gridAudio.CurrentRow != null)
            {
                gridAudio.Rows.Remove(gridAudio.CurrentRow);
            }
        }

        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.gridAudio = new DataGridView();
            this.Format = new DataGridViewComboBoxColumn();
            this.Channels = new DataGridViewTextBoxColumn();
            this.SampleRates = new DataGridViewTextBoxColumn();
            this.butAdd = new Button();
            this.butDelete = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridAudio)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Audio Data";
            // 
            // gridAudio
            // 
            this.gridAudio.AllowUserToAddRows = false;
            this.gridAudio.AllowUserToDeleteRows = false;
            this.gridAudio.AllowUserToResizeRows = false;
            this.gridAudio.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(237, 247, 254);
            this.gridAudio.BackgroundColor = Color.FromArgb(242, 242, 242);
            this.gridAudio.BorderStyle = BorderStyle.None;
            this.gridAudio.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(237, 247, 254);
            this.gridAudio.Columns.AddRange(new DataGridViewColumn[] { this.Format, this.Channels, this.SampleRates });
            this.gridAudio.DefaultCellStyle.SelectionBackColor = Color.FromArgb(150, 203, 245);
            this.gridAudio.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.gridAudio.GridColor = Color.FromArgb(178, 178, 178);
            this.gridAudio.Location = new Point(20, 55);
            this.gridAudio.MultiSelect = false;
            this.gridAudio.Name = "gridAudio";
            this.gridAudio.RowHeadersVisible = false;
            this.gridAudio.Size = new Size(300, 360);
            this.gridAudio.TabIndex = 0;
            // 
            // Format
            // 
            this.Format.HeaderText = "Format";
            this.Format.Items.AddRange(new object[] { "LPCM", "AC-3", "MPEG-1", "MP3", "MPEG-2", "AAC", "DTS", "ATRAC",
                "One Bit Audio", "DD+", "DTS-HD", "MLP", "DST", "WMA Pro" });
            this.Format.Name = "Format";
            this.Format.Width = 110;
            // 
            // Channels
            // 
            this.Channels.HeaderText = "Channels";
            this.Channels.Name = "Channels";
            this.Channels.Width = 70;
            // 
            // SampleRates
            // 
            this.SampleRates.HeaderText = "Sample Rates (kHz)";
            this.SampleRates.Name = "SampleRates";
            this.SampleRates.Width = 120;
            // 
            // butAdd, butDelete
            // 
            foreach (Button b in new Button[] { this.butAdd, this.butDelete })
            {
                b.BackColor = Color.FromArgb(242, 242, 242);
                b.FlatAppearance.BorderColor = Color.FromArgb(102, 102, 102);
                b.FlatAppearance.MouseOverBackColor = Color.FromArgb(204, 204, 204);
                b.FlatStyle = FlatStyle.Flat;
                b.Size = new Size(125, 23);
            }
            this.butAdd.Location = new Point(20, 427);
            this.butAdd.Name = "butAdd";
            this.butAdd.TabIndex = 1;
            this.butAdd.Text = "Add";
            this.butAdd.Click += new EventHandler(this.butAdd_Click);
            this.butDelete.Location = new Point(195, 427);
            this.butDelete.Name = "butDelete";
            this.butDelete.TabIndex = 2;
            this.butDelete.Text = "Delete";
            this.butDelete.Click += new EventHandler(this.butDelete_Click);
            // 
            // AudioDataView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.gridAudio);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.butDelete);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "AudioDataView";
            this.Size = new Size(344, 461);
            ((System.ComponentModel.ISupportInitialize)(this.gridAudio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
