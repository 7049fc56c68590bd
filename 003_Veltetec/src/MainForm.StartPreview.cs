/*
 * Prepares the main form each time a camera starts previewing. It resets the selected camera's
 * drawing canvas to the preview resolution, lines the drawing window up over the video window and
 * marks the given CamUi as Previewing. The large middle block runs only while IsfirstStartPreview
 * is true. That block builds the video-parameter panel from the camera's reported
 * Support/Min/Max/Val/Flag data, from saved INI values and, on G3 firmware, from a sequence of
 * Aperture writes each followed by Pan/Tilt reads. Handlers are detached while the code sets
 * control values and reattached afterwards. At the end, the drawing window's events are hooked
 * once with a -= then += pair, and the temporary cover and Wi-Fi label are hidden again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;

using Veltetec.oTool;
using Veltetec.oComponent;
using Veltetec.oComponent.Utility.Enum;

using AxKoDrawLib;



namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Entry point for a preview start. Only camUi gets its VideoStatus set here, while almost
        /// all other work goes through frame.SelectedCam, which is a separate reference and may or
        /// may not be the same object. Apart from the first-call block, most steps run on every
        /// call, so a change to them affects camera switching as well as the first start.
        /// </summary>
        public void StartPreview(CamUi camUi)
        {
            // On the first call with G3 firmware, pb_SSKDK0 is docked over the whole panel in the
            // panel's own back color. It stays in front until the IsG3_FW block near the end
            // undocks and hides it after its final Delay(200). Any early return added between
            // these two points would leave the cover up.
            if (IsG3_FW && IsfirstStartPreview)
            {
                pb_SSKDK0.BackColor = spEx3.Panel1.BackColor;
                pb_SSKDK0.Dock = DockStyle.Fill;
                pb_SSKDK0.Visible = true;
                pb_SSKDK0.BringToFront();
                // Refresh repaints videoAdj immediately rather than waiting for the message loop.
                // The UI thread stays busy with camera writes and delays for the rest of this
                // method.
                videoAdj.Refresh();
                // The nested checks keep IsDevice from being called on a null camera. The label
                // brought to front here is hidden again by the lbWiFiConond check just before
                // wireeles_top at the end of the method.
                if (frame.SelectedCam != null)
                    if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    {
                        //wf上顯示文字wifi 連線中
                        lbWiFiConond.BringToFront();
                        lbWiFiConond.Visible = true;
                        lbWiFiConond.Refresh();
                    }
            }


            // Canvas reset for the selected camera. It needs both a camera and its KoWnd drawing
            // window. It is skipped entirely when the camera's snap resolution is the exact string
            // "3200×2400", the same value that later disables recording, clipping and mirroring.
            if (frame.SelectedCam != null)
            {
                //Switch camera reset canvas size.
                if (frame.SelectedCam.KoWnd != null)
            {
                if (frame.SelectedCam.SnapRes != "3200×2400")
                {
                    // Both sizes start at 0. ReadResToInt fills them from the PreviewRes string,
                    // and they are passed to KoSetCanvasSize in the same h, w order they were
                    // filled. Swapping either call's argument order would transpose the canvas.
                    int w = 0, h = 0;

                    ReadResToInt(frame.SelectedCam.PreviewRes, ref h, ref w);
                    frame.SelectedCam.KoWnd.KoSetCanvasSize(h, w);

                    if (Application.ProductName == "JCAM")
                    {
                        frame.SelectedCam.KoWnd.KoSetParam(72, 0, 1);
                    }
                    else
                    {
                        frame.SelectedCam.KoWnd.KoSetParam(72, 0, 1);
                    }

                    // A new document is created only after the canvas size is set, so the document
                    // is built at the preview size.
                    frame.SelectedCam.KoWnd.KoNewDocument("", 100);

                    frame.SelectedCam.KoWnd.KoSetWorkingMode(1);
                    // The drawing window is moved over the video window. The window's screen
                    // rectangle is fetched, and only its Location (the left/top pair the call
                    // fills) is converted to client coordinates of the first selected screen. Then
                    // one pixel is taken off each axis. Example: video top-left at screen (401,
                    // 201), screen client origin at screen (100, 100) gives pt (301, 101), shifted
                    // to (300, 100).
                    IntPtr hwnd = frame.SelectedCam.HwndVideo;
                    Rectangle r = new Rectangle(0, 0, 0, 0);
                    GetWindowRect(hwnd, ref r);
                    // SelectedScreens[0] is indexed without a count check, so at least one
                    // selected screen must exist whenever a KoWnd is present.
                    Point pt = frame.openCams.SelectedScreens[0].PointToClient(r.Location);
                    pt.X -= 1;
                    pt.Y -= 1;
                    frame.SelectedCam.KoWnd.Location = pt;

                    // Clears the text result box and the stored measurement strings. The inner
                    // loop starts at index 2, so the first two entries of every row are kept.
                    // Example: a row of length 5 has entries 2, 3 and 4 set to "". Rows of length
                    // 2 or less are left as they are.
                    tbResult.Text = "";
                    //顯示量測結果欄位初始化
                    for (int i = 0; i < VideoMeasured_output1.Count; i++)
                        for (int j = 2; j < VideoMeasured_output1[i].Length; j++)
                        {
                            VideoMeasured_output1[i][j] = "";
                        }

                    // Re-applies a nonzero rotation from the lower toolbar to the fresh canvas.
                    // KoGetRotateSize returns a "width,height" string. For example, "480,640"
                    // gives temp 480 and temp2 640. The video status is set to Stoping and the
                    // graph torn down before the canvas is rotated and resized, and the new size
                    // is stored as PreviewSourceRenderSize. This code is outside the try block, so
                    // a reply without a comma or with non-numeric parts throws out of
                    // StartPreview.
                    if (theLowerToolbar.TeRotate.Value != 0)
                    {
                        int value = theLowerToolbar.TeRotate.Value;
                        String check = frame.SelectedCam.KoWnd.KoGetRotateSize(value);
                        string[] ss = check.Split(',');
                        int temp = int.Parse(ss[0].ToString()); //width
                        int temp2 = int.Parse(ss[1].ToString()); // height
                        frame.SelectedCam.VideoStatus = VideoStatus.Stoping;
                        frame.SelectedCam.TearDownGraph();
                        frame.SelectedCam.KoWnd.KoCanvasRotate(value);
                        frame.SelectedCam.KoWnd.KoSetCanvasSize(temp, temp2);

                        frame.SelectedCam.PreviewSourceRenderSize = new Size(temp, temp2);
                    }
                }
            }
            }
            // For one product name, the resolution pickers, their labels, pictureBox2 and the
            // resolution lock button are hidden on every call.
            if (Application.ProductName == "GlassQM")
            {
                pictureBox2.Visible = false;
                btResLock.Visible = false;
                videoAdj.LbcbPreviewRes.Visible = false;
                videoAdj.LbcbSnapRes.Visible = false;
                videoAdj.CbPreviewRes.Visible = false;
                videoAdj.CbSnapRes.Visible = false;
            }
            // The status is set before the first-call block. When camUi is the selected camera,
            // the Previewing check that sets the toolbar buttons therefore sees this new state.
            camUi.VideoStatus = VideoStatus.Previewing;
            
            // Inside this block SelectedCam is non-null throughout, which is why several calls
            // further down use it without a check of their own. The LED controls start hidden and
            // are shown only for a wireless camera on non-G3 firmware whose message check
            // succeeds.
            if (frame.SelectedCam != null)
            {
                videoParam.plLed.Visible = videoParam.TeLed.Visible = videoParam.CkLed.Visible = false;

                // The Wi-Fi message check runs on a background thread for a fixed 500 ms while the
                // UI thread sleeps, and the thread is then aborted. The outcome is read afterwards
                // from the IsWifiMsgChcekOK field. This blocks the UI for at least half a second
                // on every wireless, non-G3 preview start.
                if (frame.SelectedCam.IsDevice("wireless", "cam") && !IsG3_FW)
                {
                    oThread = new Thread(new ThreadStart(Tread_WifiMsgChcek));
                    // IsBackground keeps the thread from holding the process open if the
                    // application exits while it runs.
                    oThread.IsBackground = true;
                    oThread.Start();
                    Thread.Sleep(500);
                    oThread.Abort();

                    if (IsWifiMsgChcekOK)
                    {
                        if (oThread != null)
                        {
                            oThread.Abort();
                        }

                        // The oThread field is reused for the LED timer check, so after this point
                        // it refers to the LED thread and not to the message check.
                        oThread = new Thread(new ThreadStart(WifiLedTimer_Chcek));
                        oThread.IsBackground = true;
                        oThread.Start();

                        videoParam.TeLed.Visible = videoParam.CkLed.Visible = true;
                        // The LED slider gets a fixed 0 to 4 range with its handler detached.
                        // Removing before adding leaves exactly one subscription, even when
                        // StartPreview runs many times.
                        videoParam.TeLed.TrackValueChaned -= new EventHandler(TeLed_ValueChaned);
                        videoParam.TeLed.Max = 4;
                        videoParam.TeLed.Min = 0;
                        videoParam.TeLed.TrackValueChaned += new EventHandler(TeLed_ValueChaned);

                        // Same remove-then-add pairing for the LED checkbox, so repeated preview
                        // starts never stack duplicate CheckedChanged handlers.
                        videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                        videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    }
                    else
                    {
                        videoParam.TeLed.Visible = videoParam.CkLed.Visible = false;
                    }
                }

                // The flag is cleared as the first statement in the try. The block therefore never
                // repeats, even if a later step throws. An exception skips the rest of the block
                // without any report, and execution resumes with the code after the try.
                if (IsfirstStartPreview)
                {
                    try
                    {
                        IsfirstStartPreview = false;

                        // Both toolbar items are cleared first, then exactly one is checked to
                        // mirror the selected camera's status: Preview when it is Previewing,
                        // StopPreview otherwise.
                        t_StopPreview.Checked = false;
                        t_Preview.Checked = false;

                        if (frame.SelectedCam != null)
                        {
                            if (frame.SelectedCam.VideoStatus == VideoStatus.Previewing)
                            {
                                t_Preview.Checked = true;
                                t_StopPreview.Checked = false;
                            }
                            else
                            {
                                t_Preview.Checked = false;
                                t_StopPreview.Checked = true;
                            }
                        }

                        SetDiaoDinPix();
                        // Backlight compensation for one product, only while previewing and only
                        // when the camera reports Support == 1. In AutoMode the value is taken
                        // from the INI when parameters are saved, the VID/PID matches and the
                        // stored string is non-empty. Otherwise the device default is used. In
                        // other modes the camera's current value is kept. The chained assignment
                        // writes the camera property first, then the slider. For example, a stored
                        // "3" sets both to 3.
                        if (Application.ProductName == "Proscope Capture")
                        {
                            if (frame.SelectedCam != null)
                            {
                                if (frame.SelectedCam.VideoStatus == VideoStatus.Previewing)
                                {
                                    VideoParam vdp = frame.VideoParam;
                                    if (frame.SelectedCam.BacklightCompensation.Support == 1)
                                    {
                                        vdp.TeBacklightComp.Visible = vdp.LbteBacklightComp.Visible = true;
                                        vdp.TeBacklightComp.Max = frame.SelectedCam.BacklightCompensation.Max;
                                        vdp.TeBacklightComp.Min = frame.SelectedCam.BacklightCompensation.Min;
                                        // The slider handler is removed before Max/Min/Value are
                                        // set and added back afterwards, so only the camera write
                                        // in this block applies the value.
                                        vdp.TeBacklightComp.TrackValueChaned -= new EventHandler(TeBacklightComp_ValueChaned);

                                        if (frame.CamMode == SplitMode.AutoMode)//Run Setting operate mode.
                                        {
                                            // The settings file path is SettingIniFilePath, then
                                            // \setting\app\, then AppProductName plus ".ini". The
                                            // other INI reads below use the same path. Int32.Parse
                                            // on a non-numeric entry throws into the outer catch.
                                            string DefalutVal = oLang.oReadStringFromIni("VideoParam", "BacklightCompensation", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                            if (frame.IsSaveVideoParam && frame.IsSameVIDPID && DefalutVal != "")
                                            {
                                                vdp.TeBacklightComp.Value = frame.SelectedCam.BacklightCompensation.Val = Int32.Parse(DefalutVal);
                                            }
                                            else
                                            {
                                                vdp.TeBacklightComp.Value = frame.SelectedCam.BacklightCompensation.Val = frame.SelectedCam.BacklightCompensation.DefalutVal;
                                            }
                                        }
                                        else
                                        {
                                            vdp.TeBacklightComp.Value = frame.SelectedCam.BacklightCompensation.Val;
                                        }

                                        vdp.TeBacklightComp.TrackValueChaned += new EventHandler(TeBacklightComp_ValueChaned);
                                    }
                                    else
                                    {
                                        vdp.TeBacklightComp.Visible = vdp.LbteBacklightComp.Visible = false;
                                    }
                                }
                            }
                        }

                        // Wired cameras get the full exposure, zoom and focus setup here. Wireless
                        // cameras go to the else branch, which only hides the exposure controls
                        // before calling SetAllParameters.
                        if (!frame.SelectedCam.IsDevice("wireless", "cam"))
                        {
                            if (frame.SelectedCam.Exposure.Support == 1)
                            {
                                if (frame.SelectedCam.IsDevice("wireless", "cam") && !IsG3_FW)
                                {
                                    videoParam.TeExposure.Visible = videoParam.CkExposure.Visible = true;
                                    videoParam.TeExposure.Max = 16;
                                    videoParam.TeExposure.Min = 1;
                                    videoParam.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
                                    videoParam.TeExposure.Value = frame.SelectedCam.Exposure.Val;
                                    videoParam.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);

                                    videoParam.CkExposure.CheckedChanged -= new EventHandler(CkExposure_CheckedChanged);
                                    videoParam.CkExposure.Checked = (frame.SelectedCam.Exposure.Flag == 1) ? true : false;
                                    videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;

                                    videoParam.CkExposure.CheckedChanged += new EventHandler(CkExposure_CheckedChanged);
                                }
                                else
                                {
                                    // The exposure slider takes its range from the camera. The
                                    // auto checkbox is checked exactly when Exposure.Flag is 1,
                                    // and the slider is enabled only when auto is off. Both
                                    // controls' handlers are detached while these values are set.
                                    videoParam.TeExposure.Visible = videoParam.CkExposure.Visible = true;
                                    videoParam.TeExposure.Max = frame.SelectedCam.Exposure.Max;
                                    videoParam.TeExposure.Min = frame.SelectedCam.Exposure.Min;
                                    videoParam.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
                                    videoParam.TeExposure.Value = frame.SelectedCam.Exposure.Val;
                                    videoParam.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);

                                    videoParam.CkExposure.CheckedChanged -= new EventHandler(CkExposure_CheckedChanged);
                                    videoParam.CkExposure.Checked = (frame.SelectedCam.Exposure.Flag == 1) ? true : false;
                                    videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;

                                    videoParam.CkExposure.CheckedChanged += new EventHandler(CkExposure_CheckedChanged);
                                }
                                if (frame.SelectedCam.IsDevice("wireless", "cam") && !IsG3_FW)
                                {
                                    if (frame.SelectedCam.Exposure.Flag == 1) frame.SelectedCam.Exposure.Flag = 1;
                                }
                            }
                            if (!frame.SelectedCam.IsDevice("wireless", "cam"))
                            {
                                // Saved exposure is restored only when parameters are saved, the
                                // VID/PID matches and the firmware is not G3. The autoExposure
                                // entry must equal "True" exactly, since the comparison is
                                // case-sensitive. A manual value then writes the slider and the
                                // camera together and sets Flag to 2 with the auto box unchecked,
                                // matching the Flag 1 = checked pairing used above.
                                if (frame.IsSaveVideoParam && frame.IsSameVIDPID && !IsG3_FW)
                                {
                                    //Read Setting Files of AutoExposure
                                    bool isAuto = (oLang.oReadStringFromIni("VideoParam", "autoExposure", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") == "True") ? true : false;

                                    if (isAuto)
                                    {
                                        // This Checked change is made with
                                        // CkExposure_CheckedChanged still attached, unlike the
                                        // manual path below, which detaches it.
                                        videoParam.CkExposure.Checked = true;
                                    }
                                    else
                                    {
                                        string strExposure = oLang.oReadStringFromIni("VideoParam", "Exposure", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                        if (strExposure != "" && frame.IsSameVIDPID)
                                        {
                                            videoParam.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
                                            videoParam.TeExposure.Value = frame.SelectedCam.Exposure.Val = Int32.Parse(strExposure);
                                            videoParam.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);

                                            videoParam.CkExposure.CheckedChanged -= new EventHandler(CkExposure_CheckedChanged);
                                            frame.SelectedCam.Exposure.Flag = 2;
                                            videoParam.CkExposure.Checked = false;
                                            videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;
                                            videoParam.CkExposure.CheckedChanged += new EventHandler(CkExposure_CheckedChanged);
                                        }
                                    }
                                }
                                else
                                {
                                    // When parameters are not saved, auto exposure is checked with
                                    // the handler attached. When they are saved but the VID/PID
                                    // differs, or the firmware is G3, nothing is changed here.
                                    if (!frame.IsSaveVideoParam) videoParam.CkExposure.Checked = true;
                                }
                                //EndRead
                            }
                            // SetAllParameters runs after the exposure state is settled and before
                            // zoom and focus are reset. The wireless branch calls it as well.
                            SetAllParameters();

                            // Zoom is reset to 0 on both the camera and the lower toolbar slider
                            // whenever the camera supports zoom.
                            if (frame.SelectedCam.Zoom.Support == 1)
                            {
                                theLowerToolbar.Tezoom.Value = frame.SelectedCam.Zoom.Val = 0;
                            }
                            if (frame.SelectedCam != null)
                            {
                                if (frame.SelectedCam.Focus.Support == 1)
                                {
                                    // For one product name, focus is forced to Flag 1 and the
                                    // auto-AF box is checked with its handler detached, so no
                                    // autofocus trigger is issued from here.
                                    if (Application.ProductName == "CL Capture")
                                    {
                                        frame.SelectedCam.Focus.Flag = 1;
                                        videoParam.Ckautoaf.CheckedChanged -= new EventHandler(Ckautoaf_CheckedChanged);
                                        videoParam.Ckautoaf.Checked = true;
                                        videoParam.Ckautoaf.CheckedChanged += new EventHandler(Ckautoaf_CheckedChanged);
                                    }
                                    else
                                    {
                                        if (frame.SelectedCam.IsDevice("wireless", "cam") && !IsG3_FW)
                                        {
                                            if (oThreadAfok != null)
                                            {
                                                oThreadAfok.Abort();
                                            }

                                            oThreadAfok = new Thread(new ThreadStart(WifiAfOKTimer_Chcek));
                                            oThreadAfok.IsBackground = true;
                                            oThreadAfok.Start();
                                        }
                                        else
                                        {
                                            // Autofocus is triggered only when parameters are
                                            // neither saved nor matched by VID/PID. Both cases end
                                            // with the auto-AF box unchecked and the AF slider
                                            // enabled. The only difference is that Flag 1 is first
                                            // changed to 2. Example: Flag 1 becomes 2 before
                                            // TrigAF, while Flag 2 stays 2.
                                            if (!frame.IsSaveVideoParam && !frame.IsSameVIDPID)
                                            {
                                                int afmode = frame.SelectedCam.Focus.Flag;
                                                if (afmode == 1)
                                                {
                                                    frame.SelectedCam.Focus.Flag = 2;
                                                    frame.SelectedCam.TrigAF();
                                                    videoParam.Ckautoaf.CheckedChanged -= new EventHandler(Ckautoaf_CheckedChanged);
                                                    videoParam.Ckautoaf.Checked = false;
                                                    videoParam.Ckautoaf.CheckedChanged += new EventHandler(Ckautoaf_CheckedChanged);
                                                    videoParam.Teautoaf.Enabled = true;
                                                }
                                                else
                                                {
                                                    frame.SelectedCam.TrigAF();
                                                    videoParam.Ckautoaf.CheckedChanged -= new EventHandler(Ckautoaf_CheckedChanged);
                                                    videoParam.Ckautoaf.Checked = false;
                                                    videoParam.Ckautoaf.CheckedChanged += new EventHandler(Ckautoaf_CheckedChanged);
                                                    videoParam.Teautoaf.Enabled = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Wireless cameras get no exposure slider or checkbox from the
                            // first-call setup.
                            videoParam.TeExposure.Visible = videoParam.CkExposure.Visible = false;
                            SetAllParameters();
                        }

                        //Anyty Microscope add crossRule control as "the referenceline"
                        if (Application.ProductName == "Anyty Microscope")
                        {
                            // The cross-rule checkbox mirrors drawing-window parameter 82: checked
                            // when KoGetParam returns 1, unchecked for any other value. Its
                            // handler is detached so the read does not write the value back.
                            crossRulesetting.ck_crossRulese_visble.Visible = true;
                            if (frame.SelectedCam != null)
                            {
                                if (frame.SelectedCam.KoWnd != null)
                                {
                                    crossRulesetting.ck_crossRulese_visble.CheckedChanged -= new EventHandler(ck_crossRulese_visble_CheckedChanged);
                                    if (frame.SelectedCam.KoWnd.KoGetParam(82, 0) == 1)
                                        crossRulesetting.ck_crossRulese_visble.Checked = true;
                                    else
                                        crossRulesetting.ck_crossRulese_visble.Checked = false;
                                    crossRulesetting.ck_crossRulese_visble.CheckedChanged += new EventHandler(ck_crossRulese_visble_CheckedChanged);
                                }
                            }
                        }
                        // G3 firmware setup for every product except one, which takes the shorter
                        // else branch further down.
                        if (Application.ProductName != "JCAM")
                        {
                            if (IsG3_FW)
                            {
                                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                                {
                                    {
                                        // For a wireless G3 camera, dd_start_get runs first. A
                                        // stored roll value is then applied unless INI_roll_val is
                                        // -1, which leaves Roll as it is.
                                        dd_start_get();
                                        if (!(INI_roll_val == -1))
                                        {
                                            frame.SelectedCam.Roll.Val = INI_roll_val;
                                        }
                                    }
                                }
                                else
                                {
                                    IsG3_FW = true;
                                    // The mode is fixed at 0 for the 1200 USB camera. For other
                                    // cameras it is read by writing the selector value to
                                    // Aperture.Val and then reading Pan.Val. Only modes 0, 1 and 2
                                    // have branches, so any other reading skips straight to the
                                    // panel setup.
                                    int tempmode = 0;

                                    if (Is_1200UsbCamera)
                                    {
                                        tempmode = 0;
                                    }
                                    else
                                    {
                                        frame.SelectedCam.Aperture.Val = 327770;
                                        tempmode = frame.SelectedCam.Pan.Val;
                                    }
                                    // Mode 1 (non-1200 only) writes Pan 0, then Roll 0 between 200
                                    // ms delays unless Is_FenGuangXi, then Pan back to 1, each Pan
                                    // write preceded by Aperture 90. Roll is then taken from the
                                    // INI, or set to 1 when none is stored. The sequence order is
                                    // what reaches the device, so reordering these writes changes
                                    // what the camera receives.
                                    if (tempmode == 1)
                                    {
                                        if (!Is_1200UsbCamera)
                                        {
                                            frame.SelectedCam.Aperture.Val = 90;
                                            frame.SelectedCam.Pan.Val = 0;
                                            if (!Is_FenGuangXi)
                                            {
                                                Delay(200);
                                                frame.SelectedCam.Roll.Val = 0;
                                                Delay(200);
                                            }
                                            frame.SelectedCam.Aperture.Val = 90;
                                            frame.SelectedCam.Pan.Val = 1;
                                        }
                                        // Modes 1 and 2 set is_G3_ShenWu, while mode 0 leaves it
                                        // unchanged rather than clearing it.
                                        is_G3_ShenWu = true;
                                        {
                                            if (!(INI_roll_val == -1))
                                            {
                                                frame.SelectedCam.Roll.Val = INI_roll_val;
                                            }
                                            else
                                            {
                                                if (!Is_FenGuangXi)
                                                {
                                                    frame.SelectedCam.Roll.Val = 1;
                                                }
                                            }
                                        }
                                        
                                        // The four image sliders are detached while
                                        // write_G3_xw32_val runs and reattached afterwards. The
                                        // same pattern appears in every mode branch here and in
                                        // the single-product branch.
                                        videoParam.TeBrightness.TrackValueChaned -= new EventHandler(TeBrightness_ValueChaned);
                                        videoParam.TeContrast.TrackValueChaned -= new EventHandler(TeContrast_ValueChaned);
                                        videoParam.TeSaturation.TrackValueChaned -= new EventHandler(TeSaturation_ValueChaned);
                                        videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(TeSharpeness_ValueChaned);

                                        write_G3_xw32_val();

                                        videoParam.TeBrightness.TrackValueChaned += new EventHandler(TeBrightness_ValueChaned);
                                        videoParam.TeContrast.TrackValueChaned += new EventHandler(TeContrast_ValueChaned);
                                        videoParam.TeSaturation.TrackValueChaned += new EventHandler(TeSaturation_ValueChaned);
                                        videoParam.TeSharpeness.TrackValueChaned += new EventHandler(TeSharpeness_ValueChaned);

                                    }
                                    // Mode 2 mirrors mode 1: Pan is written 0 and then 2. The
                                    // default Roll when no INI value is stored is 0 instead of 1.
                                    if (tempmode == 2)
                                    {
                                        if (!Is_1200UsbCamera)
                                        {
                                            frame.SelectedCam.Aperture.Val = 90;
                                            frame.SelectedCam.Pan.Val = 0;
                                            if (!Is_FenGuangXi)
                                            {
                                                Delay(200);
                                                frame.SelectedCam.Roll.Val = 0;
                                                Delay(200);
                                            }
                                            frame.SelectedCam.Aperture.Val = 90;
                                            frame.SelectedCam.Pan.Val = 2;
                                        }
                                        is_G3_ShenWu = true;
                                        {
                                            if (!(INI_roll_val == -1))
                                            {
                                                frame.SelectedCam.Roll.Val = INI_roll_val;
                                            }
                                            else
                                            {
                                                if (!Is_FenGuangXi)
                                                {
                                                    frame.SelectedCam.Roll.Val = 0;
                                                }
                                            }
                                        }

                                        videoParam.TeBrightness.TrackValueChaned -= new EventHandler(TeBrightness_ValueChaned);
                                        videoParam.TeContrast.TrackValueChaned -= new EventHandler(TeContrast_ValueChaned);
                                        videoParam.TeSaturation.TrackValueChaned -= new EventHandler(TeSaturation_ValueChaned);
                                        videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(TeSharpeness_ValueChaned);

                                        write_G3_xw32_val();

                                        videoParam.TeBrightness.TrackValueChaned += new EventHandler(TeBrightness_ValueChaned);
                                        videoParam.TeContrast.TrackValueChaned += new EventHandler(TeContrast_ValueChaned);
                                        videoParam.TeSaturation.TrackValueChaned += new EventHandler(TeSaturation_ValueChaned);
                                        videoParam.TeSharpeness.TrackValueChaned += new EventHandler(TeSharpeness_ValueChaned);
                                    }
                                    // Mode 0 writes Pan 1 and then 0, the reverse of the other
                                    // modes, with Roll 1 set between the delays. The default Roll
                                    // is 0, and a 20 ms Delay comes before the image values are
                                    // written.
                                    if (tempmode == 0)
                                    {
                                        if (!Is_1200UsbCamera)
                                        {
                                            frame.SelectedCam.Aperture.Val = 90;
                                            frame.SelectedCam.Pan.Val = 1;
                                            if (!Is_FenGuangXi)
                                            {
                                                Delay(200);
                                                frame.SelectedCam.Roll.Val = 1;
                                                Delay(200);
                                            }
                                            frame.SelectedCam.Aperture.Val = 90;
                                            frame.SelectedCam.Pan.Val = 0;
                                        }
                                        {
                                            if (!(INI_roll_val == -1))
                                            {
                                                frame.SelectedCam.Roll.Val = INI_roll_val;
                                            }
                                            else
                                            {
                                                if (!Is_FenGuangXi)
                                                {
                                                    frame.SelectedCam.Roll.Val = 0;
                                                }
                                            }
                                        }
                                        Delay(20);
                                        videoParam.TeBrightness.TrackValueChaned -= new EventHandler(TeBrightness_ValueChaned);
                                        videoParam.TeContrast.TrackValueChaned -= new EventHandler(TeContrast_ValueChaned);
                                        videoParam.TeSaturation.TrackValueChaned -= new EventHandler(TeSaturation_ValueChaned);
                                        videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(TeSharpeness_ValueChaned);

                                        write_G3_xw32_val();

                                        videoParam.TeBrightness.TrackValueChaned += new EventHandler(TeBrightness_ValueChaned);
                                        videoParam.TeContrast.TrackValueChaned += new EventHandler(TeContrast_ValueChaned);
                                        videoParam.TeSaturation.TrackValueChaned += new EventHandler(TeSaturation_ValueChaned);
                                        videoParam.TeSharpeness.TrackValueChaned += new EventHandler(TeSharpeness_ValueChaned);
                                    }
                                    // On the 1200 USB camera at any preview resolution other than
                                    // "1280×720", the cover is removed here instead of waiting for
                                    // the end of the method.
                                    if (Is_1200UsbCamera && camUi.PreviewRes != "1280×720")
                                    {
                                        pb_SSKDK0.Dock = DockStyle.None;
                                        pb_SSKDK0.Visible = false;
                                    }                                    
                                    
                                    // Autofocus, debug and the exposure-mode group are hidden, and
                                    // the group takes the form's colors.
                                    videoParam.Teautoaf.Visible = false;
                                    videoParam.Ckautoaf.Visible = false;
                                    videoParam.gB_Debug.Visible = false;
                                    videoParam.CkExposure.Visible = true;

                                    videoParam.GbExp.Visible = false;
                                    videoParam.GbExp.ForeColor = this.ForeColor;
                                    videoParam.GbExp.BackColor = this.BackColor;

                                    videoParam.TeBacklightComp.Visible = true;
                                    videoParam.TeBacklightComp.Visible = false;
                                    videoParam.GbExp.Visible = false;

                                    // Backlight compensation is written as 0 and then read back to
                                    // pick the metering radio. Values 0, 1, 2 and 3 select Full,
                                    // Center, 9-point and User; any other value leaves all four as
                                    // they were. The four radio handlers and the user-exposure
                                    // button are detached beforehand and reattached after the
                                    // selection.
                                    frame.SelectedCam.BacklightCompensation.Val = 0;
                                    // Brightness and exposure sliders are enabled inversely. Flag
                                    // 1 enables brightness only, and any other flag enables
                                    // exposure only.
                                    if (frame.SelectedCam.Exposure.Flag == 1)
                                    {
                                        videoParam.TeBrightness.Enabled = true;
                                        videoParam.TeExposure.Enabled = false;
                                    }
                                    else
                                    {
                                        videoParam.TeBrightness.Enabled = false;
                                        videoParam.TeExposure.Enabled = true;
                                    }
                                    //user Model feild
                                    if (!Is_1200UsbCamera && IsG3_FW)
                                    {
                                        videoParam.lbbtUserExp.Visible = videoParam.btUserExp.Visible = true;
                                    }
                                    videoParam.lbbtUserExp.ForeColor = videoParam.btUserExp.ForeColor = this.ForeColor;
                                    videoParam.btUserExp.Click -= new EventHandler(btUserExp_Click);
                                    videoParam.Ck_UserExp.Visible = false;
                                    videoParam.LbteBacklightComp.Visible = videoParam.TeBacklightComp.Visible = false;
                                    videoParam.Ck_UserExp.CheckedChanged -= new EventHandler(Ck_UserExp_CheckedChanged);
                                    videoParam.Ck_FullExp.CheckedChanged -= new EventHandler(Ck_FullExp_CheckedChanged);
                                    videoParam.CK_CenterExp.CheckedChanged -= new EventHandler(CK_CenterExp_CheckedChanged);
                                    videoParam.CK_9ProntExp.CheckedChanged -= new EventHandler(CK_9ProntExp_CheckedChanged);

                                    if (frame.SelectedCam.BacklightCompensation.Val == 0) videoParam.Ck_FullExp.Checked = true;
                                    else if (frame.SelectedCam.BacklightCompensation.Val == 1) videoParam.CK_CenterExp.Checked = true;
                                    else if (frame.SelectedCam.BacklightCompensation.Val == 2) videoParam.CK_9ProntExp.Checked = true;
                                    else if (frame.SelectedCam.BacklightCompensation.Val == 3) videoParam.Ck_UserExp.Checked = true;


                                    // With Flag 2 the whole exposure-mode group is disabled, but
                                    // the radio selection above is still applied.
                                    if (frame.SelectedCam.Exposure.Flag == 2)
                                    {
                                        videoParam.GbExp.Enabled = false;
                                    }

                                    videoParam.CK_9ProntExp.CheckedChanged += new EventHandler(CK_9ProntExp_CheckedChanged);
                                    videoParam.CK_CenterExp.CheckedChanged += new EventHandler(CK_CenterExp_CheckedChanged);
                                    videoParam.Ck_FullExp.CheckedChanged += new EventHandler(Ck_FullExp_CheckedChanged);
                                    videoParam.Ck_UserExp.CheckedChanged += new EventHandler(Ck_UserExp_CheckedChanged);
                                    videoParam.btUserExp.Click += new EventHandler(btUserExp_Click);
                                    // The tab page and the parameter panel each grow by 300
                                    // pixels. This runs only inside the first-call block, so it
                                    // adds height once for each time IsfirstStartPreview is true.
                                    tabPage.Height = tabPage.Height + 300;
                                    videoParam.Height = videoParam.Height + 300;
                                    tabPage.Refresh();
                                    videoParam.Refresh();
                                    //GB EXP Done
                                    //USer Exp
                                    videoParam.TeExposure.Visible = true;
                                    // Exposure Min, Max and Value each come from Pan.Val read
                                    // straight after a different Aperture.Val write. Each read
                                    // must follow its own write, so moving a read above its write
                                    // would load the previous quantity.
                                    frame.SelectedCam.Aperture.Val = 368720;
                                    videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                                    frame.SelectedCam.Aperture.Val = 409680;
                                    videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;
                                    //取得數值
                                    frame.SelectedCam.Aperture.Val = 327760;
                                    videoParam.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
                                    videoParam.TeExposure.Value = frame.SelectedCam.Pan.Val;
                                    videoParam.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);
                                    //USer Exp Done
                                    //White Balance
                                    videoParam.TeWb.Visible = false;

                                    // White balance: Flag 1 checks the auto box and disables the R
                                    // and B sliders, and any other flag unchecks it and enables
                                    // them. The checkbox handler is detached during this.
                                    videoParam.CkWb.CheckedChanged -= new EventHandler(CkWb_CheckedChanged);
                                    if (frame.SelectedCam.WhiteBalance.Flag == 1)
                                    {
                                        videoParam.CkWb.Checked = true;
                                        videoParam.TeR.Enabled = videoParam.TeB.Enabled = false;
                                    }
                                    else
                                    {
                                        videoParam.CkWb.Checked = false;
                                        videoParam.TeR.Enabled = videoParam.TeB.Enabled = true;
                                    }
                                    videoParam.CkWb.CheckedChanged += new EventHandler(CkWb_CheckedChanged);

                                    videoParam.LbteR.Visible = true;
                                    videoParam.TeR.Visible = true;
                                    videoParam.LbteB.Visible = true;
                                    videoParam.TeB.Visible = true;
                                    //取得範圍
                                    videoParam.TeR.TrackValueChaned -= new EventHandler(TeR_G3_ValueChaned);
                                    videoParam.TeB.TrackValueChaned -= new EventHandler(TeB_G3_ValueChaned);
                                    frame.SelectedCam.Aperture.Val = 368680; //取得min
                                    videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                                    videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                                    frame.SelectedCam.Aperture.Val = 409640;//取得max
                                    videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                                    videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                                    //取得數值
                                    frame.SelectedCam.Aperture.Val = 327720;
                                    videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                                    videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                                    videoParam.TeR.TrackValueChaned += new EventHandler(TeR_G3_ValueChaned);
                                    videoParam.TeB.TrackValueChaned += new EventHandler(TeB_G3_ValueChaned);
                                    videoParam.ck_UserWB.Visible = false;
                                    if (!Is_1200UsbCamera && IsG3_FW)
                                    {
                                        videoParam.btUserWB.Visible = videoParam.lbbtUserWB.Visible = true;
                                    }
                                    videoParam.lbbtUserWB.ForeColor = videoParam.btUserWB.ForeColor = this.ForeColor;
                                    videoParam.ck_UserWB.ForeColor = this.ForeColor;

                                    // User-WB button and checkbox handlers are reset with
                                    // remove-then-add, so each has exactly one subscription.
                                    videoParam.btUserWB.Click -= new EventHandler(btUserWB_Click);
                                    videoParam.btUserWB.Click += new EventHandler(btUserWB_Click);
                                    videoParam.ck_UserWB.CheckedChanged -= new EventHandler(ck_UserWB_CheckedChanged);
                                    videoParam.ck_UserWB.CheckedChanged += new EventHandler(ck_UserWB_CheckedChanged);
                                    //AF 
                                    RdGongYe.CheckedChanged -= new EventHandler(RdGongYe_CheckedChanged);
                                    RdShenWu.CheckedChanged -= new EventHandler(RdShenWu_CheckedChanged);
                                    RdZinXian.CheckedChanged -= new EventHandler(RdZinXian_CheckedChanged);

                                    frame.SelectedCam.Aperture.Val = 327770;
                                    if (frame.SelectedCam.Pan.Val == 0) RdGongYe.Checked = true;
                                    else if (frame.SelectedCam.Pan.Val == 1) RdShenWu.Checked = true;
                                    else if (frame.SelectedCam.Pan.Val == 2) RdZinXian.Checked = true;

                                    RdShenWu.CheckedChanged += new EventHandler(RdShenWu_CheckedChanged);
                                    RdGongYe.CheckedChanged += new EventHandler(RdGongYe_CheckedChanged);
                                    RdZinXian.CheckedChanged += new EventHandler(RdZinXian_CheckedChanged);

                                    // When RdShenWu is checked and the saved entry matches ("3"
                                    // for G3_WBMode on non-wx32 hardware, "0" for 4K_WBMode on
                                    // wx32), rd4000 is checked. Its handler is attached before
                                    // Checked is set, so rd4000_CheckedChanged runs for this
                                    // change.
                                    if (IsG3_FW && !is_wx32)
                                    {

                                        string strExposure = oLang.oReadStringFromIni("VideoParam", "G3_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                        if (RdShenWu.Checked && strExposure == "3")
                                        {
                                            rd4000.CheckedChanged -= new EventHandler(rd4000_CheckedChanged);
                                            rd4000.CheckedChanged += new EventHandler(rd4000_CheckedChanged);
                                            rd4000.Checked = true;
                                        }
                                    }

                                    if (IsG3_FW && is_wx32)
                                    {
                                        string strExposure = oLang.oReadStringFromIni("VideoParam", "4K_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                        if (RdShenWu.Checked && strExposure == "0")
                                        {
                                            rd4000.CheckedChanged -= new EventHandler(rd4000_CheckedChanged);
                                            rd4000.CheckedChanged += new EventHandler(rd4000_CheckedChanged);
                                            rd4000.Checked = true;
                                        }
                                    }

                                    //CK Exp
                                    videoParam.lbbtOneExp.Visible = true;
                                    // The one-shot exposure and white-balance buttons are shown
                                    // and each gets a single Click subscription through
                                    // remove-then-add.
                                    videoParam.btOneExp.Click -= new EventHandler(btOneExp_Click);
                                    videoParam.btOneExp.Click += new EventHandler(btOneExp_Click);
                                    videoParam.btOneExp.Visible = true;
                                    videoParam.btOneExp.ForeColor = this.ForeColor;
                                    //WB
                                    videoParam.lbbtOneWB.Visible = true;
                                    videoParam.btOneWB.Click -= new EventHandler(btOneWB_Click);
                                    videoParam.btOneWB.Click += new EventHandler(btOneWB_Click);
                                    videoParam.btOneWB.Visible = true;
                                    videoParam.btOneWB.ForeColor = this.ForeColor;
                                    //read 3840*4k
                                    string strckImageAdd4k3840 = oLang.oReadStringFromIni("VideoParam", "Ck_ImageAdd_4K_3840", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    if (strckImageAdd4k3840.ToLower() == "true")
                                    {
                                        videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged -= new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                                        videoAdj.Ck_ImageAdd_4K_3840.Checked = true;
                                        videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged += new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                                    }
                                    else
                                    {
                                        videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged -= new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                                        videoAdj.Ck_ImageAdd_4K_3840.Checked = false;
                                        videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged += new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                                    }

                                }
                            }
                            
                            // A 1200 USB camera previewing at "1280×720" is switched to
                            // "1920×1080" and back, with the status set to Previewing after each
                            // change.
                            if (Is_1200UsbCamera)
                            {
                                if (camUi.PreviewRes == "1280×720")
                                {
                                    camUi.PreviewRes = "1920×1080";
                                    camUi.VideoStatus = VideoStatus.Previewing;
                                    camUi.PreviewRes = "1280×720";
                                    camUi.VideoStatus = VideoStatus.Previewing;
                                }
                            }
                        }
                        else
                        {
                            // For the excluded product on G3 firmware, the same exposure range and
                            // AF-mode reads are done without delays, INI roll values or the panel
                            // layout changes.
                            if (IsG3_FW)
                            {
                                IsG3_FW = true;
                                videoParam.TeExposure.Visible = true;
                                frame.SelectedCam.Aperture.Val = 368720;
                                videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                                frame.SelectedCam.Aperture.Val = 409680;
                                videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                                frame.SelectedCam.Aperture.Val = 327770;
                                // Unlike the tempmode branch above, each of these three tests
                                // reads Pan.Val again instead of using a saved value. A test can
                                // therefore see the value left by the previous branch's writes.
                                // Mode 2 also ends with an extra Aperture 100 and Pan 2 write
                                // pair.
                                if (frame.SelectedCam.Pan.Val == 1)
                                {
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = 0;
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = 1;
                                    is_G3_ShenWu = true;

                                    {
                                        if (!Is_FenGuangXi)
                                        {
                                            frame.SelectedCam.Roll.Val = 1;
                                        }
                                    }

                                    videoParam.TeBrightness.TrackValueChaned -= new EventHandler(TeBrightness_ValueChaned);
                                    videoParam.TeContrast.TrackValueChaned -= new EventHandler(TeContrast_ValueChaned);
                                    videoParam.TeSaturation.TrackValueChaned -= new EventHandler(TeSaturation_ValueChaned);
                                    videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(TeSharpeness_ValueChaned);

                                    write_G3_xw32_val();

                                    videoParam.TeBrightness.TrackValueChaned += new EventHandler(TeBrightness_ValueChaned);
                                    videoParam.TeContrast.TrackValueChaned += new EventHandler(TeContrast_ValueChaned);
                                    videoParam.TeSaturation.TrackValueChaned += new EventHandler(TeSaturation_ValueChaned);
                                    videoParam.TeSharpeness.TrackValueChaned += new EventHandler(TeSharpeness_ValueChaned);
                                }

                                if (frame.SelectedCam.Pan.Val == 2)
                                {
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = 0;
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = 2;
                                    is_G3_ShenWu = true;

                                    {
                                        if (!Is_FenGuangXi)
                                        {
                                            frame.SelectedCam.Roll.Val = 0;
                                        }
                                        frame.SelectedCam.Aperture.Val = 100;
                                        frame.SelectedCam.Pan.Val = 2;
                                    }

                                    videoParam.TeBrightness.TrackValueChaned -= new EventHandler(TeBrightness_ValueChaned);
                                    videoParam.TeContrast.TrackValueChaned -= new EventHandler(TeContrast_ValueChaned);
                                    videoParam.TeSaturation.TrackValueChaned -= new EventHandler(TeSaturation_ValueChaned);
                                    videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(TeSharpeness_ValueChaned);

                                    write_G3_xw32_val();

                                    videoParam.TeBrightness.TrackValueChaned += new EventHandler(TeBrightness_ValueChaned);
                                    videoParam.TeContrast.TrackValueChaned += new EventHandler(TeContrast_ValueChaned);
                                    videoParam.TeSaturation.TrackValueChaned += new EventHandler(TeSaturation_ValueChaned);
                                    videoParam.TeSharpeness.TrackValueChaned += new EventHandler(TeSharpeness_ValueChaned);
                                }

                                if (frame.SelectedCam.Pan.Val == 0)
                                {
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = 1;
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = 0;

                                    {
                                        if (!Is_FenGuangXi)
                                        {
                                            frame.SelectedCam.Roll.Val = 0;
                                        }
                                    }
                                    Delay(20);
                                    videoParam.TeBrightness.TrackValueChaned -= new EventHandler(TeBrightness_ValueChaned);
                                    videoParam.TeContrast.TrackValueChaned -= new EventHandler(TeContrast_ValueChaned);
                                    videoParam.TeSaturation.TrackValueChaned -= new EventHandler(TeSaturation_ValueChaned);
                                    videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(TeSharpeness_ValueChaned);

                                    write_G3_xw32_val();

                                    videoParam.TeBrightness.TrackValueChaned += new EventHandler(TeBrightness_ValueChaned);
                                    videoParam.TeContrast.TrackValueChaned += new EventHandler(TeContrast_ValueChaned);
                                    videoParam.TeSaturation.TrackValueChaned += new EventHandler(TeSaturation_ValueChaned);
                                    videoParam.TeSharpeness.TrackValueChaned += new EventHandler(TeSharpeness_ValueChaned);
                                }
                                // The white-balance slider is enabled only while the auto checkbox
                                // is unchecked.
                                videoParam.TeWb.Enabled = !videoParam.CkWb.Checked;



                            }
                        }

                        // The camera settings button is enabled only when the application is in
                        // Preview mode. The button is not disabled here otherwise.
                        if (frame.AppMode == AppMode.Preview)
                        {
                            btCameraSetting.Enabled = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // This runs on every call with G3 firmware, not only the first. For non-1200 cameras,
            // Aperture, Pan and Tilt are written back to 0 before anything else.
            if (IsG3_FW)
            {
                if (!Is_1200UsbCamera)
                {
                    frame.SelectedCam.Aperture.Val = 0;
                    frame.SelectedCam.Pan.Val = 0;
                    frame.SelectedCam.Tilt.Val = 0;
                }

                // The image-move form is closed only when it exists and has not been disposed,
                // which avoids calling Close on a disposed form.
                if (VideoImageMoveform != null) 
                    if (!VideoImageMoveform.IsDisposed) VideoImageMoveform.Close();
                // On wx32 hardware at "3840×2160", the 4K/3840 checkbox is shown and set from a
                // device read taken 100 ms after the selector write. A 0 unchecks it. Any other
                // value writes Aperture 150 and Pan 1 with a 10 ms gap and checks it. All other
                // cases hide the checkbox.
                if (is_wx32)
                {
                    if (frame.SelectedCam.PreviewRes == "3840×2160")
                    {
                        frame.SelectedCam.Aperture.Val = 327830;
                        Delay(100);
                        int m33s = frame.SelectedCam.Pan.Val;
                        if (m33s == 0)
                        {
                            videoAdj.Ck_ImageAdd_4K_3840.Visible = true;
                            videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged -= new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                            videoAdj.Ck_ImageAdd_4K_3840.Checked = false;
                            videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged += new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                        }
                        else
                        {
                            frame.SelectedCam.Aperture.Val = 150;
                            Delay(10);

                            frame.SelectedCam.Pan.Val = 1;
                            videoAdj.Ck_ImageAdd_4K_3840.Visible = true;
                            videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged -= new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                            videoAdj.Ck_ImageAdd_4K_3840.Checked = true;
                            videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged += new EventHandler(Ck_ImageAdd_4K_3840_CheckedChanged);
                        }
                    }
                    else
                    {
                        videoAdj.Ck_ImageAdd_4K_3840.Visible = false;
                    }
                }
                else
                {
                    videoAdj.Ck_ImageAdd_4K_3840.Visible = false;
                }
                // The 200 ms pause comes before the cover picture box is undocked and hidden,
                // which ends the cover shown at the start of the method.
                Delay(200);
                pb_SSKDK0.Dock = DockStyle.None;
                pb_SSKDK0.Visible = false;
            }

            // For wired cameras, a snap resolution of "3200×2400" hides or disables recording, the
            // capture button, clipping, the two-camera box, Bt15, mirror and flip. Any other value
            // restores all of them. This test uses camUi.SnapRes, while the canvas reset uses
            // SelectedCam.SnapRes.
            if (frame.SelectedCam != null && !frame.SelectedCam.IsDevice("wireless", "cam"))
            {
                if (camUi.SnapRes == "3200×2400")
                {
                    ToolEdit.Bt8.Visible = theLowerToolbar.Record.Visible = false;
                    videoAdj.KOWndClipBox.Enabled = videoAdj.twoCamBox.Enabled = false;
                    ToolEdit.Bt15.Enabled = false;
                    theLowerToolbar.FitMirror.Visible = theLowerToolbar.Flip.Visible = false;
                }
                else
                {
                    ToolEdit.Bt8.Visible = theLowerToolbar.Record.Visible = true;
                    videoAdj.KOWndClipBox.Enabled = videoAdj.twoCamBox.Enabled = true;
                    ToolEdit.Bt15.Enabled = true;
                    theLowerToolbar.FitMirror.Visible = theLowerToolbar.Flip.Visible = true;
                }
            }


            // Font size and line width are applied on every call, after the canvas has been reset.
            SetFontSizeAndLineWidth();

            // The five drawing-window events are each hooked with remove-then-add. Each handler
            // therefore stays subscribed once on the current KoWnd, no matter how many times
            // preview restarts. Every hook checks KoWnd again for null on its own.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    frame.SelectedCam.KoWnd.OnAddCalcEntity -= new _DKoDrawEvents_OnAddCalcEntityEventHandler(KoWnd_OnAddCalcEntity);
                    frame.SelectedCam.KoWnd.OnAddCalcEntity += new _DKoDrawEvents_OnAddCalcEntityEventHandler(KoWnd_OnAddCalcEntity);
                }

                if (frame.SelectedCam.KoWnd != null)
                {
                    frame.SelectedCam.KoWnd.OnCreateDemarcate -= new _DKoDrawEvents_OnCreateDemarcateEventHandler(KoWnd_OnCreateDemarcate);
                    frame.SelectedCam.KoWnd.OnCreateDemarcate += new _DKoDrawEvents_OnCreateDemarcateEventHandler(KoWnd_OnCreateDemarcate);
                }

                if (frame.SelectedCam.KoWnd != null)
                {
                    frame.SelectedCam.KoWnd.OnCalcEntityChanged -= new _DKoDrawEvents_OnCalcEntityChangedEventHandler(KoWnd_OnCalcEntityChanged);
                    frame.SelectedCam.KoWnd.OnCalcEntityChanged += new _DKoDrawEvents_OnCalcEntityChangedEventHandler(KoWnd_OnCalcEntityChanged);
                }

                if (frame.SelectedCam.KoWnd != null)
                {
                    frame.SelectedCam.KoWnd.OnRButtonUP -= new _DKoDrawEvents_OnRButtonUPEventHandler(KoWnd_OnRButtonUP);
                    frame.SelectedCam.KoWnd.OnRButtonUP += new _DKoDrawEvents_OnRButtonUPEventHandler(KoWnd_OnRButtonUP);
                }
                if (frame.SelectedCam.KoWnd != null)
                {
                    frame.SelectedCam.KoWnd.OnDemarcateChanged -= new _DKoDrawEvents_OnDemarcateChangedEventHandler(KoWnd_OnDemarcateChanged);
                    frame.SelectedCam.KoWnd.OnDemarcateChanged += new _DKoDrawEvents_OnDemarcateChangedEventHandler(KoWnd_OnDemarcateChanged);
                }
            }

            // Hides the Wi-Fi connecting label shown during the first G3 call once the setup above
            // has finished.
            if (lbWiFiConond.Visible)
            {
                lbWiFiConond.Visible = false;
            }

            // wireeles_top is the last step, called after all panels, the cover and the label have
            // been settled.
            wireeles_top();
        }
    }
}
