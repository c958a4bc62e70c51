/*
 * A user control that shows a fixed list of 64 video resolutions with a check column, lets the
 * user tick up to a limit, and offers the ticked entries as choices for a single native
 * resolution. State is exchanged with the rest of the program through a string dictionary:
 * SetDicToPage loads comma-separated 1-based row numbers with a parallel list of native flags, and
 * SetPageValueToDic writes the same two lists back together with the tick count. Clicks only
 * change anything after edit mode is on and the limit maxNum has been set by SetDicToPage or
 * setVideoResolutionMaxLen. CheckHowMuchAudioCanSet sums block sizes from the same dictionary to
 * judge how much audio fits in 128 bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Data;

namespace EDID_Wizard
{
    public partial class VideoDataView : UserControl, PageInfo
    {
        /// <summary>
        /// Leaves isEdit false, so grid clicks do nothing until SetDicToPage is called with true.
        /// </summary>
        public VideoDataView()
        {
            InitializeComponent();

            initPage();

          
        }
        /// <summary>
        /// Set to the number of entries in the loaded selection list by SetDicToPage.
        /// </summary>
        int selectedResolutionNum;

        /// <summary>
        /// Gates videoResolutionGridView_CellClick; set by the constructor with a flag or by
        /// SetDicToPage.
        /// </summary>
        private bool isEdit;

        /// <summary>
        /// Same setup as the parameterless constructor, but edit mode is taken from flg.
        /// </summary>
        public VideoDataView(bool flg)
        {
            InitializeComponent();

            initPage();

            this.isEdit = flg;

        }

        /// <summary>
        /// Stores the tag string on the control and places it inside the given panel.
        /// </summary>
        public void InitPage(string TagStr, Panel panel)
        {
            this.Tag = TagStr;
            
            this.Parent = panel;
        }

        /// <summary>
        /// Only held and handed out through GetVideoResolutionData and SetVideoResolutionData; the
        /// grid rows are filled directly by initPage instead.
        /// </summary>
        DataTable videoResolutionDataTable = new DataTable();

        private void DataGridViewBinding()
        {
        }

        /// <summary>
        /// Row order is the data format: row i (0-based) stands for code i+1 in the saved selection
        /// list, so these 64 rows must keep their order and count, because SetDicToPage,
        /// SetPageValueToDic and Clear All each walk exactly 64 rows. The check cell holds the
        /// strings "true" or "false", and the handlers compare those strings rather than booleans.
        /// </summary>
        private void initPage()
        {
            videoResolutionGridView.Rows.Add(new string[] { "false", "640x480p @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x480p @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x480p @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1280x720p @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080i @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x480i @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x480i @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x240p @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x240p @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x480i @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x480i @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x240p @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x240p @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1440x480p @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1440x480p @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080p @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x576p @ 50Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x576p @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1280x720p @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080i @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x576i @ 50Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x576i @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x288p @ 50Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x288p @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x576i @ 50Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x576i @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x288p @ 50Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x288p @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1440x576p @ 50Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1440x576p @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080p @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080p @ 23.98/24Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080p @ 25Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080p @ 29.98/30Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x480p @ 59.94/60Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x480p @ 59.94/60Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x576p @ 50Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "2880x576p @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080i (1250) @ 50Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080i @ 100Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1280x720p @ 100Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x576p @ 100Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x576p @ 100Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x576i @ 100Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x576i @ 100Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080i @ 119.88/120Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1280x720p @ 119.88/120Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x480p @ 119.88/120Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x480p @ 119.88/120Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x480i @ 119.88/120Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x480i @ 119.88/120Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x576p @ 200Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x576p @ 200Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x576i @ 200Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x576i @ 200Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x480p @ 239.76/240Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720x480p @ 239.76/240Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x480i @ 239.76/240Hz 4:3" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "720(1440)x480i @ 239.76/240Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1280x720p @ 23.97Hz/24Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1280x720p @ 25Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1280x720p @ 29.97Hz/30Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080p @ 119.88Hz/120Hz 16:9" });
            videoResolutionGridView.Rows.Add(new string[] { "false", "1920x1080p @ 100Hz 16:9" });
        }

        public DataTable GetVideoResolutionData()
        {
            return this.videoResolutionDataTable;
        }




        public void SetVideoResolutionData(DataTable dt)
        {
            this.videoResolutionDataTable = dt;

        }
        /// <summary>
        /// Toggles a row's tick, keeps the native combo box and the count label in step with the
        /// ticked rows, and refuses a new tick once the count reaches maxNum.
        /// </summary>
        private void videoResolutionGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            if (!isEdit)
            {
                return;
            }

            // Row index -1 is the header row.
            if (e.RowIndex == -1)
            {
                return;
            }

            int r = e.RowIndex;

            int c = e.ColumnIndex;

            // Only clicks in the check column (column 0) toggle; clicks on the resolution text are
            // ignored.
            if (c == 0)
            {
                // The running count lives in the label text; an empty label counts as 0.
                int cnt = Convert.ToInt16(VideoData_BlockSize.Text.Equals(string.Empty) ? "0" : VideoData_BlockSize.Text);
                if (videoResolutionGridView.Rows[r].Cells[c].Value.ToString() == "true")
                {
                    videoResolutionGridView.Rows[r].Cells[c].Value = "false";
                    // Removes the combo entry whose text matches this row's resolution.
                    cbNative.Items.Remove(videoResolutionGridView.Rows[r].Cells["resolution"].Value.ToString());
                    cnt--;
                }
                else
                {
                    // Only adding is capped; with maxNum 31 and 31 rows ticked, a 32nd tick shows
                    // the message and changes nothing, while unticking still works.
                    if (cnt == maxNum)
                    {

                        MessageBox.Show("Multi-selection under " + maxNum);

                        return;
                    }
                    videoResolutionGridView.Rows[r].Cells[0].Value = "true";
                    cbNative.Items.Add(videoResolutionGridView.Rows[r].Cells["resolution"].Value);

                    cnt++;
                }

                // This label text is what SetPageValueToDic saves as VideoData_BlockSize.
                VideoData_BlockSize.Text = cnt.ToString();


            }


        }

        /// <summary>
        /// Keeps the dictionary last passed to SetDicToPage.
        /// </summary>
        Dictionary<string, string> dicVD = new Dictionary<string, string>();

        /// <summary>
        /// Loads the page from dic and sets edit mode; the keys videoResolutionMax,
        /// VideoData_BlockSize, VideoData_SelectedResolution and VideoData_IfNativeResolution are
        /// read without a presence check.
        /// </summary>
        public void SetDicToPage(Dictionary<string, string> dic, bool flg)
        {
            isEdit = flg;

            this.dicVD = dic;
            cbNative.Items.Clear();

            // An empty limit falls back to 36; otherwise the text is parsed as a 16-bit integer.
            this.maxNum = dicVD["videoResolutionMax"].Equals(string.Empty) ? 36 : Convert.ToInt16(dicVD["videoResolutionMax"]);

            labMaxCount.Text = "Resolution: multi-selection under " + maxNum;

            // The count is copied as given rather than recounted from the selection list.
            VideoData_BlockSize.Text = dicVD["VideoData_BlockSize"];

            string resolutions = dicVD["VideoData_SelectedResolution"];

            string ifnative = dicVD["VideoData_IfNativeResolution"];

            int index = 0;

            // Clears every tick first so rows from an earlier load do not linger.
            for (index = 0; index < 64; index++)
            {
                videoResolutionGridView.Rows[index].Cells[0].Value = "false";
            }

            // With no saved selection the grid follows flg; with a selection it stays enabled, and
            // clicks are still gated by isEdit.
            if (resolutions == "")
            {
                videoResolutionGridView.Enabled = flg;
            }
            else
            {
                videoResolutionGridView.Enabled = true;
            }

            // For example "1,4,16" gives codes 1, 4 and 16, which tick rows 0, 3 and 15.
            string[] ResolutionArray = resolutions.Split(new char[] { ','}, StringSplitOptions.RemoveEmptyEntries);

            string[] nativeArray = ifnative.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            selectedResolutionNum = ResolutionArray.Length;

            string strNative = string.Empty;
            for (int i = 0; i < ResolutionArray.Length; i++)
            {
                index = Convert.ToInt32(ResolutionArray[i]);

                // Codes above 64 are skipped; the code is 1-based, hence the index - 1 below.
                if (index <= 64)
                {
                    videoResolutionGridView.Rows[index - 1].Cells[0].Value = "true";


                    cbNative.Items.Add(videoResolutionGridView.Rows[index - 1].Cells["resolution"].Value.ToString());


                    // nativeArray is matched to ResolutionArray by position and the first "true"
                    // wins; with "4,16" and "false,true" the native choice becomes row 15,
                    // "1920x1080p @ 59.94/60Hz 16:9".
                    if (nativeArray[i].Equals("true") && strNative.Equals(string.Empty))
                    {
                        strNative = videoResolutionGridView.Rows[index - 1].Cells["resolution"].Value.ToString();
                    }

                }
            }

            if (cbNative.Items.Count > 0 && !strNative.Equals(string.Empty))
            {
                cbNative.SelectedItem = strNative;
            }

            // In read-only mode the real button is hidden and the grey look-alike label, bordered
            // by labDis_Paint, is shown in its place.
            cbNative.Enabled = flg;
            butClearAll.Enabled = flg;

            if (flg)
            {
                butClearAll.Show();
                labClearAll.Hide();                
            }
            else
            {
                butClearAll.Hide();
                labClearAll.Show();

               
            }

        }

        /// <summary>
        /// Writes the page back into dic in the format SetDicToPage reads; returns false and leaves
        /// dic unchanged when the count label reads "0".
        /// </summary>
        public bool SetPageValueToDic(ref Dictionary<string, string> dic)
        {
            if (VideoData_BlockSize.Text.Equals("0"))
            {
                MessageBox.Show("Select one resolution at least");
                return false;
            }

            dic["VideoData_BlockSize"] = VideoData_BlockSize.Text;

            string pVDResolution = "";
            string pVDNative = "";
            // No native selection becomes an empty string, so every ticked row gets a "false"
            // flag.
            string tmpNative = cbNative.SelectedItem == null ? string.Empty : cbNative.SelectedItem.ToString();

            // Builds the 1-based code list and a flag list of equal length; with rows 0 and 3
            // ticked and row 3 chosen as native, the result is "1,4" and "false,true".
            for (int i = 0; i < 64; i++)
            {

                  if (videoResolutionGridView.Rows[i].Cells[0].Value.ToString() == "true")
                    {
                        pVDResolution = pVDResolution + Convert.ToString(i+1) + ","; 
                        if (videoResolutionGridView.Rows[i].Cells[1].Value.ToString().Equals(tmpNative))
                        {
                            pVDNative += "true,";
                        }
                        else
                        {
                            pVDNative += "false,";
                        }
                    }
            }
            // Drops the trailing comma left by the loop.
            if (!pVDResolution.Equals(string.Empty))
            {
                pVDResolution = pVDResolution.Substring(0, pVDResolution.Length - 1);
            }

            if (!pVDNative.Equals(string.Empty))
            {
                pVDNative = pVDNative.Substring(0, pVDNative.Length - 1);
            }
          dic["VideoData_SelectedResolution"] = pVDResolution;
            dic["VideoData_IfNativeResolution"] = pVDNative;

            // Refreshes the limit text from the dictionary value rather than from maxNum.
            labMaxCount.Text = "Resolution: multi-selection under " + dic["videoResolutionMax"];

            return true;
        }

        /// <summary>
        /// Upper limit on ticked rows, checked in videoResolutionGridView_CellClick.
        /// </summary>
        int maxNum;
        /// <summary>
        /// Sets both the shown limit text and maxNum; maxLen must parse as a 16-bit integer.
        /// </summary>
        public void setVideoResolutionMaxLen(string maxLen)
        {
            labMaxCount.Text = "Resolution: multi-selection under " + maxLen;
            this.maxNum = Convert.ToInt16(maxLen);
        }

        /// <summary>
        /// Records the last value passed to SetShow; IsShow returns it.
        /// </summary>
        bool isShow;

        public void SetShow(bool flg)
        {
            if (flg)
            {
                this.Show();
                isShow = true;
            }
            else
            {
                this.Hide();
                isShow = false;
            }
        }

        public bool IsShow()
        {
            return this.isShow;
        }

        public string GetClassName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Estimates the bytes left in a 128-byte block and returns 0 if the audio block fits as
        /// is, 1 if 3 to 5 bytes are free, 2 if 6 to 8 are free, and -1 otherwise.
        /// </summary>
        public int CheckHowMuchAudioCanSet(Dictionary<string, string> dic)
        {

            int dtdLen = int.Parse(dic["DTDCountInCEA"]);
            // Starts from 4 fixed bytes plus 18 bytes for each detailed timing descriptor counted
            // in DTDCountInCEA.
            int usedSize = 4 + dtdLen * 18;

            if (dic.ContainsKey("Audio_DataSize"))
            {
                // Only the audio header byte is counted here; its payload is compared against the
                // free space below.
                usedSize += 1;
            }

            if (dic.ContainsKey("VideoData_BlockSize"))
            {
                // Each present block adds its stated size plus one header byte.
                usedSize += int.Parse(dic["VideoData_BlockSize"]) + 1;
            }

            if (dic.ContainsKey("Vendor_DataSize"))
            {
                usedSize += int.Parse(dic["Vendor_DataSize"]) + 1;
            }

            if (dic.ContainsKey("Speaker_DataSize"))
            {
                usedSize += int.Parse(dic["Speaker_DataSize"]) + 1;
            }

            if (dic.ContainsKey("Colorimetry_DataSize"))
            {
                usedSize += int.Parse(dic["Colorimetry_DataSize"]) + 1;
            }

            if (dic.ContainsKey("VideoCapability_DataSize"))
            {
                usedSize += int.Parse(dic["VideoCapability_DataSize"]) + 1;
            }

            if (dic.ContainsKey("VendorSpecificVideo_DataSize"))
            {
                usedSize += int.Parse(dic["VendorSpecificVideo_DataSize"]) + 1;
            }

            if (dic.ContainsKey("VendorSpecificAudio_DataSize"))
            {
                usedSize += int.Parse(dic["VendorSpecificAudio_DataSize"]) + 1;
            }

            // Reserves one further byte before computing the free space.
            usedSize += 1;

            // For example 2 DTDs, audio present and a video block of 5 give 4 + 36 + 1 + 6 + 1 =
            // 48 used, so 80 free.
            int freeSize = 128 - usedSize;

            int audioSize = int.Parse(dic["Audio_DataSize"]);

            // The exact fit is tested first, so the reduced-size answers only apply when the full
            // audio block does not fit; 5 free with 9 needed returns 1.
            if (freeSize >= audioSize)
            {
                //can insert 
                return 0;
            }
            else if (freeSize >= 3 && freeSize < 6)
            {
                //auto fix to 3 audios

                return 1;
            }
            else if (freeSize >= 6 && freeSize < 9)
            {
                //auto fix to 6 audios

                return 2;
            }

            //no room for audio
            return -1;
        }

        /// <summary>
        /// Unticks all 64 rows, empties the native choices and sets the count to "0", which
        /// SetPageValueToDic then rejects until a row is ticked again.
        /// </summary>
        private void butClearAll_Click(object sender, EventArgs e)
        {
            this.cbNative.Items.Clear();


            for (int i = 0; i < 64; i++)
            {

                videoResolutionGridView.Rows[i].Cells[0].Value = "false";

               
            }

            this.VideoData_BlockSize.Text = "0";
        }

        /// <summary>
        /// Pressed state: blue border on whichever button raised the event.
        /// </summary>
        private void butColor_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(0x15, 0x85, 0xdf);
        }

        /// <summary>
        /// Restores the grey border and moves focus to the grid so the button does not keep focus.
        /// </summary>
        private void butColor_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(102, 102, 102);
            videoResolutionGridView.Focus();
        }


        /// <summary>
        /// Draws a 1-pixel light grey border around the label that stands in for the hidden Clear
        /// All button.
        /// </summary>
        private void labDis_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ((Label)sender).ClientRectangle,
                Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Hover state uses the same blue border as the pressed state.
        /// </summary>
        private void butClearAll_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(0x15, 0x85, 0xdf);
        }

        /// <summary>
        /// Leaving the button restores the normal grey border.
        /// </summary>
        private void butClearAll_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(102, 102, 102);
        }




    }
}
