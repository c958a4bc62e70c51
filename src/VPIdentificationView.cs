/*
 * Edits the five vendor and product identification fields, each held under a dictionary key that
 * matches its text box name. All five inputs are checked in order with short-circuiting, so only
 * the first failing field is reported. The dictionary is written only after all five pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class VPIdentificationView : UserControl, PageInfo
    {
        private Label labTitle;
        private TextBox ManufacturerName;
        private TextBox ProductCode;
        private TextBox SerialNumber;
        private TextBox WeekOfManufacture;
        private TextBox YearOfManufacture;
        private bool isShow;

        public VPIdentificationView()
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
            // Each key must already exist in the dictionary, because the indexer throws for a
            // missing one.
            ManufacturerName.Text = dic["ManufacturerName"];
            ProductCode.Text = dic["ProductCode"];
            SerialNumber.Text = dic["SerialNumber"];
            WeekOfManufacture.Text = dic["WeekOfManufacture"];
            YearOfManufacture.Text = dic["YearOfManufacture"];
            ManufacturerName.Enabled = flg;
            ProductCode.Enabled = flg;
            SerialNumber.Enabled = flg;
            WeekOfManufacture.Enabled = flg;
            YearOfManufacture.Enabled = flg;
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            // Manufacturer must be exactly three uppercase letters, so "abc" fails. Product code
            // and serial must be 1-4 and 1-8 hex digits, in either case. Week and year must be
            // whole numbers in 0-54 and 1990-2245. Using \z stops a trailing newline from passing.
            if (!PageCheck.Valid(Regex.IsMatch(ManufacturerName.Text, @"^[A-Z]{3}\z"), "Manufacturer Name: 3 letters A-Z")
                || !PageCheck.Valid(Regex.IsMatch(ProductCode.Text, @"^[0-9A-Fa-f]{1,4}\z"), "Product Code: 1-4 hex digits")
                || !PageCheck.Valid(Regex.IsMatch(SerialNumber.Text, @"^[0-9A-Fa-f]{1,8}\z"), "Serial Number: 1-8 hex digits")
                || !PageCheck.Number(WeekOfManufacture.Text, "Week Of Manufacture", 0, 54, 1)
                || !PageCheck.Number(YearOfManufacture.Text, "Year Of Manufacture", 1990, 2245, 1))
            {
                return false;
            }
            // Texts are stored as typed, so a product code of "1a" keeps its lowercase letter.
            dic["ManufacturerName"] = ManufacturerName.Text;
            dic["ProductCode"] = ProductCode.Text;
            dic["SerialNumber"] = SerialNumber.Text;
            dic["WeekOfManufacture"] = WeekOfManufacture.Text;
            dic["YearOfManufacture"] = YearOfManufacture.Text;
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
            string[] texts = { "Manufacturer Name", "Product Code", "Serial Number", "Week Of Manufacture", "Year Of Manufacture" };
            this.labTitle = new Label();
            this.ManufacturerName = new TextBox();
            this.ProductCode = new TextBox();
            this.SerialNumber = new TextBox();
            this.WeekOfManufacture = new TextBox();
            this.YearOfManufacture = new TextBox();
            TextBox[] boxes = { ManufacturerName, ProductCode, SerialNumber, WeekOfManufacture, YearOfManufacture };
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Vendor/Product Identification";
            this.Controls.Add(this.labTitle);
            // 
            // 每行一个标签和文本框，文本框名去掉空格即字典的键
            // 
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new Point(20, 58 + 30 * i), Text = texts[i] + ":" });
                boxes[i].Location = new Point(175, 55 + 30 * i);
                boxes[i].Name = texts[i].Replace(" ", "");
                boxes[i].Size = new Size(145, 22);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            // 
            // VPIdentificationView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "VPIdentificationView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
