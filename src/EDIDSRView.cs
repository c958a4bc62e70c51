/*
 * Edits the EDID version and revision numbers as text, and copies them to and from dictionary keys
 * named like their text boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class EDIDSRView : UserControl, PageInfo
    {
        private Label labTitle;
        private Label labVersion;
        private Label labRevision;
        private TextBox EDIDVersion;
        private TextBox EDIDRevision;
        private bool isShow;

        public EDIDSRView()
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
            EDIDVersion.Text = dic["EDIDVersion"];
            EDIDRevision.Text = dic["EDIDRevision"];
            // A false flag disables both boxes, which leaves the page read-only.
            EDIDVersion.Enabled = flg;
            EDIDRevision.Enabled = flg;
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            // Version must be a whole number from 1 to 255 and revision one from 0 to 255. Both
            // are checked before either key is written, so a failure leaves the dictionary
            // unchanged.
            if (!PageCheck.Number(EDIDVersion.Text, "Version", 1, 255, 1)
                || !PageCheck.Number(EDIDRevision.Text, "Revision", 0, 255, 1))
            {
                return false;
            }
            dic["EDIDVersion"] = EDIDVersion.Text;
            dic["EDIDRevision"] = EDIDRevision.Text;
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
        /// Each label sits at x = 20, three pixels below the top of its box, each box sits at x =
        /// 160, and the rows are 30 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.labVersion = new Label();
            this.labRevision = new Label();
            this.EDIDVersion = new TextBox();
            this.EDIDRevision = new TextBox();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "EDID Structure/Revision";
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.Location = new Point(20, 58);
            this.labVersion.Name = "labVersion";
            this.labVersion.Text = "Version:";
            // 
            // EDIDVersion
            // 
            this.EDIDVersion.Location = new Point(160, 55);
            this.EDIDVersion.Name = "EDIDVersion";
            this.EDIDVersion.Size = new Size(160, 22);
            this.EDIDVersion.TabIndex = 0;
            // 
            // labRevision
            // 
            this.labRevision.AutoSize = true;
            this.labRevision.Location = new Point(20, 88);
            this.labRevision.Name = "labRevision";
            this.labRevision.Text = "Revision:";
            // 
            // EDIDRevision
            // 
            this.EDIDRevision.Location = new Point(160, 85);
            this.EDIDRevision.Name = "EDIDRevision";
            this.EDIDRevision.Size = new Size(160, 22);
            this.EDIDRevision.TabIndex = 1;
            // 
            // EDIDSRView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.EDIDVersion);
            this.Controls.Add(this.labRevision);
            this.Controls.Add(this.EDIDRevision);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "EDIDSRView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
