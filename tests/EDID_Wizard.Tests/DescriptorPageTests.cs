using System.Collections.Generic;
using System.Windows.Forms;
using EDID_Wizard.VideoData;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class DescriptorPageTests
    {
        /// <summary>Sets the text box, clicks row 3 and checks the page refused: message, page still shown, key kept.</summary>
        static void Refuses(MainForm form, int row, string name, string text, string key)
        {
            string old = TestUi.Dic(form)[key];
            TestUi.Find<TextBox>(TestUi.Page<Control>(form, row), name).Text = text;
            Assert.NotNull(TestUi.Message(() => TestUi.ClickRow(form, 3)));
            Assert.True(((PageInfo)TestUi.Page<Control>(form, row)).IsShow());
            Assert.Equal(old, TestUi.Dic(form)[key]);
        }

        [Fact]
        public void PickedResolutionFillsTimingAndIsSaved()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 7);
                DetailTimingDescriptionView page = TestUi.Page<DetailTimingDescriptionView>(form, 7);
                TestUi.Find<ComboBox>(page, "cmbResolution").SelectedItem = "1280x720@60Hz";
                Assert.Equal("1280", TestUi.Find<TextBox>(page, "HActivePixel").Text);
                TestUi.ClickRow(form, 3);
                Dictionary<string, string> dic = TestUi.Dic(form);
                Assert.Equal("74.25", dic["DTD1_PixelClock"]);
                Assert.Equal("45", dic["DTD1_HFrequency"]);
                Assert.Equal("60", dic["DTD1_VFrequency"]);
                Assert.Equal(new[] { "1280x720" }, TestUi.Detail(form).getResolutionList());
            }
        }

        [Fact]
        public void TimingPageRefusesOutOfRangeAndWorksOutFrequencies()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 7);
                Refuses(form, 7, "VSyncOffset", "64", "DTD1_VSyncOffset");
                DetailTimingDescriptionView page = TestUi.Page<DetailTimingDescriptionView>(form, 7);
                TestUi.Find<TextBox>(page, "VSyncOffset").Text = "4";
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
                Refuses(form, 8, "MinVRate", "80", "DTD2_MinVRate");
                TestUi.Find<TextBox>(TestUi.Page<Control>(form, 8), "MinVRate").Text = "56";
                Refuses(form, 8, "MaxPixelClock", "175", "DTD2_MaxPixelClock");
            }
        }

        [Fact]
        public void MonitorNameRefusesFourteenCharactersAndSavesThirteen()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 9);
                Refuses(form, 9, "MonitorText", "ABCDEFGHIJKLMN", "DTD3_Text");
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
                Dictionary<string, string> dic = new Dictionary<string, string>(TestUi.Dic(form));
                dic["DTD6"] = "4";
                dic["DTDCountInCEA"] = "2";
                TestUi.Detail(form).InitPage(dic, true);
                Application.DoEvents();
                TestUi.ClickRow(form, 19);
                TextBox box = TestUi.Find<TextBox>(TestUi.Page<MonitorDescriptionView>(form, 19), "MinVRate");
                Assert.Equal("", box.Text);
                Assert.False(box.Enabled);
                int count = dic.Count;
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
                Assert.Equal(19, detail.Count);
                Assert.Equal("56.25", detail["HFrequency"]);
                Assert.False(ResolvingPower.getLogFlg());
            }
        }
    }
}
