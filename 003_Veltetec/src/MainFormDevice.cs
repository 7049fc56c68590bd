/*
 * Drives the connected IP cameras and two floating tool windows from the main form. The exposure
 * checkbox sends exposure settings to the selected camera, and after a switch to manual exposure
 * it reads every video parameter back into shared fields such as isAec, expValue and BLCLEVEL. The
 * SDK message callback adds cameras to mLostIPCam, and treeDevices_Refresh rebuilds the device
 * tree from mIPCamApc. IPCamZoomValue resizes a video panel. The image-filter and
 * measurement-setting windows are styled and wired on init. The measurement OK button saves four
 * display flags to the product INI file and pushes their bitmask to every drawing window.
 */
using System;
using System.Windows.Forms;
using HHSDK;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using Veltetec.oComponent;
using AxKoDrawLib;
using System.Drawing.Imaging;
using Veltetec.oTool;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Switches the selected camera between automatic exposure (isAec 0) and manual exposure
        /// (isAec 1). When Is_LogonServer is false the requests go through HttpSetExp to
        /// selectIPCam_IP and parameters are read from mServerHandle. Otherwise they go through
        /// SetVideoParamsExposure on Select_mServerHandle. Turning auto on locks the IPCam_teExp
        /// slider. Turning it off reads the device values back, refreshes the sliders, and unlocks
        /// IPCam_teExp.
        /// </summary>
        private void IPCam_ckExp_CheckedChanged(object sender, System.EventArgs e)
        {
            Delay(100);//auto exp test
            if (Is_LogonServer == false)
            {
                var ckButton = sender as CheckBox;
                // The checkbox is greyed out for the whole HTTP sequence and re-enabled once
                // either path of this branch finishes.
                ckButton.Enabled = false; ckButton.Refresh();
                //auto Exp
                if (ckButton.Checked == true)
                {
                    Delay(30);
                    isAec = 0;//HH_VPARAM_AEC_AGC    
                    HttpSetExp(selectIPCam_IP, isAec, 0);
                    IPCam_teExp.Enabled = false;
                    DelaySeconds(2);
                }
                else
                {//close Exp
                    DelaySeconds(2);  
                    // Switches to manual mode with this value before reading parameters back, so
                    // expValue below comes from the device and not from the old field.
                    HttpSetExp(selectIPCam_IP, 1, 999999);
                    Delay(100);

                    // Fills all the shared video-parameter fields by ref in one call; the slider
                    // updates that follow rely on BLCLEVEL and expValue being fresh.
                    GetVideoParamsAll(mServerHandle, ref isAec, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION, ref AUTOBLC, ref BLCLEVEL, ref ANTIFOG, ref AGCLEVEL);

                    // The handler is detached while Max, Min and Value are set, so this refresh
                    // does not run videoParam_TeBacklightComp_TrackValueChaned; it is reattached
                    // right after.
                    teBLCLEVEL.TrackValueChaned -= new EventHandler(this.videoParam_TeBacklightComp_TrackValueChaned);
                    teBLCLEVEL.Max = 255;
                    teBLCLEVEL.Min = 0;
                    teBLCLEVEL.Value = BLCLEVEL;
                    teBLCLEVEL.TrackValueChaned += new EventHandler(this.videoParam_TeBacklightComp_TrackValueChaned);

                    Delay(30);
                    isAec = 1;

                    // Same detach and reattach pattern, so setting Value does not run
                    // IPCam_teExp_TrackValueChaned. Here the exposure is sent explicitly on the
                    // next line instead.
                    IPCam_teExp.TrackValueChaned -= new System.EventHandler(this.IPCam_teExp_TrackValueChaned);
                    IPCam_teExp.Value = (int)expValue;
                    // For a G34K machine type the slider is still updated, but no manual exposure
                    // value is sent.
                    if (Pttp_DVS_MACHINE_TYPE_select != DVS_MACHINE_TYPE.G34K)  //卡片機沒有此功能
                        HttpSetExp(selectIPCam_IP, 1, (ushort)IPCam_teExp.Value);

                    IPCam_teExp.TrackValueChaned += new System.EventHandler(this.IPCam_teExp_TrackValueChaned);
                    IPCam_teExp.Enabled = true;
                }
                ckButton.Enabled = true;
            }
            else
            {
                var ckButton = sender as CheckBox;
                ckButton.Refresh();
                //auto Exp
                if (ckButton.Checked == true)
                {
                    Delay(30);
                    isAec = 0;//HH_VPARAM_AEC_AGC    
                    // The SDK path passes the current expValue with auto mode; the last argument
                    // is false here and true on the manual calls below.
                    SetVideoParamsExposure(Select_mServerHandle, isAec, expValue, false);
                    IPCam_teExp.Enabled = false;
                }
                else
                {//close Exp
                    GetVideoParamsAll(Select_mServerHandle, ref isAec, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION, ref AUTOBLC, ref BLCLEVEL, ref ANTIFOG, ref AGCLEVEL);

                    teBLCLEVEL.TrackValueChaned -= new EventHandler(this.videoParam_TeBacklightComp_TrackValueChaned);
                    teBLCLEVEL.Max = 255;
                    teBLCLEVEL.Min = 0;
                    teBLCLEVEL.Value = BLCLEVEL;
                    teBLCLEVEL.TrackValueChaned += new EventHandler(this.videoParam_TeBacklightComp_TrackValueChaned);

                    Delay(30);
                    isAec = 1;
                    // The SDK path first applies manual mode with wExpTimeMax, then at the next
                    // SetVideoParamsExposure applies the slider value, which now holds expValue.
                    SetVideoParamsExposure(Select_mServerHandle, isAec, wExpTimeMax, true);
                    IPCam_teExp.TrackValueChaned -= new EventHandler(this.IPCam_teExp_TrackValueChaned);
                    IPCam_teExp.Value = (int)expValue;
                    IPCam_teExp.TrackValueChaned += new EventHandler(this.IPCam_teExp_TrackValueChaned);
                    SetVideoParamsExposure(Select_mServerHandle, 1, (ushort)IPCam_teExp.Value, true);
                    IPCam_teExp.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Callback for SDK messages; it returns 0 in every case. wParam 0 is ignored. For wParam
        /// 1, lParam points to an HH_CHANNEL_INFO, and every mIPCamApc entry whose szIp matches
        /// that channel's server IP is added to mLostIPCam, unless that IP is already listed there.
        /// </summary>
        int MessageCB(int wParam, int lParam)
        {
            switch (wParam)
            {
                case 0:
                    break;
                case 1:
                    IntPtr h = (IntPtr)lParam;
                    // A null pointer is dropped before marshalling, since PtrToStructure cannot
                    // read from address zero.
                    if (h == IntPtr.Zero) return 0;

                    int nparamSize = Marshal.SizeOf(new HH_CHANNEL_INFO());
                    object ob = Marshal.PtrToStructure(h, typeof(HH_CHANNEL_INFO));
                    HH_CHANNEL_INFO IPCam_1_CHANNEL_INFO = (HH_CHANNEL_INFO)ob;

                    // Duplicate guard: if any entry in mLostIPCam already has this IP, the call
                    // returns, so repeated messages for one camera add nothing more.
                    for (int i = 0; i < mLostIPCam.Count; i++)
                    {
                        if (mLostIPCam[i].szIp.ToString() == IPCam_1_CHANNEL_INFO.szServerIP.ToString())
                            return 0;
                    }

                    // Every matching entry is added, so two mIPCamApc entries sharing an IP both
                    // land in mLostIPCam.
                    for (int i = 0; i < mIPCamApc.Count; i++)
                    {
                        if (mIPCamApc[i].szIp == IPCam_1_CHANNEL_INFO.szServerIP.ToString())
                        {
                            mLostIPCam.Add(mIPCamApc[i]);
                        }
                    }
                    break;
            }
            return 0;
        }
        private void AddDevices(NodeProperty property)
        {
        }

        /// <summary>
        /// Rebuilds the camera list under every top-level node named "nodeNVS" from mIPCamApc. The
        /// tree is disabled while it is rebuilt.
        /// </summary>
        private void treeDevices_Refresh(TreeView treeDevices)
        {
            treeDevices.Enabled = false;
            TreeView myTreeView = treeDevices;

            // Clears only the children of "nodeNVS" nodes; other top-level nodes and their
            // children are kept.
            foreach (TreeNode tn in myTreeView.Nodes)
            {
                if (tn.Name == "nodeNVS")
                {
                    tn.Nodes.Clear();
                }
            }
            for (int i = 0; i < mIPCamApc.Count; i++)
            {
                // Each node gets a fresh NodeProperty copied from its camera, with no open handle
                // (hOpen zero), channel 0, no play window (-1), and credentials read from the
                // IPCamUser and IPCamPassword2 settings.
                NodeProperty property = new NodeProperty();
                property.DeviceType = mIPCamApc[i].DeviceType;
                property.bDecodeDevice = mIPCamApc[i].bDecodeDevice;
                property.bChannel = mIPCamApc[i].bChannel;
                property.szIp = mIPCamApc[i].szIp;
                property.port = mIPCamApc[i].port;
                property.hOpen = IntPtr.Zero;
                property.dwChannelNo = 0;
                property.dwPlayWndNo = -1;
                property.dwDeviceID = mIPCamApc[i].dwDeviceID;
                property.szUserName = NetSetting("IPCamUser", "");
                property.szUserPsw = NetSetting("IPCamPassword2", "");
                property.szDeviceName = mIPCamApc[i].szDeviceName;
                property.DisplayUserName = mIPCamApc[i].DisplayUserName;
                property.ScreenNo = mIPCamApc[i].ScreenNo;
                // If several top-level nodes are named "nodeNVS", all their new nodes share this
                // one property object, and hSelf ends up pointing at the last node created.
                foreach (TreeNode tn in myTreeView.Nodes)
                {
                    if (tn.Name == "nodeNVS")
                    {
                        TreeNode node = new TreeNode();
                        node.Tag = property;
                        property.hSelf = node;

                        // 默认name 必须为空
                        if (property.ScreenNo == 0)
                        {
                            node.Text = property.DisplayUserName;
                        }
                        else
                        {
                            // For example, DisplayUserName "Cam1" with ScreenNo 3 gives
                            // "Cam1,Screen No:3"; a ScreenNo of 0 shows the name alone.
                            node.Text = property.DisplayUserName + ",Screen No:" + property.ScreenNo;
                        }
                        // Entries with an empty IP are drawn in gray.
                        if (property.szIp == "")
                            node.ForeColor = Color.Gray;
                        tn.Nodes.Add(node);
                    }
                }
            }
            AddwifiInfoIPCamNOonline();
            treeDevices.Enabled = true;
        }

        /// <summary>
        /// Applies a zoom percentage to the multi-screen drawing and to the panel pb. The panel is
        /// moved and resized around the point returned by GetZoomBeforeRectOrgin, scaled against
        /// the video resolution of videoInfo[ScreenNo].
        /// </summary>
        private void IPCamZoomValue(int zoomValue, int ScreenNo, Panel pb)
        {
            {
                //樣本放大限制
                if (zoomValue > 600)
                    zoomValue = 600;
                else
                if (zoomValue < 5)
                    zoomValue = 5;
            }

            // The zoom value has been clamped to 5..600 above, so 800 arrives here as 600 and 2 as
            // 5. The 600 passed alongside matches that upper bound.
            MultipleScreen.KoAnyVideoDrawZoom(zoomValue, 600);

            //更新分割圖的畫面--------------------------------------------------------------
            //目標PB的位置
            Rectangle destRectangleF = new Rectangle(pb.Location, pb.Size);
            //目標PB要顯示的影像解析度
            Size sourceImageSize = new Size(videoInfo[ScreenNo].avInfo.nVideoWidth, videoInfo[ScreenNo].avInfo.nVideoHeight);
            //先取得縮放對連貫被縮放的起點
            PointF zoomPoint = GetZoomBeforeRectOrgin(destRectangleF);
            //給予縮放值，給予被縮放的影像與目標PB的位置與PB大小，最後輸出縮放後的位置與大小後PointF目標位置
            RectangleF resultRect = ZoomToAnyRate(pb.ClientRectangle, destRectangleF, sourceImageSize, (float)zoomValue / 100f, zoomPoint);

            //浮點轉內定整數，不能直接轉有可能造成負數，故一定要經過此轉換
            int zoomx = GetMaxInt(resultRect.Location.X);
            // For example, zoomValue 250 gave ZoomToAnyRate a factor of 2.5f. Both location
            // coordinates go through GetMaxInt before the panel is moved.
            int zoomy = GetMaxInt(resultRect.Location.Y);
            pb.Location = new Point(zoomx, zoomy);
            // SizeF.ToSize truncates each dimension toward zero, so a width of 640.9 becomes 640.
            pb.Size = resultRect.Size.ToSize();
        }

        private void AddwifiInfoIPCamNOonline()
        {

        }

        /// <summary>
        /// Shows the image-filter window on top and styles it like the main form. It moves
        /// flowLayoutPanel1 into that window, shrinks the window to fit, and wires its handlers.
        /// </summary>
        public void ImagefiltersInit()
        {
            Imagefiltersform.TopMost = true;
            Imagefiltersform.Font = frame.CurFont;
            Imagefiltersform.BackColor = measure.BackColor;
            Imagefiltersform.ForeColor = this.ForeColor;
            Imagefiltersform.Text = Process_imagefilters.Text;

            Imagefiltersform.Visible = Is_Imagefiltersform_show = true;

            // Styles only the controls already in the window. flowLayoutPanel1 is added after this
            // loop, so its colour is set separately below.
            foreach (Control ctr in Imagefiltersform.Controls)
            {
                ctr.Font = frame.CurFont;
                ctr.BackColor = Imagefiltersform.BackColor;
                ctr.ForeColor = this.ForeColor;
            }

            // Adding the panel to this window's Controls takes it out of its current parent.
            Imagefiltersform.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel1.BackColor = this.clipSizeAdj.BackColor = this.DocspecialEffects.BackColor = Imagefiltersform.BackColor;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.None;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 30);
            this.flowLayoutPanel1.Width = 192;
            this.clipSizeAdj.Visible = false;
            this.DocspecialEffects.Bt1.Visible = this.DocspecialEffects.lb1.Visible = false;
            this.DocspecialEffects.Height = 80;
            this.flowLayoutPanel1.Height = 90;
            // Height fits the panel exactly: 30 + 90 + 2 = 122 pixels.
            Imagefiltersform.Height = this.flowLayoutPanel1.Location.Y + this.flowLayoutPanel1.Height + 2;

            // Removing the handler before adding it keeps repeated calls to this init from
            // attaching it twice; the MouseEnter wiring below does the same.
            Imagefiltersform.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.Imagefiltersform_FormClosing);
            Imagefiltersform.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Imagefiltersform_FormClosing);

            this.flowLayoutPanel1.MouseEnter -= new System.EventHandler(this.flowLayoutPanel1_MouseEnter);
            this.flowLayoutPanel1.MouseEnter += new System.EventHandler(this.flowLayoutPanel1_MouseEnter);
        }

        /// <summary>
        /// Gives the filter panel keyboard focus when the pointer enters it, but only while the
        /// window exists and is not disposed.
        /// </summary>
        private void flowLayoutPanel1_MouseEnter(object sender, EventArgs e)
        {
            if (Imagefiltersform != null)
                if (!Imagefiltersform.IsDisposed)
                {
                    flowLayoutPanel1.Focus();
                }
        }

        /// <summary>
        /// Closing is cancelled and the window is hidden instead. It is never disposed, so it and
        /// the panel moved into it can be shown again by ImagefiltersInit.
        /// </summary>
        private void Imagefiltersform_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //其實元件圖是被關閉不見的一樣
            Is_Imagefiltersform_show = Imagefiltersform.Visible = false;
            Imagefiltersform.CloseButtonStatus = ButtonStatus.Normal;
            e.Cancel = true;
        }

        /// <summary>
        /// Styles and localises the measurement-settings window and sets its four checkboxes from
        /// the product INI file. It also attaches the OK and Cancel handlers, removing them first
        /// so they are attached only once.
        /// </summary>
        public void m_measureSettingFormInit()
        {
            m_meaureSettingform.Font = frame.CurFont;
            m_meaureSettingform.BackColor = measure.BackColor;
            m_meaureSettingform.ForeColor = this.ForeColor;
            m_meaureSettingform.Text = process_eraser.Text;

            foreach (Control ctr in m_meaureSettingform.Controls)
            {
                ctr.Font = frame.CurFont;
                ctr.BackColor = m_meaureSettingform.BackColor;
                ctr.ForeColor = this.ForeColor;
            }

            m_meaureSettingform.Text = oLang.oReadLangFromIni("m_measureSettingForm", "Text_m_measureSettingForm");
            m_meaureSettingform.CalcStyle_ShowDate.Text = oLang.oReadLangFromIni("m_measureSettingForm", "Text_CalcStyle_ShowDate");
            m_meaureSettingform.CalcStyle_ShowLegWire.Text = oLang.oReadLangFromIni("m_measureSettingForm", "Text_CalcStyle_ShowLegWire");
            m_meaureSettingform.CalcStyle_ShowName.Text = oLang.oReadLangFromIni("m_measureSettingForm", "Text_CalcStyle_ShowName");
            m_meaureSettingform.CalcStyle_ShowUnit.Text = oLang.oReadLangFromIni("m_measureSettingForm", "Text_CalcStyle_ShowUnit");

            m_meaureSettingform.btOK.Text = oLang.oReadLangFromIni("m_measureSettingForm", "Text_btOK");
            m_meaureSettingform.btCancel.Text = oLang.oReadLangFromIni("m_measureSettingForm", "Text_btCancel");
            // Every INI read and write in this window uses the same file:
            // SettingIniFilePath\setting\app\<AppProductName>.ini, section "m_meaureSettingform".
            string s = oLang.oReadStringFromIni("m_meaureSettingform", "CaclStyle_value", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
            // If no bitmask has been saved yet, all four options default to checked.
            if (s == "")
                m_meaureSettingform.CalcStyle_ShowDate.Checked = m_meaureSettingform.CalcStyle_ShowLegWire.Checked = m_meaureSettingform.CalcStyle_ShowName.Checked = m_meaureSettingform.CalcStyle_ShowUnit.Checked = true;
            else
            {
                try
                {
                    // The parsed value is used only to check that the saved bitmask is a number.
                    // If it is not, the catch below checks all four options.
                    int val = int.Parse(s);
                    String b_CalcStyle_ShowDate = oLang.oReadStringFromIni("m_meaureSettingform", "CalcStyle_ShowDate", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                    // The OK handler saves bool.ToString output ("True" or "False"), so comparing
                    // in lower case matches it; any other text unchecks the box.
                    if (b_CalcStyle_ShowDate.ToLower() == "true")
                        m_meaureSettingform.CalcStyle_ShowDate.Checked = true;
                    else
                        m_meaureSettingform.CalcStyle_ShowDate.Checked = false;
                    String b_CalcStyle_ShowLegWire = oLang.oReadStringFromIni("m_meaureSettingform", "CalcStyle_ShowLegWire", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                    if (b_CalcStyle_ShowLegWire.ToLower() == "true")
                        m_meaureSettingform.CalcStyle_ShowLegWire.Checked = true;
                    else
                        m_meaureSettingform.CalcStyle_ShowLegWire.Checked = false;
                    String b_CalcStyle_ShowName = oLang.oReadStringFromIni("m_meaureSettingform", "CalcStyle_ShowName", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                    if (b_CalcStyle_ShowName.ToLower() == "true")
                        m_meaureSettingform.CalcStyle_ShowName.Checked = true;
                    else
                        m_meaureSettingform.CalcStyle_ShowName.Checked = false;
                    String b_CalcStyle_ShowUnit = oLang.oReadStringFromIni("m_meaureSettingform", "CalcStyle_ShowUnit", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                    if (b_CalcStyle_ShowUnit.ToLower() == "true")
                        m_meaureSettingform.CalcStyle_ShowUnit.Checked = true;
                    else
                        m_meaureSettingform.CalcStyle_ShowUnit.Checked = false;
                }
                catch (Exception)
                {
                    m_meaureSettingform.CalcStyle_ShowDate.Checked = m_meaureSettingform.CalcStyle_ShowLegWire.Checked = m_meaureSettingform.CalcStyle_ShowName.Checked = m_meaureSettingform.CalcStyle_ShowUnit.Checked = true;
                }
            }
            m_meaureSettingform.btOK.Click -= new System.EventHandler(this.m_meaureSettingform_btOK_Click);
            m_meaureSettingform.btOK.Click += new System.EventHandler(this.m_meaureSettingform_btOK_Click);
            m_meaureSettingform.btCancel.Click -= new System.EventHandler(this.m_meaureSettingform_btCancel_Click);
            m_meaureSettingform.btCancel.Click += new System.EventHandler(this.m_meaureSettingform_btCancel_Click);
        }

        /// <summary>
        /// Closes without saving, so the next init restores the checkboxes from the INI file.
        /// </summary>
        public void m_meaureSettingform_btCancel_Click(object sender, EventArgs e)
        {
            if (m_meaureSettingform != null)
                if (!m_meaureSettingform.IsDisposed)
                    m_meaureSettingform.Close();
        }
        /// <summary>
        /// Builds a bitmask from the four checkboxes: unit 1, date 2, name 4, leg wire 8. For
        /// example, date plus unit gives 3, and all four give 15. The flags and the mask are
        /// written to the INI file, and the mask is sent with KoSetParam(84, 0, ret) to the
        /// selected camera window, to every window in wnds.KoWindows and to MultipleScreen. Each
        /// then recalculates through KoUpdateAllCalc.
        /// </summary>
        public void m_meaureSettingform_btOK_Click(object sender, EventArgs e)
        {
            int ret = 0;
            if (m_meaureSettingform.CalcStyle_ShowDate.Checked) ret |= 2;
            if (m_meaureSettingform.CalcStyle_ShowName.Checked) ret |= 4;
            if (m_meaureSettingform.CalcStyle_ShowUnit.Checked) ret |= 1;
            if (m_meaureSettingform.CalcStyle_ShowLegWire.Checked) ret |= 8;
            oLang.WritePrivateProfileString("m_meaureSettingform", "CalcStyle_ShowDate", m_meaureSettingform.CalcStyle_ShowDate.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
            oLang.WritePrivateProfileString("m_meaureSettingform", "CalcStyle_ShowName", m_meaureSettingform.CalcStyle_ShowName.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
            oLang.WritePrivateProfileString("m_meaureSettingform", "CalcStyle_ShowUnit", m_meaureSettingform.CalcStyle_ShowUnit.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
            oLang.WritePrivateProfileString("m_meaureSettingform", "CalcStyle_ShowLegWire", m_meaureSettingform.CalcStyle_ShowLegWire.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
            // This is the key that m_measureSettingFormInit reads first to decide whether the
            // per-flag keys are used.
            oLang.WritePrivateProfileString("m_meaureSettingform", "CaclStyle_value", ret.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
            // Both null checks are needed, since there may be no selected camera, or it may have
            // no drawing window.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    frame.SelectedCam.KoWnd.KoSetParam(84, 0, ret);
                    frame.SelectedCam.KoWnd.KoUpdateAllCalc();
                }
            }

            foreach (AxKoDrawLib.AxKoDraw wnd2 in wnds.KoWindows)
            {
                wnd2.KoSetParam(84, 0, ret);
                wnd2.KoUpdateAllCalc();
            }
            MultipleScreen.KoSetParam(84, 0, ret);
            MultipleScreen.KoUpdateAllCalc();
            if (m_meaureSettingform != null)
                if (!m_meaureSettingform.IsDisposed)
                    m_meaureSettingform.Close();
        }
    }
}
