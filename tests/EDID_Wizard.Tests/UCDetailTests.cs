/*
 * Tests that drive the detail panel of an opened MainForm through the TestUi helpers. They cover
 * the row grid that lists the EDID and CEA sections and the page shown for each row. They also
 * check that a page's values are saved into the form's dictionary when the row changes, that a
 * page refusing to save keeps its row, that InitPage reloads from a dictionary, and the calls the
 * main form makes for resolutions and audio. Each test opens its own form in a using block, so the
 * form is disposed when the test ends.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EDID_Wizard.VideoData;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class UCDetailTests
    {
        /// <summary>
        /// With the default data, row 0 is the "EDID" header and row 12 is the "CEA" header, and
        /// there are 23 rows in all; on open, row 1 is selected and its page is shown while page 2
        /// stays hidden.
        /// </summary>
        [Fact]
        public void ListsEdidAndCeaRowsAndShowsRowIndexPageFirst()
        {
            using (MainForm form = TestUi.Open())
            {
                DataGridView grid = TestUi.Find<DataGridView>(TestUi.Detail(form), "dataGridView_EDID");
                Assert.Equal("EDID", grid[0, 0].Value);
                // The same label appears again at row 18 under CEA, so a row is told apart by its
                // index, not by its text.
                Assert.Equal(" Detail Timing/Display Description 1", grid[0, 7].Value);
                Assert.Equal(" Monitor Description 3", grid[0, 10].Value);
                Assert.Equal("CEA", grid[0, 12].Value);
                Assert.Equal(" Vendor Specific Data", grid[0, 17].Value);
                Assert.Equal(" Detail Timing/Display Description 1", grid[0, 18].Value);
                Assert.Equal(23, grid.Rows.Count);
                Assert.True(grid.Rows[1].Selected);
                Assert.True(((PageInfo)TestUi.Page<Control>(form, 1)).IsShow());
                Assert.False(TestUi.Page<EDIDSRView>(form, 2).IsShow());
            }
        }

        /// <summary>
        /// An edit stays in the page's text box until the row changes; the click on row 5 is what
        /// writes "4" into the dictionary and sets "RowIndex" to "5".
        /// </summary>
        [Fact]
        public void ClickingARowSavesTheShownPageAndShowsTheClickedOne()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 2);
                EDIDSRView page = TestUi.Page<EDIDSRView>(form, 2);
                TestUi.Find<TextBox>(page, "EDIDRevision").Text = "4";
                TestUi.ClickRow(form, 5);
                Assert.Equal("4", TestUi.Dic(form)["EDIDRevision"]);
                Assert.Equal("5", TestUi.Dic(form)["RowIndex"]);
                Assert.False(page.IsShow());
                Assert.True(TestUi.Page<EstablishedTimingView>(form, 5).IsShow());
            }
        }

        /// <summary>
        /// After all resolutions are cleared, the video page refuses to leave: clicking row 15
        /// shows a message, row 14 stays selected and shown, and the dictionary keeps the earlier
        /// selection "4,16,19,31".
        /// </summary>
        [Fact]
        public void ARefusingPageKeepsItsRow()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 14);
                VideoDataView page = TestUi.Page<VideoDataView>(form, 14);
                TestUi.Find<Button>(page, "butClearAll").PerformClick();
                Assert.Equal("Select one resolution at least", TestUi.Message(() => TestUi.ClickRow(form, 15)));
                Assert.True(page.IsShow());
                Assert.True(TestUi.Find<DataGridView>(TestUi.Detail(form), "dataGridView_EDID").Rows[14].Selected);
                Assert.Equal("4,16,19,31", TestUi.Dic(form)["VideoData_SelectedResolution"]);
                int row = 0;
                // saveDataToDict shows the same message again, so it runs inside TestUi.Message,
                // and it returns 14, the row the panel stays on.
                TestUi.Message(() => row = TestUi.Detail(form).saveDataToDict());
                Assert.Equal(14, row);
            }
        }

        /// <summary>
        /// Row 8 starts as a monitor description; setting "DTD2" to "1" and giving it timing values
        /// makes InitPage put a detail timing page on that row and relabel it.
        /// </summary>
        [Fact]
        public void OpeningADicWhoseDescriptorKindChangedSwapsThePage()
        {
            using (MainForm form = TestUi.Open())
            {
                Assert.IsType<MonitorDescriptionView>(TestUi.Page<Control>(form, 8));
                Dictionary<string, string> dic = new Dictionary<string, string>(TestUi.Dic(form));
                dic["DTD2"] = "1";
                // The loop reads keys from the form's dictionary and writes only to the copy, so
                // no collection is changed while it is being enumerated; Substring(5) drops
                // "DTD1_", so "DTD1_X" becomes "DTD2_X".
                foreach (string key in TestUi.Dic(form).Keys)
                {
                    if (key.StartsWith("DTD1_")) dic["DTD2_" + key.Substring(5)] = dic[key];
                }
                TestUi.Detail(form).InitPage(dic, true);
                // Pumps the message queue so that queued UI updates run before the assertions.
                Application.DoEvents();
                Assert.IsType<DetailTimingDescriptionView>(TestUi.Page<Control>(form, 8));
                Assert.Equal(" Detail Timing/Display Description 2", TestUi.Find<DataGridView>(TestUi.Detail(form), "dataGridView_EDID")[0, 8].Value);
            }
        }

        /// <summary>
        /// With "ExtensionTag" set to "00", only the 11 EDID rows (0 to 10) remain, compared with
        /// 23 when the CEA rows are listed.
        /// </summary>
        [Fact]
        public void ExtensionTag00ListsNoCeaRows()
        {
            using (MainForm form = TestUi.Open())
            {
                Dictionary<string, string> dic = new Dictionary<string, string>(TestUi.Dic(form));
                dic["ExtensionTag"] = "00";
                TestUi.Detail(form).InitPage(dic, true);
                Application.DoEvents();
                Assert.Equal(11, TestUi.Find<DataGridView>(TestUi.Detail(form), "dataGridView_EDID").Rows.Count);
            }
        }

        [Fact]
        public void CallsForTheMainForm()
        {
            using (MainForm form = TestUi.Open())
            {
                UCDetail detail = TestUi.Detail(form);
                Assert.Equal(new[] { "1920x1080", "1280x720" }, detail.getResolutionList());
                Assert.Equal(new[] { "2", "6" }, detail.getAudioList());
                // Setting the maximum to 4 while four resolutions are already selected
                // ("4,16,19,31") means a click on another cell shows a message and leaves the cell
                // at "false".
                TestUi.Dic(form)["videoResolutionMax"] = "4";
                detail.setVideoResolutionMaxLen();
                TestUi.ClickRow(form, 14);
                VideoDataView page = TestUi.Page<VideoDataView>(form, 14);
                Assert.Equal("Resolution: multi-selection under 4", TestUi.Find<Label>(page, "labMaxCount").Text);
                DataGridView grid = TestUi.Find<DataGridView>(page, "videoResolutionGridView");
                Assert.Equal("Multi-selection under 4", TestUi.Message(() => TestUi.Click(grid, 0, 0)));
                Assert.Equal("false", grid[0, 0].Value);
            }
        }
    }
}
