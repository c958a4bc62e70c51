/*
 * Builds the detail editor for an EDID: a one-column grid on the left lists sections, and a panel
 * on the right hosts one PageInfo page per section, with every page sharing one string dictionary.
 * InitPage binds that dictionary and builds or reuses the EDID pages (keys 1 to 10). When an
 * extension is present it also builds the CEA pages (keys 13 onward). Each page gets a grid row
 * whose index equals its key, then every page is hidden and the page named by RowIndex is shown
 * later. Clicking a row or pressing Up/Down first asks the visible page to write its values into
 * the dictionary. If that fails, the selection returns to that page's row; otherwise the page for
 * the chosen row is shown. The main screen reads results back through getDict, getInstanceDic,
 * getResolutionList, getAudioList and setVideoResolutionMaxLen.
 */
using EDID_Wizard.AudioData;
using EDID_Wizard.VideoData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EDID_Wizard
{
    /// <summary>
    /// A grid row index doubles as a page key, so the row order built by the Set*DirList methods
    /// must match the keys they register.
    /// </summary>
    public class UCDetail : UserControl
    {
        /// <summary>
        /// Designer container that Dispose releases.
        /// </summary>
        private IContainer components = null;
        private DataGridView dataGridView_EDID;
        private DataGridViewTextBoxColumn PositionColumn;
        private Panel panelDetailMenu;
        private Panel panelDetail;

        /// <summary>
        /// Grid labels for the EDID block, added in the same order as the page keys, so a label's
        /// list index is its page key (the "EDID" header sits at index 0 and has no page).
        /// </summary>
        private List<string> edidDirList = new List<string>();                         //EDID文件目录列表
        /// <summary>
        /// Grid labels for the CEA block, appended after the 11 EDID rows, so its first entry lands
        /// on row 11.
        /// </summary>
        private List<string> ceaDirList = new List<string>();                          //CEA文件目录列表
        /// <summary>
        /// Shared dictionary handed by reference to every page. Pages write their edits into it,
        /// and getDict returns the same instance.
        /// </summary>
        private Dictionary<string, string> dic;                                 //主字典，用来返回修改数据。
        /// <summary>
        /// Holds both EDID and CEA pages, keyed by the grid row index as a string ("1" to "10",
        /// "13" to "23"). Pages are created once and reused on later InitPage calls.
        /// </summary>
        private Dictionary<string, PageInfo> edidInstanceDic = new Dictionary<string, PageInfo>();       //EDID界面的实例以及索引
        private Dictionary<string, PageInfo> ceaInstanceDic = new Dictionary<string, PageInfo>();        //CEA界面的实例以及索引

        /// <summary>
        /// 构造方法
        /// </summary>
        public UCDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="parentPanel"></param>
        public UCDetail(Panel parentPanel)
        {
            // Setting Parent adds this control to the given panel's Controls, then places it at a
            // fixed offset inside it.
            InitializeComponent();
            this.Parent = parentPanel;
            this.Location = new Point(25, 15);
        }

        /// <summary>
        /// 绑定主字典
        /// </summary>
        /// <param name="dic"></param>
        public void InitPage(Dictionary<string, string> dic, bool flg)
        {
            // Store the dictionary before building pages, because every page receives it through
            // SetDicToPage during InitPageData.
            this.dic = dic;
            InitPageData(flg);
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void isShow()
        {
            this.Show();
        }

        /// <summary>
        /// 隐藏
        /// </summary>
        public void isHide()
        {
            this.Hide();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="flg">新开启标识，true代表新开启，false代表继续之前的操作</param>
        private void InitPageData(bool flg)
        {
            // Order matters: the EDID list clears the grid and fills rows 0 to 10, and the CEA
            // list then appends from row 11, pads to 23 rows and bolds row 12. HideAllView runs
            // last so only the page named by RowIndex ends up visible.
            LoadDefaultEDIDList(flg);
            LoadDefaultCEAList(flg);
            HideAllView();
        }

        /// <summary>
        /// 加载EDID界面列表
        /// </summary>
        /// <param name="editFlg"></param>
        private void LoadDefaultEDIDList(bool editFlg)
        {

            // Rebuilt from scratch on every call. The page instances survive in edidInstanceDic
            // and are only refreshed with the current dictionary.
            edidDirList.Clear();
            SetEdidDirList(editFlg);
            // Clearing the grid also drops any CEA rows from a previous load; LoadDefaultCEAList
            // adds them back if the extension is still present.
            dataGridView_EDID.Rows.Clear();
            foreach (var s in edidDirList)
            {
                dataGridView_EDID.Rows.Add(s);
            }
            {
                // Bolds the "EDID" header row. Row 0 always exists because SetEdidDirList always
                // adds at least this label.
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.Font = new Font(dataGridView_EDID.Font, FontStyle.Bold);
                dataGridView_EDID[0, 0].Style = style;
            }
        }

        /// <summary>
        /// 初始化EDID界面列表目录
        /// </summary>
        /// <param name="editFlg"></param>
        private void SetEdidDirList(bool editFlg)
        {
            // Each block below follows one pattern: on first use, create the page, register it
            // under its key with the detail panel as host, and fill it from the dictionary; on
            // later calls, only refresh it with the current dictionary and flag. The label is
            // added after the page so that its list index equals the key.
            edidDirList.Add("EDID");
            PageInfo ide = null;
            if (!edidInstanceDic.ContainsKey("1"))
            {
                ide = new VPIdentificationView();
                ide.InitPage("1", panelDetail);
                ide.SetDicToPage(dic, editFlg);
                edidInstanceDic.Add("1", ide);
            }
            else
            {
                ide = edidInstanceDic["1"];
                ide.SetDicToPage(dic, editFlg);
            }

            edidDirList.Add(" Vendor/Product Identification");
            PageInfo edsr = null;
            if (!edidInstanceDic.ContainsKey("2"))
            {
                edsr = new EDIDSRView();
                edsr.InitPage("2", panelDetail);
                edsr.SetDicToPage(dic, editFlg);
                edidInstanceDic.Add("2", edsr);
            }
            else
            {
                edsr = edidInstanceDic["2"];
                edsr.SetDicToPage(dic, editFlg);
            }

            edidDirList.Add(" EDID Structure/Revision");
            PageInfo bdf = null;
            if (!edidInstanceDic.ContainsKey("3"))
            {
                bdf = new BasicDFView();
                bdf.InitPage("3", panelDetail);
                bdf.SetDicToPage(dic, editFlg);
                edidInstanceDic.Add("3", bdf);
            }
            else
            {
                bdf = edidInstanceDic["3"];
                bdf.SetDicToPage(dic, editFlg);
            }
            edidDirList.Add(" Basic Display/Feature");
            PageInfo ccv = null;
            if (!edidInstanceDic.ContainsKey("4"))
            {
                ccv = new ColorCharacteristicsView();
                ccv.InitPage("4", panelDetail);
                ccv.SetDicToPage(dic, editFlg);
                edidInstanceDic.Add("4", ccv);
            }
            else
            {
                ccv = edidInstanceDic["4"];
                ccv.SetDicToPage(dic, editFlg);
            }
            edidDirList.Add(" Color Characteristics");
            PageInfo et = null;
            if (!edidInstanceDic.ContainsKey("5"))
            {
                // This page alone also receives the flag in its constructor, which happens only
                // when the page is first created, not on later refreshes.
                et = new EstablishedTimingView(editFlg);
                et.InitPage("5", panelDetail);
                et.SetDicToPage(dic, editFlg);
                edidInstanceDic.Add("5", et);
            }
            else
            {
                et = edidInstanceDic["5"];
                et.SetDicToPage(dic, editFlg);
            }
            edidDirList.Add(" Established Timings");
            PageInfo st = null;
            if (!edidInstanceDic.ContainsKey("6"))
            {
                st = new StandardTimingView();
                st.InitPage("6", panelDetail);
                st.SetDicToPage(dic, editFlg);
                edidInstanceDic.Add("6", st);
            }
            else
            {
                st = edidInstanceDic["6"];
                st.SetDicToPage(dic, editFlg);
            }
            edidDirList.Add(" Standard Timings");
            // Always adds exactly four more rows (keys 7 to 10), which brings the EDID block to 11
            // rows (0 to 10).
            AutoEdidPage(editFlg);
        }


        /// <summary>
        /// 初始化EDID界面根据DTD自动加入
        /// </summary>
        /// <param name="editFlg"></param>
        private void AutoEdidPage(bool editFlg)
        {
            // Each of the four descriptor slots DTD1 to DTD4 takes one page key from 7 to 10
            // whatever its type, so the slot-to-key mapping is fixed. T and M only number the
            // labels.
            int pageIndex = 7;//EDID界面从第7个开始
            int T = 1;//Detail Timing 编号
            int M = 1;//Monitor Description 编号

            for (int i = 1; i < 5; i++)
            {
                // "1" selects a timing page, "4" a monitor description page, and any other value a
                // MonitorOther page that receives the raw value. For example, DTD1..4 =
                // "1","4","3","1" gives labels Detail Timing 1, Monitor Description 1, Monitor
                // Description 2, Detail Timing 2 on keys 7 to 10.
                if (dic["DTD" + i].Equals("1"))
                {
                    PageInfo dto = null;
                    if (!edidInstanceDic.ContainsKey(pageIndex.ToString()))
                    {
                        dto = new DetailTimingDescriptionView(i.ToString());
                        dto.InitPage(pageIndex.ToString(), panelDetail);
                        dto.SetDicToPage(dic, editFlg);
                        edidInstanceDic.Add(pageIndex.ToString(), dto);
                    }
                    else
                    {
                        dto = edidInstanceDic[pageIndex.ToString()];
                        // If the slot's type changed since the last load, the old page is hidden
                        // and replaced under the same key, so a stale page of the wrong type never
                        // stays registered.
                        if (dto.GetType() == typeof(DetailTimingDescriptionView))
                        {
                            dto.SetDicToPage(dic, editFlg);
                        }
                        else
                        {
                            dto.SetShow(false);
                            var dt = new DetailTimingDescriptionView(i.ToString());
                            dt.InitPage(pageIndex.ToString(), panelDetail);
                            dt.SetDicToPage(dic, editFlg);
                            edidInstanceDic[pageIndex.ToString()] = dt;
                        }
                    }
                    edidDirList.Add(" Detail Timing/Display Description " + T);
                    T++;
                }
                else if (dic["DTD" + i].Equals("4"))
                {
                    PageInfo mdo = null;
                    if (!edidInstanceDic.ContainsKey(pageIndex.ToString()))
                    {
                        mdo = new MonitorDescriptionView(i.ToString());
                        mdo.InitPage(pageIndex.ToString(), panelDetail);
                        mdo.SetDicToPage(dic, editFlg);
                        edidInstanceDic.Add(pageIndex.ToString(), mdo);
                    }
                    else
                    {
                        mdo = edidInstanceDic[pageIndex.ToString()];
                        if (mdo.GetType() == typeof(MonitorDescriptionView))
                        {
                            mdo.SetDicToPage(dic, editFlg);
                        }
                        else
                        {
                            mdo.SetShow(false);
                            var md = new MonitorDescriptionView(i.ToString());
                            md.InitPage(pageIndex.ToString(), panelDetail);
                            md.SetDicToPage(dic, editFlg);
                            edidInstanceDic[pageIndex.ToString()] = md;
                        }
                    }
                    edidDirList.Add(" Monitor Description " + M);
                    M++;
                }
                else
                {
                    PageInfo gf = null;
                    if (!edidInstanceDic.ContainsKey(pageIndex.ToString()))
                    {
                        gf = new MonitorOther(dic["DTD" + i], i.ToString());
                        gf.InitPage(pageIndex.ToString(), panelDetail);
                        gf.SetDicToPage(dic, editFlg);
                        edidInstanceDic.Add(pageIndex.ToString(), gf);
                    }
                    else
                    {
                        gf = edidInstanceDic[pageIndex.ToString()];
                        // In this branch an existing page is always hidden and replaced by a new
                        // MonitorOther, even when it already is one, so its construction-time
                        // value follows the current DTD string.
                        gf.SetShow(false);
                        var or = new MonitorOther(dic["DTD" + i], i.ToString());
                        or.InitPage(pageIndex.ToString(), panelDetail);
                        or.SetDicToPage(dic, editFlg);
                        edidInstanceDic[pageIndex.ToString()] = or;
                    }
                    edidDirList.Add(" Monitor Description " + M);
                    M++;
                }
                pageIndex++;
            }
        }


        private void LoadDefaultCEAList(bool ceaFlg)
        {
            // With no extension (tag "00" or empty), no CEA rows or padding are added and the grid
            // keeps its 11 EDID rows. Any CEA pages from an earlier load stay in edidInstanceDic,
            // and HideAllView hides them.
            if (dic["ExtensionTag"].Equals("00") || dic["ExtensionTag"].Equals(String.Empty)) { return; }
            ceaDirList.Clear();
            SetCeaDirList(ceaFlg);

            foreach (var s in ceaDirList)
            {
                dataGridView_EDID.Rows.Add(s);
            }

            //生成空的目录
            for (int i = dataGridView_EDID.Rows.Count; i < 23; i++)
            {
                dataGridView_EDID.Rows.Add("");
            }
            {
                // Bolds the "CEA" header. Row 12 exists here because the padding above guarantees
                // at least 23 rows.
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.Font = new Font(dataGridView_EDID.Font, FontStyle.Bold);
                dataGridView_EDID[0, 12].Style = style;
            }
        }


        private void SetCeaDirList(bool ceaFlg)
        {
            // The blank spacer and the "CEA" header take rows 11 and 12, which have no page keys,
            // so Display Support lines up with key "13".
            ceaDirList.Add("");
            ceaDirList.Add("CEA");
            PageInfo duo = null;
            if (!edidInstanceDic.ContainsKey("13"))
            {
                duo = new DisplaySupportView();
                duo.InitPage("13", panelDetail);
                duo.SetDicToPage(dic, ceaFlg);
                edidInstanceDic.Add("13", duo);
            }
            else
            {
                duo = edidInstanceDic["13"];
                duo.SetDicToPage(dic, ceaFlg);
            }

            ceaDirList.Add(" Display Support");
            PageInfo vdat = null;
            if (!edidInstanceDic.ContainsKey("14"))
            {
                vdat = new VideoDataView();
                vdat.InitPage("14", panelDetail);
                vdat.SetDicToPage(dic, ceaFlg);
                edidInstanceDic.Add("14", vdat);
            }
            else
            {
                vdat = edidInstanceDic["14"];
                vdat.SetDicToPage(dic, ceaFlg);
            }

            ceaDirList.Add(" Video Data");
            PageInfo aud = null;
            if (!edidInstanceDic.ContainsKey("15"))
            {
                // AudioDataView also receives the host panel in its constructor, in addition to
                // the InitPage call.
                aud = new AudioDataView(panelDetail);
                aud.InitPage("15", panelDetail);
                aud.SetDicToPage(dic, ceaFlg);
                edidInstanceDic.Add("15", aud);
            }
            else
            {
                aud = edidInstanceDic["15"];
                aud.SetDicToPage(dic, ceaFlg);
            }

            ceaDirList.Add(" Audio Data");
            PageInfo san = null;
            if (!edidInstanceDic.ContainsKey("16"))
            {
                san = new SpeakerAllocationView();
                san.InitPage("16", panelDetail);
                san.SetDicToPage(dic, ceaFlg);
                edidInstanceDic.Add("16", san);
            }
            else
            {
                san = edidInstanceDic["16"];
                san.SetDicToPage(dic, ceaFlg);
            }

            ceaDirList.Add(" Speaker Allocation");
            PageInfo vend = null;
            if (!edidInstanceDic.ContainsKey("17"))
            {
                vend = new VendorSpecificDataView();
                vend.InitPage("17", panelDetail);
                vend.SetDicToPage(dic, ceaFlg);
                edidInstanceDic.Add("17", vend);
            }
            else
            {
                vend = edidInstanceDic["17"];
                vend.SetDicToPage(dic, ceaFlg);
            }

            ceaDirList.Add(" Vendor Specific Data");
            // Pages 13 to 17 always exist once the extension is present; the descriptor pages from
            // key 18 depend on DTD5 to DTD10.
            AutoCeaPage(ceaFlg);
        }


        private void AutoCeaPage(bool ceaFlg)
        {
            // Unlike the EDID block, slots whose value is "0" are skipped without using a key, so
            // the CEA descriptor pages are packed from 18. For example, DTD5 = "1", DTD6 = "0",
            // DTD7 = "4" gives a timing page at 18 and a monitor page at 19. getResolutionList
            // walks keys the same way.
            int pageIndex = 18;
            int T = 1;//Detail Timing 编号
            int M = 1;//Monitor Description 编号

            for (int i = 5; i <= 10; i++)
            {
                if (!dic["DTD" + i].Equals("0"))
                {
                    if (dic["DTD" + i].Equals("1"))
                    {
                        PageInfo dto = null;
                        if (!edidInstanceDic.ContainsKey(pageIndex.ToString()))
                        {
                            dto = new DetailTimingDescriptionView(i.ToString());
                            dto.InitPage(pageIndex.ToString(), panelDetail);
                            dto.SetDicToPage(dic, ceaFlg);
                            edidInstanceDic.Add(pageIndex.ToString(), dto);
                        }
                        else
                        {
                            dto = edidInstanceDic[pageIndex.ToString()];
                            if (dto.GetType() == typeof(DetailTimingDescriptionView))
                            {
                                dto.SetDicToPage(dic, ceaFlg);
                            }
                            else
                            {
                                dto.SetShow(false);
                                var dt = new DetailTimingDescriptionView(i.ToString());
                                dt.InitPage(pageIndex.ToString(), panelDetail);
                                dt.SetDicToPage(dic, ceaFlg);
                                edidInstanceDic[pageIndex.ToString()] = dt;
                            }
                        }
                        ceaDirList.Add(" Detail Timing/Display Description " + T);
                        T++;
                    }
                    else if (dic["DTD" + i].Equals("4"))
                    {
                        PageInfo mdo = null;
                        if (!edidInstanceDic.ContainsKey(pageIndex.ToString()))
                        {
                            // CEA monitor pages are built with an empty string in place of the
                            // slot number that the EDID block passes.
                            mdo = new MonitorDescriptionView(String.Empty);
                            mdo.InitPage(pageIndex.ToString(), panelDetail);
                            mdo.SetDicToPage(dic, ceaFlg);
                            edidInstanceDic.Add(pageIndex.ToString(), mdo);
                        }
                        else
                        {
                            mdo = edidInstanceDic[pageIndex.ToString()];
                            if (mdo.GetType() == typeof(MonitorDescriptionView))
                            {
                                mdo.SetDicToPage(dic, ceaFlg);
                            }
                            else
                            {
                                mdo.SetShow(false);
                                var md = new MonitorDescriptionView(String.Empty);
                                md.InitPage(pageIndex.ToString(), panelDetail);
                                md.SetDicToPage(dic, ceaFlg);
                                edidInstanceDic[pageIndex.ToString()] = md;
                            }
                        }
                        ceaDirList.Add(" Monitor Description " + M);
                        M++;
                    }
                    else
                    {
                        PageInfo gf = null;
                        if (!edidInstanceDic.ContainsKey(pageIndex.ToString()))
                        {
                            gf = new MonitorOther(dic["DTD" + i], String.Empty);
                            gf.InitPage(pageIndex.ToString(), panelDetail);
                            gf.SetDicToPage(dic, ceaFlg);
                            edidInstanceDic.Add(pageIndex.ToString(), gf);
                        }
                        else
                        {
                            gf = edidInstanceDic[pageIndex.ToString()];
                            // Here, unlike AutoEdidPage, an existing MonitorOther is reused and
                            // only refreshed.
                            if (gf.GetType() == typeof(MonitorOther))
                            {
                                gf.SetDicToPage(dic, ceaFlg);
                            }
                            else
                            {
                                gf.SetShow(false);
                                var or = new MonitorOther(dic["DTD" + i], String.Empty);
                                or.InitPage(pageIndex.ToString(), panelDetail);
                                or.SetDicToPage(dic, ceaFlg);
                                edidInstanceDic[pageIndex.ToString()] = or;
                            }

                        }
                        ceaDirList.Add(" Monitor Description " + M);
                        M++;
                    }
                    pageIndex++;
                }
            }

        }

        /// <summary>
        /// 隐藏所有界面
        /// </summary>
        private void HideAllView()
        {
            // Hides every registered page, including leftover pages under keys that the current
            // load did not list.
            foreach (PageInfo pageInfo in edidInstanceDic.Values)
            {
                pageInfo.SetShow(false);
            }
            // BeginInvoke posts the selection to the UI thread's message queue, so it runs after
            // the current call chain and grid population have finished rather than during it.
            MethodInvoker mi = new MethodInvoker(rowSelectControl);
            BeginInvoke(mi);
        }

        /// <summary>
        /// 选中默认显示
        /// </summary>
        private void rowSelectControl()
        {
            // RowIndex is a page key that doubles as a grid row index. It must name a registered
            // page, otherwise the dictionary lookup throws. Row 0 or a blank row would therefore
            // fail here.
            int rowIndex = Convert.ToInt16(dic["RowIndex"]);
            edidInstanceDic[dic["RowIndex"]].SetShow(true);
            dataGridView_EDID.Rows[rowIndex].Selected = true;
        }

        /// <summary>
        /// 供主界面调用的方法 获得界面实例字典
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, PageInfo> getInstanceDic()
        {
            // Returns the live dictionary, not a copy, so the caller sees later page replacements.
            return edidInstanceDic;
        }


        /// <summary>
        /// 上下方向键触发保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_EDID_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on KeyUp, after the grid has already moved CurrentRow, so the save below
            // applies to the page still visible from the previous row.
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) { return; }
            int flg = 0;
            if (!dic["EDIDVersion"].Equals(String.Empty))//主界面检查向下移动焦点会报错
            {
                flg = saveDataToDict();
            }
            // A nonzero result is the key of the page whose values were rejected. Reselecting that
            // row and returning keeps that page visible instead of switching away.
            if (flg != 0)
            {
                dataGridView_EDID.Rows[flg].Selected = true;
                return;
            }
            // Row text is passed so that blank rows can be filtered out inside ControlDisplay.
            ControlDisplay(dataGridView_EDID.CurrentRow.Index.ToString(), dataGridView_EDID.CurrentRow.Cells[0].Value.ToString());
        }


        /// <summary>
        /// 单击和回车 触发保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_EDID_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as the Up/Down handler: save the visible page first, and only switch pages
            // if the save succeeded.
            int flg = 0;
            if (!dic["EDIDVersion"].Equals(String.Empty))
            {
                flg = saveDataToDict();
            }
            if (flg != 0)
            {
                dataGridView_EDID.Rows[flg].Selected = true;
                return;
            }
            ControlDisplay(dataGridView_EDID.CurrentRow.Index.ToString(), dataGridView_EDID.CurrentRow.Cells[0].Value.ToString());
        }


        /// <summary>
        /// 保存文本框输入值到字典
        /// </summary>
        public int saveDataToDict()
        {
            // At most one page is expected to be visible. A true result from SetPageValueToDic
            // means the values were accepted, and the method ends with 0.
            foreach (PageInfo v in edidInstanceDic.Values)
            {
                if (v.IsShow())
                {
                    if (v.SetPageValueToDic(ref dic))
                    {
                        break;
                    }
                    // On rejection, the page's key is found by reference and returned as a number.
                    // Because no page is registered under "0", a return of 0 unambiguously means
                    // success or no visible page.
                    foreach (var k in edidInstanceDic.Keys)
                    {
                        if (edidInstanceDic[k] == v)
                        {
                            return Convert.ToInt16(k);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 控制界面显示
        /// </summary>
        /// <param name="controlFlg"></param>
        /// <param name="selectRowText">选中的目录，是空字符的话不做处理，为了过滤掉跳跃性可选目录</param>
        private void ControlDisplay(string controlFlg, string selectRowText)
        {
            // Hides only the first visible page it finds, relying on the single-visible-page rule
            // kept by HideAllView and this method.
            foreach (PageInfo v in edidInstanceDic.Values)
            {
                if (v.IsShow())
                {
                    v.SetShow(false);
                    break;
                }
            }
            // Header rows (keys "0", "11", "12") and blank padding rows have no page or have empty
            // text. Selecting them leaves no page shown and RowIndex unchanged.
            if (edidInstanceDic.ContainsKey(controlFlg) && !selectRowText.Equals(string.Empty))
            {
                PageInfo pageInfo = edidInstanceDic[controlFlg];
                pageInfo.SetShow(true);
                // Remembers the shown row so that a later InitPage restores it through
                // rowSelectControl.
                dic["RowIndex"] = controlFlg;
            }
        }

        /// <summary>
        /// 供主界面调用的方法 获得字典
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> getDict()
        {
            return dic;
        }

        /// <summary>
        /// 供主界面调用的方法 设置Video Data界面的VideoPN数量显示
        /// </summary>
        public void setVideoResolutionMaxLen()
        {
            // Key "14" is the VideoDataView registered by SetCeaDirList. If the CEA block was
            // never loaded, the lookup throws KeyNotFoundException.
            VideoDataView vdv = (VideoDataView)edidInstanceDic["14"];
            vdv.setVideoResolutionMaxLen(dic["videoResolutionMax"]);
        }

        /// <summary>
        /// 供主界面调用的方法 获得可用分辨率列表
        /// </summary>
        /// <returns></returns>
        public List<string> getResolutionList()
        {
            List<string> resolutionList = new List<string>();//分辨率列表，数据源
            // Mirrors AutoEdidPage: every EDID slot uses a key from 7 to 10, so pageIndex advances
            // on each iteration whatever the slot's value.
            int pageIndex = 7;//EDID界面从第7个开始
            for (int i = 1; i < 5; i++)
            {
                if (dic["DTD" + i].Equals("1") && edidInstanceDic.ContainsKey(pageIndex.ToString()))
                {
                    PageInfo dtoInstance = edidInstanceDic[pageIndex.ToString()];
                    if (dtoInstance.GetType() == typeof(DetailTimingDescriptionView))
                    {
                        string res = ((DetailTimingDescriptionView)dtoInstance).getResolution();
                        // Empty resolutions are skipped and duplicates are kept once, in
                        // first-seen order: EDID slots first, then CEA.
                        if (!res.Equals(String.Empty) && !resolutionList.Contains(res)) resolutionList.Add(res);
                    }
                }
                pageIndex++;
            }
            // Mirrors AutoCeaPage: pageIndex advances only for nonzero slots, so it finds the
            // packed keys from 18.
            pageIndex = 18;//CEA界面Detail Timing从第18个开始
            for (int i = 5; i <= 10; i++)
            {
                if (!dic["DTD" + i].Equals("0"))
                {
                    if (dic["DTD" + i].Equals("1") && edidInstanceDic.ContainsKey(pageIndex.ToString()))
                    {
                        PageInfo dtoInstance = edidInstanceDic[pageIndex.ToString()];
                        if (dtoInstance.GetType() == typeof(DetailTimingDescriptionView))
                        {
                            string res = ((DetailTimingDescriptionView)dtoInstance).getResolution();
                            if (!res.Equals(String.Empty) && !resolutionList.Contains(res)) resolutionList.Add(res);
                        }
                    }
                    pageIndex++;
                }
            }
            return resolutionList;
        }


        /// <summary>
        /// 供主界面调用的方法 获得可用声道数列表
        /// </summary>
        /// <returns></returns>
        public List<string> getAudioList()
        {
            // Stays null when no AudioDataView is registered, which is the case until an extension
            // has been loaded.
            List<string> audioList = null;//声道列表，数据源
            foreach (PageInfo pageInfo in edidInstanceDic.Values)
            {
                // The first AudioDataView found is used; SetCeaDirList registers only one, under
                // key "15".
                if (pageInfo.GetType() == typeof(AudioDataView))
                {
                    audioList = ((AudioDataView)pageInfo).getAudioList();
                    break;
                }
            }
            return audioList;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose; base.Dispose then tears
            // down the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the read-only, single-select, full-row grid on the left (255 wide) and
        /// panelDetail, the host for every page, on the right starting at x = 254. The grid's
        /// CellClick and KeyUp events are wired here to the save-then-switch handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnCellStyle = new DataGridViewCellStyle();
            this.dataGridView_EDID = new DataGridView();
            this.PositionColumn = new DataGridViewTextBoxColumn();
            this.panelDetailMenu = new Panel();
            this.panelDetail = new Panel();
            ((ISupportInitialize)(this.dataGridView_EDID)).BeginInit();
            this.panelDetailMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_EDID
            // 
            this.dataGridView_EDID.AllowUserToAddRows = false;
            this.dataGridView_EDID.AllowUserToDeleteRows = false;
            this.dataGridView_EDID.AllowUserToResizeColumns = false;
            this.dataGridView_EDID.AllowUserToResizeRows = false;
            this.dataGridView_EDID.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_EDID.BackgroundColor = Color.FromArgb(242, 242, 242);
            this.dataGridView_EDID.BorderStyle = BorderStyle.None;
            this.dataGridView_EDID.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_EDID.ColumnHeadersVisible = false;
            this.dataGridView_EDID.Columns.AddRange(new DataGridViewColumn[] {
            this.PositionColumn});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = Color.FromArgb(242, 242, 242);
            gridCellStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gridCellStyle.ForeColor = Color.Black;
            gridCellStyle.SelectionBackColor = Color.FromArgb(115, 185, 242);
            gridCellStyle.SelectionForeColor = Color.Black;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView_EDID.DefaultCellStyle = gridCellStyle;
            this.dataGridView_EDID.GridColor = Color.FromArgb(178, 178, 178);
            this.dataGridView_EDID.Location = new Point(0, 3);
            this.dataGridView_EDID.Margin = new Padding(0);
            this.dataGridView_EDID.MultiSelect = false;
            this.dataGridView_EDID.Name = "dataGridView_EDID";
            this.dataGridView_EDID.ReadOnly = true;
            this.dataGridView_EDID.RowHeadersVisible = false;
            this.dataGridView_EDID.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dataGridView_EDID.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(150, 203, 245);
            this.dataGridView_EDID.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dataGridView_EDID.RowTemplate.Height = 23;
            this.dataGridView_EDID.ScrollBars = ScrollBars.Vertical;
            this.dataGridView_EDID.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_EDID.Size = new Size(255, 470);
            this.dataGridView_EDID.TabIndex = 10;
            this.dataGridView_EDID.CellClick += new DataGridViewCellEventHandler(this.dataGridView_EDID_CellClick);
            this.dataGridView_EDID.KeyUp += new KeyEventHandler(this.dataGridView_EDID_KeyUp);
            // 
            // PositionColumn
            // 
            this.PositionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            columnCellStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.PositionColumn.DefaultCellStyle = columnCellStyle;
            this.PositionColumn.HeaderText = "Position";
            this.PositionColumn.Name = "PositionColumn";
            this.PositionColumn.ReadOnly = true;
            this.PositionColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PositionColumn.Width = 254;
            // 
            // panelDetailMenu
            // 
            this.panelDetailMenu.Controls.Add(this.panelDetail);
            this.panelDetailMenu.Controls.Add(this.dataGridView_EDID);
            this.panelDetailMenu.Dock = DockStyle.Fill;
            this.panelDetailMenu.Location = new Point(0, 0);
            this.panelDetailMenu.Name = "panelDetailMenu";
            this.panelDetailMenu.Size = new Size(631, 490);
            this.panelDetailMenu.TabIndex = 11;
            // 
            // panelDetail
            // 
            this.panelDetail.BackColor = Color.FromArgb(150, 203, 245);
            this.panelDetail.Location = new Point(254, 3);
            this.panelDetail.Margin = new Padding(0);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new Size(347, 461);
            this.panelDetail.TabIndex = 11;
            // 
            // UCDetail
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.panelDetailMenu);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "UCDetail";
            this.Size = new Size(631, 490);
            ((ISupportInitialize)(this.dataGridView_EDID)).EndInit();
            this.panelDetailMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
