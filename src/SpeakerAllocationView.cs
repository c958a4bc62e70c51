/*
 * Edits the speaker allocation as seven checkboxes mirrored into a string of '1' and '0'
 * characters stored under "Speaker_Allocation", one character per checkbox in creation order.
 * Loading needs the stored string to have at least seven characters. Saving cannot fail, and it
 * also sets "Speaker_DataSize".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class SpeakerAllocationView : UserControl, PageInfo
    {
        private Label labTitle;
        private CheckBox[] speakerChecks;
        private bool isShow;

        public SpeakerAllocationView()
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
            // 每个字符对应一个扬声器，'1' 为有
            string allocation = dic["Speaker_Allocation"];
            for (int i = 0; i < speakerChecks.Length; i++)
            {
                // Character i maps to the checkbox at position i of the speakers array in
                // InitializeComponent. Any character other than '1' leaves that box unchecked.
                speakerChecks[i].Checked = allocation[i] == '1';
                speakerChecks[i].Enabled = flg;
            }
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            char[] allocation = new char[speakerChecks.Length];
            for (int i = 0; i < allocation.Length; i++)
            {
                // For example, checking only FL/FR and FC saves "1010000".
                allocation[i] = speakerChecks[i].Checked ? '1' : '0';
            }
            dic["Speaker_Allocation"] = new string(allocation);
            dic["Speaker_DataSize"] = "3";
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
            string[] speakers = { "FL/FR", "LFE", "FC", "RL/RR", "RC", "FLC/FRC", "RLC/RRC" };
            this.labTitle = new Label();
            this.speakerChecks = new CheckBox[speakers.Length];
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Speaker Allocation";
            this.Controls.Add(this.labTitle);
            // 
            // 扬声器复选框，名称如 cbFLFR
            // 
            for (int i = 0; i < speakers.Length; i++)
            {
                this.speakerChecks[i] = new CheckBox();
                this.speakerChecks[i].AutoSize = true;
                this.speakerChecks[i].Location = new Point(20, 55 + i * 30);
                this.speakerChecks[i].Name = "cb" + speakers[i].Replace("/", "");
                this.speakerChecks[i].TabIndex = i;
                this.speakerChecks[i].Text = speakers[i];
                this.Controls.Add(this.speakerChecks[i]);
            }
            // 
            // SpeakerAllocationView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "SpeakerAllocationView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
