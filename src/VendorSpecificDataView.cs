/*
 * Edits vendor-specific data: a physical address, a maximum TMDS clock and six flags, with each
 * flag checkbox named after its dictionary key. The OUI box holds fixed, read-only text that is
 * never loaded from or saved to the dictionary. Saving checks the address and clock first and
 * writes nothing if either fails. Otherwise it stores all fields, with flags as "true" or "false",
 * plus "Vendor_DataSize".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public class VendorSpecificDataView : UserControl, PageInfo
    {
        /// <summary>
        /// CheckKeys and CheckTexts are parallel, and each must have six entries to fill checks.
        /// </summary>
        private static readonly string[] CheckKeys = { "Vendor_SupportsAI", "Vendor_DC48bit", "Vendor_DC36bit", "Vendor_DC30bit", "Vendor_DCY444", "Vendor_DVIDual" };
        private static readonly string[] CheckTexts = { "Supports AI", "Deep Color 48 bit", "Deep Color 36 bit", "Deep Color 30 bit", "Deep Color Y444", "DVI Dual" };
        private Label labTitle;
        private Label labOUI;
        private Label labAddress;
        private Label labClock;
        private TextBox txtOUI;
        private TextBox Vendor_PhysicalAddress;
        private TextBox Vendor_MaxTMDSClock;
        private CheckBox[] checks = new CheckBox[6];
        private bool isShow;

        public VendorSpecificDataView()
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
            Vendor_PhysicalAddress.Text = dic["Vendor_PhysicalAddress"];
            Vendor_MaxTMDSClock.Text = dic["Vendor_MaxTMDSClock"];
            Vendor_PhysicalAddress.Enabled = flg;
            Vendor_MaxTMDSClock.Enabled = flg;
            foreach (CheckBox c in checks)
            {
                // Only the exact string "true" checks a box; "True" or any other value leaves it
                // unchecked.
                c.Checked = dic[c.Name] == "true";
                c.Enabled = flg;
            }
        }

        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            string[] parts = Vendor_PhysicalAddress.Text.Split('.');
            if (!PageCheck.Valid(parts.Length == 4 && Array.TrueForAll(parts, p => p.Length == 1 && Uri.IsHexDigit(p[0])),
                    "Physical Address: A.B.C.D, each one hex digit")
                || !PageCheck.Number(Vendor_MaxTMDSClock.Text, "Max TMDS Clock", 0, 1275, 5))
            {
                return false;
            }
            dic["Vendor_PhysicalAddress"] = Vendor_PhysicalAddress.Text;
            dic["Vendor_MaxTMDSClock"] = Vendor_MaxTMDSClock.Text;
            foreach (CheckBox c in checks)
            {
                dic[c.Name] = c.Checked ? "true" : "false";
            }
            dic["Vendor_DataSize"] = "7";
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
            this.labOUI = new Label();
            this.labAddress = new Label();
            this.labClock = new Label();
            this.txtOUI = new TextBox();
            this.Vendor_PhysicalAddress = new TextBox();
            this.Vendor_MaxTMDSClock = new TextBox();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.ForeColor = Color.FromArgb(14, 91, 154);
            this.labTitle.Location = new Point(9, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Vendor Specific Data";
            // 
            // labOUI
            // 
            this.labOUI.AutoSize = true;
            this.labOUI.Location = new Point(20, 58);
            this.labOUI.Name = "labOUI";
            this.labOUI.Text = "IEEE OUI:";
            // 
            // txtOUI
            // 
            this.txtOUI.Location = new Point(190, 55);
            this.txtOUI.Name = "txtOUI";
            this.txtOUI.ReadOnly = true;
            this.txtOUI.Size = new Size(130, 22);
            this.txtOUI.TabStop = false;
            this.txtOUI.Text = "000C03";
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.Location = new Point(20, 88);
            this.labAddress.Name = "labAddress";
            this.labAddress.Text = "Physical Address:";
            // 
            // Vendor_PhysicalAddress
            // 
            this.Vendor_PhysicalAddress.Location = new Point(190, 85);
            this.Vendor_PhysicalAddress.Name = "Vendor_PhysicalAddress";
            this.Vendor_PhysicalAddress.Size = new Size(130, 22);
            this.Vendor_PhysicalAddress.TabIndex = 0;
            // 
            // checks
            // 
            for (int i = 0; i < checks.Length; i++)
            {
                this.checks[i] = new CheckBox();
                this.checks[i].AutoSize = true;
                this.checks[i].Location = new Point(20, 118 + 30 * i);
                this.checks[i].Name = CheckKeys[i];
                this.checks[i].TabIndex = 1 + i;
                this.checks[i].Text = CheckTexts[i];
                this.Controls.Add(this.checks[i]);
            }
            // 
            // labClock
            // 
            this.labClock.AutoSize = true;
            this.labClock.Location = new Point(20, 301);
            this.labClock.Name = "labClock";
            this.labClock.Text = "Max TMDS Clock (MHz):";
            // 
            // Vendor_MaxTMDSClock
            // 
            this.Vendor_MaxTMDSClock.Location = new Point(190, 298);
            this.Vendor_MaxTMDSClock.Name = "Vendor_MaxTMDSClock";
            this.Vendor_MaxTMDSClock.Size = new Size(130, 22);
            this.Vendor_MaxTMDSClock.TabIndex = 7;
            // 
            // VendorSpecificDataView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(150, 203, 245);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labOUI);
            this.Controls.Add(this.txtOUI);
            this.Controls.Add(this.labAddress);
            this.Controls.Add(this.Vendor_PhysicalAddress);
            this.Controls.Add(this.labClock);
            this.Controls.Add(this.Vendor_MaxTMDSClock);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "VendorSpecificDataView";
            this.Size = new Size(344, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
