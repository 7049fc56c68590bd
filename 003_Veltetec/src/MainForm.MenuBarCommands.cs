/*
 * Handles the main window's menu bar commands, mostly by forwarding each click to the same handler
 * that the toolbars, lower toolbar or measure panel already use, and choosing the target by
 * tabBar.SelectedIndex. Tab 0 works on the selected camera and its measure panel, and tab 1 works
 * on the Doc-prefixed document controls. Three methods set which controls are enabled as live
 * preview stops, resumes or records. Two handlers start an external helper program: they hand it
 * settings through the pinje_Configefile ini file, open the grabber thread and start a background
 * Tread_Pinje thread. The floating tool forms are created on first use and reused until disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Data.OleDb;
using FloatingToolStrip;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Veltetec.oComponent;
using Veltetec.oTool;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;

namespace Veltetec
{
    public partial class MainForm : Veltetec.KoPaLayoutForm, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Enables the tab-0 controls for the recording state, and does nothing on any other tab.
        /// Unlike RePreview_Enabled_true, it also enables the videoParam exposure and white-balance
        /// buttons, Page0 and Page3. It leaves tabPage, btWorkingMode, btCameraSetting and
        /// btm_tools as they are.
        /// </summary>
        private void Recording_Enabled_True()
        {
            if (tabBar.SelectedIndex == 0)
            {
                myToolStrip2.Enabled = true;
                myToolStrip3.Enabled = true;
                myToolStrip4.Enabled = true;
                myToolStrip5.Enabled = true;
                t_Open.Enabled = true;
                // In all three state methods, Save and image delete stay disabled on tab 0;
                // t_DelectImage_Click only acts on tab 1.
                t_Save.Enabled = false;
                t_SaveExcel.Enabled = true;
                t_SaveWord.Enabled = true;
                t_DelectImage.Enabled = false;
                t_Preview.Enabled = true;
                t_StopPreview.Enabled = true;
                t_Snapshot.Enabled = true;
                t_record.Enabled = true;
                t_timerSnapshot.Enabled = true;
            videoParam.btOneExp.Enabled = videoParam.btOneWB.Enabled =videoParam.btUserWB.Enabled = videoParam.btUserExp.Enabled = true;
                toolStrip1.Enabled = true;
                Page0.Enabled = true;
                Page3.Enabled = true;
                cbVideoDevice.Enabled = true;
                // Each floating tool form is touched only while it exists and is not disposed,
                // because a closed form's Controls cannot be used. Only its direct child controls
                // are switched.
                if (drawToolform != null)
                {
                    if (!drawToolform.IsDisposed)
                    {
                        foreach (Control c in drawToolform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (CrossRulesform != null)
                {
                    if (!CrossRulesform.IsDisposed)
                    {
                        foreach (Control c in CrossRulesform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (annotationtoolsform != null)
                {
                    if (!annotationtoolsform.IsDisposed)
                    {
                        foreach (Control c in annotationtoolsform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (eraserform != null)
                {
                    if (!eraserform.IsDisposed)
                    {
                        foreach (Control c in eraserform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (Imagefiltersform != null)
                {
                    if (!Imagefiltersform.IsDisposed)
                    {
                        foreach (Control c in Imagefiltersform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (cf != null)
                {
                    if (!cf.IsDisposed)
                    {
                        foreach (Control c in cf.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (SetScaleform != null)
                {
                    if (!SetScaleform.IsDisposed)
                    {
                        foreach (Control c in SetScaleform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (iss != null)
                {
                    if (!iss.IsDisposed)
                    {
                        foreach (Control c in iss.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Puts tab 0 into the stopped-preview state. It turns off nearly every command, leaving
        /// only Preview and Snapshot enabled, and disables the controls of every open floating tool
        /// form. RePreview_Enabled_true reverses this.
        /// </summary>
        private void stopPreview_Enabled_Falsh()
        {
            if (tabBar.SelectedIndex == 0)
            {
                // Switches the canvas to the draw tool first, by checking t_draw and running its
                // click handler, so no other edit mode is left active once the tool strips are
                // disabled.
                t_draw.Checked = true;
                _edit_drag_Click(t_draw, null);
                myToolStrip2.Enabled = false;
                myToolStrip3.Enabled = false;
                myToolStrip4.Enabled = false;
                myToolStrip5.Enabled = false;
                t_Open.Enabled = false;
                t_Save.Enabled = false;
                t_SaveExcel.Enabled = false;
                t_SaveWord.Enabled = false;
                t_DelectImage.Enabled = false;
                t_Preview.Enabled = true;
                t_StopPreview.Enabled = false;
                t_Snapshot.Enabled = true;
                t_record.Enabled = false;
                t_timerSnapshot.Enabled = false;
                toolStrip1.Enabled = false;
                tabPage.Enabled = false;
                btWorkingMode.Enabled = false;
                btCameraSetting.Enabled = false;
                btm_tools.Enabled = false;
                cbVideoDevice.Enabled = false;
                if (drawToolform != null)
                {
                    if (!drawToolform.IsDisposed)
                    {
                        foreach (Control c in drawToolform.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                if (CrossRulesform != null)
                {
                    if (!CrossRulesform.IsDisposed)
                    {
                        foreach (Control c in CrossRulesform.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                if (annotationtoolsform != null)
                {
                    if (!annotationtoolsform.IsDisposed)
                    {
                        foreach (Control c in annotationtoolsform.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                if (eraserform != null)
                {
                    if (!eraserform.IsDisposed)
                    {
                        foreach (Control c in eraserform.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                if (Imagefiltersform != null)
                {
                    if (!Imagefiltersform.IsDisposed)
                    {
                        foreach (Control c in Imagefiltersform.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                if (cf != null)
                {
                    if (!cf.IsDisposed)
                    {
                        foreach (Control c in cf.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                if (SetScaleform != null)
                {
                    if (!SetScaleform.IsDisposed)
                    {
                        foreach (Control c in SetScaleform.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                if (iss != null)
                {
                    if (!iss.IsDisposed)
                    {
                        foreach (Control c in iss.Controls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Restores tab 0 after preview resumes. It is the exact reverse of
        /// stopPreview_Enabled_Falsh, including tabPage, btWorkingMode, btCameraSetting and
        /// btm_tools, which Recording_Enabled_True does not touch.
        /// </summary>
        private void RePreview_Enabled_true()
        {
            if (tabBar.SelectedIndex == 0)
            {
                myToolStrip2.Enabled = true;
                myToolStrip3.Enabled = true;
                myToolStrip4.Enabled = true;
                myToolStrip5.Enabled = true;
                t_Open.Enabled = true;
                t_Save.Enabled = false;
                t_SaveExcel.Enabled = true;
                t_SaveWord.Enabled = true;
                t_DelectImage.Enabled = false;
                t_Preview.Enabled = true;
                t_StopPreview.Enabled = true;
                t_Snapshot.Enabled = true;
                t_record.Enabled = true;
                t_timerSnapshot.Enabled = true;
                toolStrip1.Enabled = true;
                tabPage.Enabled = true;
                btWorkingMode.Enabled = true;
                btCameraSetting.Enabled = true;
                btm_tools.Enabled = true;
                cbVideoDevice.Enabled = true;
                if (drawToolform != null)
                {
                    if (!drawToolform.IsDisposed)
                    {
                        foreach (Control c in drawToolform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (CrossRulesform != null)
                {
                    if (!CrossRulesform.IsDisposed)
                    {
                        foreach (Control c in CrossRulesform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (annotationtoolsform != null)
                {
                    if (!annotationtoolsform.IsDisposed)
                    {
                        foreach (Control c in annotationtoolsform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (eraserform != null)
                {
                    if (!eraserform.IsDisposed)
                    {
                        foreach (Control c in eraserform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (Imagefiltersform != null)
                {
                    if (!Imagefiltersform.IsDisposed)
                    {
                        foreach (Control c in Imagefiltersform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (cf != null)
                {
                    if (!cf.IsDisposed)
                    {
                        foreach (Control c in cf.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (SetScaleform != null)
                {
                    if (!SetScaleform.IsDisposed)
                    {
                        foreach (Control c in SetScaleform.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
                if (iss != null)
                {
                    if (!iss.IsDisposed)
                    {
                        foreach (Control c in iss.Controls)
                        {
                            c.Enabled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Acts only on tab 0 and only while the selected camera is previewing. With no camera
        /// selected it returns at once.
        /// </summary>
        private void acquire_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0)
            {
                if (frame.SelectedCam == null) return;
                if (frame.SelectedCam.VideoStatus == VideoStatus.Previewing)
                {
                    t_Preview.Checked = false;
                    t_StopPreview.Checked = true;
                    // Sets the lower toolbar's ScanOcr box to entry 2 and runs its handler with
                    // that box as sender, so the menu follows the same path as a pick on the lower
                    // toolbar.
                    theLowerToolbar.ScanOcr.SelectedIndex = 2;
                    scanOcr_SelectedIndexChanged(theLowerToolbar.ScanOcr, null);
                }
            }
            else
            {
            }
        }
        /// <summary>
        /// Selects ScanOcr entry 0 through the lower toolbar's handler, on tab 0 only.
        /// </summary>
        private void acquire_capture_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0)
            {
                theLowerToolbar.ScanOcr.SelectedIndex = 0;
                scanOcr_SelectedIndexChanged(theLowerToolbar.ScanOcr, null);
            }
            else
            {
            }
        }
        /// <summary>
        /// Selects ScanOcr entry 1 through the lower toolbar's handler, on tab 0 only.
        /// </summary>
        private void acquire_timecapture_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0)
            {
                theLowerToolbar.ScanOcr.SelectedIndex = 1;
                scanOcr_SelectedIndexChanged(theLowerToolbar.ScanOcr, null);
            }
            else
            {
            }
        }
        /// <summary>
        /// On tab 0, selects Record entry 0, clears the result text box and both VideoMeasured
        /// collections, then rebinds the drawing control's events.
        /// </summary>
        private void view_record_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0)
            {
                theLowerToolbar.Record.SelectedIndex = 0;
                record_SelectedIndexChanged(theLowerToolbar.Record, null);
                tbResult.Text = "";
                VideoMeasured_output1.Clear();
                VideoMeasured_delSave1.Clear();
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.KoWnd != null)
                    {
                        // Each event is first unsubscribed and then subscribed again. Removing a
                        // newly built delegate for the same method removes a matching earlier
                        // subscription, so repeated clicks do not add another handler every time.
                        frame.SelectedCam.KoWnd.OnAddCalcEntity -= new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(KoWnd_OnAddCalcEntity);
                        frame.SelectedCam.KoWnd.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(KoWnd_OnAddCalcEntity);
                        frame.SelectedCam.KoWnd.OnCreateDemarcate -= new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(KoWnd_OnCreateDemarcate);
                        frame.SelectedCam.KoWnd.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(KoWnd_OnCreateDemarcate);
                        frame.SelectedCam.KoWnd.OnCalcEntityChanged -= new AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEventHandler(KoWnd_OnCalcEntityChanged);
                        frame.SelectedCam.KoWnd.OnCalcEntityChanged += new AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEventHandler(KoWnd_OnCalcEntityChanged);
                        frame.SelectedCam.KoWnd.OnRButtonUP -= new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(KoWnd_OnRButtonUP);
                        frame.SelectedCam.KoWnd.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(KoWnd_OnRButtonUP);
                        frame.SelectedCam.KoWnd.OnDemarcateChanged -= new AxKoDrawLib._DKoDrawEvents_OnDemarcateChangedEventHandler(KoWnd_OnDemarcateChanged);
                        frame.SelectedCam.KoWnd.OnDemarcateChanged += new AxKoDrawLib._DKoDrawEvents_OnDemarcateChangedEventHandler(KoWnd_OnDemarcateChanged);
                        // Runs only when the selected camera has a drawing window, after its
                        // handlers are bound.
                        SetAllParameters();
                    }
                }
            }
            else
            {
            }
        }
        #region//EDFO

        /// <summary>
        /// Starts the external stitch.exe helper for the selected camera. It returns silently if no
        /// camera is selected, or if a process named "stitch" or "EDOF" is already running, so only
        /// one of the two helpers started here runs at a time.
        /// </summary>
        private void btpinze_Click(object sender, EventArgs e)
        {
            try
            {
                if (frame.SelectedCam == null) return;
                System.Diagnostics.Process[] proc = System.Diagnostics.Process.GetProcesses();
                foreach (System.Diagnostics.Process procs in proc)
                {
                    if (procs.ProcessName == "stitch")
                    {
                        return;
                    }
                    if (procs.ProcessName == "EDOF")
                    {
                        return;
                    }
                }
                string path = "stitch.exe";
                try
                {
                    // Fills the window with pb_SSKDK0 and brings it to the front while the helper
                    // works.
                    pb_SSKDK0.Dock = DockStyle.Fill;
                    pb_SSKDK0.BringToFront();
                    pb_SSKDK0.Visible = true;
                    // Chooses the capture size from the current preview aspect ratio. A 16:9
                    // preview sets both boxes to 1920×1080. Otherwise a 1200 USB camera gets a
                    // 1280×720 preview, and any other camera gets 640×480. A box is set only while
                    // it is visible, except the 1280×720 case.
                    bool b16to9 = Is16Ratio9(frame.SelectedCam.PreviewRes);
                    if (!b16to9)
                    {
                        if (Is_1200UsbCamera)
                        {
                            videoAdj.CbPreviewRes.SelectedItem = "1280×720";
                        }
                        else
                        {
                            if (videoAdj.CbPreviewRes.Visible) videoAdj.CbPreviewRes.SelectedItem = "640×480";
                            if (videoAdj.CbSnapRes.Visible) videoAdj.CbSnapRes.SelectedItem = "640×480";
                        }
                    }
                    else {
                        if (videoAdj.CbPreviewRes.Visible) videoAdj.CbPreviewRes.SelectedItem = "1920×1080";
                        if (videoAdj.CbSnapRes.Visible) videoAdj.CbSnapRes.SelectedItem = "1920×1080";
                    }
                    // Opens the grabber thread and resets edfoCount before the helper is
                    // configured. Any exception that reaches the outer catch closes this thread
                    // again.
                    Open_grabberThread();
                    edfoCount = 0;
                    pinze_wfile = frame.PictureSavePath + "\\EDOF";
                    // Writes the "pinje" section of the shared ini file: snapshot is reset to "0",
                    // along with the output folder, picture path, product name, language file and
                    // folder, font name and size, and the settings file path. The helper runs only
                    // after this, so every key is in place when it starts.
                    oLang.WritePrivateProfileString("pinje", "snapshot", "0".ToString(), pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "pinze_wfile", pinze_wfile.ToString(), pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "pinzeFilePath", frame.PictureSavePath, pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "AppProductName", frame.AppProductName.ToString(), pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "LangFileName", frame.LangFileName.ToString(), pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "LangFilePath", Path.Combine(Application.StartupPath, @"setting\Lang\").ToString(), pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "Font", frame.CurFont.Name.ToString(), pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "Fontsize", frame.CurFont.Size.ToString(), pinje_Configefile);
                    oLang.WritePrivateProfileString("pinje", "SoftFilePath", AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini".ToString(), pinje_Configefile);
                    // Creates the output folder if it is missing. A failure here is ignored, and
                    // the helper still starts.
                    if (!Directory.Exists(pinze_wfile.Trim()))//pinze_wfile
                    {
                        try
                        {
                            Directory.CreateDirectory(pinze_wfile);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Starts the helper by bare file name. If the start fails, the outer catch
                    // closes the grabber thread and shows the error message. A null result skips
                    // all the follow-up steps below.
                    Process proc1 = System.Diagnostics.Process.Start(path);
                    if (proc1 != null)
                    {
                        // EnableRaisingEvents must be true for Exited to fire, so proc_Exited runs
                        // when the helper closes.
                        proc1.EnableRaisingEvents = true;
                        proc1.Exited += new EventHandler(proc_Exited);
                        // Tread_Pinje runs on a background thread, so it will not keep the
                        // application alive on exit.
                        PinjeoThread = new System.Threading.Thread(Tread_Pinje);
                        PinjeoThread.IsBackground = true;
                        PinjeoThread.Start();
                        // Triggers one-shot exposure and one-shot white balance through their
                        // button handlers once the helper is running.
                        btOneExp_Click(videoParam.btOneExp, null);
                        btOneWB_Click(videoParam.btOneWB, null);
                        try
                        {
                            // Reading MainWindowHandle throws if the process has already exited,
                            // so that failure is swallowed.
                            sss_haaah = proc1.MainWindowHandle;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (ArgumentException)
                {
                }
            }
            catch (Exception ex)
            {
                Close_grabberThread();
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Splits a "W×H" string on the '×' sign into width and height. For example, "640×480"
        /// gives w=640 and h=480. A string without '×' throws IndexOutOfRangeException, and
        /// non-numeric parts throw FormatException.
        /// </summary>
        void ResToInt(string res, ref int w, ref int h)
        {
            //res=640×480
            string[] ary = res.Split('×');
            w = int.Parse(ary[0]);
            h = int.Parse(ary[1]);
        }
        /// <summary>
        /// Tests for 16:9 by cross-multiplying, which needs no division. For 1920×1080, 1920*9 =
        /// 17280 = 1080*16, so it returns true. For 640×480, 5760 ≠ 7680, so it returns false.
        /// </summary>
        bool Is16Ratio9(string res)
        {
            int w = 0, h = 0;
            ResToInt(res, ref w, ref h);
            if (w * 9 == h * 16) return true;
            else return false;
        }
        /// <summary>
        /// Same sequence as btpinze_Click, but it starts EDOF.exe, uses the "stitch" subfolder as
        /// pinze_wfile, and also writes EDFOMode. It has one try, with ArgumentException dropped
        /// and any other exception closing the grabber thread and showing the message.
        /// </summary>
        private void btfenretro_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null) return;
            System.Diagnostics.Process[] proc = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process procs in proc)
            {
                if (procs.ProcessName == "stitch")
                {
                    return;
                }
                if (procs.ProcessName == "EDOF")
                {
                    return;
                }
            }
            string path = "EDOF.exe";
            try
            {
                pb_SSKDK0.Dock = DockStyle.Fill;
                pb_SSKDK0.BringToFront();
                pb_SSKDK0.Visible = true;
                bool b16to9 = Is16Ratio9(frame.SelectedCam.PreviewRes);
                if (!b16to9)
                {
                    if (Is_1200UsbCamera)
                    {
                        videoAdj.CbPreviewRes.SelectedItem = "1280×720";
                    }
                    else {
                        if (videoAdj.CbPreviewRes.Visible) videoAdj.CbPreviewRes.SelectedItem = "640×480";
                        if (videoAdj.CbSnapRes.Visible) videoAdj.CbSnapRes.SelectedItem = "640×480";
                    }
                }
                else {
                    if (videoAdj.CbPreviewRes.Visible) videoAdj.CbPreviewRes.SelectedItem = "1920×1080";
                    if (videoAdj.CbSnapRes.Visible) videoAdj.CbSnapRes.SelectedItem = "1920×1080";
                }
                Open_grabberThread();
                edfoCount = 0;
                pinze_wfile = frame.PictureSavePath + "\\stitch";
                oLang.WritePrivateProfileString("pinje", "snapshot", "0".ToString(), pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "pinze_wfile", pinze_wfile.ToString(), pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "pinzeFilePath", frame.PictureSavePath, pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "AppProductName", frame.AppProductName.ToString(), pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "LangFileName", frame.LangFileName.ToString(), pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "LangFilePath", Path.Combine(Application.StartupPath, @"setting\Lang\").ToString(), pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "Font", frame.CurFont.Name.ToString(), pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "Fontsize", frame.CurFont.Size.ToString(), pinje_Configefile);
                oLang.WritePrivateProfileString("pinje", "SoftFilePath", AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini".ToString(), pinje_Configefile);
                // EDFOMode is "0" when RdGongYe is checked and "1" otherwise, so the helper reads
                // the mode the user picked.
                string EdfoMode = "0";
                if (RdGongYe.Checked) EdfoMode = "0"; else EdfoMode = "1";
                oLang.WritePrivateProfileString("pinje", "EDFOMode", EdfoMode, pinje_Configefile);
                if (!Directory.Exists(pinze_wfile.Trim()))//pinze_wfile
                {
                    try
                    {
                        Directory.CreateDirectory(pinze_wfile);
                    }
                    catch (Exception)
                    {
                    }
                }
                Process proc1 = System.Diagnostics.Process.Start(path);
                if (proc1 != null)
                {
                    proc1.EnableRaisingEvents = true;
                    proc1.Exited += new EventHandler(proc_Exited);
                    PinjeoThread = new System.Threading.Thread(Tread_Pinje);
                    PinjeoThread.IsBackground = true;
                    PinjeoThread.Start();
                    btOneExp_Click(videoParam.btOneExp, null);
                    btOneWB_Click(videoParam.btOneWB, null);
                    try
                    {
                        sss_haaah = proc1.MainWindowHandle;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (ArgumentException)
            {
            }
            catch (Exception ex)
            {
                Close_grabberThread();
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// On tab 0, selects the camera-setting button and runs its click handler.
        /// </summary>
        private void view_setupDevice_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0)
            {
                btCameraSetting.Selected = true;
                btCameraSetting_Click(btCameraSetting, null);
            }
            else
            {
            }
        }
        /// <summary>
        /// Works only on tabs other than 0. An open, undisposed filters form is brought back on top
        /// and shown instead of being rebuilt.
        /// </summary>
        private void Process_imagefilters_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0)
            {
            }
            else
            {
                if (Imagefiltersform != null)
                {
                    if (!Imagefiltersform.IsDisposed)
                    {
                        Imagefiltersform.TopMost = true;
                        Is_Imagefiltersform_show = Imagefiltersform.Visible = true;
                        return;
                    }
                }
                // The field is assigned before ImagefiltersInit runs, because that method takes no
                // argument and has to find the new form through the field.
                Imagefiltersform = new imagefiltersForm();
                ImagefiltersInit();
                Imagefiltersform.Show();
            }
        }
        /// <summary>
        /// Works on any tab. An undisposed form is made topmost, marked visible and shown again.
        /// Otherwise a new one is built, initialised through the field, and shown.
        /// </summary>
        private void Process_drawTools_Click(object sender, EventArgs e)
        {
            if (drawToolform != null)
            {
                if (!drawToolform.IsDisposed)
                {
                    drawToolform.TopMost = true;
                    Is_drawToolform_show = drawToolform.Visible = true;
                    drawToolform.Show();
                    return;
                }
            }
            drawToolform = new DrawToolForm();
            DrawToolInit();
            drawToolform.Show();
        }
        /// <summary>
        /// Reuses the annotation form while it is not disposed, and otherwise creates and
        /// initialises a new one. It is not limited by tab.
        /// </summary>
        private void process_annotationtools_Click(object sender, EventArgs e)
        {
            if (annotationtoolsform != null)
            {
                if (!annotationtoolsform.IsDisposed)
                {
                    annotationtoolsform.TopMost = true;
                    Is_annotationtoolsform_show = annotationtoolsform.Visible = true;
                    return;
                }
            }
            annotationtoolsform = new annotationtoolsForm();
            annotationtoolsFormInit();
            annotationtoolsform.Show();
        }
        /// <summary>
        /// Reuses the eraser form while it is not disposed, and otherwise creates and initialises a
        /// new one.
        /// </summary>
        private void process_eraser_Click(object sender, EventArgs e)
        {
            if (eraserform != null)
            {
                if (!eraserform.IsDisposed)
                {
                    eraserform.TopMost = true;
                    Is_eraserform_show = eraserform.Visible = true;
                    return;
                }
            }
            eraserform = new eraserForm();
            eraserFormInit();
            eraserform.Show();
        }
        /// <summary>
        /// Opens the measure tool panel first. If the cf form is open and not disposed, it stops
        /// there. Otherwise it selects measure entry 0 through the panel's handler.
        /// </summary>
        private void m_calibration_Click(object sender, EventArgs e)
        {
            btm_tools.Selected = true;
            btm_tools_Click(btm_tools, null);
            if (cf != null)
            {
                if (!cf.IsDisposed) return;
            }
            measure.SelectedIndex = 0;
            measure_SelectedIndexChanged(measure, null);
        }
        private void m_scale_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reuses the cross-rule form while it is not disposed, setting it visible and updating its
        /// flag, and otherwise creates and initialises it.
        /// </summary>
        private void m_corss_Click(object sender, EventArgs e)
        {
            if (CrossRulesform != null)
            {
                if (!CrossRulesform.IsDisposed)
                {
                    Is_CrossRulesform_show = CrossRulesform.Visible = true;
                    return;
                }
            }
            CrossRulesform = new CrossRulesForm();
            CrossRulesFormInit();
            CrossRulesform.Show();
        }
        /// <summary>
        /// Opens the measure tool panel through its button handler.
        /// </summary>
        private void m_mesaure_Click(object sender, EventArgs e)
        {
            btm_tools.Selected = true;
            btm_tools_Click(btm_tools, null);
        }
        /// <summary>测量 > 测量's items and View's FileMenubtetCalc* items: the measure panel's tool their Tag names, in the mode in use.</summary>
        private void MeasureTool_Click(object sender, EventArgs e)
        {
            // Tag must hold a boxed int. Any other value, or null, throws when cast.
            int tool = (int)((ToolStripItem)sender).Tag;
            if (tabBar.SelectedIndex == 0) { measure.SelectedIndex = tool; measure_SelectedIndexChanged(measure, null); }
            else { Docmeasure.SelectedIndex = tool; DocMeasure_SelectedIndexChanged(Docmeasure, null); }
        }
        /// <summary>
        /// Creates the settings form only when none exists or the last one was disposed.
        /// m_measureSettingFormInit runs on every click, so its values are refreshed each time it
        /// is shown.
        /// </summary>
        private void m_mesaureSetting_Click(object sender, EventArgs e)
        {
            if (m_meaureSettingform == null || m_meaureSettingform.IsDisposed) m_meaureSettingform = new m_measureSettingForm();
            m_measureSettingFormInit();
            m_meaureSettingform.Show();
        }
        /// <summary>
        /// Runs the Word export handler with the export tool's Word button as sender.
        /// </summary>
        private void btWord_Click(object sender, EventArgs e)
        {
            btSaveAsWord_Click(ExportTool.BtExportWord, null);
        }
        /// <summary>
        /// Runs the Excel export handler with the export tool's Excel button as sender.
        /// </summary>
        private void btExcel_Click(object sender, EventArgs e)
        {
            btSaveAsExcel_Click(ExportTool.BtExportExcel, null);
        }
        /// <summary>
        /// Deletes the document image only on tab 1.
        /// </summary>
        private void t_DelectImage_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex != 1) return;
            DocDel();
        }
        /// <summary>
        /// On tab 1, checks one-screen and selects split entry 0 through the lower document
        /// toolbar's handler.
        /// </summary>
        private void t_oneScreen_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 1) {
                t_oneScreen.Checked = true;
                DoctheLowerToolbar.SplitDocScreen.SelectedIndex = 0;
                SplitDocScreen_SelectedIndexChanged(DoctheLowerToolbar.SplitDocScreen, null);
            }
        }
        /// <summary>
        /// On tab 1, checks two-screen and selects split entry 1 through the same handler.
        /// </summary>
        private void t_twoScreen_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 1)
            {
                t_twoScreen.Checked = true;
                DoctheLowerToolbar.SplitDocScreen.SelectedIndex = 1;
                SplitDocScreen_SelectedIndexChanged(DoctheLowerToolbar.SplitDocScreen, null);
            }
        }
        /// <summary>
        /// On tab 1, checks four-screen and selects split entry 2 through the same handler.
        /// </summary>
        private void t_fourScreen_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 1)
            {
                t_fourScreen.Checked = true;
                DoctheLowerToolbar.SplitDocScreen.SelectedIndex = 2;
                SplitDocScreen_SelectedIndexChanged(DoctheLowerToolbar.SplitDocScreen, null);
            }
        }
        /// <summary>
        /// Builds a new advanced-settings form on every click and shows it modally, so the main
        /// window waits until it closes.
        /// </summary>
        private void M_PicthurePath_Click(object sender, EventArgs e)
        {
            fmCamAdSet = new AdSetForm();
            InitAdvancedSetting();
            fmCamAdSet.ShowDialog();
        }
        /// <summary>
        /// Stops the slideshow in the selected document window. Pause is enabled and Play disabled,
        /// and the current picture path is cleared.
        /// </summary>
        private void mnRightStop_Click(object sender, EventArgs e)
        {
            mnRightPause.Enabled = true;
            mnRightPlay.Enabled = false;
            showpictruePath = null;
            // Every call below goes to the window at SelectedWindowIndex, and CurFilePath is read
            // at that same index, so both must cover it.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
            if (Application.ProductName == "JCAM")
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
            }
            else {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
            }
            // Reloads that window's own file, then zooms the canvas and centres it.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
            // Stops the timer and removes timerSlideshow_Tick, so a later restart does not run the
            // tick handler twice.
            timerSlideshow.Stop();
            timerSlideshow.Elapsed -= new System.Timers.ElapsedEventHandler(timerSlideshow_Tick);
        }
    }
}
