/*
 * Shows four display-support flags as checkboxes and copies them to and from the dictionary as
 * "true" or "false" strings, using each checkbox's Name as the key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class DisplaySupportView : UserControl, PageInfo
    {
        private Label labTitle;
        private CheckBox[] supportChecks;
        private bool isShow;

        public DisplaySupportView()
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
            foreach (CheckBox check in supportChecks)
            {
                // Only an exact "true" checks a box.
                check.Checked = dic[check.Name].Equals("true");
                check.Enabled = flg;
            }
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            // This page does no validation, so saving it always succeeds.
            foreach (CheckBox check in supportChecks)
            {
                dic[check.Name] = check.Checked ? "true" : "false";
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

        /// <summary>
        /// Each key is "DisplaySupport_" plus an entry of names, such as "DisplaySupport_YCbCr444",
        /// while texts gives the visible caption at the same index.
        /// </summary>
        private void InitializeComponent()
        {
            string[] names = { "Underscan", "BasicAudio", "YCbCr444", "YCbCr422" };
            string[] texts = { "Underscan", "Basic Audio", "YCbCr 4:4:4", "YCbCr 4:2:2" };
            this.labTitle = new Label();
            this.supportChecks = new CheckBox[names.Length];
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Display Support";
            this.Controls.Add(this.labTitle);
            // 
            // DisplaySupport_* 复选框
            // 
            for (int i = 0; i < names.Length; i++)
            {
                CheckBox check = new CheckBox();
                check.AutoSize = true;
                check.Location = new Point(20, 55 + i * 30);
                check.Name = "DisplaySupport_" + names[i];
                check.TabIndex = i;
                check.Text = texts[i];
                this.supportChecks[i] = check;
                this.Controls.Add(check);
            }
            // 
            // DisplaySupportView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "DisplaySupportView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
