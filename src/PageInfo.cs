/*
 * Contract for a page placed on a Panel that exchanges values with a string dictionary and tracks
 * whether it is shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EDID_Wizard
{
    public interface PageInfo
    {
        void SetDicToPage(Dictionary<string, string> dic, bool flg);
        void InitPage(string flg, Panel panel);
        bool SetPageValueToDic(ref Dictionary<string, string> dic);
        void SetShow(bool flg);
        bool IsShow();
        string GetClassName();
    }
}
