/*
 * Shows basic display fields in five labelled inputs and six checkboxes, and copies them to and
 * from a string dictionary. Each checkbox's Name is its text with the spaces removed, it serves as
 * the dictionary key, and its value is stored as "true" or "false". Saving checks the two sizes
 * and the gamma first, and writes no key unless all three pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class BasicDFView : UserControl, PageInfo
    {
        private Label labTitle;
        private ComboBox VideoInput;
        private TextBox MaxHImageSize;
        private TextBox MaxVImageSize;
        private TextBox Gamma;
        private ComboBox DisplayType;
        private CheckBox[] checks;      //DPMSStandby ... GTFSupported：Name = 字典的键
        private bool isShow;

        public BasicDFView()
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
            VideoInput.SelectedItem = dic["VideoInput"];
            MaxHImageSize.Text = dic["MaxHImageSize"];
            MaxVImageSize.Text = dic["MaxVImageSize"];
            Gamma.Text = dic["Gamma"];
            DisplayType.SelectedItem = dic["DisplayType"];
            VideoInput.Enabled = flg;
            MaxHImageSize.Enabled = flg;
            MaxVImageSize.Enabled = flg;
            Gamma.Enabled = flg;
            DisplayType.Enabled = flg;
            foreach (CheckBox check in checks)
            {
                // Any stored value other than exactly "true" leaves the box unchecked.
                check.Checked = dic[check.Name] == "true";
                check.Enabled = flg;
            }
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            // Both sizes are whole numbers from 0 to 255, and gamma runs from 1.00 to 3.54 in 0.01
            // steps.
            if (!PageCheck.Number(MaxHImageSize.Text, "Max H Image Size", 0, 255, 1)
                || !PageCheck.Number(MaxVImageSize.Text, "Max V Image Size", 0, 255, 1)
                || !PageCheck.Number(Gamma.Text, "Gamma", 1.00m, 3.54m, 0.01m))
            {
                return false;
            }
            // Both combo boxes use DropDownList, so Text is the selected item's string.
            dic["VideoInput"] = VideoInput.Text;
            dic["MaxHImageSize"] = MaxHImageSize.Text;
            dic["MaxVImageSize"] = MaxVImageSize.Text;
            dic["Gamma"] = Gamma.Text;
            dic["DisplayType"] = DisplayType.Text;
            foreach (CheckBox check in checks)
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
        /// Row i places its label at y = 58 + 30i and its input at 55 + 30i, so the last input sits
        /// at y = 175 and the checkboxes start below it at 215. Tab order runs through the inputs
        /// as 0–4, then the checkboxes as 5–10.
        /// </summary>
        private void InitializeComponent()
        {
            string[] texts = { "Video Input", "Max H Image Size (cm)", "Max V Image Size (cm)", "Gamma", "Display Type" };
            string[] checkTexts = { "DPMS Standby", "DPMS Suspend", "DPMS Active Off", "sRGB Default", "Preferred Timing", "GTF Supported" };
            this.labTitle = new Label();
            this.VideoInput = new ComboBox();
            this.MaxHImageSize = new TextBox();
            this.MaxVImageSize = new TextBox();
            this.Gamma = new TextBox();
            this.DisplayType = new ComboBox();
            this.checks = new CheckBox[checkTexts.Length];
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Basic Display/Feature";
            this.Controls.Add(this.labTitle);
            // 
            // VideoInput
            // 
            this.VideoInput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.VideoInput.Items.AddRange(new object[] { "Digital", "Analog" });
            this.VideoInput.Name = "VideoInput";
            // 
            // MaxHImageSize, MaxVImageSize, Gamma
            // 
            this.MaxHImageSize.Name = "MaxHImageSize";
            this.MaxVImageSize.Name = "MaxVImageSize";
            this.Gamma.Name = "Gamma";
            // 
            // DisplayType
            // 
            this.DisplayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplayType.Items.AddRange(new object[] { "Monochrome", "RGB color", "Non-RGB color", "Undefined" });
            this.DisplayType.Name = "DisplayType";
            // 
            // 标签和输入框逐行排列
            // 
            Control[] inputs = { VideoInput, MaxHImageSize, MaxVImageSize, Gamma, DisplayType };
            for (int i = 0; i < inputs.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new Point(20, 58 + 30 * i), Text = texts[i] + ":" });
                inputs[i].Location = new Point(195, 55 + 30 * i);
                inputs[i].Size = new Size(125, 22);
                inputs[i].TabIndex = i;
                this.Controls.Add(inputs[i]);
            }
            // 
            // 复选框，名字去掉空格即字典的键
            // 
            for (int i = 0; i < checks.Length; i++)
            {
                this.checks[i] = new CheckBox();
                this.checks[i].AutoSize = true;
                this.checks[i].Location = new Point(20, 215 + 28 * i);
                this.checks[i].Name = checkTexts[i].Replace(" ", "");
                this.checks[i].TabIndex = inputs.Length + i;
                this.checks[i].Text = checkTexts[i];
                this.Controls.Add(this.checks[i]);
            }
            // 
            // BasicDFView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "BasicDFView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
