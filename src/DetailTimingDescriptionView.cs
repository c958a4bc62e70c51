/*
 * Edits one detailed timing block, stored in the dictionary under keys prefixed with "DTD" plus
 * the index given to the constructor. Sixteen text boxes and three checkboxes map to those keys.
 * On each save the two frequency boxes are recomputed from the timing values. Choosing a
 * resolution while editing overwrites every field with a preset that uses the same names without
 * the prefix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EDID_Wizard.VideoData
{
    public class DetailTimingDescriptionView : UserControl, PageInfo
    {
        // 文本框字段：前14个检查范围，最后2个（频率）保存时计算
        private static readonly string[] names = { "PixelClock", "HActivePixel", "VActivePixel", "HBlankingTime", "VBlankingTime",
            "HSyncOffset", "VSyncOffset", "HSyncWidth", "VSyncWidth", "HDisplaySize", "VDisplaySize", "HBorder", "VBorder",
            "StereoMode", "HFrequency", "VFrequency" };
        private static readonly string[] labels = { "Pixel Clock (MHz)", "H Active Pixels", "V Active Pixels", "H Blanking", "V Blanking",
            "H Sync Offset", "V Sync Offset", "H Sync Width", "V Sync Width", "H Display Size (mm)", "V Display Size (mm)", "H Border", "V Border",
            "Stereo Mode", "H Frequency (kHz)", "V Frequency (Hz)" };
        /// <summary>
        /// Upper limits for the first fourteen names, by position; the length of this array also
        /// decides which boxes are read-only.
        /// </summary>
        private static readonly decimal[] maxs = { 655.35m, 4095, 4095, 4095, 4095, 1023, 63, 1023, 63, 4095, 4095, 255, 255, 7 };
        private static readonly string[] checkNames = { "Interlaced", "PVsyncPolarity", "PHsyncPolarity" };
        private Label labTitle;
        private Label labResolution;
        private ComboBox cmbResolution;
        private TextBox[] boxes = new TextBox[names.Length];
        private CheckBox[] checks = new CheckBox[checkNames.Length];
        private string index;
        /// <summary>
        /// Set from the flag in SetDicToPage; the resolution handler fills in presets only while
        /// this is true.
        /// </summary>
        private bool isEdit;
        private bool isShow;

        public DetailTimingDescriptionView(string index)
        {
            this.index = index;
            InitializeComponent();
            cmbResolution.Items.AddRange(ResolvingPower.getResolvingPower().ToArray());
        }

        public void InitPage(string tagStr, Panel panel)
        {
            this.Tag = tagStr;
            this.Parent = panel;
        }

        public void SetDicToPage(Dictionary<string, string> dic, bool flg)
        {
            isEdit = flg;
            Fill(dic, "DTD" + index + "_");
            cmbResolution.Enabled = flg;
            foreach (TextBox box in boxes)
            {
                box.Enabled = flg;
            }
            foreach (CheckBox check in checks)
            {
                check.Enabled = flg;
            }
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            for (int i = 0; i < maxs.Length; i++)
            {
                // Pixel clock runs from 0.01 to 655.35 in 0.01 steps, and every other field is a
                // whole number from 0 to its limit.
                if (!PageCheck.Number(boxes[i].Text, labels[i], i == 0 ? 0.01m : 0, maxs[i], i == 0 ? 0.01m : 1))
                {
                    return false;
                }
            }
            // Horizontal frequency in kHz is the pixel clock in MHz times 1000, divided by the
            // total line width: 148.5 × 1000 / (1920 + 280) = 67.5.
            double h = Value(0) * 1000 / (Value(1) + Value(3));
            boxes[14].Text = h.ToString("0.##", CultureInfo.InvariantCulture);
            // Vertical frequency in Hz divides that by the total line count: 67.5 × 1000 / (1080 +
            // 45) = 60.
            boxes[15].Text = (h * 1000 / (Value(2) + Value(4))).ToString("0.##", CultureInfo.InvariantCulture);
            string p = "DTD" + index + "_";
            for (int i = 0; i < names.Length; i++)
            {
                dic[p + names[i]] = boxes[i].Text;
            }
            for (int i = 0; i < checkNames.Length; i++)
            {
                dic[p + checkNames[i]] = checks[i].Checked ? "true" : "false";
            }
            return true;
        }

        public string getResolution()
        {
            // Returns the active pixel counts as "HxV", such as "1920x1080", or an empty string
            // when either box is blank.
            if (boxes[1].Text.Equals(String.Empty) || boxes[2].Text.Equals(String.Empty))
            {
                return String.Empty;
            }
            return boxes[1].Text + "x" + boxes[2].Text;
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

        private double Value(int i)
        {
            return double.Parse(boxes[i].Text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads prefix plus name for every box and checkbox, so a missing key throws
        /// KeyNotFoundException. Only an exact "true" checks a box.
        /// </summary>
        private void Fill(Dictionary<string, string> dic, string prefix)
        {
            for (int i = 0; i < names.Length; i++)
            {
                boxes[i].Text = dic[prefix + names[i]];
            }
            for (int i = 0; i < checkNames.Length; i++)
            {
                checks[i].Checked = dic[prefix + checkNames[i]].Equals("true");
            }
        }

        // 选择分辨率时填入预设值
        private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preset dictionary uses bare names, hence the empty prefix; while the page is
            // read-only, a selection leaves the fields alone.
            if (isEdit)
            {
                Fill(ResolvingPower.getResolvingPowerDetail(cmbResolution.Text), String.Empty);
            }
        }

        /// <summary>
        /// Rows are spaced 22 pixels apart starting at y = 75, with the checkboxes along the bottom
        /// at y = 432. Tab order is the combo box 0, the boxes 1–16 and the checkboxes 17–19.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.labResolution = new Label();
            this.cmbResolution = new ComboBox();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Detail Timing/Display Description";
            // 
            // labResolution
            // 
            this.labResolution.AutoSize = true;
            this.labResolution.Location = new Point(20, 48);
            this.labResolution.Name = "labResolution";
            this.labResolution.Text = "Resolution:";
            // 
            // cmbResolution
            // 
            this.cmbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbResolution.Location = new Point(180, 45);
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.Size = new Size(140, 22);
            this.cmbResolution.TabIndex = 0;
            this.cmbResolution.SelectedIndexChanged += new EventHandler(this.cmbResolution_SelectedIndexChanged);
            // 
            // 字段行
            // 
            for (int i = 0; i < names.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new Point(20, 78 + i * 22), Text = labels[i] + ":" });
                this.boxes[i] = new TextBox { Location = new Point(180, 75 + i * 22), Name = names[i], ReadOnly = i >= maxs.Length, Size = new Size(140, 22), TabIndex = i + 1 };
                this.Controls.Add(this.boxes[i]);
            }
            // 
            // 复选框
            // 
            string[] checkTexts = { "Interlaced", "VSync +", "HSync +" };
            for (int i = 0; i < checkNames.Length; i++)
            {
                this.checks[i] = new CheckBox { AutoSize = true, Location = new Point(20 + i * 110, 432), Name = checkNames[i], Text = checkTexts[i], TabIndex = names.Length + 1 + i };
                this.Controls.Add(this.checks[i]);
            }
            // 
            // DetailTimingDescriptionView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labResolution);
            this.Controls.Add(this.cmbResolution);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "DetailTimingDescriptionView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
