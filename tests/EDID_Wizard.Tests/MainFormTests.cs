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
                Assert.Equal(0, TestUi.Detail(form).saveDataToDict());
                Dictionary<string, string> saved = new Dictionary<string, string>(TestUi.Dic(form));
                form.SaveEDID(path);
                form.OpenEDID(path);
                Application.DoEvents();
                Assert.NotSame(saved, TestUi.Dic(form));
                Assert.Equal(saved, TestUi.Dic(form));
                Assert.Equal("4", TestUi.Dic(form)["EDIDRevision"]);
            }
            File.Delete(path);
        }
    }
}
