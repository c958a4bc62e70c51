/*
 * Checks the form's file handling: a save and reopen round trip, an invalid file that leaves the
 * editor's dictionary in place, and a start without defaultEDID.xml. Message captures the
 * MessageBox text raised inside each action.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void SaveWritesTheEditedDicAndOpenReadsItBack()
        {
            string path = Path.GetTempFileName();
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 2);
                TestUi.Find<TextBox>(TestUi.Page<EDIDSRView>(form, 2), "EDIDRevision").Text = "4";
                // SaveEDID writes the dictionary as it stands, so the edited page is committed
                // first.
                Assert.Equal(0, TestUi.Detail(form).saveDataToDict());
                Dictionary<string, string> saved = new Dictionary<string, string>(TestUi.Dic(form));
                form.SaveEDID(path);
                form.OpenEDID(path);
                Application.DoEvents();
                // OpenEDID builds a new dictionary, so the instance differs while every key and
                // value match.
                Assert.NotSame(saved, TestUi.Dic(form));
                Assert.Equal(saved, TestUi.Dic(form));
                Assert.Equal("4", TestUi.Dic(form)["EDIDRevision"]);
            }
            File.Delete(path);
        }

        [Fact]
        public void AnInvalidFileIsReportedAndTheEdidKept()
        {
            string path = Path.GetTempFileName();
            using (MainForm form = TestUi.Open())
            {
                Dictionary<string, string> dic = TestUi.Dic(form);
                // The first text is malformed XML with an unclosed data element. The second parses
                // but has no root element.
                foreach (string text in new[] { "<root><data name=\"EDIDRevision\">4</root>", "<edid />" })
                {
                    File.WriteAllText(path, text);
                    Assert.Equal("Invalid EDID file: " + path, TestUi.Message(() => form.OpenEDID(path)));
                    // The editor still holds the very dictionary it had before the failed open.
                    Assert.Same(dic, TestUi.Dic(form));
                }
            }
            File.Delete(path);
        }

        [Fact]
        public void AStartWithoutTheDefaultFileReportsItAndSaveWritesNothing()
        {
            string file = Path.Combine(Application.StartupPath, "defaultEDID.xml");
            MainForm form = null;
            try
            {
                // The file is moved inside the action so that the startup failure message is
                // caught and closed.
                Assert.Equal("Invalid EDID file: " + file, TestUi.Message(() => { File.Move(file, file + ".bak"); form = TestUi.Open(); }));
                ToolStripMenuItem menu = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
                // The second File item is Save. With no dictionary loaded it returns before
                // opening a dialog, so no text is captured.
                Assert.Null(TestUi.Message(() => menu.DropDownItems[1].PerformClick()));
            }
            finally
            {
                // Restores the default file so later tests start the form normally.
                File.Move(file + ".bak", file);
                form.Dispose();
            }
        }
    }
}
