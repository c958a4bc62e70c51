/*
 * Edits the x and y chromaticity of red, green, blue and white in eight text boxes whose Names are
 * also their dictionary keys. Every box must pass the range check before any key is written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class ColorCharacteristicsView : UserControl, PageInfo
    {
        private Label labTitle;
        private TextBox[] boxes;        //RedX, RedY, GreenX ... WhiteY：Name = 字典的键
        private bool isShow;

        public ColorCharacteristicsView()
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
            foreach (TextBox box in boxes)
            {
                box.Text = dic[box.Name];
                box.Enabled = flg;
            }
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            foreach (TextBox box in boxes)
            {
                // Each value runs from 0 to 0.999 in 0.001 steps, and the box Name doubles as the
                // field name passed to the check.
                if (!PageCheck.Number(box.Text, box.Name, 0, 0.999m, 0.001m))
                {
                    return false;
                }
            }
            foreach (TextBox box in boxes)
            {
                dic[box.Name] = box.Text;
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
        /// Box i goes in row i/2 and column i%2, and its name is that row's colour plus X or Y; for
        /// i = 5 that is row 2, column 1, giving "BlueY".
        /// </summary>
        private void InitializeComponent()
        {
            string[] colors = { "Red", "Green", "Blue", "White" };
            this.labTitle = new Label();
            this.boxes = new TextBox[8];
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Color Characteristics";
            this.Controls.Add(this.labTitle);
            // 
            // 表头 x, y；每种颜色一行，x 和 y 两个文本框
            // 
            this.Controls.Add(new Label { AutoSize = true, Location = new Point(150, 58), Text = "x" });
            this.Controls.Add(new Label { AutoSize = true, Location = new Point(250, 58), Text = "y" });
            for (int i = 0; i < 8; i++)
            {
                int row = i / 2;
                int column = i % 2;
                if (column == 0)
                {
                    this.Controls.Add(new Label { AutoSize = true, Location = new Point(20, 88 + 30 * row), Text = colors[row] + ":" });
                }
                this.boxes[i] = new TextBox();
                this.boxes[i].Location = new Point(110 + 100 * column, 85 + 30 * row);
                this.boxes[i].Name = colors[row] + "XY"[column];
                this.boxes[i].Size = new Size(90, 22);
                this.boxes[i].TabIndex = i;
                this.Controls.Add(this.boxes[i]);
            }
            // 
            // ColorCharacteristicsView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "ColorCharacteristicsView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
