/*
 * Edits five range limits of one detailed-timing slot, stored in the shared dictionary under keys
 * built as "DTD" + index + "_" + a name from names. SetDicToPage fills the boxes from the
 * dictionary, and SetPageValueToDic validates them and writes them back. An empty index makes the
 * page blank and read-only, and its save succeeds without writing anything. Nothing is written
 * until every check passes, so a rejected page leaves the dictionary as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class MonitorDescriptionView : UserControl, PageInfo
    {
        /// <summary>
        /// names and labels are parallel: entry i of each describes boxes[i], and validation treats
        /// the first four entries differently from the fifth.
        /// </summary>
        private static readonly string[] names = { "MinVRate", "MaxVRate", "MinHRate", "MaxHRate", "MaxPixelClock" };
        private static readonly string[] labels = { "Min V Rate (Hz)", "Max V Rate (Hz)", "Min H Rate (kHz)", "Max H Rate (kHz)", "Max Pixel Clock (MHz)" };
        private Label labTitle;
        private TextBox[] boxes = new TextBox[names.Length];
        private string index;
        private bool isShow;

        public MonitorDescriptionView(string index)
        {
            this.index = index;
            InitializeComponent();
        }

        public void InitPage(string tagStr, Panel panel)
        {
            this.Tag = tagStr;
            this.Parent = panel;
        }

        // index为空：CEA块中没有自己的槽位，显示空的只读页面
        public void SetDicToPage(Dictionary<string, string> dic, bool flg)
        {
            for (int i = 0; i < names.Length; i++)
            {
                boxes[i].Text = index.Equals(String.Empty) ? String.Empty : dic["DTD" + index + "_" + names[i]];
                boxes[i].Enabled = flg && !index.Equals(String.Empty);
            }
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            if (index.Equals(String.Empty))
            {
                return true;
            }
            for (int i = 0; i < names.Length; i++)
            {
                // Rates take whole numbers 1-255. The pixel clock takes 10-2550 in steps of 10, so
                // "165" fails (165 % 10 = 5) and "170" passes.
                if (!PageCheck.Number(boxes[i].Text, labels[i], i < 4 ? 1 : 10, i < 4 ? 255 : 2550, i < 4 ? 1 : 10))
                {
                    return false;
                }
            }
            // This runs only after every box has passed the number check, so Value cannot throw
            // here.
            if (!PageCheck.Valid(Value(0) <= Value(1), labels[0] + ": at most " + labels[1])
                || !PageCheck.Valid(Value(2) <= Value(3), labels[2] + ": at most " + labels[3]))
            {
                return false;
            }
            for (int i = 0; i < names.Length; i++)
            {
                dic["DTD" + index + "_" + names[i]] = boxes[i].Text;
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

        private decimal Value(int i)
        {
            return decimal.Parse(boxes[i].Text, CultureInfo.InvariantCulture);
        }

        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Monitor Description";
            // 
            // 字段行
            // 
            for (int i = 0; i < names.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new Point(20, 58 + i * 30), Text = labels[i] + ":" });
                this.boxes[i] = new TextBox { Location = new Point(200, 55 + i * 30), Name = names[i], Size = new Size(120, 22), TabIndex = i };
                this.Controls.Add(this.boxes[i]);
            }
            // 
            // MonitorDescriptionView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Controls.Add(this.labTitle);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "MonitorDescriptionView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
