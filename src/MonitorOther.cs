/*
 * Edits the text of one display descriptor slot and keeps the value in the dictionary under "DTD"
 * + index + "_Text". The page title is picked from kind. Loading and saving follow the same
 * empty-index rule as MonitorDescriptionView: the page is blank and disabled, and a save succeeds
 * without writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class MonitorOther : UserControl, PageInfo
    {
        private Label labTitle;
        private Label labText;
        private TextBox MonitorText;
        private string index;
        private bool isShow;

        public MonitorOther(string kind, string index)
        {
            this.index = index;
            InitializeComponent();
            // Any kind other than "2", "3" or "5" falls back to the description title.
            labTitle.Text = kind == "2" ? "Monitor Serial Number" : kind == "3" ? "ASCII String" : kind == "5" ? "Monitor Name" : "Monitor Description";
        }

        public void InitPage(string tagStr, Panel panel)
        {
            this.Tag = tagStr;
            this.Parent = panel;
        }

        // index为空：CEA块中没有自己的槽位，显示空的只读页面
        public void SetDicToPage(Dictionary<string, string> dic, bool flg)
        {
            MonitorText.Text = index.Equals(String.Empty) ? String.Empty : dic["DTD" + index + "_Text"];
            MonitorText.Enabled = flg && !index.Equals(String.Empty);
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            if (index.Equals(String.Empty))
            {
                return true;
            }
            // Accepts an empty string or up to 13 characters from space to tilde. Using \z rather
            // than $ stops a trailing newline from matching.
            if (!PageCheck.Valid(Regex.IsMatch(MonitorText.Text, @"^[\x20-\x7E]{0,13}\z"), labTitle.Text + ": 0-13 printable ASCII characters"))
            {
                return false;
            }
            dic["DTD" + index + "_Text"] = MonitorText.Text;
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
            this.labText = new Label();
            this.MonitorText = new TextBox();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            // 
            // labText
            // 
            this.labText.AutoSize = true;
            this.labText.Location = new Point(20, 58);
            this.labText.Name = "labText";
            this.labText.Text = "Text:";
            // 
            // MonitorText
            // 
            this.MonitorText.Location = new Point(160, 55);
            this.MonitorText.Name = "MonitorText";
            this.MonitorText.Size = new Size(160, 22);
            this.MonitorText.TabIndex = 0;
            // 
            // MonitorOther
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labText);
            this.Controls.Add(this.MonitorText);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "MonitorOther";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
