/*
 * Handles the main form's camera controls for the selected camera: zoom steps, rotation, flip and
 * mirror, autofocus and full screen. Rotation handlers stop and tear down the camera graph, rotate
 * and resize the KoWnd canvas from KoGetRotateSize, reattach the camera to its screen handle and
 * resume preview, in that order. Flip and mirror go either through Roll.Val lookup tables chosen
 * by device and firmware or through KoWnd.KoFlip, while IP camera mode toggles settings with HTTP
 * GET requests to the camera. The handlers share frame.SelectedCam and the lower toolbar controls,
 * and several detach event handlers while writing control values so programmatic changes do not
 * re-enter them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Timers;
using Newtonsoft.Json.Linq;
using System.Net;


namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm
    {
         /// <summary>
         /// Zoom buttons step the selected camera's GetZoomRateToKodraw by one through
         /// oDshowEx.ZoomToAnyRate, keeping the rate inside 5..600; index 0 zooms out and index 1
         /// zooms in.
         /// </summary>
         private void ZoomControl_SelectedIndexChanged(object sender, System.EventArgs e)
         {
             // When IsIPCAM_mode is 0 the IP camera handler runs instead and no local camera is
             // touched; the same split appears in the mirror, full screen and menu handlers.
             if (IsIPCAM_mode == 0)
             {
                 IPCam_ZoomControl();
                 return;
             }

             CamUi ui = frame.SelectedCam;

             if (ui == null) return;
             // Paused video ignores zoom input; the flip, mirror, autofocus and full screen
             // handlers use the same guard.
             if (ui.VideoStatus == VideoStatus.Pausing)
             {
                 return;
             }

             Veltetec.oTool.ZoomControl Czoom = sender as Veltetec.oTool.ZoomControl;
             switch (Czoom.SelectedIndex)
             {
                 case 0:
                     if (ui == null) return;
                     // Lower bound: at rate 5 or below nothing happens, so rate 6 becomes 5 and
                     // further clicks return here.
                     if (frame.SelectedCam.GetZoomRateToKodraw <= 5) return;
                     // Point (0,0) is passed as the zoom center in both directions.
                     Point ZoomCenter = new System.Drawing.Point(0, 0);
                     oDshowEx.ZoomToAnyRate(ui.DevPtr, ZoomCenter, frame.SelectedCam.GetZoomRateToKodraw - 1);
                     break;
                 case 1:
                     if (ui == null) return;
                     // Upper bound: rate 599 becomes 600, after which clicks return here.
                     if (frame.SelectedCam.GetZoomRateToKodraw >= 600) return;
                     Point ZoomCenter1 = new System.Drawing.Point(0, 0);
                     oDshowEx.ZoomToAnyRate(ui.DevPtr, ZoomCenter1, frame.SelectedCam.GetZoomRateToKodraw + 1);
                     break;
             }
         }
         /// <summary>
         /// Copies the lower toolbar zoom trackbar value straight into the camera's Zoom.Val.
         /// </summary>
         private void Tezoom_ValueChaned(object sender, System.EventArgs e)
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;
             ui.Zoom.Val = theLowerToolbar.Tezoom.Value;
         }

        /// <summary>
        /// Keeps a single move window: a live instance makes the click return, while a null or
        /// disposed one is replaced, initialized by VideoImageMoveFormInit and only then shown.
        /// </summary>
        private void btVideoImageMove_MouseDown(object sender, System.EventArgs e)
        {
            CamUi ui = frame.SelectedCam;
            if (ui == null) return;
            if (VideoImageMoveform != null)
            {
                if (VideoImageMoveform.IsDisposed == false) return; 
            }
            VideoImageMoveform = new VideoImageMoveForm();
            VideoImageMoveFormInit();
            VideoImageMoveform.Show();
        }

         /// <summary>
         /// Subtracts 30 degrees from the rotation, so 60 becomes 30. It stops and tears down the
         /// graph, updates the trackbar and text, queries the rotated size, rotates and resizes the
         /// canvas, reattaches the camera to its screen handle, sets the render size and resumes
         /// preview.
         /// </summary>
         private void BtRotateLess_Click(object sender, System.EventArgs e)
         {
             // The graph is torn down before any canvas change, and preview resumes only at the
             // end, once the new size is set.
             frame.SelectedCam.VideoStatus = VideoStatus.Stoping;
             frame.SelectedCam.TearDownGraph();
             int degree = theLowerToolbar.TeRotate.Value - 30;

             // Detaching teRotate_ValueChaned while the trackbar is set keeps that handler's full
             // rebuild from running a second time for this click.
             theLowerToolbar.TeRotate.TrackValueChaned -= new EventHandler(teRotate_ValueChaned);
             theLowerToolbar.TeRotate.Value = degree;
             theLowerToolbar.BtVideoRotate.BtRotateValueTxt.Text = degree.ToString();
             theLowerToolbar.TeRotate.TrackValueChaned += new EventHandler(teRotate_ValueChaned);

             // KoGetRotateSize returns a comma-separated "width,height" string, so "480,640"
             // parses to width 480 and height 640. A string without two integer parts throws here.
             string rotateSize = frame.SelectedCam.KoWnd.KoGetRotateSize(degree);
             string[] size = rotateSize.Split(',');
             int width = int.Parse(size[0].ToString());
             int height = int.Parse(size[1].ToString());

             frame.SelectedCam.KoWnd.KoCanvasRotate(degree);
             frame.SelectedCam.KoWnd.KoSetCanvasSize(width, height);

             // HwndParent is re-pointed at the handle of whichever of the first two screens hosts
             // the camera; a camera under any other parent keeps its current HwndParent.
             if (frame.SelectedCam.ParentWindow == frame.openCams.Screens[0])
             {
                 frame.SelectedCam.HwndParent = frame.openCams.Screens[0].Handle;
             }
             else if (frame.SelectedCam.ParentWindow == frame.openCams.Screens[1])
             {
                 frame.SelectedCam.HwndParent = frame.openCams.Screens[1].Handle;
             }
             frame.SelectedCam.SetPreviewSourceRenderSize(width, height);
             frame.SelectedCam.VideoStatus = VideoStatus.Previewing;
         }
         /// <summary>
         /// Same sequence as BtRotateLess_Click with +30 degrees, so 60 becomes 90; the stop,
         /// resize, reparent and resume order is unchanged.
         /// </summary>
         private void BtRotateAdd_Click(object sender, System.EventArgs e)
         {
             frame.SelectedCam.VideoStatus = VideoStatus.Stoping;
             frame.SelectedCam.TearDownGraph();
             int degree = theLowerToolbar.TeRotate.Value + 30;

             theLowerToolbar.TeRotate.TrackValueChaned -= new EventHandler(teRotate_ValueChaned);
             theLowerToolbar.TeRotate.Value = degree;
             theLowerToolbar.BtVideoRotate.BtRotateValueTxt.Text = degree.ToString();
             theLowerToolbar.TeRotate.TrackValueChaned += new EventHandler(teRotate_ValueChaned);

             string rotateSize = frame.SelectedCam.KoWnd.KoGetRotateSize(degree);
             string[] size = rotateSize.Split(',');
             int width = int.Parse(size[0].ToString());
             int height = int.Parse(size[1].ToString());

             frame.SelectedCam.KoWnd.KoCanvasRotate(degree);
             frame.SelectedCam.KoWnd.KoSetCanvasSize(width, height);

             if (frame.SelectedCam.ParentWindow == frame.openCams.Screens[0])
             {
                 frame.SelectedCam.HwndParent = frame.openCams.Screens[0].Handle;
             }
             else if (frame.SelectedCam.ParentWindow == frame.openCams.Screens[1])
             {
                 frame.SelectedCam.HwndParent = frame.openCams.Screens[1].Handle;
             }
             frame.SelectedCam.SetPreviewSourceRenderSize(width, height);
             frame.SelectedCam.VideoStatus = VideoStatus.Previewing; ;
         }
         /// <summary>
         /// Copies the video rotate bar's value into TeRotate. teRotate_ValueChaned detaches this
         /// handler while it writes back to that bar, so the two bars do not keep feeding each
         /// other.
         /// </summary>
         private void ViedoTeRotate_ValueChaned(object sender, System.EventArgs e)
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;
             theLowerToolbar.TeRotate.Value = theLowerToolbar.VideoTeRotate.TrackEditBarEx1.Value;
         }
         /// <summary>
         /// Full rotation rebuild driven by TeRotate.Value. It records the angle for the selected
         /// screen, rotates and resizes the canvas with the graph torn down, resumes preview,
         /// realigns KoWnd over the video window, reapplies the clip mode from videoAdj and
         /// re-enables the Flip and FitMirror controls. Flit_SelectedIndexChanged calls it directly
         /// after changing the value.
         /// </summary>
         private void teRotate_ValueChaned(object sender, System.EventArgs e)
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;
             if (frame.SelectedCam.KoWnd == null) return;

             // IsTeRotateing in the shared AppSetZentatoId.Variables stays true from here until
             // preview resumes below, marking the rebuild window.
             AppSetZentatoId.Variables.IsTeRotateing = true;

             // For LED-capable cameras other than two listed devices, the current LED value is
             // saved to frame.CurrentLEDValue; the same test at the end starts Tread_LedSetting on
             // a new thread.
             if (frame.SelectedCam.LedValue.Support == 1 && !frame.SelectedCam.IsDevice("04f2", "a007") && !frame.SelectedCam.IsDevice("04f2", "a011"))
                 frame.CurrentLEDValue = ui.LedValue.Val;

             bool bMirror = false;

             // At the 3200×2400 snapshot resolution the camera is switched to the first CbSnapRes
             // entry, with a 200 ms pause, before the rebuild; bMirror records that 3200×2400 must
             // be restored afterwards.
             if (ui.SnapRes == "3200×2400")
             {
                 bMirror = true;
                 ui.SnapRes = videoAdj.CbSnapRes.Items[0].ToString();
                 System.Threading.Thread.Sleep(200);
             }

             Veltetec.oTool.Flip Flit = theLowerToolbar.Flip;
             Veltetec.oTool.FitMirror Fit = theLowerToolbar.FitMirror;
             // The flip and mirror controls stay disabled for the whole rebuild.
             Flit.Enabled = Fit.Enabled = false;

             int ScreenIndex = 0;
             // The last selected display screen wins; with none selected, index 0 is used.
             foreach (Veltetec.oComponent.PanelEx Screen in frame.openCams.DispalyScreens)
             {
                 if (Screen.Selected)
                 {
                     ScreenIndex = Screen.Index;
                 }
             }
             // The angle is stored per screen, and that stored value, not the trackbar, drives the
             // size query and canvas rotation below.
             frame.VideoRotateDegree[ScreenIndex] = theLowerToolbar.TeRotate.Value;


             string rotateSize = frame.SelectedCam.KoWnd.KoGetRotateSize(frame.VideoRotateDegree[ScreenIndex]);
             string[] size = rotateSize.Split(',');
             int width = int.Parse(size[0].ToString());
             int height = int.Parse(size[1].ToString());

             // ZentatoId is read from the device before the graph is torn down.
             AppSetZentatoId.Variables.ZentatoId = oDshowEx.GetImageProcId(ui.DevPtr);
             frame.SelectedCam.VideoStatus = VideoStatus.Stoping;
             frame.SelectedCam.TearDownGraph();
             frame.SelectedCam.KoWnd.KoCanvasRotate(frame.VideoRotateDegree[ScreenIndex]);
             frame.SelectedCam.KoWnd.KoSetCanvasSize(width, height);
             frame.SelectedCam.PreviewSourceRenderSize = new Size(width, height);
             if (frame.SelectedCam.ParentWindow == frame.openCams.Screens[0])
             {
                 frame.SelectedCam.HwndParent = frame.openCams.Screens[0].Handle;
             }
             else if (frame.SelectedCam.ParentWindow == frame.openCams.Screens[1])
             {
                 frame.SelectedCam.HwndParent = frame.openCams.Screens[1].Handle;
             }
             frame.SelectedCam.VideoStatus = VideoStatus.Previewing;

             AppSetZentatoId.Variables.IsTeRotateing = false;

             // GetWindowRect gives the video window's screen coordinates, which are converted to
             // the first selected screen's client coordinates and moved one pixel up and left, so
             // client (10,20) places KoWnd at (9,19).
             IntPtr hwnd = frame.SelectedCam.HwndVideo;
             Rectangle r = new Rectangle(0, 0, 0, 0);

             GetWindowRect(hwnd, ref r);
             Point point = frame.openCams.SelectedScreens[0].PointToClient(r.Location);
             point.X = point.X - 1;
             point.Y = point.Y - 1;
             frame.SelectedCam.KoWnd.Location = point;

             // Clip state is reset to none and full, then set from the first checked box in the
             // order NoClip, SingleClip, MutilClip, ManualSingleClip; with none checked the reset
             // stays.
             frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
             frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;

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
                 // Manual single clip also routes system messages to the video window and sets the
                 // Hand cursor, and edge checking ends as Manual.
                 frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;
                 frame.SelectedCam.CursorFunction = CursorFunction.Hand;
                 if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                     frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                 if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                     frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                 if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                     frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
             }
             // After FindControl runs on the three containers, the cursor is set to Arrow,
             // replacing the Hand set in the manual branch.
             FindControl(objectTool);
             FindControl(DocobjectTool);
             FindControl(tabPage);
             ui.CursorFunction = CursorFunction.Arrow;
             // The video rotate bar is synced to TeRotate with its handler detached, so
             // ViedoTeRotate_ValueChaned does not push the value back.
             theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned -= new EventHandler(ViedoTeRotate_ValueChaned);
             theLowerToolbar.VideoTeRotate.TrackEditBarEx1.Value = theLowerToolbar.TeRotate.Value;
             theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned += new EventHandler(ViedoTeRotate_ValueChaned);

             Flit = theLowerToolbar.Flip;
             Fit = theLowerToolbar.FitMirror;
             Flit.Enabled = Fit.Enabled = true;

             // The snapshot resolution swapped out at the start is restored only after the rebuild
             // has finished.
             if (bMirror)
             {
                 ui.SnapRes = "3200×2400";
                 bMirror = false;
             }

             if (frame.SelectedCam.LedValue.Support == 1 && !frame.SelectedCam.IsDevice("04f2", "a007") && !frame.SelectedCam.IsDevice("04f2", "a011"))
             {
                 Thread thdLedSetting = new Thread(new ThreadStart(Tread_LedSetting));
                 thdLedSetting.Start();
             }
         }
         /// <summary>
         /// Re-enables the OCR and record buttons, then stops and disposes trmAFtrue.
         /// </summary>
         private void tmrAFtrue_Tick(object sender, System.EventArgs e)
         {
             theLowerToolbar.ScanOcr.Enabled = theLowerToolbar.Record.Enabled = true;
             trmAFtrue.Stop();
             trmAFtrue.Dispose();
         }
         /// <summary>
         /// Fires after the wireless-camera autofocus wait started in btTraf_Click. It sets
         /// Focus.Flag to 2, clears the auto-AF checkbox without raising Ckautoaf_CheckedChanged,
         /// re-enables the AF button, then stops and disposes AfOK.
         /// </summary>
         private void AfOK_Tick(object sender, System.EventArgs e)
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;
             ui.Focus.Flag = 2;
             videoParam.Ckautoaf.CheckedChanged -= new System.EventHandler(Ckautoaf_CheckedChanged);
             videoParam.Ckautoaf.Checked = false;
             videoParam.Ckautoaf.CheckedChanged += new System.EventHandler(Ckautoaf_CheckedChanged);
             theLowerToolbar.BtTraf.Enabled = true;
             AfOK.Stop();
             AfOK.Dispose();
         }
         /// <summary>
         /// When the application's product name matches the given name, each tick registers
         /// ProScopeButtonCallback and starts button detection. Every tick with a selected camera
         /// sets SelvaLixButtonTimer's interval to 1000 ms.
         /// </summary>
         private void ProScopeButtonTimer_Tick(object sender, System.EventArgs e)
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;
             if (Application.ProductName == "Proscope Capture")
             {
                 RegisterCallbackForButtonPress(new CallbackDelegate(ProScopeButtonCallback));
                 StartButtonPressDetection();
             }
             SelvaLixButtonTimer.Interval = 1000;
         }
         /// <summary>
         /// Rotates by 90 degrees while keeping TeRotate within -180..180: index 0 subtracts and
         /// index 1 adds. So 150 + 90 = 240 &gt; 180 wraps to -360 + 240 = -120, and -120 - 90 =
         /// -210 &lt; -180 wraps to 360 - 210 = 150.
         /// </summary>
         private void Flit_SelectedIndexChanged(object sender, System.EventArgs e)
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;
             if (ui.VideoStatus == VideoStatus.Pausing)
             {
                 return;
             }
             Veltetec.oTool.Flip Flips = sender as Veltetec.oTool.Flip;
             int value = 0;
             switch (Flips.SelectedIndex)
             {
                 case 0:
                     value = theLowerToolbar.TeRotate.Value - 90;
                     if (value < -180)
                     {
                         theLowerToolbar.TeRotate.Value = 360 - Math.Abs(value);
                     }
                     else
                     {
                         theLowerToolbar.TeRotate.Value = theLowerToolbar.TeRotate.Value - 90;
                     }
                     // The rebuild is invoked explicitly after the value changes rather than left
                     // to the trackbar event.
                     teRotate_ValueChaned(theLowerToolbar.TeRotate, null);
                     break;
                 case 1:
                     value = theLowerToolbar.TeRotate.Value + 90;
                     if (value > 180)
                     {
                         theLowerToolbar.TeRotate.Value = -360 + Math.Abs(value);
                     }
                     else
                     {
                         theLowerToolbar.TeRotate.Value = theLowerToolbar.TeRotate.Value + 90;
                     }
                     teRotate_ValueChaned(theLowerToolbar.TeRotate, null);
                     break;
             }
         }
         /// <summary>
         /// Chooses SetMirror or SetFlip from frame.videoDegree. With bMirror true, 0 or 180
         /// mirrors and 90 or 270 flips; with false it is the reverse. Any other degree value does
         /// nothing.
         /// </summary>
         private void SetVideoMF(bool bMirror)
         {
             if (bMirror)
             {
                 if (frame.videoDegree == 0 || frame.videoDegree == 180)
                 {
                     SetMirror();
                 }
                 else if (frame.videoDegree == 90 || frame.videoDegree == 270)
                 {
                     SetFlip();
                 }
             }
             else
             {
                 if (frame.videoDegree == 0 || frame.videoDegree == 180)
                 {
                     SetFlip();
                 }
                 else if (frame.videoDegree == 90 || frame.videoDegree == 270)
                 {
                     SetMirror();
                 }
             }

         }
         /// <summary>
         /// Mirrors by remapping Roll.Val with a table chosen by device. The listed devices swap
         /// 0&lt;-&gt;3 and 1&lt;-&gt;2, G3 firmware swaps 0&lt;-&gt;2 and 1&lt;-&gt;3, and other
         /// devices swap 0&lt;-&gt;1 and -1&lt;-&gt;2. A value of -2 maps to 0, 1 and -1
         /// respectively, and values outside these cases leave Roll unchanged.
         /// </summary>
         private void SetMirror()
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;

             if (ui.IsDevice("0603", "8612")
                 || ui.IsDevice("04f2", "9507")
                 || ui.IsDevice("04f2", "3500")
                 || ui.IsDevice("04f2", "3501")
                 || ui.IsDevice("04f2", "3502")
                 || ui.IsDevice("04f2", "3503")
                 || ui.IsDevice("0603", "4054")
                 || ui.IsDevice("0603", "4050")
                 || ui.IsDevice("0603", "4052")
                 || ui.IsDevice("0603", "4060")
                 || ui.IsDevice("0603", "4061")
                 || ui.IsDevice("0603", "4062")
                 || ui.IsDevice("0603", "4063")
                 || ui.IsDevice("0603", "4064")
                 || ui.IsDevice("0603", "4065")
                 || ui.IsDevice("0603", "4090")
                 || ui.IsDevice("0603", "0300"))
             {
                 switch (ui.Roll.Val)
                 {
                     case 0: ui.Roll.Val = 3; break;
                     case 2: ui.Roll.Val = 1; break;
                     case 1: ui.Roll.Val = 2; break;
                     case -2:
                     case 3: ui.Roll.Val = 0; break;
                 }
             }
             else if(IsG3_FW)
             {
                 switch (ui.Roll.Val)
                 {
                     case 0: ui.Roll.Val = 2; break;
                     case 2: ui.Roll.Val = 0; break;
                     case 1: ui.Roll.Val = 3; break;
                     case -2:
                     case 3: ui.Roll.Val = 1; break;
                 }
             }
             else
             {
                 switch (ui.Roll.Val)
                 {
                     case 0: ui.Roll.Val = 1; return;
                     case 1: ui.Roll.Val = 0; return;
                     case -1: ui.Roll.Val = 2; return;
                     case -2:
                     case 2: ui.Roll.Val = -1; return;
                 }
             }
         }
         /// <summary>
         /// Companion of SetMirror for the other axis. The listed devices swap 0&lt;-&gt;1 and
         /// 2&lt;-&gt;3 (-2 goes to 2), G3 firmware swaps 0&lt;-&gt;3 and 1&lt;-&gt;2 (-2 goes to
         /// 0), and other devices swap 0&lt;-&gt;-1 and 1&lt;-&gt;2 (-2 goes to 1). On other
         /// devices, a mirror and then a flip starting from 0 give 1 and then 2.
         /// </summary>
         private void SetFlip()
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;

             if (ui.IsDevice("0603", "8612")
                 || ui.IsDevice("04f2", "9507")
                 || ui.IsDevice("04f2", "3500")
                 || ui.IsDevice("04f2", "3501")
                 || ui.IsDevice("04f2", "3502")
                 || ui.IsDevice("04f2", "3503")
                 || ui.IsDevice("0603", "4054")
                 || ui.IsDevice("0603", "4050")
                 || ui.IsDevice("0603", "4052")
                 || ui.IsDevice("0603", "4060")
                 || ui.IsDevice("0603", "4061")
                 || ui.IsDevice("0603", "4062")
                 || ui.IsDevice("0603", "4063")
                 || ui.IsDevice("0603", "4064")
                 || ui.IsDevice("0603", "4065")
                 || ui.IsDevice("0603", "4090")
                 || ui.IsDevice("0603", "0300"))
             {
                 switch (ui.Roll.Val)
                 {
                     case 0: ui.Roll.Val = 1; break;
                     case 2: ui.Roll.Val = 3; break;
                     case 1: ui.Roll.Val = 0; break;
                     case -2:
                     case 3: ui.Roll.Val = 2; break;
                 }
             }
             else if (IsG3_FW)
             {
                 switch (ui.Roll.Val)
                 {
                     case 0: ui.Roll.Val = 3; break;
                     case 2: ui.Roll.Val = 1; break;
                     case 1: ui.Roll.Val = 2; break;
                     case -2:
                     case 3: ui.Roll.Val = 0; break;
                 }
             }
             else
             {
                 switch (ui.Roll.Val)
                 {
                     case 0: ui.Roll.Val = -1; return;
                     case 1: ui.Roll.Val = 2; return;
                     case -1: ui.Roll.Val = 0; return;
                     case 2:
                     case -2: ui.Roll.Val = 1; return;
                 }
             }
         }

         /// <summary>
         /// Sends an HTTP/1.0 GET to picUrl with keep-alive off and a timeout of timeOut
         /// milliseconds, reads and discards the body, and returns true once a response arrives.
         /// Any exception returns false, including a timeout or the WebException that
         /// HttpWebRequest raises for an error status. The requested action is carried entirely by
         /// the URL.
         /// </summary>
         public bool SetFilpMirror(string picUrl, int timeOut,string filpValue,string mirrorValue)
         {
             bool result = false;

             try
             {
                 string flipmode = picUrl;

                 HttpWebRequest request;

                 request = (HttpWebRequest)WebRequest.Create(flipmode);

                 request.Method = "GET";
                 request.ContentType = "text/html;charset=UTF-8";
                 request.KeepAlive = false;
                 request.ProtocolVersion = HttpVersion.Version10;
                 request.Timeout = timeOut;
                 bool IsUseUtf8 = true;
                 // The using blocks dispose the response and reader, closing the connection before
                 // the method returns.
                 using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                 using (StreamReader myStreamReader = new StreamReader(response.GetResponseStream(), IsUseUtf8))
                 {
                     string myObject = myStreamReader.ReadToEnd();
                 }

                 result = true;

                 return result;

             }
             catch (System.Exception ex)
             {
                 return result;
             }
         }
         /// <summary>
         /// Makes the same request as SetFilpMirror, but parses the body line by line for key=value
         /// settings into the ref parameters.
         /// </summary>
         public bool GetFilpMirror(string picUrl, int timeOut, ref string filpValue, ref string mirrorValue)
         {
             bool result = false;
             try
             {
                 string picUrl2 = picUrl;
                 HttpWebRequest request;
                 request = (HttpWebRequest)WebRequest.Create(picUrl2);
                 request.Method = "GET";
                 request.ContentType = "text/html;charset=UTF-8";
                 request.KeepAlive = false;
                 request.ProtocolVersion = HttpVersion.Version10;
                 request.Timeout = timeOut;
                 bool IsUseUtf8 = true;
                 string myObject;
                 using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                 using (StreamReader myStreamReader = new StreamReader(response.GetResponseStream(), IsUseUtf8))
                 {
                     myObject = myStreamReader.ReadToEnd();
                 }

                 // A line containing "MirrorControl=" sets mirrorValue to the text after its first
                 // '=', so "MirrorControl=open" gives "open". Later matches overwrite earlier
                 // ones. Missing keys leave the ref values as passed in, and the method still
                 // returns true.
                 string[] pStr = myObject.Split('\n');
                 for (int i = 0; i < pStr.Length; i++)
                 {
                     if (pStr[i].Contains("MirrorControl="))
                     {
                         string[] pStr_mirror = pStr[i].Split('=');
                         mirrorValue = pStr_mirror[1];
                     }
                     else if (pStr[i].Contains("FliprControl="))
                     {
                         string[] pStr_flip = pStr[i].Split('=');
                         filpValue = pStr_flip[1];
                     }
                 }
                 result = true;
             }
             catch (System.Exception ex)
             {
                 return result;
             }
             return result;
         }
         /// <summary>
         /// Toggles the IP camera's mirror (index 0) or flip (index 1) by reading the current
         /// values and then sending the opposite setting. Each request is tried with the
         /// IPCamPassword login and repeated with IPCamPassword2 on failure, with 2000 ms per
         /// attempt.
         /// </summary>
         private void IPCam_FitMirrow()
         {
             string flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword");
             // The values are cleared before each read, so a failed read leaves "" and the toggle
             // below sends open.
             filpValue = "";
             mirrorValue = "";
             bool result = GetFilpMirror(flipmode, 2000, ref filpValue, ref mirrorValue);
             if (!result)
             {
                 flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword2");
                 filpValue = "";
                 mirrorValue = "";
                 result = GetFilpMirror(flipmode, 2000, ref filpValue, ref mirrorValue);
             }

             bool result_set = false;

             switch (theLowerToolbar.FitMirror.SelectedIndex)
             {
                 case 0:
                     // Only the exact text "open" counts as on; any other value, including empty,
                     // leads to an open request.
                     if (mirrorValue == "open")
                     {
                         flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&MirrorControl=close";
                         result_set = SetFilpMirror(flipmode, 2000, "", "");
                         if (!result_set)
                         {
                             flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword2") + "&MirrorControl=close";
                             result_set = SetFilpMirror(flipmode, 2000, "", "");
                         }
                     }
                     else
                     {
                         flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&MirrorControl=open";
                         result_set = SetFilpMirror(flipmode, 2000, "", "");
                         if (!result_set)
                         {
                             flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword2") + "&MirrorControl=open";
                             result_set = SetFilpMirror(flipmode, 2000, "", "");
                         }
                     }
                     break;
                 case 1:
                     if (filpValue == "open")
                     {
                         flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&FliprControl=close";
                         result_set = SetFilpMirror(flipmode, 2000, "", "");
                         if (!result_set)
                         {
                             flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword2") + "&FliprControl=close";
                             result_set = SetFilpMirror(flipmode, 2000, "", "");
                         }
                     }
                     else
                     {
                         flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&FliprControl=open";
                         result_set = SetFilpMirror(flipmode, 2000, "", "");
                         if (!result_set)
                         {
                             flipmode = "http://" + selectIPCam_IP.ToString() + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword2") + "&FliprControl=open";
                             result_set = SetFilpMirror(flipmode, 2000, "", "");
                         }
                     }
                     break;
             }
         }
         /// <summary>
         /// Routes the flip/mirror selector. IP camera mode goes to IPCam_FitMirrow. Wireless
         /// cameras on G3 firmware, and other cameras with Roll support, go through SetVideoMF, and
         /// the rest flip the drawn image with KoWnd.KoFlip(0) or KoFlip(1).
         /// </summary>
         private void FitMirrow_SelectedIndexChanged(object sender, System.EventArgs e)
         {
             if (IsIPCAM_mode == 0)
             {
                 IPCam_FitMirrow();
                 return;
             }
             CamUi ui = frame.SelectedCam;

             if (ui == null) return;
             if (ui.VideoStatus == VideoStatus.Pausing)
             {
                 return;
             }
             Veltetec.oTool.FitMirror Fits = sender as Veltetec.oTool.FitMirror;
             switch (Fits.SelectedIndex)
             {
                 case 0:
                     if (ui.IsDevice("wireless", "cam"))
                     {
                         if (IsG3_FW)
                         {
                             // At TeRotate ±90 the axis is swapped by passing false. For example,
                             // index 0 at 0 degrees calls SetVideoMF(true), which mirrors when
                             // frame.videoDegree is 0 or 180.
                             if (theLowerToolbar.TeRotate.Value == 90 || theLowerToolbar.TeRotate.Value == -90)
                             {
                                 SetVideoMF(false);
                             }
                             else
                             {
                                 SetVideoMF(true);
                             }
                         }
                         else
                         {
                             ui.KoWnd.KoFlip(0);
                         }
                     }
                     else
                     {
                         if (ui.Roll.Support == 1)
                         {
                             if (theLowerToolbar.TeRotate.Value == 90 || theLowerToolbar.TeRotate.Value == -90)
                             {
                                 SetVideoMF(false);
                             }
                             else
                             {
                                 SetVideoMF(true);
                             }
                         }
                         else
                         {
                             ui.KoWnd.KoFlip(0);
                         }
                     }
                     break;
                 case 1:
                     if (ui.IsDevice("wireless", "cam"))
                     {
                         if (IsG3_FW)
                         {
                             // Index 1 makes the opposite SetVideoMF choice from index 0 at every
                             // rotation.
                             if (theLowerToolbar.TeRotate.Value == 90 || theLowerToolbar.TeRotate.Value == -90)
                             {
                                 SetVideoMF(true);
                             }
                             else
                             {
                                 SetVideoMF(false);
                             }
                         }
                         else
                         {
                             ui.KoWnd.KoFlip(1);
                         }
                     }
                     else
                     {
                         if (ui.Roll.Support == 1)
                         {
                             if (theLowerToolbar.TeRotate.Value == 90 || theLowerToolbar.TeRotate.Value == -90)
                             {
                                 SetVideoMF(true);
                             }
                             else
                             {
                                 SetVideoMF(false);
                             }
                         }
                         else
                         {
                             ui.KoWnd.KoFlip(1);
                         }
                     }
                     break;
             }
         }
         /// <summary>
         /// Triggers autofocus. For a matching product name it only sets Focus.Flag to 1 and checks
         /// auto-AF silently. Wireless cameras set Flag to 1, disable the AF button and start AfOK,
         /// whose tick undoes both. Other cameras call TrigAF and clear auto-AF silently.
         /// </summary>
         private void btTraf_Click(object sender, System.EventArgs e)
         {
             CamUi ui = frame.SelectedCam;
             if (ui == null) return;
             if (ui.VideoStatus == VideoStatus.Pausing)
             {
                 return;
             }
             if (Application.ProductName == "CL Capture")
             {
                ui.Focus.Flag = 1;
                // Detaching Ckautoaf_CheckedChanged around the Checked write keeps the checkbox
                // handler from running for this programmatic change.
                videoParam.Ckautoaf.CheckedChanged -= new System.EventHandler(Ckautoaf_CheckedChanged);
                videoParam.Ckautoaf.Checked = true;
                videoParam.Ckautoaf.CheckedChanged += new System.EventHandler(Ckautoaf_CheckedChanged);
             }
             else
             {
             if (ui.IsDevice("wireless", "cam"))
             {
                 int wid = 0;
                 int hei = 0;
                 // ReadResToInt fills height first and then width from PreviewRes. If either side
                 // is 1920 or more the wait is 10 s: 1920x1080 gives 10000 ms, while 1280x720
                 // gives 5000 ms.
                 ReadResToInt(frame.SelectedCam.PreviewRes, ref hei, ref wid);
                 
                 if (wid >= 1920 || hei >= 1920)
                 {
                     AfOK.Interval = 10000;//af 10seconds timeout
                 }
                 else
                 {
                     AfOK.Interval = 5000;//af 5seconds timeout
                 }
                 theLowerToolbar.BtTraf.Enabled = false;
                 frame.SelectedCam.Focus.Flag = 1;
                 AfOK.Start();
             }
             else
             {
                int iflag = frame.SelectedCam.Focus.Flag;               

                 // A Flag of 1 is changed to 2 first; the braced block after it is not conditional
                 // and runs for every flag value.
                 if (iflag == 1)
                 {
                     frame.SelectedCam.Focus.Flag = 2;
                 }
                 {
                     frame.SelectedCam.TrigAF();
                     videoParam.Ckautoaf.CheckedChanged -= new System.EventHandler(Ckautoaf_CheckedChanged);
                     videoParam.Ckautoaf.Checked = false;
                     videoParam.Ckautoaf.CheckedChanged += new System.EventHandler(Ckautoaf_CheckedChanged);
                     // The Teautoaf control is enabled once the trigger has been sent.
                     videoParam.Teautoaf.Enabled = true;
                 }
             }
         }
         }
        /// <summary>
        /// Elapsed handler of the AfFishChk timer: it re-enables the OCR and record buttons and
        /// stops the timer, so it runs once per start.
        /// </summary>
        public void AfFishChkTimerun(object source, System.Timers.ElapsedEventArgs e)
        {
            theLowerToolbar.ScanOcr.Enabled = theLowerToolbar.Record.Enabled = true;
            AfFishChk.Stop();      
        }
        /// <summary>
        /// Enters full screen for the selected camera. In split modes every open camera is marked
        /// full screen. The camera container moves into a reused or new FullScreenForm kept on top,
        /// focus and system messages go to the video window, and the right-click menu handlers are
        /// wired.
        /// </summary>
        private void btFullsen_Click(object sender, System.EventArgs e)
        {
            if (IsIPCAM_mode == 0)
            {
                IPCam_btFullsen();
                return;
            }

            CamUi ui = frame.SelectedCam;
            if (ui == null) return;

            if (ui.VideoStatus == VideoStatus.Pausing)
            {
                return;
            }

            ui.ScreenMode = ScreenMode.FullScreen;
            if (ui.ScreenMode == ScreenMode.FullScreen)
            {//save full screen mode
                if (frame.CamMode != Veltetec.oComponent.Utility.Enum.SplitMode.oneOne)
                {
                    for (int i = 0; i < frame.openCams.Count; i++)
                    {
                        frame.openCams[i].ScreenMode = ScreenMode.FullScreen;
                    }
                }
                // Each camera's FullScreenForm is reused until it is disposed.
                if (ui.FullScreenForm == null || ui.FullScreenForm.IsDisposed)
                    ui.FullScreenForm = new UvcCam.FullScreenForm();
                frame.openCams.Parent = ui.FullScreenForm;
                ui.FullScreenForm.TopMost = true;
                ui.FullScreenForm.Show();
                SetFocus(ui.HwndVideo);
                ui.HwndSystemMsg = ui.HwndVideo;
                ui.CursorFunction = CursorFunction.Hand;

                wireeles_top();
                // Each handler is removed before it is added, so repeated full screen entries
                // leave one subscription per menu item; removing a handler that is not attached
                // does nothing.
                mnRightFullScreenFitWidthScale.Click -= new System.EventHandler(mnRightFullScreenFitWidthScale_Click);
                mnRightFullScreenFitWidthScale.Click += new System.EventHandler(mnRightFullScreenFitWidthScale_Click);
                mnRightFullScreenActual.Click -= new System.EventHandler(mnRightFullScreenActual_Click);
                mnRightFullScreenActual.Click += new System.EventHandler(mnRightFullScreenActual_Click);
                mnRightFullScreenFitSizeScale.Click -= new System.EventHandler(mnRightFullScreenFitSizeScale_Click);
                mnRightFullScreenFitSizeScale.Click += new System.EventHandler(mnRightFullScreenFitSizeScale_Click);
                mnRightFullScreenQuit.Click -= new System.EventHandler(mnRightFullScreenQuit_Click);
                mnRightFullScreenQuit.Click += new System.EventHandler(mnRightFullScreenQuit_Click);
            }
        }

        /// <summary>
        /// Switches to fit-width scaling only while the camera is in full screen; IP camera mode
        /// has its own handler.
        /// </summary>
        private void mnRightFullScreenFitWidthScale_Click(object sender, EventArgs e)
        {
            if (IsIPCAM_mode == 0)
            {
                RightIPCamFullScreenFitWidthScale();
                return;
            }

            CamUi ui = frame.SelectedCam;
            if (ui == null) return;
            if (ui.ScreenMode == ScreenMode.FullScreen) ui.WndMode = ZoomMode.FitWidthScale;
        }

        /// <summary>
        /// Switches to actual-size display, under the same full screen condition.
        /// </summary>
        private void mnRightFullScreenActual_Click(object sender, EventArgs e)
        {
            if (IsIPCAM_mode == 0)
            {
                RightIPCamFullScreenActual();
                return;
            }

            CamUi ui = frame.SelectedCam;
            if (ui == null) return;
            if (ui.ScreenMode == ScreenMode.FullScreen) ui.WndMode = ZoomMode.Actual;
        }

        /// <summary>
        /// Switches to fit-to-size scaling, under the same full screen condition.
        /// </summary>
        private void mnRightFullScreenFitSizeScale_Click(object sender, EventArgs e)
        {
            if (IsIPCAM_mode == 0)
            {
                RightIPCamFullScreenFitSize();
                return;
            }
            CamUi ui = frame.SelectedCam;
            if (ui == null) return;
            if (ui.ScreenMode == ScreenMode.FullScreen) ui.WndMode = ZoomMode.FitSize;
        }
    }
}
