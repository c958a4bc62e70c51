/*
 * Exercises the first four pages of the section list: vendor/product identification (row 1),
 * structure version and revision (row 2), basic display (row 3) and colour characteristics (row
 * 4). The saving tests type entries, click the next row and read the dictionary. The refusing
 * tests use TestUi.AssertRefused with values just outside each range or of the wrong form.
 */
using System.Windows.Forms;
using Xunit;

namespace EDID_Wizard.Tests
{
    public class EdidPageTests
    {
        [Fact]
        public void VendorProductPageSavesEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 1);
                VPIdentificationView page = TestUi.Page<VPIdentificationView>(form, 1);
                TestUi.Find<TextBox>(page, "ManufacturerName").Text = "ABC";
                // Lowercase hex is stored as typed.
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
                // The digit breaks the three-letter rule; the remaining cases sit one step past a
                // limit or are not hex.
                TestUi.AssertRefused(form, 1, "ManufacturerName", "ManufacturerName", "AB1", "Manufacturer Name: 3 letters A-Z");
                TestUi.AssertRefused(form, 1, "ProductCode", "ProductCode", "12345", "Product Code: 1-4 hex digits");
                TestUi.AssertRefused(form, 1, "ProductCode", "ProductCode", "XYZ", "Product Code: 1-4 hex digits");
                TestUi.AssertRefused(form, 1, "SerialNumber", "SerialNumber", "123456789", "Serial Number: 1-8 hex digits");
                TestUi.AssertRefused(form, 1, "WeekOfManufacture", "WeekOfManufacture", "55", "Week Of Manufacture: 0-54");
                // The range spans 256 years (2245 minus 1990 is 255), so 1989 and 2246 are the
                // first values outside it.
                TestUi.AssertRefused(form, 1, "YearOfManufacture", "YearOfManufacture", "1989", "Year Of Manufacture: 1990-2245");
                TestUi.AssertRefused(form, 1, "YearOfManufacture", "YearOfManufacture", "2246", "Year Of Manufacture: 1990-2245");
            }
        }

        [Fact]
        public void StructureRevisionPageRefusesOutOfRange()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 2);
                TestUi.AssertRefused(form, 2, "EDIDVersion", "EDIDVersion", "0", "Version: 1-255");
                // Version 0 and revision 256 are each one step outside their ranges.
                TestUi.AssertRefused(form, 2, "EDIDRevision", "EDIDRevision", "256", "Revision: 0-255");
            }
        }

        [Fact]
        public void BasicDisplayPageSavesEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 3);
                BasicDFView page = TestUi.Page<BasicDFView>(form, 3);
                // Combo selections are stored as their displayed text.
                TestUi.Find<ComboBox>(page, "VideoInput").SelectedItem = "Analog";
                TestUi.Find<TextBox>(page, "Gamma").Text = "2.45";
                TestUi.Find<ComboBox>(page, "DisplayType").SelectedItem = "Monochrome";
                // Checkbox states are stored as lowercase "true" and "false".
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
                TestUi.AssertRefused(form, 3, "MaxHImageSize", "MaxHImageSize", "256", "Max H Image Size: 0-255");
                // 1.5 lies in range but is not a whole number, and the message is the same as for
                // 256.
                TestUi.AssertRefused(form, 3, "MaxVImageSize", "MaxVImageSize", "1.5", "Max V Image Size: 0-255");
                TestUi.AssertRefused(form, 3, "Gamma", "Gamma", "0.99", "Gamma: 1.00-3.54, a multiple of 0.01");
                TestUi.AssertRefused(form, 3, "Gamma", "Gamma", "3.6", "Gamma: 1.00-3.54, a multiple of 0.01");
                // 0.99 and 3.6 fall outside the range, while 2.205 is in range but has a third
                // decimal place.
                TestUi.AssertRefused(form, 3, "Gamma", "Gamma", "2.205", "Gamma: 1.00-3.54, a multiple of 0.01");
            }
        }

        [Fact]
        public void ColorPageSavesEntries()
        {
            using (MainForm form = TestUi.Open())
            {
                TestUi.ClickRow(form, 4);
                // Colour coordinates are stored as typed, here with two decimal places.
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
                TestUi.AssertRefused(form, 4, "RedX", "RedX", "1.2", "RedX: 0-0.999, a multiple of 0.001");
                // 1.2 is above 0.999, while 0.1234 is in range but has four decimals.
                TestUi.AssertRefused(form, 4, "BlueY", "BlueY", "0.1234", "BlueY: 0-0.999, a multiple of 0.001");
            }
        }
    }
}
