/*
 * Switches the user interface language and reacts to camera and audio devices being plugged in or
 * pulled out. For a language switch, SetLanguage picks a font, saves the requested file name,
 * loads the texts through oLang, and then relabels the drawing windows and the form's controls.
 * For devices, OnDeviceHotPlug decodes the window message and sends arrivals to OnDevicePlugIn and
 * removals to OnDevicePlugOut or OnOpenDevicePlugOut. Those handlers share frame's camera lists,
 * SelectedCam, LastRemovedCam and RemovedCamDevicePath. OnRunPreviewPage builds the preview page,
 * and in document-to-video mode it also applies the clip settings to the selected camera.
 */
namespace Veltetec
{
    using Veltetec.oComponent;
    using Veltetec.oTool;
    using Veltetec.oComponent.Utility.Enum;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using Newtonsoft.Json;
    using Point = System.Drawing.Point;
    using File = System.IO.File;
    using DataTable = System.Data.DataTable;
    using CheckBox = System.Windows.Forms.CheckBox;
    using Label = System.Windows.Forms.Label;
    using Button = Veltetec.oComponent.TipButton;
    using System.Reflection.Emit;
    using System.Linq;
    using NPOI.XWPF.UserModel;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Menu handler that switches the interface to the language file 0x0405.ini through
        /// SetLanguage.
        /// </summary>
        private void tsmnCzech_Click(object sender, EventArgs e)
        {
            SetLanguage("0x0405.ini");
        }

