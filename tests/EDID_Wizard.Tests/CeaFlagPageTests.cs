/*
 * Checks that the display-support page (row 13) and the speaker allocation page (row 16) write
 * their checkboxes into the dictionary when another row (row 2) is clicked. Flags become the
 * strings "true" and "false", and the speaker checkboxes become one bit string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class CeaFlagPageTests
    {
        [Fact]
        public void DisplaySupportWritesItsFlags()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 13);
                DisplaySupportView page = TestUi.Page<DisplaySupportView>(form, 13);
                TestUi.Find<CheckBox>(page, "DisplaySupport_BasicAudio").Checked = false;
                TestUi.Find<CheckBox>(page, "DisplaySupport_YCbCr422").Checked = false;
                TestUi.ClickRow(form, 2);
                Dictionary<string, string> dic = TestUi.Dic(form);
                // Underscan and YCbCr444 were left alone and keep their loaded values, while the
                // two unchecked boxes turn "false".
                Assert.Equal("true", dic["DisplaySupport_Underscan"]);
                Assert.Equal("false", dic["DisplaySupport_BasicAudio"]);
                Assert.Equal("true", dic["DisplaySupport_YCbCr444"]);
                Assert.Equal("false", dic["DisplaySupport_YCbCr422"]);
            }
        }

        [Fact]
        public void SpeakerAllocationWritesBitsAndDataSize()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 16);
                SpeakerAllocationView page = TestUi.Page<SpeakerAllocationView>(form, 16);
                TestUi.Find<CheckBox>(page, "cbFLFR").Checked = false;
                TestUi.Find<CheckBox>(page, "cbRC").Checked = true;
                TestUi.Find<CheckBox>(page, "cbRLCRRC").Checked = true;
                // Zeroing the size beforehand means the asserted 3 can only come from the page
                // writing it.
                TestUi.Dic(form)["Speaker_DataSize"] = "0";
                TestUi.ClickRow(form, 2);
                // The expected seven-character string is the loaded allocation with FLFR cleared
                // and RC and RLCRRC set.
                Assert.Equal("0111101", TestUi.Dic(form)["Speaker_Allocation"]);
                Assert.Equal("3", TestUi.Dic(form)["Speaker_DataSize"]);
            }
        }
    }
}
