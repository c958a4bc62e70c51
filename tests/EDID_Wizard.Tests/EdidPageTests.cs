using System.Windows.Forms;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class EdidPageTests
    {
        /// <summary>Types a bad entry into the page of the row and clicks the next row: the page shows the message, stays selected, and the dic keeps the old value.</summary>
        static void AssertRefused(MainForm form, int row, string key, string bad, string message)
        {
            TextBox box = TestUi.Find<TextBox>(TestUi.Page<Control>(form, row), key);
            string good = box.Text;
            box.Text = bad;
            Assert.Equal(message, TestUi.Message(() => TestUi.ClickRow(form, row + 1)));
            Assert.True(TestUi.Find<DataGridView>(TestUi.Detail(form), "dataGridView_EDID").Rows[row].Selected);
            Assert.True(((PageInfo)TestUi.Page<Control>(form, row)).IsShow());
            Assert.Equal(good, TestUi.Dic(form)[key]);
            box.Text = good;
        }

        [Fact]
        public void VendorProductPageSavesEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 1);
                VPIdentificationView page = TestUi.Page<VPIdentificationView>(form, 1);
                TestUi.Find<TextBox>(page, "ManufacturerName").Text = "ABC";
                TestUi.Find<TextBox>(page, "SerialNumber").Text = "ff00ff00";
                TestUi.ClickRow(form, 2);
                Assert.Equal("ABC", TestUi.Dic(form)["ManufacturerName"]);
                Assert.Equal("ff00ff00", TestUi.Dic(form)["SerialNumber"]);
            }
        }

        [Fact]
        public void VendorProductPageRefusesOutOfRange()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 1);
                AssertRefused(form, 1, "ManufacturerName", "AB1", "Manufacturer Name: 3 letters A-Z");
                AssertRefused(form, 1, "ProductCode", "12345", "Product Code: 1-4 hex digits");
                AssertRefused(form, 1, "ProductCode", "XYZ", "Product Code: 1-4 hex digits");
                AssertRefused(form, 1, "SerialNumber", "123456789", "Serial Number: 1-8 hex digits");
                AssertRefused(form, 1, "WeekOfManufacture", "55", "Week Of Manufacture: 0-54");
                AssertRefused(form, 1, "YearOfManufacture", "1989", "Year Of Manufacture: 1990-2245");
                AssertRefused(form, 1, "YearOfManufacture", "2246", "Year Of Manufacture: 1990-2245");
            }
        }

        [Fact]
        public void StructureRevisionPageRefusesOutOfRange()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 2);
                AssertRefused(form, 2, "EDIDVersion", "0", "Version: 1-255");
                AssertRefused(form, 2, "EDIDRevision", "256", "Revision: 0-255");
            }
        }

        [Fact]
        public void BasicDisplayPageSavesEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 3);
                BasicDFView page = TestUi.Page<BasicDFView>(form, 3);
                TestUi.Find<ComboBox>(page, "VideoInput").SelectedItem = "Analog";
                TestUi.Find<TextBox>(page, "Gamma").Text = "2.45";
                TestUi.Find<ComboBox>(page, "DisplayType").SelectedItem = "Monochrome";
                TestUi.Find<CheckBox>(page, "GTFSupported").Checked = true;
                TestUi.Find<CheckBox>(page, "DPMSActiveOff").Checked = false;
                TestUi.ClickRow(form, 4);
                Assert.Equal("Analog", TestUi.Dic(form)["VideoInput"]);
                Assert.Equal("2.45", TestUi.Dic(form)["Gamma"]);
                Assert.Equal("Monochrome", TestUi.Dic(form)["DisplayType"]);
                Assert.Equal("true", TestUi.Dic(form)["GTFSupported"]);
                Assert.Equal("false", TestUi.Dic(form)["DPMSActiveOff"]);
            }
        }

        [Fact]
        public void BasicDisplayPageRefusesOutOfRange()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 3);
                AssertRefused(form, 3, "MaxHImageSize", "256", "Max H Image Size: 0-255");
                AssertRefused(form, 3, "MaxVImageSize", "1.5", "Max V Image Size: 0-255");
                AssertRefused(form, 3, "Gamma", "0.99", "Gamma: 1.00-3.54, a multiple of 0.01");
                AssertRefused(form, 3, "Gamma", "3.6", "Gamma: 1.00-3.54, a multiple of 0.01");
                AssertRefused(form, 3, "Gamma", "2.205", "Gamma: 1.00-3.54, a multiple of 0.01");
            }
        }

        [Fact]
        public void ColorPageSavesEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 4);
                TestUi.Find<TextBox>(TestUi.Page<ColorCharacteristicsView>(form, 4), "WhiteY").Text = "0.35";
                TestUi.ClickRow(form, 5);
                Assert.Equal("0.35", TestUi.Dic(form)["WhiteY"]);
            }
        }

        [Fact]
        public void ColorPageRefusesOutOfRange()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 4);
                AssertRefused(form, 4, "RedX", "1.2", "RedX: 0-0.999, a multiple of 0.001");
                AssertRefused(form, 4, "BlueY", "0.1234", "BlueY: 0-0.999, a multiple of 0.001");
            }
        }
    }
}