        /// <summary>
        /// The switch of every language item of the menus, and the start's language: the
        /// language's font, the language file written to the settings, the texts of the form and
        /// of the drawing windows. A null file name is the current culture's file.
        /// </summary>
        private void SetLanguage(string langFileName)
        {
            // Only the font family changes; the current size and style of the form are kept.
            switch (langFileName)
            {
                // The font is chosen by the exact file name. For example, "0x0411.ini" gives "ms
                // gothic" at the form's current size. A null name or any name not listed falls to
                // the default case, Segoe UI.
                case "0x0404.ini": frame.CurFont = new Font("MingLiU", Font.Size, Font.Style); break;
                case "0x0411.ini": frame.CurFont = new Font("ms gothic", Font.Size, Font.Style); break;
                case "0x0804.ini": frame.CurFont = new Font("宋体", Font.Size, Font.Style); break;
                case "0x040c.ini": case "0x0416.ini": case "0x040a.ini": case "0x0405.ini": case "0x0415.ini":
                    frame.CurFont = new Font("Arial", Font.Size, Font.Style); break;
                default: frame.CurFont = new Font("Segoe UI", Font.Size, Font.Style); break;
            }
            // The settings ini receives the file name exactly as it was passed in, before
            // oInitUILang resolves it. Its section is the product name, its key is "Language", and
            // its path is SettingIniFilePath followed by ".\\setting\\app\\<product>.ini".
            frame.LangFileName = langFileName;
            oLang.WritePrivateProfileString(frame.AppProductName, "Language", frame.LangFileName, AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
            // oInitUILang returns the file name it actually loaded, and that name replaces
            // LangFileName. The drawing windows below are therefore pointed at the resolved file,
            // not at the requested one.
            frame.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "setting\\Lang\\"), frame.LangFileName, this, frame.CurFont);
            // Each KoDraw window loads the language file from the setting\Lang folder under the
            // startup path.
            foreach (AxKoDrawLib.AxKoDraw kowindow in wnds.KoWindows)
            {
                kowindow.KoSetLanguageFile(Path.Combine(Application.StartupPath, "setting\\Lang\\" + frame.LangFileName));
            }
            // The selected camera's own drawing window is not part of wnds.KoWindows, so it is
            // updated on its own, and only when both the camera and its window exist.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    frame.SelectedCam.KoWnd.KoSetLanguageFile(Path.Combine(Application.StartupPath, "setting\\Lang\\" + frame.LangFileName));
                }
            }
            // Each language switch starts a new background thread running OcrStart, and oThread is
            // overwritten with the new thread. IsBackground means this thread does not keep the
            // process alive at exit.
            oThread = new Thread(new ThreadStart(OcrStart));
            oThread.IsBackground = true;
            oThread.Start();
            // These texts are read with section and key only, after oInitUILang has been given the
            // new file, so they come from the newly chosen language.
            G3_fw_mode_GBox.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_fw_mode_GBox");
            RdShenWu.Text = oLang.oReadLangFromIni("MainForm", "Text_RdShenWu");
            RdZinXian.Text = oLang.oReadLangFromIni("MainForm", "Text_RdZinXian");
            RdGongYe.Text = oLang.oReadLangFromIni("MainForm", "Text_RdGongYe");
            ck_hdr.Text = oLang.oReadLangFromIni("MainForm", "Text_ck_hdr");
            G3_WBfanWeiBox.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_WBfanWeiBox");
            rd4000.Text = oLang.oReadLangFromIni("MainForm", "Text_rd4000");
            rd7500.Text = oLang.oReadLangFromIni("MainForm", "Text_rd7500");
            rdlowlight.Text = oLang.oReadLangFromIni("MainForm", "Text_rdlowlight");
            TopMsgText.Text = oLang.oReadLangFromIni("MainForm", "Text_TopMsgText");
            G3_Hdr_sanpshot_Msg.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_Hdr_sanpshot_Msg");
            videoAdj.Ck_ImageAdd_4K_3840.Text = oLang.oReadLangFromIni("MainForm", "Text_Ck_ImageAdd_4K_3840");
            ReadIniFile();
            // The handler is detached while the selection and the item texts change. Without this,
            // setting SelectedIndex to 0 could run cbFileTypeFilter_SelectedIndexChanged in the
            // middle of the relabel.
            cbFileTypeFilter.SelectedIndexChanged -= new EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);
            cbFileTypeFilter.Font = frame.CurFont;
            cbFileTypeFilter.SelectedIndex = 0;
            // Each item is renamed only if it exists, so a list with fewer than five entries
            // relabels just the entries it has.
            if (cbFileTypeFilter.Items.Count > 0) cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            if (cbFileTypeFilter.Items.Count > 1) cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            if (cbFileTypeFilter.Items.Count > 2) cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            if (cbFileTypeFilter.Items.Count > 3) cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");
            if (cbFileTypeFilter.Items.Count > 4) cbFileTypeFilter.Items[4] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterOcr");
            // The handler is reattached only after every item text is set, so the next user
            // selection is handled as normal.
            cbFileTypeFilter.SelectedIndexChanged += new EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            IPCam_BtSpeedMode.Text = oLang.oReadLangFromIni("MainForm", "Text_IPCam_BtSpeedMode");
            IPCam_BtHeightMode.Text = oLang.oReadLangFromIni("MainForm", "Text_IPCam_BtHeightMode");
            ckHeightSnapShot.Text = oLang.oReadLangFromIni("MainForm", "Text_ckHeightSnapShot");

            // Both the video panels and the document panels get the new font, so both modes match
            // after the switch.
            videoAdj.TzColorCurves.Font = frame.CurFont;
            drawset.TeLineParent.Font = frame.CurFont;
            measureset.TeLineParent.Font = frame.CurFont;
            DocvideoAdj.TzColorCurves.Font = frame.CurFont;
            Docdrawset.TeLineParent.Font = frame.CurFont;
            Docmeasureset.TeLineParent.Font = frame.CurFont;

            lvDoc.Font = frame.CurFont;
            // The five document list column headers come from the ListViewDoc section of the
            // language file, not from MainForm.
            this.Header1.Text = oLang.oReadLangFromIni("ListViewDoc", "Text_Name");
            this.Header2.Text = oLang.oReadLangFromIni("ListViewDoc", "Text_Type");
            this.Header3.Text = oLang.oReadLangFromIni("ListViewDoc", "Text_LastEditTime");
            this.Header4.Text = oLang.oReadLangFromIni("ListViewDoc", "Text_Size");
            this.Header5.Text = oLang.oReadLangFromIni("ListViewDoc", "Text_Resolution");
            mnAdVancedSetting.Font = frame.CurFont;
            this.Font = frame.CurFont;
            tbResult.Font = frame.CurFont;
            tabBar.Font = frame.CurFont;
            tabBar.Text = oLang.oReadLangFromIni("MainForm", "Text_tabbar");
            SkinFormLangSetting.Font = frame.CurFont;
            SkinFormLangSetting.Text = oLang.oReadLangFromIni("MainForm", "Text_SkinFormLangSetting");
            drawset.ccColor.Font = frame.CurFont;
            // Each colour picker gets both a title and a text, read from a section named after the
            // panel that owns it. For example, Docdrawset reads from "Docdrawset".
            drawset.ccColor.Tiltle = oLang.oReadLangFromIni("drawset", "Text_ColorTiltle");
            drawset.ccColor.Text = oLang.oReadLangFromIni("drawset", "Text_ColorText");
            measureset.ccColor.Tiltle = oLang.oReadLangFromIni("measureset", "Text_ColorTiltle");
            measureset.ccColor.Text = oLang.oReadLangFromIni("measureset", "Text_ColorText");
            insertFontPic.FontColorset.Font = frame.CurFont;
            insertFontPic.FontColorset.Tiltle = oLang.oReadLangFromIni("insertFontPic", "Text_ColorTiltle");
            insertFontPic.FontColorset.Text = oLang.oReadLangFromIni("insertFontPic", "Text_ColorText");
            Docdrawset.ccColor.Font = frame.CurFont;
            Docdrawset.ccColor.Tiltle = oLang.oReadLangFromIni("Docdrawset", "Text_ColorTiltle");
            Docdrawset.ccColor.Text = oLang.oReadLangFromIni("Docdrawset", "Text_ColorText");
            Docmeasureset.ccColor.Font = frame.CurFont;
            Docmeasureset.ccColor.Tiltle = oLang.oReadLangFromIni("Docmeasureset", "Text_ColorTiltle");
            Docmeasureset.ccColor.Text = oLang.oReadLangFromIni("Docmeasureset", "Text_ColorText");
            DocinsertFontPic.FontColorset.Font = frame.CurFont;
            DocinsertFontPic.FontColorset.Tiltle = oLang.oReadLangFromIni("DocinsertFontPic", "Text_ColorTiltle");
            DocinsertFontPic.FontColorset.Text = oLang.oReadLangFromIni("DocinsertFontPic", "Text_ColorText");
            crossRulesetting.ccColor.Font = frame.CurFont;
            crossRulesetting.ccColor.Tiltle = oLang.oReadLangFromIni("crossRulesetting", "Text_ColorTiltle");
            crossRulesetting.ccColor.Text = oLang.oReadLangFromIni("crossRulesetting", "Text_ColorText");
            DoccrossRulesetting.ccColor.Font = frame.CurFont;
            DoccrossRulesetting.ccColor.Tiltle = oLang.oReadLangFromIni("DoccrossRulesetting", "Text_ColorTiltle");
            DoccrossRulesetting.ccColor.Text = oLang.oReadLangFromIni("DoccrossRulesetting", "Text_ColorText");
            videoTool.Font = frame.CurFont;
            // The label shows the text of the button that matches the selected tool index. An
            // index outside 0 to 10 leaves the label as it was.
            switch (videoTool.SelectedIndex)
            {
                case 0:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt0.Text;
                    break;
                case 1:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt1.Text;
                    break;
                case 2:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt2.Text;
                    break;
                case 3:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt3.Text;
                    break;
                case 4:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt4.Text;
                    break;
                case 5:
                    this.lbVideoToolsText.Text = this.videoTool.Bt5.Text;
                    break;
                case 6:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt6.Text;
                    break;
                case 7:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt7.Text;
                    break;
                case 8:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt8.Text;
                    break;
                case 9:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt9.Text;
                    break;
                case 10:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.videoTool.Bt10.Text;
                    break;
            }
            docVideoTool.Font = frame.CurFont;
            // This switch runs after the video tool switch and writes to the same label. When both
            // selectors hold an index from 0 to 10, the document tool's button text is the one
            // that remains.
            switch (docVideoTool.SelectedIndex)
            {
                case 0:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt0.Text;
                    break;
                case 1:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt1.Text;
                    break;
                case 2:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt2.Text;
                    break;
                case 3:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt3.Text;
                    break;
                case 4:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt4.Text;
                    break;
                case 5:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt5.Text;
                    break;
                case 6:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt6.Text;
                    break;
                case 7:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt7.Text;
                    break;
                case 8:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt8.Text;
                    break;
                case 9:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt9.Text;
                    break;
                case 10:
                    this.lbVideoToolsText.Font = frame.CurFont;
                    this.lbVideoToolsText.Text = this.docVideoTool.Bt10.Text;
                    break;
            }



            //IPCam
            IPCam_ckExp.Text = videoParam.CkExposure.Text;
            // The IP camera controls copy their texts from the matching videoParam controls, so
            // both sets read the same after a switch.
            IPCam_ckAwb.Text = videoParam.CkWb.Text;
            IPCam_lbBrightness.Text = videoParam.LbteBrightness.Text;
            IPCam_lbContrast.Text = videoParam.LbteContrast.Text;
            IPCam_lbSaturation.Text = videoParam.LbteSaturation.Text;
            IPCam_btDefaultPam.Text = videoParam.btDefaultVideoParma.Text;





        }
        /// <summary>
        /// Recursively clears the Selected flag on every TipButton under fControl, at any depth;
        /// the exact type check skips subclasses of TipButton. Returns fControl.
        /// </summary>
        public Control FindControl(Control fControl)
        {
            // Only direct children are checked here; deeper levels are reached through the
            // recursive call below.
            foreach (Control osub in fControl.Controls)
            {
                if (osub.GetType() == typeof(TipButton))
                {
                    TipButton oTip = osub as TipButton;
                    oTip.Selected = false;
                }
                if (osub.Controls.Count > 0)
                {
                    FindControl(osub);
                }
            }
            return fControl;
        }
        /// <summary>
        /// Forces a garbage collection and waits for finalizers. Then, only when the platform is
        /// Win32NT, it passes -1 for both sizes to SetProcessWorkingSetSize for the current
        /// process.
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        /// <summary>
        /// This overload has the ElapsedEventHandler signature from System.Timers, so it can be
        /// attached to a timer's Elapsed event. It ignores its arguments.
        /// </summary>
        public void ClearMemory(object source, ElapsedEventArgs e)
        {
            ClearMemory();
        }
        /// <summary>
        /// Returns the value from listCams.Refresh(); OnOpenDevicePlugOut calls it to rebuild the
        /// camera list after a device is removed.
        /// </summary>
        private int EnumVideoDevice(FrameClass frame)
        {
            return frame.listCams.Refresh();
        }
        public void OnDeviceHotPlug(Message m)
        {
            // Message 0x0219 is decoded by oDshowEx.OnFilterDeviceChange. That call returns the
            // event type and writes the device path into sbPath, which has a capacity of 260
            // characters.
            if (m.Msg == 0x0219)                                                
            {
                StringBuilder sbPath = new StringBuilder(260);                
                HotPlugMsg evt = (HotPlugMsg)oDshowEx.OnFilterDeviceChange(m.WParam, m.LParam, sbPath);
                // Both video and audio arrivals pass here. OnDevicePlugIn then discards audio
                // arrivals, so only video arrivals lead to camera setup.
                if (evt == HotPlugMsg.CaptureVideoDeviceArrival || evt == HotPlugMsg.CaptureAudioDeviceArrival)
                {
                    // Arrivals are ignored while spEx3's first panel has a minimum size below 20.
                    if (spEx3.Panel1MinSize < 20)
                    {
                        return;
                    }
                    // The path is lowercased before it is passed on. Every later comparison, the
                    // KeyList substring test and IsDeviceEx, sees only the lowercase form.
                    OnDevicePlugIn(m, evt, sbPath.ToString().ToLower());
                }
                else if (evt == HotPlugMsg.CaptureVideoDeviceRemove || evt == HotPlugMsg.CaptureAudioDeviceRemove)
                {
                    OnDevicePlugOut(m, evt, sbPath.ToString().ToLower());
                    // Video parameters are saved by HotOutSaveVideoParameters only when, after the
                    // removal has been handled, no camera remains selected.
                    if (frame.SelectedCam == null)
                    {
                        HotOutSaveVideoParameters();
                    }
                }
            }
            else if (m.Msg == 0x0400 + 8) //自定义常量
            {
                // Message 0x0400 + 8 carries a device id in WParam. OnOpenDevicePlugOut compares
                // that id with the cameras that are currently open.
                OnOpenDevicePlugOut(m);
            }
        }
        private void OnDevicePlugIn(Message m, HotPlugMsg msg, string sysPath)
        {

            #region 排除两次触发插入事件
            // An empty path, an audio arrival, a selected wireless camera or a visible pb_SSKDK0
            // each end the handler before any camera is set up.
            if (string.IsNullOrEmpty(sysPath)) return;
            if (msg != HotPlugMsg.CaptureVideoDeviceArrival) return;
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.IsDevice("wireless", "cam")) return;
            }
            if (pb_SSKDK0.Visible)
            {
                return;
            }
            #endregion

            KeyList[] SSkeyList = new KeyList[] { };
            //功能控制数组
            if (Application.ProductName == "JCAM")
                SSkeyList = KeyList.JCAMcamKeyList;
            else if (Application.ProductName == "SelneZo Cam" || Application.ProductName == "Valmelin FILM READER")
                SSkeyList = KeyList.SelneZoCamcamKeyList;
            else if (Application.ProductName == "GR Cam")
                SSkeyList = KeyList.RGcamKeyList;
            else if (Application.ProductName == "3R Valmelin  Microscope 03U" || Application.ProductName == "3R Valmelin SSDT Microscope")
                SSkeyList = KeyList.RRR_U_KeyList;
            else if (Application.ProductName == "3R Valmelin  Microscope 03W")
                SSkeyList = KeyList.RRR_W_KeyList;
            else if (Application.ProductName == "TalmeLix")
                SSkeyList = KeyList.TalmeLixKeyList;
            else if (Application.ProductName == "GXCAM")
                SSkeyList = KeyList.camKeyList; // KeyList holds no GXCAM table
            else if (Application.ProductName == "ValmelinWiFiMicroscope")
                SSkeyList = KeyList.ValmelinWiFiMicroscopeKeyList;
            else if (Application.ProductName == "CYDEVIO CAM")
                SSkeyList = KeyList.CYDEVIOCAMKeyList;
            else if (Application.ProductName == "GXCapture-O")
                SSkeyList = KeyList.MELBETORKeyList;
            else if (Application.ProductName == "Selvalix Capture")
                SSkeyList = KeyList.SelvalixCaptureKeyList;
            else if (Application.ProductName == "Symerix Pro" || Application.ProductName == "Symerix Pro.A" || Application.ProductName == "Symerix Pro.A4")
                SSkeyList = KeyList.camKeyList; // KeyList holds no Symerix Pro table
            else if (Application.ProductName == "ISM-DM40" || Application.ProductName == "ISM-ZS60")
                SSkeyList = KeyList.INSIZEISMDM40CamKeyList;
            else if (Application.ProductName == "Micro Capture" || Application.ProductName == "Micro Scanner" ||
                            Application.ProductName == "Micro Scope" || Application.ProductName == "Micro Zoom" ||
                             Application.ProductName == "LIOO光学显微镜相机" || Application.ProductName == "西格图像采集系统" ||
                             Application.ProductName == "Oasis Scientific" || Application.ProductName == "ValmelinScope" ||
                            Application.ProductName == "D-eyes" || Application.ProductName == "GlassQM" ||
                            Application.ProductName == "LIOO光学" || Application.ProductName == "GARVENEX-WIFI" ||
                            Application.ProductName == "PTI Micro Capture" || Application.ProductName == "selvanor" ||
                            Application.ProductName == "taltavo" || Application.ProductName == "SKYE View 2" ||
                            Application.ProductName == "Micro Capture SQ" || Application.ProductName == "petmed" ||
                            Application.ProductName == "BelveVio Micro Capture" || Application.ProductName == "SPI Microscope" ||
                            Application.ProductName == "Valmelin Microscope" || Application.ProductName == "3R Valmelin Microscope" ||
                            Application.ProductName == "LW Scientific" || Application.ProductName == "Prime Cam" ||
                            Application.ProductName == "Ixrozo" || Application.ProductName == "Valmelin microscope adapter" ||
                            Application.ProductName == "Collimator Capture" ||Application.ProductName== "Micro USB"
|| Application.ProductName== "MDS-5G WIFI" || Application.ProductName == "BELNORIX CAPTURE" || Application.ProductName == "JC Cam" || Application.ProductName == "Image Capture"
                )
                SSkeyList = KeyList.MicroCamKeyList;
            else if(Application.ProductName=="SelneZo Capture" && Application.ProductVersion=="9.9.9.9")
                SSkeyList = KeyList.SelneZoCaptureVersionKeyList;

            else
                SSkeyList = KeyList.camKeyList;
            foreach (KeyList key in SSkeyList)
            {
                // A key pair matches only when both Key1 and Key2 occur in the lowercased path. A
                // path that holds Key1 but not Key2 does not start InitCam. The loop does not
                // break, so InitCam runs once for each matching pair.
                if (sysPath.Contains(key.Key1) && sysPath.Contains(key.Key2))
                {
                    InitCam(frame);
                }
            }

            // On the preview tab, the preview button is enabled and unchecked after a device
            // arrives.
            if (tabBar.SelectedIndex == (int)MainTabStatus.Preview)
            {
                t_Preview.Enabled = true;
                t_Preview.Checked = false;
            }
        }
        private void OnDevicePlugOut(Message m, HotPlugMsg msg, string sysPath)
        {
            try
            {
                if (string.IsNullOrEmpty(sysPath)) return;
                // An audio removal clears curAudio and then leaves at the video check below. Only
                // video removals go on to the camera scan.
                if (msg == HotPlugMsg.CaptureAudioDeviceRemove)
                {
                    curAudio = null;
                }

                if (msg != HotPlugMsg.CaptureVideoDeviceRemove) return;
                if (frame.SelectedCam != null)
                {
                    // While a wireless camera is selected, a video removal leaves every camera
                    // untouched.
                    if (frame.SelectedCam.IsDevice("wireless", "cam")) return;
                }
                foreach (CamUi cam in frame.listCams)
                {
                    // The scan looks for the first camera in listCams whose device path matches
                    // the lowercased system path.
                    if (cam.IsDeviceEx(sysPath))//比较设备路径字符串
                    {
                        // A full-screen camera is first taken out of full screen. The open-camera
                        // container goes back to spEx3.Panel1 at the position and size saved in
                        // ParentBeforeFullRect.
                        if (cam.ScreenMode == ScreenMode.FullScreen)
                        {
                            frame.openCams.Parent = spEx3.Panel1;//设置父级
                            frame.openCams.Location = cam.ParentBeforeFullRect.Location;
                            frame.openCams.Size = cam.ParentBeforeFullRect.Size;

                            SetFocus(cam.HwndVideo);
                            // In any split mode other than Main, every open camera is reset to
                            // normal mode and its full-screen form is hidden. In Main mode only
                            // the removed camera is reset.
                            if (frame.CamMode != SplitMode.Main)
                            {
                                for (int i = 0; i < frame.openCams.Count; i++)
                                {
                                    frame.openCams[i].ScreenMode = ScreenMode.Normal;//普通模式
                                    // WndMode is assigned its own value, so its setter runs again
                                    // with the current mode after ScreenMode has changed.
                                    frame.openCams[i].WndMode = frame.openCams[i].WndMode;
                                    if (frame.openCams[i].FullScreenForm != null)
                                    {
                                        frame.openCams[i].FullScreenForm.Visible = false;
                                    }
                                }

                            }
                            else
                            {
                                cam.ScreenMode = ScreenMode.Normal;
                                cam.WndMode = cam.WndMode;
                                if (cam.FullScreenForm != null)
                                {
                                    cam.FullScreenForm.Visible = false;
                                }
                                else
                                {
                                    // When the camera has no full-screen form of its own, any open
                                    // form named "FullScreenForm" is closed instead.
                                    Form oFrom = Application.OpenForms["FullScreenForm"];
                                    if (oFrom != null)
                                    {
                                        oFrom.Close();
                                    }
                                }

                            }

                            // The full-screen context menu is removed and its four click handlers
                            // are detached, so they cannot fire once the camera is gone.
                            frame.openCams.ContextMenuStrip = null;
                            mnRightFullScreenFitWidthScale.Click -= new EventHandler(mnRightFullScreenFitWidthScale_Click);
                            mnRightFullScreenActual.Click -= new EventHandler(mnRightFullScreenActual_Click);
                            mnRightFullScreenFitSizeScale.Click -= new EventHandler(mnRightFullScreenFitSizeScale_Click);
                            mnRightFullScreenQuit.Click -= new EventHandler(mnRightFullScreenQuit_Click);

                        }
                        // The removed camera and its device path are recorded before RemoveDevice
                        // runs, while cam still holds them.
                        frame.LastRemovedCam = cam;

                        frame.RemovedCamDevicePath = cam.DevicePath;
                        cam.RemoveDevice();    //删除相机UI
                        // After the camera UI is removed, the list is refreshed and the
                        // selected-camera view and video settings display are brought up to date.
                        frame.listCams.Refresh();
                        OnRefreshSelectedCamUI(frame);
                        VideoSettingsCleared();//设置的显示清除

                        // The tools button is selected and its click handler is called directly,
                        // so the left panel is rebuilt for the remaining state.
                        btm_tools.Selected = true;//left菜单栏选中工具
                        btm_tools_Click(btm_tools, null);//重新开启一次方法
                        // The scan ends at the first matching camera, so listCams is not
                        // enumerated any further after Refresh. Any exception raised in this
                        // handler ends it without further action.
                        break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        private void OnOpenDevicePlugOut(Message m)
        {
            try
            {
                // WParam of the custom message is the device id. A local frame variable takes the
                // form's frame for the rest of the method.
                IntPtr id = m.WParam;
                FrameClass frame = this.frame;
                CamUi openCam = null;
                foreach (CamUi cam in frame.openCams)
                {
                    if (cam.IsDevice(id))
                    {
                        openCam = cam;
                        break;
                    }
                }
                // When no open camera matches the id, nothing is recorded or refreshed. When one
                // matches, it is recorded the same way OnDevicePlugOut records a removal, and the
                // camera list is re-enumerated.
                if (openCam != null)
                {
                    frame.LastRemovedCam = openCam;//记录  
                    frame.RemovedCamDevicePath = openCam.DevicePath;
                    EnumVideoDevice(frame);
                    OnRefreshSelectedCamUI(frame);
                }
            }
            catch (Exception)
            {
            }
        }
        private void OnHandleVideoEvent(FrameClass frame)
        {
            // Sets HandleVideoEvent on every camera in openCams.
            for (int i = 0; i < frame.openCams.Count; i++)
            {
                frame.openCams[i].HandleVideoEvent = true;//监听
            }
        }
        private void OnRunPreviewPage(FrameClass frame)
        {

            // cf is closed only if it exists and is not yet disposed, before the preview page is
            // rebuilt.
            if (cf != null)
            {
                if (!cf.IsDisposed) cf.Close();
            }
            InitPreviewPageUI(frame);
            // InitCam runs only outside document-to-video mode. In that mode the branch below sets
            // up the preview controls instead.
            if (!frame.IsDocToVideo)
            {
                InitCam(frame);//初始化相机
            }

            if (this.frame.IsDocToVideo)//文档的Preview页面
            {
                myToolStrip4.Enabled = false;
                // The layout below applies only when IsIPCAM_mode is 0 and the first tab is
                // selected. Rotation, preview, stop, video and parameter import/export controls
                // are hidden, while capture and timed capture stay enabled.
                if (IsIPCAM_mode == 0)//判断不是IPCAM
                {
                    if (tabBar.SelectedIndex == 0)
                    {
                        view_counterclockwise.Visible = t_leftRota.Visible = false;
                        view_clockwise.Visible = t_rightRota.Visible = false;
                        acquire_Preview.Visible = false;
                        t_StopPreview.Visible = false;
                        acquire_.Visible = false;//视频
                        btInputVideoParam.Visible = false;
                        btoutputVideoParam.Visible = false;
                        acquire_capture.Enabled = true;//录制
                        acquire_timecapture.Enabled = true;//定时录制
                        // The preview resolution controls are shown only for IsIPCam1200 or the
                        // G34K machine type. The snapshot resolution controls are always hidden in
                        // this branch.
                        if (IsIPCam1200 || Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)//判断是IPCAM  1200机型  
                        {
                            videoAdj.pllbcbPreviewRes.Visible = true;
                            videoAdj.CbPreviewRes.Visible = true;
                        }
                        else//非1200
                        {
                            videoAdj.pllbcbPreviewRes.Visible = false;
                            videoAdj.CbPreviewRes.Visible = false;
                        }
                        videoAdj.CbSnapRes.Visible = false;
                        videoAdj.pllbcbSnapRes.Visible = false;
                        videoAdj.CbSnapFileType.Visible = true;
                        t_Preview.Enabled = t_Snapshot.Enabled = t_timerSnapshot.Enabled = t_record.Enabled = true;
                        t_Preview.Checked = true;
                        plcb_image.Visible = false;
                        cbVideoDevice.Visible = false;
                    }
                }
                if (this.frame.SelectedCam != null)
                {
                    // The clip checkboxes are tested in order: none, single, multiple, manual
                    // single. The first one that is checked sets the selected camera's edge check
                    // status and snapshot region. If none is checked, the camera is left as it is.
                    if (videoAdj.CkNoClip.Checked)
                    {
                        this.frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                        this.frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;
                    }
                    else if (videoAdj.CkSingleClip.Checked)
                    {
                        if (this.frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                            this.frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                        if (this.frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                            this.frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
                    }
                    else if (videoAdj.CkMutilClip.Checked)
                    {
                        if (this.frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                            this.frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                        if (this.frame.SelectedCam.SnapShotRegion != SnapShotRegion.MutilClip)
                            this.frame.SelectedCam.SnapShotRegion = SnapShotRegion.MutilClip;
                    }
                    else if (videoAdj.CkManualSingleClip.Checked)
                    {
                        // For manual single clip, system messages go to the camera's video window,
                        // the cursor becomes a hand, and the camera ends with a Manual edge check
                        // and a SingleClip region.
                        this.frame.SelectedCam.HwndSystemMsg = this.frame.SelectedCam.HwndVideo;
                        this.frame.SelectedCam.CursorFunction = CursorFunction.Hand;
                        if (this.frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                            this.frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;

                        if (this.frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                            this.frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                        if (this.frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                            this.frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
                    }
                }
                // Every visible drawing window receives KoShowCalcTool(0).
                foreach (int i in wnds.VisibleWindowIndex)
                {
                    wnds.KoWindows[i].KoShowCalcTool(0);
                }

            }
            // Both controls sit at fixed offsets from CbPreviewRes. For example, with CbPreviewRes
            // at (10, 50), btResLock goes to (137, 80) and pictureBox2 to (118, 64). These
            // positions are set in every mode, not only in document mode.
            btResLock.Location = new Point(videoAdj.CbPreviewRes.Location.X + 127, videoAdj.CbPreviewRes.Location.Y + 30);
            pictureBox2.Location = new Point(videoAdj.CbPreviewRes.Location.X + 108, videoAdj.CbPreviewRes.Location.Y + 14);
            SetZoomControlDisplay();
        }
    }
}
