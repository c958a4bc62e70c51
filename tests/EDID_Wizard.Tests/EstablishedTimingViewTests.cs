/*
 * Tests the established timing page (row 5), which keeps a 24-character string of '0' and '1' in
 * the dictionary, one character per timing cell, written when another row is clicked. The loaded
 * string is 001000010000100000000000. InitPage with false makes the page ignore clicks and hides
 * its buttons, and a later editing InitPage brings them back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class EstablishedTimingViewTests
    {
        [Fact]
        public void ClickTogglesATimingAndSelectAllClearAllGiveTheBitString()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 5);
                EstablishedTimingView page = TestUi.Page<EstablishedTimingView>(form, 5);
                DataGridView grid = TestUi.Find<DataGridView>(page, "resolutionGridView");
                // Clicking (0,0) sets the first character to 1, and clicking (0,2) clears the
                // third. The loaded 0010000100001... thus becomes 1000000100001....
                TestUi.Click(grid, 0, 0);
                TestUi.Click(grid, 0, 2);
                TestUi.ClickRow(form, 6);
                Assert.Equal("100000010000100000000000", TestUi.Dic(form)["EstablishedTiming"]);
                TestUi.ClickRow(form, 5);
                TestUi.Find<Button>(page, "butSelectAll").PerformClick();
                TestUi.ClickRow(form, 6);
                // Select All sets only the first 17 characters; the last 7 stay 0.
                Assert.Equal("111111111111111110000000", TestUi.Dic(form)["EstablishedTiming"]);
                TestUi.ClickRow(form, 5);
                TestUi.Find<Button>(page, "butClearAll").PerformClick();
                TestUi.ClickRow(form, 6);
                Assert.Equal("000000000000000000000000", TestUi.Dic(form)["EstablishedTiming"]);
            }
        }

        [Fact]
        public void ClickDoesNothingInReadOnlyMode()
        {
            using (MainForm form = TestUi.Open())
            {
                // A copy is passed so the read-only page works on a dictionary separate from the
                // one loaded at startup.
                TestUi.Detail(form).InitPage(new Dictionary<string, string>(TestUi.Dic(form)), false);
                Application.DoEvents();
                TestUi.ClickRow(form, 5);
                EstablishedTimingView page = TestUi.Page<EstablishedTimingView>(form, 5);
                TestUi.Click(TestUi.Find<DataGridView>(page, "resolutionGridView"), 0, 0);
                TestUi.ClickRow(form, 6);
                // The click was ignored, so the loaded string comes back unchanged.
                Assert.Equal("001000010000100000000000", TestUi.Dic(form)["EstablishedTiming"]);
                Assert.False(TestUi.Find<Button>(page, "butSelectAll").Visible);
            }
        }

        [Fact]
        public void AnEmptyTimingLoadedForEditingShowsTheButtonsAndSavesZeros()
        {
            using (MainForm form = TestUi.Open())
            {
                Dictionary<string, string> dic = new Dictionary<string, string>(TestUi.Dic(form));
                dic["EstablishedTiming"] = "000000000000000001010101";
                // A read-only load hides the buttons first, so the editing load that follows must
                // show them again.
                TestUi.Detail(form).InitPage(new Dictionary<string, string>(dic), false);
                dic["EstablishedTiming"] = "";
                TestUi.Detail(form).InitPage(dic, true);
                Application.DoEvents();
                TestUi.ClickRow(form, 5);
                Assert.True(TestUi.Find<Button>(TestUi.Page<EstablishedTimingView>(form, 5), "butSelectAll").Visible);
                TestUi.ClickRow(form, 6);
                // An empty stored timing is written back as 24 zeros, not as an empty string.
                Assert.Equal("000000000000000000000000", TestUi.Dic(form)["EstablishedTiming"]);
            }
        }

        [Fact]
        public void SetResolutionDataShowsTheNewTable()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 5);
                EstablishedTimingView page = TestUi.Page<EstablishedTimingView>(form, 5);
                DataGridView grid = TestUi.Find<DataGridView>(page, "resolutionGridView");
                // The page is handed a copy of its own table, so the click below must act on the
                // new table.
                page.SetResolutionData(page.GetResolutionData().Copy());
                TestUi.Click(grid, 0, 0);
                // Cells hold the strings "true" and "false", and the first cell was "false" in the
                // loaded string.
                Assert.Equal("true", grid[0, 0].Value);
            }
        }
    }
}
