/*
 * Prepares the calibration (scale) dialog held in cf and keeps its list of scale entries in step
 * with the drawing windows. CalibrationSetting styles and localizes the dialog and attaches
 * button, list and drawing-window event handlers for the current AppMode. It then fills cf.dataGV
 * from the comma-and-newline text returned by KoGetDemarcate, hiding rows that carry the same 6
 * and "defaut.defalut" values that SetDiaoDinPix passes to KoAddDemarcate when cbSelectDiaoding is
 * empty. When the user picks a row, dataGV_SelectedIndexChanged copies its cells back into the
 * dialog's edit boxes and recolors the rows. CalibrationSetting has to run before the dialog is
 * used, because only then are its buttons and list wired to handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AxKoDrawLib;
using Veltetec;
using Veltetec.oTool;
using Veltetec.oComponent;
using System.Text.RegularExpressions;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 方法

        /// <summary>
        /// 初始化比例尺工具子窗口
        /// </summary>
        public void CalibrationSetting()
        {
            // With IsIPCAM_mode at 0 the dialog is made topmost over all windows; otherwise it
            // becomes owned by this form, so it stays above this form and is minimized and closed
            // together with it.
            if (IsIPCAM_mode == 0)
            {
                cf.TopMost = true;
            }
            else
            {
                cf.Owner = this;
            }
            bMesureFlag = true;
            // The dialog takes its background from the measure control and its text color from
            // this form, and the assignments that follow copy these two colors into the dialog's
            // buttons, labels and boxes.
            cf.BackColor = measure.BackColor;
            cf.BackColor = cf.BackColor;
            cf.ForeColor = this.ForeColor;
            cf.BtCancel.ForeColor = this.ForeColor;
            cf.BtcfAdd.ForeColor = this.ForeColor;
            cf.BtOk.ForeColor = this.ForeColor;
            cf.BtCancel.ForeColor = this.ForeColor;
            cf.Btcfdel.ForeColor = this.ForeColor;
            cf.Cfunit.ForeColor = this.ForeColor;

            cf.Label1.ForeColor = this.ForeColor;
            cf.Label2.ForeColor = this.ForeColor;
            cf.Label3.ForeColor = this.ForeColor;
            cf.Label4.ForeColor = this.ForeColor;
            cf.lbXiaoShuDian.BackColor = this.ForeColor;
            cf.GroupBoxEx4.ForeColor = this.ForeColor;
            cf.BtcfEdit.ForeColor = this.ForeColor;
            // Index 3 preselects the fourth entry, so Cfunit must already hold at least four items
            // or setting SelectedIndex throws ArgumentOutOfRangeException.
            cf.Cfunit.SelectedIndex = 3;
            cf.Cfunit.BackColor = cf.BackColor;
            cf.BtCancel.BackColor = cf.BackColor;
            cf.BtcfAdd.BackColor = cf.BackColor;
            cf.BtOk.ForeColor = this.ForeColor;
            cf.BtOk.BackColor = cf.BackColor;
            cf.BtCancel.BackColor = cf.BackColor;
            cf.Btcfdel.BackColor = cf.BackColor;

            // The decimal-places choice offers 1, 2 and 3, and index 2 preselects 3; row selection
            // later writes cell 6 text into this box.
            this.cf.cbXiaoShuDian.Items.Clear();
            this.cf.cbXiaoShuDian.Items.Add(1);
            this.cf.cbXiaoShuDian.Items.Add(2);
            this.cf.cbXiaoShuDian.Items.Add(3);
            this.cf.cbXiaoShuDian.SelectedIndex = 2;
            ComboBoxEx cbtemp = cf.cbXiaoShuDian;
            cf.lbXiaoShuDian.ForeColor = cbtemp.ForeColor = cf.ForeColor;
            ComboBoxEx cbex = cf.cbXiaoShuDian;
            Label lbtemp = cf.lbXiaoShuDian;
            TextBoxEx cfleangth = cf.cfleangth;
            TextBoxEx cfname = cf.cfname;
            TextBoxEx cfPix = cf.cfPix;
            cf.cftxt.BackColor = cf.BackColor;
            // The chained assignment gives the three text boxes, the decimal label and the combo
            // box the dialog background, which replaces the back color given to the label a few
            // lines earlier.
            cfPix.BackColor = cfname.BackColor = cfleangth.BackColor = lbtemp.BackColor = cbex.BackColor = cf.cftxt.BackColor;
            // Only the direct children of cf are reached by this loop; controls inside containers
            // are not visited, which is why several fonts are also set one by one below.
            foreach (var item in cf.Controls)
            {             
                ((System.Windows.Forms.Control)item).Font = frame.CurFont;
            }
            // For this product name the unit list is rebuilt with six entries whose order mm, cm,
            // inch, μm, mil, thou matches unit codes 0 to 5 in the switches below, so a unit code
            // equals its index in this list.
            if(Application.ProductName == "Selvalix Capture")
            {
                cf.cfunit.Items.Clear();
                cf.cfunit.Items.Add("mm");
                cf.cfunit.Items.Add("cm");
                cf.cfunit.Items.Add("inch");
                cf.cfunit.Items.Add("μm");
                cf.cfunit.Items.Add("mil");
                cf.cfunit.Items.Add("thou");

            }
            
            //多语言
            cf.Font = frame.CurFont;
            // Every caption comes from the "CalibrationForm" section through oLang; headers are
            // set on columns 0 to 6, so dataGV needs at least seven columns.
            cf.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_measureFormtext");
            cf.dataGV.Font = frame.CurFont;
            cf.dataGV.Columns[0].Text = oLang.oReadLangFromIni("CalibrationForm", "Text_col_No");
            cf.dataGV.Columns[1].Text = oLang.oReadLangFromIni("CalibrationForm", "Text_col_Name");
            cf.dataGV.Columns[2].Text = oLang.oReadLangFromIni("CalibrationForm", "Text_col_scr_length");
            cf.dataGV.Columns[3].Text = oLang.oReadLangFromIni("CalibrationForm", "Text_col_dst_length");
            cf.dataGV.Columns[4].Text = oLang.oReadLangFromIni("CalibrationForm", "Text_col_unit");
            cf.dataGV.Columns[5].Text = oLang.oReadLangFromIni("CalibrationForm", "Text_Column6");
            cf.dataGV.Columns[6].Text = oLang.oReadLangFromIni("CalibrationForm", "Text_xiaoshudian");
            cf.lbXiaoShuDian.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_xiaoshudian");
            cf.Label1.Font = frame.CurFont;
            cf.Label1.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_label1");
            cf.Label2.Font = frame.CurFont;
            cf.Label2.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_label2");
            cf.label3.Font = frame.CurFont;
            cf.Label3.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_label3");
            cf.label4.Font = frame.CurFont;
            cf.Label4.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_label4");
            cf.GroupBoxEx4.Font = frame.CurFont;
            cf.GroupBoxEx4.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_groupBoxEx4");
            cf.BtcfAdd.Font = frame.CurFont;
            cf.BtcfAdd.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_btcfAdd");
            cf.btcfEdit.Font = frame.CurFont;
            cf.btcfEdit.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_btcfEdit");
            cf.Btcfdel.Font = frame.CurFont;
            cf.Btcfdel.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_btcfdel");
            cf.BtOk.Font = frame.CurFont;
            cf.BtOk.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_btOK");
            cf.BtCancel.Font = frame.CurFont;
            cf.BtCancel.Text = oLang.oReadLangFromIni("CalibrationForm", "Text_btCancel");
            
            // SaveDemarcateUnit is used as an index only when it is below the item count; with the
            // six-item list a saved 5 selects "thou", while 6 or more leaves the current selection
            // unchanged.
            if(SaveDemarcateUnit < cf.cfunit.Items.Count)
            cf.cfunit.SelectedIndex = SaveDemarcateUnit;

            // The image list is used only for its size: in a ListView the small image height sets
            // the row height, so rows become 24 pixels tall while the 1-pixel width reserves
            // almost no icon space.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, 24);
            cf.dataGV.SmallImageList = imgList;
            // Column 0 holds the entry id; width 0 hides it while SubItems[0] still carries the
            // value.
            cf.dataGV.Columns[0].Width = 0;

            // Each handler is removed before it is added so that repeated calls to
            // CalibrationSetting leave one subscription; removing a handler that is not attached
            // does nothing, and without the removal every call would add another copy and the
            // handler would run several times per event.
            cf.cfleangth.KeyPress -= new KeyPressEventHandler(cfleangth_KeyPress);
            cf.cfleangth.KeyPress  += new KeyPressEventHandler(cfleangth_KeyPress);
            cf.cfPix.KeyPress -= new KeyPressEventHandler(cfPix_KeyPress);
            cf.cfPix.KeyPress += new KeyPressEventHandler(cfPix_KeyPress);

            cf.dataGV.SelectedIndexChanged -= new EventHandler(dataGV_SelectedIndexChanged);
            cf.dataGV.SelectedIndexChanged += new EventHandler(dataGV_SelectedIndexChanged);
            // Under this product name the add, edit and delete buttons are disabled.
            if(Application.ProductName == "Micro Capture SQ")
            {         
                cf.Btcfdel.Enabled = cf.BtcfEdit.Enabled = cf.BtcfAdd.Enabled = false;
            }
            cf.buttonEx1.Click -= new EventHandler(buttonEx1_Click);
            cf.buttonEx1.Click += new EventHandler(buttonEx1_Click);
            //显示比例尺
            if (frame.AppMode == AppMode.Preview)
            {
                // Preview with IsIPCAM_mode 0 reads the scale entries from MultipleScreen; the
                // other preview branch reads them from the selected camera's KoWnd and also hooks
                // that window's drawing events.
                if (IsIPCAM_mode == 0)
                {
                    cf.BtcfAdd.Click -= new EventHandler(BtcfAdd_Click);
                    cf.BtcfAdd.Click += new EventHandler(BtcfAdd_Click);
                    cf.BtcfEdit.Click -= new EventHandler(BtcfEdit_Click);
                    cf.BtcfEdit.Click += new EventHandler(BtcfEdit_Click);
                    cf.Btcfdel.Click -= new EventHandler(btnRmoveDemarcate_Click);
                    cf.Btcfdel.Click += new EventHandler(btnRmoveDemarcate_Click);
                    cf.BtOk.Click -= new EventHandler(btnOK_Click);
                    cf.BtOk.Click += new EventHandler(btnOK_Click);

                    //比例尺列表

                    string sDemarcate;
                    sDemarcate = wnds.KoWindows[0].KoGetDemarcate();
                    // This replaces the value read from the first window just before it, so the
                    // list shows MultipleScreen's entries.
                    sDemarcate = MultipleScreen.KoGetDemarcate();

                    // The text is a header line followed by one line per entry with
                    // comma-separated fields; an empty string adds no rows. Rows are appended to
                    // whatever dataGV already holds, since this method does not clear it.
                    if (sDemarcate != "")
                    {
                        string[] Demarcate = sDemarcate.Split('\n');
                        // The header's first field must parse as an int and its second as a
                        // decimal number, or int.Parse throws; e.g. header "4,1.25" gives no = 4
                        // and x = 1 + 25/100 = 1.25, the same arithmetic as StringToFloat.
                        string[] topstr = Demarcate[0].Split(',');
                        int no = int.Parse(topstr[0]);
                        string xiaoshu= topstr[1];
                        float x;
                        if (!xiaoshu.Contains("."))
                        {
                            x= int.Parse(topstr[1]);
                        }
                        else
                        {
                            string[] temp = xiaoshu.Split('.');
                            int j = temp[1].Length;
                            int i = int.Parse(temp[0].ToString());
                            int n = int.Parse(temp[1].ToString());
                             x = i + (n / ((float)(Math.Pow(10, j))));
                        }
                     

                        // The loop starts at 1 to skip the header and stops before the last
                        // element: for "h\nA\nB\n" Split gives {"h","A","B",""}, so rows A and B
                        // are read and the empty tail is dropped, while text without a final
                        // newline would lose its last row.
                        for (int i = 1; i < Demarcate.Length - 1; i++)
                        {
                            string s = Demarcate[i];

                            // A row needs at least nine comma-separated fields because index 8 is
                            // read, fewer throw IndexOutOfRangeException, and field 4 must be an
                            // integer unit code.
                            string[] temp = s.Split(',');
                            string id = temp[0];
                            string no1 = i.ToString();
                            string name = temp[1];
                            // The pixel field goes through StringToFloat, so "120.50" becomes
                            // 120.5 and is shown as "120.5".
                            string pix = Convert.ToString(StringToFloat(temp[2]));
                            string xUnit = temp[3];
                            string unit = temp[4];
                            // Entries with unit code 6 or with field 5 equal to "defaut.defalut"
                            // are left out; these are the values SetDiaoDinPix passes to
                            // KoAddDemarcate for its default entry.
                            if (int.Parse(temp[4]) == 6)
                            {
                                continue;
                            }
                            if (temp[5] == "defaut.defalut")
                            {
                                continue;
                            }
                            #region
                            // Codes 0 to 5 become unit names in the same order as the unit list;
                            // any other code keeps its numeric text, e.g. 7 is shown as "7".
                            switch (int.Parse(temp[4]))
                            {
                                case 0:
                                    unit = "mm";
                                    break;
                                case 1:
                                    unit = "cm";
                                    break;
                                case 2:
                                    unit = "inch";
                                    break;
                                case 3:
                                    unit = "μm";
                                    break;
                                case 4:
                                    unit = "mil";
                                    break;
                                case 5:
                                    unit = "thou";
                                    break;
                            }
                            #endregion

                            string txt = temp[5];
                            string draw = temp[8];
                            object[] values = new object[9];
                            values[0] = id;
                            values[1] = txt;
                            values[2] = pix;
                            values[3] = name;
                            values[4] = unit;
                            values[7] = draw;
                            values[8] = xUnit;
                            // Cell order is id, field 5, pixel value, field 1, unit name, field 8,
                            // field 3, which is the order dataGV_SelectedIndexChanged reads back
                            // through SubItems indexes 0 to 6.
                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                            lvi.SubItems[0].Text = id;
                            lvi.SubItems.Add(txt);
                            lvi.SubItems.Add(pix);
                            lvi.SubItems.Add(name);
                            lvi.SubItems.Add(unit);
                            lvi.SubItems.Add(draw);
                            lvi.SubItems.Add(xUnit);
                            cf.dataGV.Items.Add(lvi);
                        }
                    }
                }
                else
                {
                    // With no selected camera this branch returns before any drawing window event
                    // is hooked and before the FormClosed and MouseMove handlers and
                    // StartSetHeaderFlag at the end of this method.
                    cf.BtcfAdd.Click -= new EventHandler(BtcfAdd_Click);
                    cf.BtcfAdd.Click += new EventHandler(BtcfAdd_Click);
                    cf.BtcfEdit.Click -= new EventHandler(BtcfEdit_Click);
                    cf.BtcfEdit.Click += new EventHandler(BtcfEdit_Click);
                    cf.Btcfdel.Click -= new EventHandler(btnRmoveDemarcate_Click);
                    cf.Btcfdel.Click += new EventHandler(btnRmoveDemarcate_Click);
                    cf.BtOk.Click -= new EventHandler(btnOK_Click);
                    cf.BtOk.Click += new EventHandler(btnOK_Click);
                    if (frame.SelectedCam == null) return;
                    // The KoWnd events are hooked on the camera selected at this moment; a camera
                    // selected later is not hooked by this call.
                    frame.SelectedCam.KoWnd.OnAddCalcEntity -= new _DKoDrawEvents_OnAddCalcEntityEventHandler(KoWnd_OnAddCalcEntity);
                    frame.SelectedCam.KoWnd.OnAddCalcEntity += new _DKoDrawEvents_OnAddCalcEntityEventHandler(KoWnd_OnAddCalcEntity);
                    frame.SelectedCam.KoWnd.OnCreateDemarcate -= new _DKoDrawEvents_OnCreateDemarcateEventHandler(KoWnd_OnCreateDemarcate);
                    frame.SelectedCam.KoWnd.OnCreateDemarcate += new _DKoDrawEvents_OnCreateDemarcateEventHandler(KoWnd_OnCreateDemarcate);
                    frame.SelectedCam.KoWnd.OnCalcEntityChanged -= new _DKoDrawEvents_OnCalcEntityChangedEventHandler(KoWnd_OnCalcEntityChanged);
                    frame.SelectedCam.KoWnd.OnCalcEntityChanged += new _DKoDrawEvents_OnCalcEntityChangedEventHandler(KoWnd_OnCalcEntityChanged);
                    frame.SelectedCam.KoWnd.OnRButtonUP -= new _DKoDrawEvents_OnRButtonUPEventHandler(KoWnd_OnRButtonUP);
                    frame.SelectedCam.KoWnd.OnRButtonUP += new _DKoDrawEvents_OnRButtonUPEventHandler(KoWnd_OnRButtonUP);
                    frame.SelectedCam.KoWnd.OnDemarcateChanged -= new _DKoDrawEvents_OnDemarcateChangedEventHandler(KoWnd_OnDemarcateChanged);
                    frame.SelectedCam.KoWnd.OnDemarcateChanged += new _DKoDrawEvents_OnDemarcateChangedEventHandler(KoWnd_OnDemarcateChanged);
                    string sDemarcate;
                    sDemarcate = wnds.KoWindows[0].KoGetDemarcate();
                    CamUi Player = frame.SelectedCam;
                    if (Player == null) return;
                    // This replaces the first-window read above, so the list shows the selected
                    // camera's own entries, parsed exactly as in the other preview branch.
                    sDemarcate = Player.KoWnd.KoGetDemarcate();

                    if (sDemarcate != "")
                    {
                        string[] Demarcate = sDemarcate.Split('\n');
                        string[] topstr = Demarcate[0].Split(',');
                        int no = int.Parse(topstr[0]);
                        string xiaoshu = topstr[1];
                        float x;
                        if (!xiaoshu.Contains("."))
                        {
                            x = int.Parse(topstr[1]);
                        }
                        else
                        {
                            string[] temp = xiaoshu.Split('.');
                            int j = temp[1].Length;
                            int i = int.Parse(temp[0].ToString());
                            int n = int.Parse(temp[1].ToString());
                            x = i + (n / ((float)(Math.Pow(10, j))));
                        }
                        for (int i = 1; i < Demarcate.Length - 1; i++)
                        {
                            string s = Demarcate[i];

                            string[] temp = s.Split(',');
                            string id = temp[0];
                            string no1 = i.ToString();
                            string name = temp[1];
                            string pix = Convert.ToString(StringToFloat(temp[2]));
                            string xUnit = temp[3];
                            string unit = temp[4];
                            if (int.Parse(temp[4]) == 6)
                            {
                                continue;
                            }
                            if (temp[5] == "defaut.defalut")
                            {
                                continue;
                            }
                            switch (int.Parse(temp[4]))
                            {
                                case 0:
                                    unit = "mm";
                                    break;
                                case 1:
                                    unit = "cm";
                                    break;
                                case 2:
                                    unit = "inch";
                                    break;
                                case 3:
                                    unit = "μm";
                                    break;
                                case 4:
                                    unit = "mil";
                                    break;
                                case 5:
                                    unit = "thou";
                                    break;
                            }
                            string txt = temp[5];
                            string draw = temp[8];
                            object[] values = new object[9];
                            values[0] = id;
                            values[1] = txt;
                            values[2] = pix;
                            values[3] = name;
                            values[4] = unit;
                            values[7] = draw;
                            values[8] = xUnit;
                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                            lvi.SubItems[0].Text = id;
                            lvi.SubItems.Add(txt);
                            lvi.SubItems.Add(pix);
                            lvi.SubItems.Add(name);
                            lvi.SubItems.Add(unit);
                            lvi.SubItems.Add(draw);
                            lvi.SubItems.Add(xUnit);
                            cf.dataGV.Items.Add(lvi);
                        }
                    }
                }

            }
            else if (frame.AppMode == AppMode.Doc)
            {
                // Document mode uses its own handlers for the four buttons and hooks creation,
                // addition and change events on all four document panels, while OnDemarcateChanged
                // is hooked on pnDoc1 alone.
                cf.BtcfAdd.Click -= new EventHandler(BtDoccfAdd_Click);
                cf.BtcfAdd.Click += new EventHandler(BtDoccfAdd_Click);
                cf.BtOk.Click -= new EventHandler(btDocOK_Click);
                cf.BtOk.Click += new EventHandler(btDocOK_Click);
                cf.Btcfdel.Click -= new EventHandler(btDocRmoveDemarcate_Click);
                cf.Btcfdel.Click += new EventHandler(btDocRmoveDemarcate_Click);
                cf.BtcfEdit.Click -= new EventHandler(BtDoccfEdit_Click);
                cf.BtcfEdit.Click += new EventHandler(BtDoccfEdit_Click);
                pnDoc1.OnCreateDemarcate -= new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc1_OnCreateDemarcate);
                pnDoc2.OnCreateDemarcate -= new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc2_OnCreateDemarcate);
                pnDoc3.OnCreateDemarcate -= new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc3_OnCreateDemarcate);
                pnDoc4.OnCreateDemarcate -= new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc4_OnCreateDemarcate);
                pnDoc1.OnCreateDemarcate += new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc1_OnCreateDemarcate);
                pnDoc2.OnCreateDemarcate += new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc2_OnCreateDemarcate);
                pnDoc3.OnCreateDemarcate += new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc3_OnCreateDemarcate);
                pnDoc4.OnCreateDemarcate += new _DKoDrawEvents_OnCreateDemarcateEventHandler(pnDoc4_OnCreateDemarcate);
                pnDoc1.OnAddCalcEntity -= new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc1_OnAddCalcEntity);
                pnDoc2.OnAddCalcEntity -= new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc2_OnAddCalcEntity);
                pnDoc3.OnAddCalcEntity -= new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc3_OnAddCalcEntity);
                pnDoc4.OnAddCalcEntity -= new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc4_OnAddCalcEntity);
                pnDoc1.OnAddCalcEntity += new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc1_OnAddCalcEntity);
                pnDoc2.OnAddCalcEntity += new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc2_OnAddCalcEntity);
                pnDoc3.OnAddCalcEntity += new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc3_OnAddCalcEntity);
                pnDoc4.OnAddCalcEntity += new _DKoDrawEvents_OnAddCalcEntityEventHandler(pnDoc4_OnAddCalcEntity);
                // As in the live branch, removal, undo and redo of measurements and changed scale
                // lines are hooked together with the added ones.
                pnDoc1.OnCalcEntityChanged -= new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc1_OnCalcEntityChanged);
                pnDoc2.OnCalcEntityChanged -= new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc2_OnCalcEntityChanged);
                pnDoc3.OnCalcEntityChanged -= new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc3_OnCalcEntityChanged);
                pnDoc4.OnCalcEntityChanged -= new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc4_OnCalcEntityChanged);
                pnDoc1.OnCalcEntityChanged += new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc1_OnCalcEntityChanged);
                pnDoc2.OnCalcEntityChanged += new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc2_OnCalcEntityChanged);
                pnDoc3.OnCalcEntityChanged += new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc3_OnCalcEntityChanged);
                pnDoc4.OnCalcEntityChanged += new _DKoDrawEvents_OnCalcEntityChangedEventHandler(pnDoc4_OnCalcEntityChanged);
                pnDoc1.OnDemarcateChanged -= new _DKoDrawEvents_OnDemarcateChangedEventHandler(pnDoc1_OnDemarcateChanged);
                pnDoc1.OnDemarcateChanged += new _DKoDrawEvents_OnDemarcateChangedEventHandler(pnDoc1_OnDemarcateChanged);

                // strDemarcate is a field, so the text read from the first document window stays
                // available to other members after the dialog is set up.
                strDemarcate = wnds.KoWindows[0].KoGetDemarcate();
                if (strDemarcate != "")
                {
                    string[] Demarcate = strDemarcate.Split('\n');
                    string[] topstr = Demarcate[0].Split(',');
                    int no = int.Parse(topstr[0]);
                    string xiaoshu = topstr[1];
                    float x;
                    if (!xiaoshu.Contains("."))
                    {
                        x = int.Parse(topstr[1]);
                    }
                    else
                    {
                        string[] temp = xiaoshu.Split('.');
                        int j = temp[1].Length;
                        int i = int.Parse(temp[0].ToString());
                        int n = int.Parse(temp[1].ToString());
                        x = i + (n / ((float)(Math.Pow(10, j))));
                    }
                    for (int i = 1; i < Demarcate.Length - 1; i++)
                    {
                        string s = Demarcate[i];

                        string[] temp = s.Split(',');
                        string id = temp[0];
                        string no1 = i.ToString();
                        string name = temp[1];
                        string pix = Convert.ToString(StringToFloat(temp[2]));
                        string xUnit = temp[3];
                        string unit = temp[4];
                        if (int.Parse(temp[4]) == 6)
                        {
                            continue;
                        }
                        if (temp[5] == "defaut.defalut")
                        {
                            continue;
                        }
                        switch (int.Parse(temp[4]))
                        {
                            case 0:
                                unit = "mm";
                                break;
                            case 1:
                                unit = "cm";
                                break;
                            case 2:
                                unit = "inch";
                                break;
                            case 3:
                                unit = "μm";
                                break;
                            case 4:
                                unit = "mil";
                                break;
                            case 5:
                                unit = "thou";
                                break;
                        }
                        string txt = temp[5];
                        string draw = temp[8];
                        object[] values = new object[9];
                        values[0] = id;
                        values[1] = txt;
                        values[2] = pix;
                        values[3] = name;
                        values[4] = unit;
                        values[7] = draw;
                        values[8] = xUnit;
                        System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                        lvi.SubItems[0].Text = id;
                        lvi.SubItems.Add(txt);
                        lvi.SubItems.Add(pix);
                        lvi.SubItems.Add(name);
                        lvi.SubItems.Add(unit);
                        lvi.SubItems.Add(draw);
                        lvi.SubItems.Add(xUnit);
                        cf.dataGV.Items.Add(lvi);
                    }
                }
            }
            // These two handlers are attached in every mode unless the camera preview branch
            // returned early.
            cf.FormClosed -= new FormClosedEventHandler(frf_FormClosed);
            cf.FormClosed += new FormClosedEventHandler(frf_FormClosed);
            cf.MouseMove -= new MouseEventHandler(frf_MouseMove);
            cf.MouseMove += new MouseEventHandler(frf_MouseMove);

            StartSetHeaderFlag();
        }

        //设置刻度
        private void SetDiaoDinPix()
        {
            // A default scale entry is added only when cbSelectDiaoding has no items; with one or
            // more items nothing happens. Each path calls KoAddDemarcate with the same fixed
            // values, then KoSetDemarcate with the 2 passed first, then KoUpdateAllCalc on the
            // same window.
            if (this.cbSelectDiaoding.Items.Count == 0)
            {
                if (frame.AppMode == AppMode.Preview)
                {
                    int PosWidth = 0, PosHeight = 0;
                    if (frame.SelectedCam != null)
                    {
                        if (frame.SelectedCam.KoWnd != null)
                        {
                            // PosWidth and PosHeight start at 0 and keep that value unless
                            // ReadResToInt assigns them from the PreviewRes text.
                            ReadResToInt(frame.SelectedCam.PreviewRes.ToString(), ref PosWidth, ref PosHeight);

                            frame.SelectedCam.KoWnd.KoAddDemarcate(Convert.ToInt32(2), Convert.ToInt32(100), 100,
                                Convert.ToInt32(0), Convert.ToInt32(6), "".ToString(), PosWidth, 
                                PosHeight,
                                "defaut.defalut".ToString());
                            frame.SelectedCam.KoWnd.KoSetDemarcate(2);
                            frame.SelectedCam.KoWnd.KoUpdateAllCalc();
                        }
                    }
                    else
                    {
                        // Without a selected camera the entry goes to MultipleScreen, sized from
                        // the selected window's player, and only when mIPCamApc has entries.
                        if(mIPCamApc.Count != 0)
                        {
                            // The size check guards only the KoAddDemarcate call; KoSetDemarcate
                            // and KoUpdateAllCalc below run even when the width or height is 0.
                            if(hw_Players[wnds.SelectedWindowIndex].nwidth != 0 && hw_Players[wnds.SelectedWindowIndex].nheight != 0)
                            MultipleScreen.KoAddDemarcate(Convert.ToInt32(2), Convert.ToInt32(100), 100,
                                Convert.ToInt32(0), Convert.ToInt32(6), "".ToString(), hw_Players[wnds.SelectedWindowIndex].nwidth,
                                hw_Players[wnds.SelectedWindowIndex].nheight,
                                "defaut.defalut".ToString());
                            MultipleScreen.KoSetDemarcate(2);
                            MultipleScreen.KoUpdateAllCalc();
                        }
                    }
                }
                else
                {
                    // Outside preview mode every drawing window gets the entry, sized by igeWidth
                    // and igeHeigh.
                    foreach (var item in wnds.KoWindows)
                    {
                        item.KoAddDemarcate(Convert.ToInt32(2), Convert.ToInt32(100), 100,
                            Convert.ToInt32(0), Convert.ToInt32(6), "".ToString(), this.igeWidth, this.igeHeigh,
                            "defaut.defalut".ToString());

                        item.KoSetDemarcate(2);
                        item.KoUpdateAllCalc();
                    }
                }
            }
        }

        //将string、int类型转换成float类型
        private float StringToFloat(string s)
        {
            // Because the number is split at '.' and assembled from two int.Parse calls, a culture
            // with a comma decimal separator does not change the result. E.g. "3.075": j = 3, i =
            // 3, n = 75, so x = 3 + 75/1000 = 3.075, with j keeping the leading zero's place.
            // Without '.' the text must be a plain int such as "42"; "" or "1,5" throw
            // FormatException, and "1.2.3" reads only the first two parts as 1.2.
            if (!s.Contains("."))
            {
                int xx = int.Parse(s);
                return xx;
            }
            else
            {
                string[] temp = s.Split('.');
                int j = temp[1].Length;
                int i = int.Parse(temp[0].ToString());
                int n = int.Parse(temp[1].ToString());
                float x = i + (n / ((float)(Math.Pow(10, j))));
                return x;
            }
        }

        /// <summary>
        /// Fires also when the selection is cleared; with nothing selected the edit boxes keep
        /// their last values.
        /// </summary>
        private void dataGV_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cf.dataGV.SelectedItems.Count > 0)
            {
                // Cells go back to the boxes by index: 1 to cfname, 2 to cfleangth, 3 to cfPix, 4
                // to cfunit, 5 to cftxt, 6 to cbXiaoShuDian. With the row layout built in
                // CalibrationSetting, cftxt thus receives entry field 8 and cbXiaoShuDian entry
                // field 3.
                cf.cfname.Text = this.cf.dataGV.SelectedItems[0].SubItems[1].Text;
                cf.cfleangth.Text = this.cf.dataGV.SelectedItems[0].SubItems[2].Text;
                cf.cfPix.Text = this.cf.dataGV.SelectedItems[0].SubItems[3].Text;
                cf.cfunit.Text = this.cf.dataGV.SelectedItems[0].SubItems[4].Text;
                cf.cftxt.Text = this.cf.dataGV.SelectedItems[0].SubItems[5].Text;
                cf.cbXiaoShuDian.Text = this.cf.dataGV.SelectedItems[0].SubItems[6].Text;

                // 使得选中的listview项的背景颜色为 DodgerBlue
                for (int i = 0; i < cf.dataGV.Items.Count; i++)
                {
                    // Every row not colored exactly Color.Blue goes back to the list background,
                    // which removes the DodgerBlue of the previous pick because DodgerBlue and
                    // Blue are different colors; a row already Color.Blue keeps it.
                    if (cf.dataGV.Items[i].BackColor != Color.Blue)
                    {
                        cf.dataGV.Items[i].BackColor = cf.dataGV.BackColor;
                    }
                }

                // The selected row is then painted DodgerBlue unless it is Color.Blue, so picking
                // row 2 after row 1 leaves row 1 at the background color and row 2 in DodgerBlue.
                if (this.cf.dataGV.SelectedItems[0].BackColor != Color.Blue)
                {
                    this.cf.dataGV.SelectedItems[0].BackColor = Color.DodgerBlue;
                }
            }
        }
        #endregion
    }
}
