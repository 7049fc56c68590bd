/*
 * Handles MainForm toolbar events for video recording, single snapshots, continuous snapshots,
 * pausing the preview, launching OCR and IP-camera zoom. IsIPCAM_mode picks one of two capture
 * paths. When it is 0, the handlers work through hw_Players[0] and the IPCam_* helpers; otherwise
 * they work through frame.SelectedCam and its VideoStatus values Previewing, Recording and
 * Pausing. The record and pause toggles share form state such as old_PreviewRes, Is5MRecord,
 * curAudio and the showTime timer, so a start branch must run before its matching stop branch can
 * restore what it changed. Combo boxes and sliders are set with their change handlers detached, so
 * programmatic updates do not re-enter the form's own event logic. OCR runs as an external process
 * that a timer polls by name.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Media;
using System.Timers;
using Veltetec.oComponent;
using Veltetec.oTool;


namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Toggles video recording when the record control's first item is selected; any other
        /// index does nothing. IsIPCAM_mode picks between a decoder-based recorder on hw_Players[0]
        /// and the selected camera's own record graph. In both paths the start branch shows a green
        /// elapsed-time label driven by showTime and calls Recording_Enabled_Falsh. The stop branch
        /// hides that label and calls Recording_Enabled_True.
        /// </summary>
        private void record_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsIPCAM_mode == 0)
            {
                record _record = sender as record;
                switch (_record.SelectedIndex)
                {
                    case 0://Video_Record
                        // The flag flips before it is tested, so a false value here means
                        // recording was running and is now being stopped.
                        is_recordVideoing_ = !is_recordVideoing_;
                        if (!is_recordVideoing_)
                        {
                            t_record.Checked = false;
                            // Stopping is skipped when the decoder context is a null pointer, but
                            // the label, timer and toolbar are still reset below.
                            if (hw_Players[0].m_pH264DecCtxl != System.IntPtr.Zero)
                            {
                                Decode_StopRecorder(hw_Players[0].m_pH264DecCtxl);
                                // The path is trimmed for the existence check but passed untrimmed
                                // to the list view.
                                if (File.Exists(Recordfilepath.ToString().Trim()))
                                {
                                    olv.LoadDoc2ListView(Recordfilepath.ToString(), System.IntPtr.Zero);
                                }
                            }

                            lbRecordTime.Visible = false;
                            // The Elapsed handler is detached before stopping, so no late tick can
                            // rewrite the label after it is hidden.
                            showTime.Elapsed -= new ElapsedEventHandler(showTime_Elapsed);
                            showTime.Stop();
                            showTime.Close();
                            Recording_Enabled_True();
                        }
                        else
                        {
                            // Recordfilepath is reused between recordings, so clearing its length
                            // first keeps the new path from being appended to the old one. The
                            // name is a 14-digit timestamp from year to second plus .mp4, so two
                            // starts within the same second produce the same path.
                            Recordfilepath.Length = 0;
                            Recordfilepath.Append(frame.VideoSavePath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp4");
                            Decode_StartRecorder(hw_Players[0].m_pH264DecCtxl, Recordfilepath.ToString());
                            t_record.Checked = true;
                            lbRecordTime.Visible = true;
                            lbRecordTime.BringToFront();
                            lbRecordTime.ForeColor = Color.Green;
                            lbRecordTime.Text = oLang.oReadLangFromIni("toolStrip1", "Text_lbRecord") + "\r\n00:00:00";
                            lbRecordTime.Font = new Font(lbRecordTime.Font.Name, 20);
                            // A one-second interval gives showTime_Elapsed whole-second updates
                            // for the hh:mm:ss text.
                            showTime.Interval = 1000;
                            // Removing the handler before adding it keeps exactly one
                            // subscription, however many times recording has been started.
                            showTime.Elapsed -= new ElapsedEventHandler(showTime_Elapsed);
                            showTime.Elapsed += new ElapsedEventHandler(showTime_Elapsed);
                            showTime.Start();
                            // TimeNow is the reference point that showTime_Elapsed subtracts from
                            // on every tick.
                            TimeNow = DateTime.Now;
                            Recording_Enabled_Falsh();
                        }
                        break;
                    default: break;
                }
            }
            else
            {
                // In the camera path nothing happens without a selected camera or while its video
                // is paused, and these early returns leave the record control enabled.
                CamUi _camUi = frame.SelectedCam;
                if (_camUi==null) return;
                if ( _camUi.VideoStatus == VideoStatus.Pausing) return;
                record _record = sender as record;
                // The record control stays disabled until the end of the handler, so repeated
                // clicks cannot start a second toggle while devices are being reconfigured.
                _record.Enabled = false;
                switch (_record.SelectedIndex)
                {
                    case 0://Video_Record
                        {

                            string msg_recordfilepath;
                            // The camera's VideoStatus decides the direction: Recording means
                            // stop, Previewing means start, and any other status falls through
                            // with no change.
                            if (frame.SelectedCam.VideoStatus == VideoStatus.Recording)
                            {
                                t_record.Checked = false;

                                lbRecordTime.Visible = false;
                                showTime.Elapsed -= new ElapsedEventHandler(showTime_Elapsed);
                                showTime.Stop();
                                showTime.Close();
                                oDshowEx.StopRecord(frame.SelectedCam.DevPtr);
                                // A 260-character buffer receives the path that the record graph
                                // wrote, and that path is then added to the list view.
                                StringBuilder bufferPath = new StringBuilder(260);
                                oDshowEx.GetRecordFilePath(frame.SelectedCam.DevPtr, bufferPath);
                                msg_recordfilepath = bufferPath.ToString();
                                olv.LoadDoc2ListView(msg_recordfilepath, System.IntPtr.Zero);
                                // The rotation, video rotation and flip controls come back after
                                // recording, except for the DynamicEditClip_F1 graph type.
                                if (! (_camUi.PreGraphType == PreGraphType.DynamicEditClip_F1))
                                {
                                    TrackEditBarEx te = theLowerToolbar.TeRotate;
                                    VideoTeRotate vte = theLowerToolbar.VideoTeRotate;
                                    theLowerToolbar.Flip.Visible = vte.Visible = te.Visible = true;
                                }
                                theLowerToolbar.ScanOcr.Enabled = true;
                                theLowerToolbar.SplitVideoScreen.Enabled = true;
                                SetZoomControlDisplay();

                                theLowerToolbar.FitMirror.Visible = true;

                                // Is5MRecord is set only by the start branch when it lowered a
                                // high preview resolution. Here that resolution is restored from
                                // old_PreviewRes and the canvas is rebuilt for it.
                                if (Is5MRecord)
                                {
                                    Is5MRecord = false;

                                    frame.SelectedCam.PreviewRes = old_PreviewRes;

                                    //Pre
                                    videoAdj.CbPreviewRes.SelectedIndexChanged -= new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                    videoAdj.CbPreviewRes.SelectedItem = frame.SelectedCam.PreviewRes;
                                    videoAdj.CbPreviewRes.SelectedIndexChanged += new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                    // ReadResToInt fills the two indices from the resolution text,
                                    // and they go to KoSetCanvasSize in that same order before a
                                    // new document is created and the working mode is set.
                                    int w_Index = 0, h_Index = 0;
                                    ReadResToInt(frame.SelectedCam.PreviewRes, ref h_Index, ref w_Index);
                                    frame.SelectedCam.KoWnd.KoSetCanvasSize(h_Index, w_Index);
                                    frame.SelectedCam.KoWnd.KoSetParam(72, 0, 1);
                                    frame.SelectedCam.KoWnd.KoNewDocument("", 100);
                                    frame.SelectedCam.KoWnd.KoSetWorkingMode(1);

                                    // The combo is set a second time to old_PreviewRes, again with
                                    // its handler detached, so the selection change does not
                                    // trigger a new resolution switch.
                                    videoAdj.CbPreviewRes.SelectedIndexChanged -= new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                    videoAdj.CbPreviewRes.SelectedItem = old_PreviewRes;
                                    videoAdj.CbPreviewRes.SelectedIndexChanged += new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                }

                                // The camera returns to Previewing before the resolution controls
                                // are re-enabled, so the next click on record takes the start
                                // branch.
                                frame.SelectedCam.VideoStatus = VideoStatus.Previewing;

                                videoAdj.CbSnapFileType.Enabled = true;

                                // For the devices matched by these two IsDevice checks, the
                                // resolution combos stay locked and the zoom controls stay hidden
                                // even after recording.
                                if (frame.SelectedCam.IsDevice("04f2", "a002") || frame.SelectedCam.IsDevice("04f2", "a003"))
                                {
                                    videoAdj.CbSnapRes.Enabled = false;
                                    videoAdj.CbPreviewRes.Enabled = false;
                                    TrackEditBarEx tb = theLowerToolbar.Tezoom;
                                    theLowerToolbar.ZoomControl.Visible = tb.Visible = false;
                                }
                                else
                                {
                                    videoAdj.CbSnapRes.Enabled = true;
                                    videoAdj.CbPreviewRes.Enabled = true;
                                }

                                // videoAdj is re-enabled only when it is shown; a hidden panel
                                // keeps its current enabled state.
                                if (videoAdj.Visible) videoAdj.Enabled = true;

                                Recording_Enabled_True();
                            }
                            else if (frame.SelectedCam.VideoStatus == VideoStatus.Previewing)
                            {
                                // In the start branch, any open measure and draw-tool forms are
                                // closed first and the first screen's cross rule is turned off.
                                CloseFormSaveMeasureParameters();
                                CloseFormSaveDrawToolParameters();
                                frame.bShowCrossRule[0] = false;

                                // An active edge check is switched off together with the user
                                // exposure, white-balance and refresh modes and their buttons, so
                                // recording starts without those overlays.
                                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.None)
                                {
                                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;

                                    frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                                    videoParam.btUserExp.Selected = false;
                                    videoParam.btUserWB.Selected = false;
                                }
                                // 开启音频
                                if (!frame.SelectedCam.IsDevice("wireless", "cam"))
                                {
                                    // Audio is looked for only when the camera is not a wireless
                                    // cam or one of the four listed devices, frame.IsRecordAudio
                                    // is set and no audio device is bound yet. A device bound
                                    // earlier is reused as is.
                                    if (!(frame.SelectedCam.IsDevice("04f2", "a002")
                                   || frame.SelectedCam.IsDevice("04f2", "a003")
                                   || frame.SelectedCam.IsDevice("04f2", "a007")
                                   || frame.SelectedCam.IsDevice("04f2", "a011")))
                                    {

                                        if (frame.IsRecordAudio)
                                        {
                                            if (curAudio == null)
                                            {
                                                // The one-second pause before enumerating audio
                                                // devices blocks the UI thread for that time.
                                                Thread.Sleep(1000);
                                                int audioCount = oDshowEx.EnumAudios();
                                                // bindedAudio
                                                if (audioCount > 0)
                                                {
                                                    // In the first pass, any device that IsDevice
                                                    // matches as usb audio or usb microphone becomes
                                                    // curAudio and the camera's bound audio. When
                                                    // several match, the last one in the list wins.
                                                    for (int i = 0; i < audioCount; i++)
                                                    {
                                                        oUac _audio = new oUac(i);
                                                        if (_audio.IsDevice("usb", "audio")
                                                            || _audio.IsDevice("usb", "microphone"))
                                                        {
                                                            curAudio = _audio;
                                                            frame.SelectedCam.BindedAudio = curAudio;
                                                        }
                                                        // Devices that are not the current choice are
                                                        // disposed at once; the device held as curAudio
                                                        // stays open for recording.
                                                        if (curAudio != _audio) _audio.Dispose();
                                                        _audio = null;
                                                    }

                                                    // The second pass runs only when the first found
                                                    // nothing. It matches device names containing usb
                                                    // together with microphone or camera, and the match
                                                    // is case sensitive because Contains compares
                                                    // ordinally.
                                                    if (curAudio == null)
                                                    {
                                                        for (int i = 0; i < audioCount; i++)
                                                        {
                                                            oUac _audio = new oUac(i);
                                                            if ((_audio.DeviceName.Contains("usb") && _audio.DeviceName.Contains("microphone"))
                                                                || (_audio.DeviceName.Contains("usb") && _audio.DeviceName.Contains("camera"))
                                                                )
                                                            {
                                                                curAudio = _audio;
                                                                frame.SelectedCam.BindedAudio = curAudio;
                                                            }
                                                            if (curAudio != _audio) _audio.Dispose();
                                                            _audio = null;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Recording always uses the full frame: if clipping was on, edge
                                // detection is turned off, the region is set to Full and the
                                // no-clip option is checked.
                                if (!this.videoAdj.CkNoClip.Checked)
                                {
                                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;
                                    this.videoAdj.CkNoClip.Checked = true;
                                }

                                // A rotated preview is undone before recording. The graph is
                                // stopped and torn down, both rotation sliders are reset to 0
                                // without firing their handlers, and the canvas is rotated back
                                // and resized.
                                if (theLowerToolbar.TeRotate.Value != 0)
                                {
                                    frame.SelectedCam.VideoStatus = VideoStatus.Stoping;
                                    frame.SelectedCam.TearDownGraph();
                                    theLowerToolbar.TeRotate.TrackValueChaned -= new System.EventHandler(this.teRotate_ValueChaned);
                                    theLowerToolbar.TeRotate.Value = 0;
                                    theLowerToolbar.TeRotate.TrackValueChaned += new System.EventHandler(this.teRotate_ValueChaned);
                                    theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned -= new System.EventHandler(this.ViedoTeRotate_ValueChaned);
                                    theLowerToolbar.VideoTeRotate.TrackEditBarEx1.Value = 0;
                                    theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned += new System.EventHandler(this.ViedoTeRotate_ValueChaned);
                                    // KoGetRotateSize returns a comma-separated pair; for
                                    // "1920,1080", w becomes 1920 and h becomes 1080. int.Parse
                                    // throws if either part is not a number.
                                    string temp_rotate = frame.SelectedCam.KoWnd.KoGetRotateSize(0);
                                    string[] size = temp_rotate.Split(',');
                                    int w = int.Parse(size[0].ToString());
                                    int h = int.Parse(size[1].ToString());
                                    frame.SelectedCam.KoWnd.KoCanvasRotate(0);
                                    frame.SelectedCam.KoWnd.KoSetCanvasSize(w, h);
                                    // The camera is reparented to whichever of the two screens
                                    // currently hosts it before the render size is set. A camera
                                    // on neither screen keeps its current parent.
                                    if (_camUi.ParentWindow == frame.openCams.Screens[0])
                                    {
                                        frame.SelectedCam.HwndParent = frame.openCams.Screens[0].Handle;
                                    }
                                    else if (_camUi.ParentWindow == frame.openCams.Screens[1])
                                    {
                                        frame.SelectedCam.HwndParent = frame.openCams.Screens[1].Handle;
                                    }
                                    frame.SelectedCam.SetPreviewSourceRenderSize(w, h);
                                }

                                // Recording at 2592×1944, 3840×2160 or 4000×3000 lowers the
                                // preview resolution first; old_PreviewRes and Is5MRecord let the
                                // stop branch put it back.
                                if (_camUi.PreviewRes == "2592×1944" || _camUi.PreviewRes == "3840×2160"||_camUi.PreviewRes=="4000×3000"/*Other Device*/
                                    )
                                {
                                    if (Is_WiresssCam_Top_)
                                    {
                                        this.pd_wireeles_top.Visible = false;
                                    }

                                    old_PreviewRes = _camUi.PreviewRes.ToString();
                                    Is5MRecord = true;
                                    // The a002/a003 devices drop to 1024×768. Under IsG3_FW,
                                    // Is_1200UsbCamera drops to 1920×1080 from every large size.
                                    // Other G3 cameras drop 2592×1944 to 1024×768 and 3840×2160 to
                                    // 1920×1080, and leave 4000×3000 as it is. All remaining
                                    // cameras drop to 1280×960.
                                    if (frame.SelectedCam.IsDevice("04f2", "a002")
                                        || frame.SelectedCam.IsDevice("04f2", "a003"))
                                    {
                                        frame.SelectedCam.PreviewRes = "1024×768";
                                        videoAdj.CbPreviewRes.SelectedIndexChanged -= new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                        videoAdj.CbPreviewRes.SelectedItem = frame.SelectedCam.PreviewRes;
                                        videoAdj.CbPreviewRes.SelectedIndexChanged += new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                    }
                                    else if (IsG3_FW)
                                    {
                                        if (Is_1200UsbCamera)
                                        {
                                            if (old_PreviewRes == "2592×1944"||old_PreviewRes=="4000×3000")
                                            {
                                                frame.SelectedCam.PreviewRes = "1920×1080";
                                            }
                                            else if (old_PreviewRes == "3840×2160")
                                            {
                                                frame.SelectedCam.PreviewRes = "1920×1080";
                                            }
                                        }
                                        else
                                        {
                                            if (old_PreviewRes == "2592×1944")
                                            {
                                                frame.SelectedCam.PreviewRes = "1024×768";
                                            }
                                            else if (old_PreviewRes == "3840×2160")
                                            {
                                                frame.SelectedCam.PreviewRes = "1920×1080";
                                            }
                                        }
                                        videoAdj.CbPreviewRes.SelectedIndexChanged -= new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                        videoAdj.CbPreviewRes.SelectedItem = frame.SelectedCam.PreviewRes;
                                        videoAdj.CbPreviewRes.SelectedIndexChanged += new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                        // On a wireless camera, both this branch and the fallback
                                        // below reassign Previewing and then wait two seconds: the
                                        // first through DelaySeconds, the second through
                                        // Thread.Sleep.
                                        if (frame.SelectedCam.IsDevice("wireless", "cam"))
                                        {
                                            _camUi.VideoStatus = VideoStatus.Previewing;
                                            DelaySeconds(2);
                                        }
                                    }
                                    else
                                    {
                                        _camUi.PreviewRes = "1280×960";
                                        videoAdj.CbPreviewRes.SelectedIndexChanged -= new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                        videoAdj.CbPreviewRes.SelectedItem = "1280×960";
                                        videoAdj.CbPreviewRes.SelectedIndexChanged += new System.EventHandler(this.CbPreviewRes_SelectedIndexChanged);
                                        if (frame.SelectedCam.IsDevice("wireless", "cam"))
                                        {
                                            _camUi.VideoStatus = VideoStatus.Previewing;
                                            System.Threading.Thread.Sleep(2000);
                                        }

                                    }
                                }
                                // While recording, the preview resolution, snapshot resolution and
                                // snapshot type cannot be changed; the stop branch re-enables
                                // them.
                                videoAdj.CbPreviewRes.Enabled = false;
                                videoAdj.CbSnapRes.Enabled = false;
                                videoAdj.CbSnapFileType.Enabled = false;
                                if (videoAdj.Visible) videoAdj.Enabled = false;
                                // Wireless cameras always record through GrabberRecord and hide
                                // the mirror control. Other cameras use GrabberRecord only when no
                                // audio device is bound; with audio, RecordGraphType keeps its
                                // previous value.
                                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                                {

                                    theLowerToolbar.FitMirror.Visible = false;
                                    frame.SelectedCam.RecordGraphType = RecordGraphType.GrabberRecord;
                                }
                                else
                                {
                                    if (curAudio == null && (!frame.SelectedCam.IsDevice("wireless", "cam")))
                                    {
                                        frame.SelectedCam.RecordGraphType = RecordGraphType.GrabberRecord;
                                    }
                                }

                                // The rotation, flip, OCR and split-screen controls are hidden or
                                // disabled during recording, and the stop branch brings them back.
                                TrackEditBarEx te = theLowerToolbar.TeRotate;
                                VideoTeRotate vte = theLowerToolbar.VideoTeRotate;
                                theLowerToolbar.Flip.Visible = vte.Visible = te.Visible = false;

                                theLowerToolbar.ScanOcr.Enabled = false;
                                theLowerToolbar.SplitVideoScreen.Enabled = false;

                                theLowerToolbar.TeRotate.TrackValueChaned -= new System.EventHandler(this.teRotate_ValueChaned);
                                theLowerToolbar.TeRotate.Value = 0;
                                theLowerToolbar.TeRotate.TrackValueChaned += new System.EventHandler(this.teRotate_ValueChaned);

                                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned -= new System.EventHandler(this.ViedoTeRotate_ValueChaned);
                                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.Value = 0;
                                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned += new System.EventHandler(this.ViedoTeRotate_ValueChaned);

                                // All clip and picture radio buttons and the text-colour check are
                                // cleared, which matches the full-frame region set above.
                                RadioButtonEx ck1 = videoAdj.CkMutilClip;
                                RadioButtonEx ck2 = videoAdj.CkSingleClip;
                                RadioButtonEx ck3 = videoAdj.CkPic1;
                                RadioButtonEx ck4 = videoAdj.CkPic2;
                                ck1.Checked = ck2.Checked = ck3.Checked = ck4.Checked = videoAdj.CktextCorler.Checked = false;

                                t_record.Checked = true;

                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                // Zoom is hidden when the preview width, read as the digits before
                                // the × sign, exceeds 1024: "1920×1080" hides it and "1024×768"
                                // keeps it. A resolution string without × makes Substring throw.
                                string currpreviewres = frame.SelectedCam.PreviewRes;
                                if (int.Parse(currpreviewres.Substring(0, currpreviewres.IndexOf("×"))) > 1024)
                                {
                                    TrackEditBarEx tb = theLowerToolbar.Tezoom;
                                    theLowerToolbar.ZoomControl.Visible = tb.Visible = false;
                                }
                                // The label is refreshed before it is shown, so it starts at
                                // 00:00:00 rather than at a previous recording's time.
                                lbRecordTime.ForeColor = Color.Green;
                                lbRecordTime.Text = oLang.oReadLangFromIni("toolStrip1", "Text_lbRecord") + "\r\n00:00:00";
                                lbRecordTime.Refresh();
                                lbRecordTime.Visible = true;
                                lbRecordTime.Font = new Font(lbRecordTime.Font.Name, 20);
                                showTime.Interval = 1000;
                                showTime.Elapsed -= new ElapsedEventHandler(showTime_Elapsed);
                                showTime.Elapsed += new ElapsedEventHandler(showTime_Elapsed);
                                showTime.Start();
                                // TimeNow is set right after the timer starts, so the first tick
                                // one second later shows 00:00:01.
                                TimeNow = DateTime.Now;
                                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                                {
                                    DelaySeconds(1);
                                }
                                else
                                {
                                    DelaySeconds(1);
                                }
                                // VideoStatus becomes Recording last, after the controls, the
                                // timer and the one-second delay. The next click reads this status
                                // to choose the stop branch.
                                _camUi.VideoStatus = VideoStatus.Recording;
                                Recording_Enabled_Falsh();
                            }
                        }
                        break;
                    default: break;
                }
                // wireeles_top runs after every camera-path toggle, whichever branch was taken,
                // and the record control is enabled again afterwards.
                wireeles_top();
                _record.Enabled = true;
            }
        }
     
       private void IsBindedAudio()
        {
        }
        /// <summary>
        /// Runs on every showTime tick and writes the time since TimeNow as hh:mm:ss; 3725 seconds
        /// gives 01:02:05. TimeSpan.Hours excludes whole days, so a recording longer than 24 hours
        /// wraps back to 00.
        /// </summary>
        private void showTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            TimeCount = DateTime.Now - TimeNow;
            this.lbRecordTime.Text = oLang.oReadLangFromIni("toolStrip1", "Text_lbRecord") + "\r\n" + string.Format("{0:00}:{1:00}:{2:00}", TimeCount.Hours, TimeCount.Minutes, TimeCount.Seconds);
        }

        /// <summary>
        /// Handles the snapshot toolbar: index 0 takes one picture, index 1 opens the
        /// continuous-snap dialog and index 2 toggles the preview between paused and running. With
        /// IsIPCAM_mode at 0, all of it is delegated to IPCam_scanOcr_SelectedIndexChanged.
        /// Otherwise it needs a selected camera and returns silently without one.
        /// </summary>
        private void scanOcr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsIPCAM_mode == 0)
            {
                IPCam_scanOcr_SelectedIndexChanged();
            }
            else
            {
                CamUi _CamUi = frame.SelectedCam;
                if (_CamUi==null) return;
                ScanOcr _scanOcr = sender as ScanOcr;
                switch (_scanOcr.SelectedIndex)
                {
                    case 0:
                        {

                            // With G3 firmware and the HDR box checked, EDF_Extue takes the shot
                            // instead of a plain snapshot.
                            if (IsG3_FW && ck_hdr.Checked)
                            {
                                this.EDF_Extue();
                            }
                            else
                            {
                                // The snapshot button is disabled for the shot and its delays, so
                                // a second click cannot overlap it.
                                t_Snapshot.Enabled = false;
                                // PDF output goes to the PDF folder and any other type to the
                                // picture folder. SelectedItem must be set, since ToString is
                                // called on it.
                                if (videoAdj.CbSnapFileType.SelectedItem.ToString() == ".pdf")
                                {
                                    _CamUi.SnapDir = frame.PDFSavePath;
                                }
                                else
                                {
                                    _CamUi.SnapDir = frame.PictureSavePath;
                                }
                                // PlaySync blocks until the shutter sound ends, so the picture is
                                // taken after it. At 3200×2400 there is no sound but an extra
                                // second of waiting after the shot, two seconds in total with the
                                // DelaySeconds call below.
                                if (_CamUi.SnapRes != "3200×2400")
                                {
                                    SoundPlayer player = new SoundPlayer(Application.StartupPath + "\\Res\\SnapVoice.wav");
                                    player.PlaySync();
                                }
                                _CamUi.SnapShot();
                                if (_CamUi.SnapRes == "3200×2400")
                                {
                                    System.Threading.Thread.Sleep(1000);
                                }
                                DelaySeconds(1);

                                t_Snapshot.Enabled = true;
                            }
                            break;
                        }
                    case 1:
                        //ContinueSnap
                        {
                            // A fresh ContinueSnapForm is stored in csf before InitContinueSnap
                            // runs, and ShowDialog blocks this handler until the dialog closes.
                            csf = new ContinueSnapForm();
                            InitContinueSnap();
                            csf.ShowDialog();

                            break;
                        }
                    case 2:
                        {
                            // This is the prefix of the embedded image resources that switch the
                            // pause button between its start-preview and pause looks.
                            String strKey = "oTool.Resources.ScanOcr.";
                            // Previewing means pause. The snapshot resolution is first aligned to
                            // the preview resolution, then the camera is paused and the button
                            // switches to its start-preview text and images.
                            if (_CamUi.VideoStatus == VideoStatus.Previewing)
                            {
                                // When the two resolutions differ, the snapshot combo is updated
                                // with its handler detached, Previewing is assigned again and the
                                // thread sleeps one second before pausing.
                                if (_CamUi.PreviewRes != _CamUi.SnapRes)
                                {
                                    _CamUi.SnapRes = _CamUi.PreviewRes;
                                    videoAdj.CbSnapRes.SelectedIndexChanged -= new System.EventHandler(this.CbSnapRes_SelectedIndexChanged);
                                    videoAdj.CbSnapRes.SelectedItem = _CamUi.PreviewRes;
                                    videoAdj.CbSnapRes.SelectedIndexChanged += new System.EventHandler(this.CbSnapRes_SelectedIndexChanged);
                                    _CamUi.VideoStatus = VideoStatus.Previewing;
                                    Thread.Sleep(1000);
                                }
                                _CamUi.EdgeCheckStatus = EdgeCheckStatus.None;

                                // IsPausing is true only while VideoStatus is being changed, here
                                // and in the resume branch below.
                                AppSetZentatoId.Variables.IsPausing = true;
                                _CamUi.VideoStatus = VideoStatus.Pausing;
                                AppSetZentatoId.Variables.IsPausing = false;

                                this.theLowerToolbar.ScanOcr.Bt2.Text = oLang.oReadLangFromIni("ScanOcr", "ToolTipText_StartPre");

                                this.theLowerToolbar.ScanOcr.Bt2.ImageDefault = Rs.GetEmbeddedResourceImage(strKey + "startPre_down.png");
                                this.theLowerToolbar.ScanOcr.Bt2.ImageOver = Rs.GetEmbeddedResourceImage(strKey + "startPre_over.png");
                                this.theLowerToolbar.ScanOcr.Bt2.ImageSelect = Rs.GetEmbeddedResourceImage(strKey + "startPre_down.png");
                                this.theLowerToolbar.ScanOcr.Bt2.ImageDisable = Rs.GetEmbeddedResourceImage(strKey + "startPre_disable.png");

                                if (objectTool.Visible) objectTool.Enabled = false;
                              
                                // When a KoWnd is present, system messages are routed to its view
                                // window and it is put in function mode 1 while paused.
                                if (_CamUi.KoWnd != null)
                                {
                                    _CamUi.HwndSystemMsg = (IntPtr)_CamUi.KoWnd.KoGetViewHWnd();
                                    _CamUi.KoWnd.KoSetFunctionMode(1);
                                }
                                stopPreview_Enabled_Falsh();

                            }
                            else if (_CamUi.VideoStatus == VideoStatus.Pausing)
                            {
                                // On resume, Is_1200UsbCamera copies the current preview
                                // resolution, switches to the other of 1920×1080 and 1280×720,
                                // then sets back the copied value. From "1920×1080" it goes to
                                // "1280×720" and back; any other starting value passes through
                                // 1920×1080.
                                if (Is_1200UsbCamera)
                                {
                                    StringBuilder curPreveiw = new StringBuilder(260);
                                    curPreveiw.Length = 0;
                                    curPreveiw.Append(frame.SelectedCam.PreviewRes);
                                  
                                    if (curPreveiw.ToString()=="1920×1080")
                                        frame.SelectedCam.PreviewRes = "1280×720";
                                    else
                                        frame.SelectedCam.PreviewRes = "1920×1080";
                                    frame.SelectedCam.PreviewRes = curPreveiw.ToString();
                              
                                    // When the CkWb box is unchecked, Pan and Tilt are loaded from
                                    // the TeR and TeB sliders, each after Aperture is written with
                                    // 40, with a Delay(10) in between.
                                    if (!videoParam.CkWb.Checked)
                                    {
                                        frame.SelectedCam.Aperture.Val = 40;
                                        frame.SelectedCam.Pan.Val = videoParam.TeR.Value;
                                        Delay(10);
                                        frame.SelectedCam.Aperture.Val = 40;
                                        frame.SelectedCam.Tilt.Val = videoParam.TeB.Value;
                                    }
                                }
                                
                                    // Resuming re-enables the object tool if it is visible and
                                    // returns the camera to Previewing inside the IsPausing
                                    // bracket.
                                    if (objectTool.Visible) objectTool.Enabled = true;
                                    AppSetZentatoId.Variables.IsPausing = true;
                                    _CamUi.VideoStatus = VideoStatus.Previewing;
                                    AppSetZentatoId.Variables.IsPausing = false;

                                this.theLowerToolbar.ScanOcr.Bt2.Text = oLang.oReadLangFromIni("ScanOcr", "ToolTipText_bt2");
                                this.theLowerToolbar.ScanOcr.Bt2.ImageDefault = Rs.GetEmbeddedResourceImage(strKey + "pauhpre_default.png");
                                this.theLowerToolbar.ScanOcr.Bt2.ImageOver = Rs.GetEmbeddedResourceImage(strKey + "pauhpre_over.png");
                                this.theLowerToolbar.ScanOcr.Bt2.ImageSelect = Rs.GetEmbeddedResourceImage(strKey + "pauhpre_down.png");
                                this.theLowerToolbar.ScanOcr.Bt2.ImageDisable = Rs.GetEmbeddedResourceImage(strKey + "pauhpre_disable.png");
                              
                                // The clip mode is re-applied from the radio buttons in order. No
                                // clip gives no edge check and the full frame; single and multi
                                // clip give automatic edge check with their regions. The first
                                // checked option wins, and with none checked nothing is changed.
                                if (videoAdj.CkNoClip.Checked)
                                {
                                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.None)
                                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.Full)
                                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;
                                }
                                else if (videoAdj.CkSingleClip.Checked)
                                {
                                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
                                }
                                else if (videoAdj.CkMutilClip.Checked)
                                {
                                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.MutilClip)
                                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.MutilClip;
                                }
                                else if (videoAdj.CkManualSingleClip.Checked)
                                {
                                    // Manual single clip sends system messages to the video window
                                    // with a hand cursor, and the edge check passes through Auto
                                    // before it is set to Manual.
                                    frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;
                                    frame.SelectedCam.CursorFunction = CursorFunction.Hand;

                                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;

                                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;

                                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;

                                }

                                RePreview_Enabled_true();


                            }
                            break;
                        }
                    default: break;
                }
            }
        }

        /// <summary>
        /// Takes one picture for OCR, unless the snapshot type is .pdf, in which case MsgFromIni2
        /// shows message 35 instead. Otherwise OpenOcr is set, the wait indicator is shown and a
        /// one-second repeating timer polls CheckOCRprocess until the OCR process has been found
        /// and has ended.
        /// </summary>
        private void RunOneOCR()
        {
            if (videoAdj.CbSnapFileType.Text == ".pdf")
            {
                MsgFromIni2(35);
            }
            else
            {
                OpenOcr = true;
                frame.SelectedCam.SnapShot();
                pbOCRwait.Visible = true;
                // A new timer is created on each call and replaces the previous CheckOCR
                // reference.
                CheckOCR = new System.Timers.Timer(1000);
                CheckOCR.Elapsed -= new ElapsedEventHandler(CheckOCRprocess);
                CheckOCR.Elapsed += new ElapsedEventHandler(CheckOCRprocess);
                CheckOCR.AutoReset = true;
                CheckOCR.Enabled = true;
            }
        }
        /// <summary>
        /// Runs on a timer thread each second and scans all processes for one named OCR. If none is
        /// running, the timer stays enabled and the next tick looks again.
        /// </summary>
        private void CheckOCRprocess(object source, System.Timers.ElapsedEventArgs e)
        {
            // 枚举系统中所有的进程
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)
            {
                 if (p.ProcessName == "OCR")
                 {
                     // The timer is disabled before waiting, so no further ticks start while this
                     // one blocks. This thread then sleeps in one-second steps until the OCR
                     // process exits.
                     CheckOCR.Enabled = false;
                     while (!p.HasExited)
                    {
                        Thread.Sleep(1000);
                    }
                    CheckOCR.Enabled = false;
                    break;
                }
            }
            // The wait indicator is hidden on the UI thread once polling has stopped.
            if (!CheckOCR.Enabled) this.BeginInvoke((MethodInvoker)delegate { pbOCRwait.Visible = false; });
        }

        /// <summary>
        /// Starts the external OCR program once with a fixed image and then ends it by name. It
        /// returns at once when OCR\OCR.EXE is missing under the startup folder, and any exception
        /// is swallowed.
        /// </summary>
        public void OcrStart()
        {
            try
            {
                if (!File.Exists(Application.StartupPath + "\\OCR\\OCR.EXE"))
                {
                    return;
                }

                HiddenOCR = true;
                // regsvr32 with /s registers the component DLL without showing a dialog, and the
                // OCR program is started one second later.
                Process.Start("regsvr32.exe", "/s " + "\"" + Application.StartupPath + "\\OCR\\VisualComponentsX.dll\"");
                Thread.Sleep(1000);

                string strFilePath = Application.StartupPath + "\\Res\\ocr.jpg";
                string lang = frame.LangFileName;;
                // The arguments handed to RunCmd are, in order: a fixed first value, the
                // Res\ocr.jpg image path, two NO flags and the current language file name.
                string[] strArray = { "<ocr-key>", strFilePath, "NO", "NO", lang };
                RunCmd(strArray);
                 // After a five-second wait, the loop keeps enumerating processes until it finds
                 // one named OCR and kills it; it leaves only after such a kill.
                 Thread.Sleep(5000);
                bool Is_exit = false;
                while (!Is_exit)
                {
                    Process[] processes = Process.GetProcesses();
                    string msg_p = "OCR";
                    foreach (Process p in processes)
                    {
                        if (p.ProcessName == msg_p)
                        {
                            p.Kill();
                            Is_exit = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
 
        /// <summary>
        /// Steps the IP-camera zoom of videoInfo[0] down (index 0) or up (index 1) by 5, kept
        /// within 5 to 100: from 8 down gives 3, raised to 5; from 98 up gives 103, cut to 100.
        /// IPCamZoomValue applies it with process index 0, old_IPCam_ZoomValue remembers it, and
        /// both the overlay label and t_zoomdisp show it.
        /// </summary>
        private void IPCam_ZoomControl()
        {
            ZoomControl zoomControl = theLowerToolbar.ZoomControl;
            int procIndex = 0;
            switch (zoomControl.SelectedIndex)
            {
                case 0:
                    videoInfo[0].ZoomValue = videoInfo[0].ZoomValue - 5;
                    if (videoInfo[0].ZoomValue < 5)
                        videoInfo[0].ZoomValue = 5;
                    IPCamZoomValue(videoInfo[0].ZoomValue, procIndex, pb_SSKDK0);
                    old_IPCam_ZoomValue = videoInfo[0].ZoomValue;
                    // The overlay label is added to the first panel of spEx3, hidden while its
                    // text and 35-point font change, brought to the front and then shown again.
                    this.spEx3.Panel1.Controls.Add(IPCam_lbZoom);
                    this.IPCam_lbZoom.Visible = false;
                    this.IPCam_lbZoom.Text = videoInfo[0].ZoomValue.ToString() + "%";
                    this.IPCam_lbZoom.Font = new System.Drawing.Font(frame.CurFont.Name, 35f);
                    this.IPCam_lbZoom.BringToFront();
                    this.t_zoomdisp.Text = videoInfo[0].ZoomValue.ToString() + "%";
                    this.IPCam_lbZoom.Visible = true;
                    break;
                case 1:
                    // Zooming in mirrors case 0 with the upper bound; any other index leaves the
                    // zoom unchanged.
                    videoInfo[0].ZoomValue = videoInfo[0].ZoomValue + 5;
                    if (videoInfo[0].ZoomValue > 100)
                        videoInfo[0].ZoomValue = 100;
                    IPCamZoomValue(videoInfo[0].ZoomValue, procIndex, pb_SSKDK0);
                    old_IPCam_ZoomValue = videoInfo[0].ZoomValue;
                    this.spEx3.Panel1.Controls.Add(IPCam_lbZoom);

                    this.IPCam_lbZoom.Visible = false;
                    this.IPCam_lbZoom.Text = videoInfo[0].ZoomValue.ToString() + "%";
                    this.IPCam_lbZoom.Font = new System.Drawing.Font(frame.CurFont.Name, 35f);
                    this.IPCam_lbZoom.BringToFront();
                    this.t_zoomdisp.Text = videoInfo[0].ZoomValue.ToString() + "%";
                    this.IPCam_lbZoom.Visible = true;
                    break;
                default:
                    break;
            }
        }
    }
}
