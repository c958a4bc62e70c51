using System.Collections.Generic;
using System.Windows.Forms;
using EDID_Wizard.AudioData;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class AudioVendorPageTests
    {
        [Fact]
        public void AudioAddWritesNewRowAndAudioList()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 15);
                AudioDataView page = TestUi.Page<AudioDataView>(form, 15);
                DataGridView grid = TestUi.Find<DataGridView>(page, "gridAudio");
                TestUi.Find<Button>(page, "butAdd").PerformClick();
                // Add appended a third row after the two loaded ones, so the new row has index 2.
                grid[0, 2].Value = "LPCM";
                grid[1, 2].Value = "8";
                grid[2, 2].Value = "48";
                // Leaving the page is what writes the grid into the dictionary. Before this click
                // the keys still hold the loaded values.
                TestUi.ClickRow(form, 16);
                Dictionary<string, string> dic = TestUi.Dic(form);
                Assert.Equal("LPCM,AC-3,LPCM", dic["Audio_Format"]);
                Assert.Equal("2,6,8", dic["Audio_Channels"]);
                Assert.Equal("32/44.1/48,48,48", dic["Audio_SampleRates"]);
                // Three rows give 9 and the one row left in the delete test gives 3, so the size
                // grows by 3 per audio row.
                Assert.Equal("9", dic["Audio_DataSize"]);
                // getAudioList yields the channel count of each row, in grid order.
                Assert.Equal(new List<string> { "2", "6", "8" }, TestUi.Detail(form).getAudioList());
            }
        }

        [Fact]
        public void AudioDeleteRemovesCurrentRow()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 15);
                AudioDataView page = TestUi.Page<AudioDataView>(form, 15);
                // Making a cell of the first row current makes Delete remove LPCM and keep AC-3.
                TestUi.Click(TestUi.Find<DataGridView>(page, "gridAudio"), 1, 0);
                TestUi.Find<Button>(page, "butDelete").PerformClick();
                TestUi.ClickRow(form, 16);
                Dictionary<string, string> dic = TestUi.Dic(form);
                Assert.Equal("AC-3", dic["Audio_Format"]);
                Assert.Equal("6", dic["Audio_Channels"]);
                Assert.Equal("48", dic["Audio_SampleRates"]);
                Assert.Equal("3", dic["Audio_DataSize"]);
            }
        }

        [Fact]
        public void AudioRefusesBadEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 15);
                AudioDataView page = TestUi.Page<AudioDataView>(form, 15);
                DataGridView grid = TestUi.Find<DataGridView>(page, "gridAudio");
                // The editor's own dictionary instance is captured here, so the asserts below see
                // its live state after each refused click.
                Dictionary<string, string> dic = TestUi.Dic(form);
                grid[1, 0].Value = "9";
                Assert.Equal("Channels: 1-8", TestUi.Message(() => TestUi.ClickRow(form, 16)));
                // RowIndex still "15" shows the selection did not move off the audio page.
                Assert.Equal("15", dic["RowIndex"]);
                Assert.Equal("2,6", dic["Audio_Channels"]);
                grid[1, 0].Value = "2";
                // The message text for a refused sample rate is not pinned, only that one appears.
                grid[2, 1].Value = "50";
                Assert.NotNull(TestUi.Message(() => TestUi.ClickRow(form, 16)));
                Assert.Equal("15", dic["RowIndex"]);
                Assert.Equal("32/44.1/48,48", dic["Audio_SampleRates"]);
                Button add = TestUi.Find<Button>(page, "butAdd");
                // Eight clicks take the two loaded rows to 10. The next Add shows a message and
                // adds nothing.
                for (int i = 2; i < 10; i++) add.PerformClick();
                Assert.NotNull(TestUi.Message(() => add.PerformClick()));
                Assert.Equal(10, grid.Rows.Count);
            }
        }

        [Fact]
        public void VendorWritesKeys()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 17);
                VendorSpecificDataView page = TestUi.Page<VendorSpecificDataView>(form, 17);
                // The address is four hex digits joined by dots, which matches the message checked
                // in the refusal test.
                TestUi.Find<TextBox>(page, "Vendor_PhysicalAddress").Text = "2.1.A.0";
                TestUi.Find<CheckBox>(page, "Vendor_DC48bit").Checked = true;
                TestUi.Find<CheckBox>(page, "Vendor_DC36bit").Checked = false;
                TestUi.Find<TextBox>(page, "Vendor_MaxTMDSClock").Text = "340";
                TestUi.ClickRow(form, 16);
                Dictionary<string, string> dic = TestUi.Dic(form);
                Assert.Equal("2.1.A.0", dic["Vendor_PhysicalAddress"]);
                Assert.Equal("true", dic["Vendor_DC48bit"]);
                Assert.Equal("false", dic["Vendor_DC36bit"]);
                // DCY444 was not touched and keeps the value loaded from the file.
                Assert.Equal("true", dic["Vendor_DCY444"]);
                Assert.Equal("340", dic["Vendor_MaxTMDSClock"]);
                Assert.Equal("7", dic["Vendor_DataSize"]);
            }
        }

        [Fact]
        public void VendorRefusesBadEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 17);
                VendorSpecificDataView page = TestUi.Page<VendorSpecificDataView>(form, 17);
                TextBox address = TestUi.Find<TextBox>(page, "Vendor_PhysicalAddress");
                TextBox clock = TestUi.Find<TextBox>(page, "Vendor_MaxTMDSClock");
                Dictionary<string, string> dic = TestUi.Dic(form);
                address.Text = "1.G.0.0";
                Assert.Equal("Physical Address: A.B.C.D, each one hex digit", TestUi.Message(() => TestUi.ClickRow(form, 16)));
                Assert.Equal("17", dic["RowIndex"]);
                Assert.Equal("1.0.0.0", dic["Vendor_PhysicalAddress"]);
                address.Text = "1.0.0.0";
                // 333 is within 0-1275 but not a multiple of 5, so 225 is kept.
                clock.Text = "333";
                Assert.Equal("Max TMDS Clock: 0-1275, a multiple of 5", TestUi.Message(() => TestUi.ClickRow(form, 16)));
                Assert.Equal("17", dic["RowIndex"]);
                Assert.Equal("225", dic["Vendor_MaxTMDSClock"]);
            }
        }
    }
}
