/*
 * Covers the descriptor pages of the section list and the resolution table read from
 * resolvingPower.xml. Rows 7, 8 and 9 write keys under the DTD1, DTD2 and DTD3 prefixes, and row
 * 19 is a descriptor page that the second InitPage can leave empty and disabled. Most cases go
 * through TestUi.AssertRefused, which types a bad value, clicks the next row and checks the page
 * stays selected with the dictionary unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EDID_Wizard.VideoData;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class DescriptorPageTests
    {
        [Fact]
        public void PickedResolutionFillsTimingAndIsSaved()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 7);
                DetailTimingDescriptionView page = TestUi.Page<DetailTimingDescriptionView>(form, 7);
                // Picking a resolution fills the timing text boxes at once, before the page is
                // left.
                TestUi.Find<ComboBox>(page, "cmbResolution").SelectedItem = "1280x720@60Hz";
                Assert.Equal("1280", TestUi.Find<TextBox>(page, "HActivePixel").Text);
                TestUi.ClickRow(form, 3);
                Dictionary<string, string> dic = TestUi.Dic(form);
                Assert.Equal("74.25", dic["DTD1_PixelClock"]);
                // The frequencies are not typed in. They come into the dictionary only when the
                // page is left.
                Assert.Equal("45", dic["DTD1_HFrequency"]);
                Assert.Equal("60", dic["DTD1_VFrequency"]);
                // The resolution list keeps width by height and drops the refresh part of the
                // picked item.
                Assert.Equal(new[] { "1280x720" }, TestUi.Detail(form).getResolutionList());
            }
        }

        [Fact]
        public void TimingPageRefusesOutOfRangeAndWorksOutFrequencies()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 7);
                TestUi.AssertRefused(form, 7, "VSyncOffset", "DTD1_VSyncOffset", "64", "V Sync Offset: 0-63");
                DetailTimingDescriptionView page = TestUi.Page<DetailTimingDescriptionView>(form, 7);
                // Changing the horizontal blanking alone moves both frequencies, which shows they
                // are worked out from the other timing fields when the page is committed.
                TestUi.Find<TextBox>(page, "HBlankingTime").Text = "720";
                TestUi.ClickRow(form, 3);
                Assert.Equal("56.25", TestUi.Dic(form)["DTD1_HFrequency"]);
                Assert.Equal("50", TestUi.Dic(form)["DTD1_VFrequency"]);
            }
        }

        [Fact]
        public void RangeLimitsPageRefusesBadLimits()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 8);
                // 80 exceeds the loaded maximum vertical rate, so the minimum is refused even
                // though it is a plain number.
                TestUi.AssertRefused(form, 8, "MinVRate", "DTD2_MinVRate", "80", "Min V Rate (Hz): at most Max V Rate (Hz)");
                // 175 is in range but not a multiple of 10.
                TestUi.AssertRefused(form, 8, "MaxPixelClock", "DTD2_MaxPixelClock", "175", "Max Pixel Clock (MHz): 10-2550, a multiple of 10");
            }
        }

        [Fact]
        public void MonitorNameRefusesFourteenCharactersAndSavesThirteen()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 9);
                // Fourteen characters are one over the limit; the thirteen typed next are accepted
                // unchanged.
                TestUi.AssertRefused(form, 9, "MonitorText", "DTD3_Text", "ABCDEFGHIJKLMN", "Monitor Name: 0-13 printable ASCII characters");
                TestUi.Find<TextBox>(TestUi.Page<Control>(form, 9), "MonitorText").Text = "ABCDEFGHIJKLM";
                TestUi.ClickRow(form, 3);
                Assert.Equal("ABCDEFGHIJKLM", TestUi.Dic(form)["DTD3_Text"]);
            }
        }

        [Fact]
        public void CeaMonitorPageShowsNothingAndSavesNothing()
        {
            using (MainForm form = TestUi.Open())
            {
                // A copy is edited and passed to InitPage, after which dic is the editor's own
                // dictionary; the count taken later checks that leaving row 19 adds no keys.
                Dictionary<string, string> dic = new Dictionary<string, string>(TestUi.Dic(form));
                dic["DTD6"] = "4";
                dic["DTDCountInCEA"] = "2";
                TestUi.Detail(form).InitPage(dic, true);
                // Pumps pending window messages so the pages rebuilt by InitPage settle before the
                // click.
                Application.DoEvents();
                TestUi.ClickRow(form, 19);
                TextBox box = TestUi.Find<TextBox>(TestUi.Page<MonitorDescriptionView>(form, 19), "MinVRate");
                Assert.Equal("", box.Text);
                Assert.False(box.Enabled);
                int count = dic.Count;
                // No message appears and the next page is shown, so the empty page does not block
                // leaving it.
                Assert.Null(TestUi.Message(() => TestUi.ClickRow(form, 3)));
                Assert.True(TestUi.Page<BasicDFView>(form, 3).IsShow());
                Assert.Equal(count, dic.Count);
            }
        }

        [Fact]
        public void ResolvingPowerReadsShippedFile()
        {
            using (TestUi.Open())
            {
                Assert.Equal(new[] { "640x480@60Hz", "800x600@60Hz", "1024x768@60Hz", "1280x720@60Hz", "1920x1080@60Hz", "1920x1080@50Hz" },
                    ResolvingPower.getResolvingPower());
                Dictionary<string, string> detail = ResolvingPower.getResolvingPowerDetail("1920x1080@50Hz");
                // Each entry of the shipped file carries 19 fields.
                Assert.Equal(19, detail.Count);
                Assert.Equal("56.25", detail["HFrequency"]);
                Assert.False(ResolvingPower.getLogFlg());
            }
        }
    }
}
