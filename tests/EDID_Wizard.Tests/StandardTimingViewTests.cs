/*
 * Tests the standard timing page (row 6), whose grid rows are written as StandardTiming1,
 * StandardTiming2 and so on. Each key holds "H pixels,aspect,rate" joined by commas, or an empty
 * string for a cleared row. The loaded third row, 1680,16:10,60, is the baseline that every
 * refused case must leave in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class StandardTimingViewTests
    {
        [Fact]
        public void SavesEditedAndClearedRows()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 6);
                DataGridView grid = TestUi.Find<DataGridView>(TestUi.Page<StandardTimingView>(form, 6), "timingGridView");
                grid[0, 0].Value = "1024";
                grid[1, 0].Value = "4:3";
                grid[2, 0].Value = "85";
                // Clearing only the pixel cell is enough for the whole row to be stored as an
                // empty string.
                grid[0, 1].Value = "";
                TestUi.ClickRow(form, 2);
                Dictionary<string, string> dic = TestUi.Dic(form);
                Assert.Equal("1024,4:3,85", dic["StandardTiming1"]);
                Assert.Equal("", dic["StandardTiming2"]);
                Assert.Equal("1680,16:10,60", dic["StandardTiming3"]);
            }
        }

        [Fact]
        public void RefusesOutOfRangeRowAndKeepsDic()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 6);
                StandardTimingView page = TestUi.Page<StandardTimingView>(form, 6);
                DataGridView grid = TestUi.Find<DataGridView>(page, "timingGridView");
                string pixels = "Standard Timing 3 H active pixels: 256-2288, a multiple of 8";
                string rate = "Standard Timing 3 refresh rate: 60-123";
                // Each case names a column of the third row, a bad value and the expected message.
                // 1283 is not a multiple of 8, 2296 is above 2288, a null cell has no aspect, and
                // 59 and 124 lie just outside 60-123.
                foreach (var c in new[] { Tuple.Create(0, "1283", pixels), Tuple.Create(0, "2296", pixels),
                    Tuple.Create(1, (string)null, "Standard Timing 3 aspect ratio: 16:10, 4:3, 5:4, 16:9"),
                    Tuple.Create(2, "59", rate), Tuple.Create(2, "124", rate) })
                {
                    object good = grid[c.Item1, 2].Value;
                    grid[c.Item1, 2].Value = c.Item2;
                    Assert.Equal(c.Item3, TestUi.Message(() => TestUi.ClickRow(form, 2)));
                    // The refused page is still shown after the click on another row.
                    Assert.True(page.IsShow());
                    Assert.Equal("1680,16:10,60", TestUi.Dic(form)["StandardTiming3"]);
                    // Restoring the good value keeps one bad cell at a time, so each message names
                    // only that cell.
                    grid[c.Item1, 2].Value = good;
                }
            }
        }
    }
}
