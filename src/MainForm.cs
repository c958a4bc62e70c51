/*
 * Loads an EDID stored as XML (a root element holding data elements whose name attribute is the
 * key and whose text is the value) into a string dictionary, and hands it to the UCDetail editor
 * hosted in the main panel. It writes that editor's dictionary back out in the same shape. On load
 * the form opens defaultEDID.xml from the executable's folder, and the File menu opens another
 * file or saves. Saving first needs the editor to hold a dictionary and to commit its current
 * page, which must return 0, before the save dialog appears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace EDID_Wizard
{
    public class MainForm : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Panel panelMain;
        private UCDetail ucDetail;

        public MainForm()
        {
            InitializeComponent();
            // panelMain only exists once InitializeComponent has run, so the editor is created
            // afterwards and given that panel.
            ucDetail = new UCDetail(panelMain);
        }

        /// <summary>
        /// 读取EDID文件并显示
        /// </summary>
        /// <param name="path"></param>
        internal void OpenEDID(string path)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            XmlDocument xd = new XmlDocument();
            // With no resolver, the loader does not fetch external entities or DTDs that the file
            // refers to.
            xd.XmlResolver = null;
            try
            {
                xd.Load(path);
                // A missing root element makes SelectSingleNode return null, and a data element
                // without a name attribute fails on Attributes["name"]. Both end in the catch
                // below, as a malformed or unreadable file does.
                foreach (XmlNode xn in xd.SelectSingleNode("root").SelectNodes("data"))
                {
                    // With duplicate names the later element wins, because the indexer overwrites
                    // the earlier entry.
                    dic[xn.Attributes["name"].Value] = xn.InnerText;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid EDID file: " + path);
                // Returning before InitPage leaves the editor on the dictionary it already had.
                return;
            }
            // Each successful open passes a newly built dictionary, so the editor never keeps the
            // previous file's instance.
            ucDetail.InitPage(dic, true);
        }

        /// <summary>
        /// 把字典写入EDID文件
        /// </summary>
        /// <param name="path"></param>
        internal void SaveEDID(string path)
        {
            XmlDocument xd = new XmlDocument();
            XmlNode root = xd.AppendChild(xd.CreateElement("root"));
            // The dictionary is written exactly as it stands, and entries are written in its
            // enumeration order. Callers commit the current page first, as the Save menu handler
            // does.
            foreach (var kv in ucDetail.getDict())
            {
                XmlElement xe = xd.CreateElement("data");
                xe.SetAttribute("name", kv.Key);
                xe.InnerText = kv.Value;
                root.AppendChild(xe);
            }
            xd.Save(path);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // If this file is absent or invalid, the failure message shows during startup and the
            // editor is left without a dictionary.
            OpenEDID(Path.Combine(Application.StartupPath, "defaultEDID.xml"));
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "EDID (*.xml)|*.xml";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    OpenEDID(ofd.FileName);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The || short-circuits, so with no dictionary loaded saveDataToDict is never called.
            // A nonzero result means the current page refused its entries, and no dialog opens.
            if (ucDetail.getDict() == null || ucDetail.saveDataToDict() != 0)
            {
                return;
            }
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "EDID (*.xml)|*.xml";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    SaveEDID(sfd.FileName);
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.panelMain = new Panel();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Renderer = new MenuItemRenderer();
            this.menuStrip.Size = new Size(680, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "Save...";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // panelMain
            // 
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            this.panelMain.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.ClientSize = new Size(680, 545);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.menuStrip);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "EDID Wizard";
            this.Load += new EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
