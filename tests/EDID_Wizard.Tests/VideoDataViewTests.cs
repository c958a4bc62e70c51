/*
 * Tests the video data page on row 14: choosing a resolution and a native one and saving both on a
 * row change, counting how much audio fits in the free bytes, and which controls InitPage enables
 * for each edit flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class VideoDataViewTests
    {
        /// <summary>
        /// Clicking cell 0,0 adds resolution 1 to the four default ones, and the block size label
        /// then reads 5.
        /// </summary>
        [Fact]
        public void ClickSelectsAResolutionAndTheNativeChoiceIsSaved()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 14);
                VideoDataView page = TestUi.Page<VideoDataView>(form, 14);
                TestUi.Click(TestUi.Find<DataGridView>(page, "videoResolutionGridView"), 0, 0);
                Assert.Equal("5", TestUi.Find<Label>(page, "VideoData_BlockSize").Text);
                TestUi.Find<ComboBox>(page, "cbNative").SelectedItem = "640x480p @ 59.94/60Hz 4:3";
                TestUi.ClickRow(form, 15);
                Assert.Equal("1,4,16,19,31", TestUi.Dic(form)["VideoData_SelectedResolution"]);
                // The native flags line up with "VideoData_SelectedResolution" entry by entry, so
                // only the first entry, the 640x480 mode picked in cbNative, is "true".
                Assert.Equal("true,false,false,false,false", TestUi.Dic(form)["VideoData_IfNativeResolution"]);
                Assert.Equal("5", TestUi.Dic(form)["VideoData_BlockSize"]);
            }
        }

        /// <summary>
        /// The page is never shown here; the method reads only the dictionary it is given. The
        /// default data gives 0. With "DTDCountInCEA" set to 5, a block size of 14 gives 1, a block
        /// size of 11 with an audio size of 9 gives 2, and a block size of 17 gives -1.
        /// </summary>
        [Fact]
        public void CheckHowMuchAudioCanSetFollowsTheFreeBytes()
        {
            using (MainForm form = TestUi.Open())
            {
                VideoDataView page = TestUi.Page<VideoDataView>(form, 14);
                Dictionary<string, string> dic = new Dictionary<string, string>(TestUi.Dic(form));
                Assert.Equal(0, page.CheckHowMuchAudioCanSet(dic));
                dic["DTDCountInCEA"] = "5";
                dic["VideoData_BlockSize"] = "14";
                Assert.Equal(1, page.CheckHowMuchAudioCanSet(dic));
                dic["VideoData_BlockSize"] = "11";
                dic["Audio_DataSize"] = "9";
                Assert.Equal(2, page.CheckHowMuchAudioCanSet(dic));
                dic["VideoData_BlockSize"] = "17";
                Assert.Equal(-1, page.CheckHowMuchAudioCanSet(dic));
            }
        }

        /// <summary>
        /// Each pair of calls first loads with the edit flag false and then reloads with it true.
        /// An empty selection with a zero block size leaves cbNative and butClearAll enabled, and
        /// the full data leaves the grid enabled.
        /// </summary>
        [Fact]
        public void AReloadSetsTheControlsForItsEditFlag()
        {
            using (MainForm form = TestUi.Open())
            {
                VideoDataView page = TestUi.Page<VideoDataView>(form, 14);
                Dictionary<string, string> full = new Dictionary<string, string>(TestUi.Dic(form));
                Dictionary<string, string> none = new Dictionary<string, string>(full);
                none["VideoData_SelectedResolution"] = "";
                none["VideoData_IfNativeResolution"] = "";
                none["VideoData_BlockSize"] = "0";
                // Each load gets a fresh copy, so the "full" and "none" dictionaries are not
                // shared between calls until the last one.
                TestUi.Detail(form).InitPage(new Dictionary<string, string>(full), false);
                TestUi.Detail(form).InitPage(new Dictionary<string, string>(none), true);
                Application.DoEvents();
                Assert.True(TestUi.Find<ComboBox>(page, "cbNative").Enabled);
                Assert.True(TestUi.Find<Button>(page, "butClearAll").Enabled);
                TestUi.Detail(form).InitPage(new Dictionary<string, string>(none), false);
                TestUi.Detail(form).InitPage(full, true);
                Application.DoEvents();
                Assert.True(TestUi.Find<DataGridView>(page, "videoResolutionGridView").Enabled);
            }
        }
    }
}
