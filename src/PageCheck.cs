/*
 * Shared validators: each returns whether the input passed and shows the message on failure, so
 * pages can chain them with || and stop at the first failure.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace EDID_Wizard
{
    /// <summary>
    /// 页面输入检查：不合格时提示字段名和范围
    /// </summary>
    static class PageCheck
    {
        public static bool Valid(bool ok, string message)
        {
            if (!ok)
            {
                MessageBox.Show(message);
            }
            return ok;
        }

        public static bool Number(string text, string name, decimal min, decimal max, decimal step)
        {
            decimal value;
            // Only a decimal point is allowed, so signs and spaces fail. With step 1, "2.5" is
            // rejected because 2.5 % 1 is 0.5.
            bool ok = decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value)
                && value >= min && value <= max && value % step == 0;
            return Valid(ok, name + ": " + min + "-" + max + (step == 1 ? String.Empty : ", a multiple of " + step));
        }
    }
}
