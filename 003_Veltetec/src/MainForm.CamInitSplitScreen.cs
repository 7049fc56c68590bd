/*
 * Sets up the main form's live preview page and the split-screen layout of the open cameras, and
 * configures each camera before its preview starts. When the split selector changes,
 * BtSplitVideo_SelectedIndexChanged stores the new mode in frame.CamMode and calls
 * OnSetCamSplitMode. That method syncs the selector, docks frame.openCams into spEx3.Panel1, sizes
 * the screens through SetCamPreviewRegion, runs InitDevice for every open camera, and then sets
 * each camera's serial check and starts its preview. InitDeivcePreview chooses the preview
 * resolution, graph type and function flags from device identity, product name and ini settings,
 * and checks each candidate resolution against the preview resolution combo box. Most state is
 * shared through the frame field and frame parameters, which these methods read and write side by
 * side.
 */
namespace Veltetec
{
    using Microsoft.Win32;
    using Veltetec.oComponent;
    using Veltetec.oComponent.Utility.Enum;
    using Veltetec.oTool;
    using Veltetec.oTool.TheUpperToolbar;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NPOI.HPSF;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Security.Principal;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using UvcCam;

    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Switches the form from the document view to the live preview page. It leaves any
        /// thumbnail mode, hides the document list and editor, and swaps the measurement text box
        /// from document data to video data. It also hands the preview controls to frame and syncs
        /// the preview buttons and tab pages with the selected camera's state. It ends by hiding
        /// every visible KoWindow, so that input from KoAllowRecvCompasses stays on only for the
        /// selected camera's window.
        /// </summary>
        private void InitPreviewPageUI(FrameClass frame)
        {
          
            // SetToolEnabled_True runs only when one of the two thumbnail buttons was selected.
            // Each selected button is cleared and its matching list view is restored: Bt0 goes
            // with the details view and Bt1 with the large-icon view.
            if (DoclistThumbnail.Bt1.Selected || DoclistThumbnail.Bt0.Selected)
            {

            
            if (DoclistThumbnail.Bt0.Selected)
            {
                DoclistThumbnail.Bt0.Selected = false;
                DoclistViewDetails();
            }
            if (DoclistThumbnail.Bt1.Selected)
            {
                DoclistThumbnail.Bt1.Selected = false;
                DoclistViewLargeIcon();
            }
            SetToolEnabled_True();
            }
            FindControl(objectTool);

            FindControl(DocobjectTool);

            FindControl(tabPage);

            // The video device combo box is hidden for one product name and shown for every other
            // product.
            if (System.Windows.Forms.Application.ProductName == "Valmelin Mini Scan")
            {
                cbVideoDevice.Visible = false;
            }
            else
            {
                cbVideoDevice.Visible = true;
            }

            ToolEdit DocToolEdit_Click = DoctoolEdit;
            ListThumbnail DocList_Click = DoclistThumbnail;

            var ar = false;
            DocList_Click.Visible = ar;
            DocToolEdit_Click.Visible = ar;

            // The current text and the file path of the selected window are stored into frame as
            // document measurement data before the box is refilled with the video measurement
            // text. The caret is then put back at the start with no selection.
            if (tbResult.Text != null)
            {
                this.frame.DocSaveMeasuringData = tbResult.Text;
                this.frame.DocSaveMeasuringDataPic = this.frame.CurFilePath[wnds.SelectedWindowIndex];
            }
            tbResult.Text = this.frame.VideoSaveMeasuringData;
            tbResult.SelectionStart = 0;
            tbResult.SelectionLength = 0;

            // If a process named "stitch" or "EDOF" is running, the grabber thread is opened. A
            // running process of each name triggers its own call, so a call can happen more than
            // once. Looked up by name: Mono reads a listed process's name only when asked, and one
            // that ended since the listing threw here and ended the start (GetProcessesByName
            // skips it).
            foreach (Process p in Process.GetProcessesByName("stitch")) Open_grabberThread();
            foreach (Process p in Process.GetProcessesByName("EDOF")) Open_grabberThread();
            // Gives frame the form's own preview control instances. The video device combo box
            // becomes camUiCtl.cbUvcEnum, which BtSplitVideo_SelectedIndexChanged later walks to
            // pick a second camera.
            frame.camUiCtl.cbUvcEnum = cbVideoDevice;
            frame.VideoTool = videoTool;
            frame.BtSplitVideo = theLowerToolbar.SplitVideoScreen;
            frame.VideoParam = videoParam;
            frame.drawTool = drawTool;
            frame.drawsetting = drawsetting;
            frame.InsertFontPic = insertFontPic;
            frame.TheLowerToolbar = theLowerToolbar;
            t_imagefilters.Enabled = false;
            // The cross-rule button's selection mirrors the first entry of frame.bShowCrossRule.
            if (frame.bShowCrossRule[0])
                DoccrossRulesetting.BtCrossRule.Selected = true;
            else
                DoccrossRulesetting.BtCrossRule.Selected = false;

            ReSetInitAlltools();

            // Both preview toggles start unchecked. With a selected camera, exactly one of them
            // becomes checked, depending on whether its VideoStatus is Previewing, and
            // wireeles_top is called only in the previewing case. With no selected camera both
            // stay unchecked.
            t_StopPreview.Checked = false;
            t_Preview.Checked = false;

            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.VideoStatus == VideoStatus.Previewing)
                {
                    t_Preview.Checked = true;
                    t_StopPreview.Checked = false;
                    wireeles_top();
                }
                else
                {
                    t_Preview.Checked = false;
                    t_StopPreview.Checked = true;
                }
            }

            OnSetVideoTool(frame);

            // The chained locals give false to both the previous-picture and next-picture buttons,
            // which hides them.
            var @as = btPrePictrue;
            var at = btNextPicture;
            var by = false;
            ar = by;
            at.Visible = by;
            @as.Visible = ar;
            tabTool.SelectedTab = tabTool.TabPages[0];           //默认选择第一个选项卡
            tabLowerToolbar.SelectedTab = tabLowerToolbar.TabPages[0];           //默认选择第一个选项卡
            tabUpperToolbar.SelectedTab = tabUpperToolbar.TabPages[0];           //默认选择第一个选项卡
            tabUpperToolbar1.SelectedTab = tabUpperToolbar1.TabPages[0];           //默认选择第一个选项卡

            var cb = Page0;
            var cx = Page1;
            var cy = true;
            cx.Enabled = cy;
            cb.Enabled = cy;

            // On the first preview start, only btCameraSetting is disabled and btWorkingMode is
            // left unchanged; otherwise both are enabled. When IsIPCAM_mode is 0, both are enabled
            // again below, whichever branch ran here.
            if (IsfirstStartPreview)
            {
                btCameraSetting.Enabled = false;
            }
            else
            {
                var df = btWorkingMode;
                var dx = btCameraSetting;
                var dy = true;
                dx.Enabled = dy;
                df.Enabled = dy;
               
            }
            // Called directly with null event args so the current video tool selection is applied
            // to the page.
            VideoTool_SelectedIndexChanged(this, null);

            if (IsIPCAM_mode == 0)
            {
                pb_SSKDK0.Visible = true;

                var ft = btWorkingMode;
                var ga = btCameraSetting;
                var gb = true;
                ga.Enabled = gb;
                ft.Enabled = gb;

            }
         
            // Every window listed in wnds.VisibleWindowIndex is hidden and given
            // KoAllowRecvCompasses(0). Only the selected camera's KoWnd then gets 1, so at most
            // one window ends up with the value 1.
            foreach (var index in wnds.VisibleWindowIndex)
            {
                wnds.KoWindows[index].Visible = false;
                wnds.KoWindows[index].KoAllowRecvCompasses(0);
            }
            if (this.frame.SelectedCam != null)
                if (this.frame.SelectedCam.KoWnd != null)
                    this.frame.SelectedCam.KoWnd.KoAllowRecvCompasses(1);

            wnds.BindWindow = false;
        }

        /// <summary>
        /// Keeps videoTool as wide as the left panel of spEx2 each time the splitter moves.
        /// </summary>
        public void spEx2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            videoTool.Width = spEx2.Panel1.Width;
        }
        /// <summary>
        /// Applies frame.CamMode to the camera area. Nothing after DecideOpenCams runs when
        /// frame.openCams is empty. The steps run in a fixed order: InitDevice for every open
        /// camera first, then OnRefreshSelectedCamUI, then the serial check, snap DPI and
        /// StartPreview for each camera. This order means every camera is configured before any
        /// preview starts.
        /// </summary>
        private void OnSetCamSplitMode(FrameClass frame)
        {
            InitCamSplitButton(frame);

            DecideOpenCams(frame);

            if (frame.openCams.Count > 0)
            {
                 // openCams is refreshed before InitVideoSplitWindow docks it and sizes its
                 // screens.
                 this.frame.openCams.Refresh();
                InitVideoSplitWindow(frame);

                foreach (var item in frame.openCams)
                {
                    var camUi = (CamUi)item;
                    if (camUi.OpenStatus == OpenStatus.Open)
                    {
                        InitCamUi(frame, camUi);
                    }
                }

                OnRefreshSelectedCamUI(frame);

                foreach (var item in frame.openCams)
                {
                    var camUi = (CamUi)item;

                    if (camUi.OpenStatus == OpenStatus.Open)
                    {
                        // Each open camera is reset to normal screen mode and fit-size zoom. The
                        // rotation value on the lower toolbar is one control shared by all
                        // cameras, and it is set to 0 only when it is not already 0.
                        camUi.ScreenMode = ScreenMode.Normal;
                        camUi.WndMode = ZoomMode.FitSize;
                        if (theLowerToolbar.TeRotate.Value != 0)
                        {
                            theLowerToolbar.TeRotate.Value = 0;
                        }

                        // SetCheckSN is called with a fixed number and null in three cases: for
                        // the listed device pairs, for a set of product names, or when IsG3_FW is
                        // set. In every other case the hardware serial is read into a
                        // 260-character buffer and compared, ignoring case and as a substring,
                        // with each entry in SNList.DevSN. SetCheckSN(1, serial) is called once
                        // for every matching entry, so two matches mean two calls and no match
                        // means no call.
                        if (camUi.IsDevice("1bcf", "8101") || camUi.IsDevice("0603", "8612")
                        || camUi.IsDevice("19ab", "1050") || camUi.IsDevice("wireless", "cam")
                        || System.Windows.Forms.Application.ProductName == "SelneZo Cam" || System.Windows.Forms.Application.ProductName == "Valmelin FILM READER"
                        || System.Windows.Forms.Application.ProductName == "3R Valmelin  Microscope 03U"
                        || System.Windows.Forms.Application.ProductName == "3R Valmelin  Microscope 03W"
                        || System.Windows.Forms.Application.ProductName == "GR Cam" || System.Windows.Forms.Application.ProductName == "3R Valmelin SSDT Microscope"
                        || System.Windows.Forms.Application.ProductName == "Selvalix Capture" || System.Windows.Forms.Application.ProductName == "MelbeTor-O"
                        || IsG3_FW ||

camUi.IsDevice("0603", "4050") ||

camUi.IsDevice("0603", "4052") ||

camUi.IsDevice("0603", "4060") ||

camUi.IsDevice("0603", "4061") ||

camUi.IsDevice("0603", "4062") ||

camUi.IsDevice("0603", "4063") ||

camUi.IsDevice("0603", "4064") ||

camUi.IsDevice("0603", "4065") ||

camUi.IsDevice("0603", "4090") || camUi.IsDevice("0603", "0300")
                        )
                        {
                            oDshowEx.SetCheckSN(camUi.DevPtr, 537986083, null);
                        }
                        else
                        {
                            System.Text.StringBuilder sntest = new StringBuilder(260);
                            oDshowEx.GetReadHardWareSN(camUi.DevPtr, sntest);
                            foreach (var item44 in SNList.DevSN)

                                if (sntest.ToString().ToLower().Contains(item44.SN.ToString().ToLower()))
                                {
                                    oDshowEx.SetCheckSN(camUi.DevPtr, 1, sntest.ToString());
                                }
                        }

                        if (camUi != null)
                        {
                            // SetSnapDpi is called with 1 and a 0 by 0 size for every open camera.
                            oDshowEx.SetSnapDpi(camUi.DevPtr, 1, new System.Drawing.Size(0, 0));
                        }
                        if (camUi != null)
                        {
                            // Preview starts only when this.frame.IsFirstRunSoftware is false, so
                            // on a first run the cameras are configured but not started here.
                            if (!this.frame.IsFirstRunSoftware)
                            {
                                StartPreview(camUi);
                            }
                        }
                        // For one product name, a new DistortionDialog is built for each open
                        // camera in turn, so the field ends up holding the dialog of the last
                        // camera in openCams.
                        if (System.Windows.Forms.Application.ProductName == "SelneZo Cam")
                        {
                                distortionDialog = new DistortionDialog(camUi);
                            btDistortionSetting.Visible = true;
                        }
                    }

                }

                RunCamSplitScreenWindow(frame);
                // For every product except "SelneZo Cam", all nine video tool buttons are
                // deselected. The resolution lock and pictureBox2 are moved to fixed offsets from
                // the preview resolution combo box, for example 127 px right and 30 px down for
                // the lock.
                if (System.Windows.Forms.Application.ProductName != "SelneZo Cam")
                {
                    // Both branches deselect the same nine buttons and place the lock and
                    // pictureBox2 in the same way. They differ in two points: twoCamBox is shown
                    // only for two screens, and two-screen mode always resets videoTool and
                    // tabPage to index 0, while other modes do so only in Preview app mode.
                    if (this.frame.CamMode == SplitMode.TwoScreen)
                    {
                        videoAdj.twoCamBox.Visible = true;
                        videoTool.SelectedIndex = 0;
                        this.tabPage.SelectedIndex = 0;
                        videoTool.Bt1.Selected = false;
                        videoTool.Bt2.Selected = false;
                        videoTool.Bt3.Selected = false;
                        videoTool.Bt4.Selected = false;
                        videoTool.Bt5.Selected = false;
                        videoTool.Bt6.Selected = false;
                        videoTool.Bt7.Selected = false;
                        videoTool.Bt8.Selected = false;
                        videoTool.Bt9.Selected = false;

                        this.btResLock.Location = new System.Drawing.Point(this.videoAdj.CbPreviewRes.Location.X + 127, this.videoAdj.CbPreviewRes.Location.Y + 30);
                        // pictureBox2 sits 108 px right of and 14 px below the preview resolution
                        // combo box. With the combo box at (10, 20), pictureBox2 lands at (118,
                        // 34) and the lock at (137, 50).
                        this.pictureBox2.Location = new System.Drawing.Point(this.videoAdj.CbPreviewRes.Location.X + 108, this.videoAdj.CbPreviewRes.Location.Y + 14);
                    }
                    else
                    {
                        videoAdj.twoCamBox.Visible = false;
                        if (this.frame.AppMode == AppMode.Preview)
                        {
                            videoTool.SelectedIndex = 0;
                            this.tabPage.SelectedIndex = 0;
                        }
                        videoTool.Bt1.Selected = false;
                        videoTool.Bt2.Selected = false;
                        videoTool.Bt3.Selected = false;
                        videoTool.Bt4.Selected = false;
                        videoTool.Bt5.Selected = false;
                        videoTool.Bt6.Selected = false;
                        videoTool.Bt7.Selected = false;
                        videoTool.Bt8.Selected = false;
                        videoTool.Bt9.Selected = false;

                        this.btResLock.Location = new System.Drawing.Point(this.videoAdj.CbPreviewRes.Location.X + 127, this.videoAdj.CbPreviewRes.Location.Y + 30);
                        this.pictureBox2.Location = new System.Drawing.Point(this.videoAdj.CbPreviewRes.Location.X + 108, this.videoAdj.CbPreviewRes.Location.Y + 14);
                    }
                }
            }
        }
        private void OnSetVideoWindowSplitMode(FrameClass frame)
        {
            InitVideoSplitWindow(frame);
        }
        /// <summary>
        /// Each handler is removed before it is added, so repeated calls leave exactly one
        /// subscription of each. The SplitModeChanged handler is detached while SplitMode is
        /// written, so openCams_SplitModeChanged cannot run for that assignment;
        /// SetCamPreviewRegion is called directly at the end instead.
        /// </summary>
        private void InitVideoSplitWindow(FrameClass frame)
        {
            frame.openCams.SplitModeChanged -= new EventHandler(openCams_SplitModeChanged);
            this.frame.openCams.SplitMode = frame.CamMode;
            frame.openCams.SplitModeChanged += new EventHandler(openCams_SplitModeChanged);

            // openCams is added to the panel only when it is not already there, so calling this
            // again does not add it twice.
            if (!spEx3.Panel1.Controls.Contains(frame.openCams))
            {
                spEx3.Panel1.Controls.Add(frame.openCams);
            }

            frame.openCams.SelectedSplitScreenIndexChanged -= new EventHandler(VideoWnd_SelectedSplitRectIndexChanged);
            frame.openCams.SelectedSplitScreenIndexChanged += new EventHandler(VideoWnd_SelectedSplitRectIndexChanged);

            SetCamPreviewRegion();
        }
        /// <summary>
        /// Dispatches on frame.CamMode to one of three runners. Any other SplitMode value matches
        /// no case and makes no call.
        /// </summary>
        private void RunCamSplitScreenWindow(FrameClass frame)
        {
            SplitMode splitMode = frame.CamMode;
            switch (splitMode)
            {
                case SplitMode.OneScreen:
                    RunCamOneScreen(frame);
                    break;
                case SplitMode.TwoScreen:
                    RunCamTwoScreen(frame);
                    break;
                case SplitMode.TwoScreenAdd:
                    RunCamTwoScreenAdd(frame);
                    break;
            }
        }
        /// <summary>
        /// Sets the split selector's index from the numeric value of frame.CamMode while its
        /// handler is detached. This keeps the sync from re-entering
        /// BtSplitVideo_SelectedIndexChanged and starting OnSetCamSplitMode again. The handler
        /// casts the index straight back to SplitMode, so enum values and selector indexes must use
        /// the same numbering.
        /// </summary>
        private void InitCamSplitButton(FrameClass frame)
        {
            if (frame.BtSplitVideo == null)
            {
                frame.BtSplitVideo = new oTool.SplitVideoScreen();
            }

            if (frame.BtSplitVideo != null)
            {
                theLowerToolbar.SplitVideoScreen.SelectedIndexChanged -= new EventHandler(BtSplitVideo_SelectedIndexChanged);
                theLowerToolbar.SplitVideoScreen.SelectedIndex = (int)frame.CamMode;
                theLowerToolbar.SplitVideoScreen.SelectedIndexChanged += new EventHandler(BtSplitVideo_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// Sizes Screens[0] and Screens[1] of openCams for the current mode and sets the selected
        /// camera's PreRegion from a screen's client area, so openCams needs at least two screens.
        /// In one-screen mode both screens take the full openCams size. In two-screen mode each
        /// takes half the width by integer division, so a width of 1281 gives 640 each, plus the
        /// full height. Other modes change no sizes. Every pass of the loop does the same work, and
        /// with Count at 0 only the final Refresh runs.
        /// </summary>
        public void SetCamPreviewRegion()
        {
            for (int i = 0; i < frame.openCams.Count; i++)
            {
                if (SplitMode.OneScreen == frame.CamMode)
                {
                    frame.openCams.Screens[0].Size = frame.openCams.Size;
                    frame.openCams.Screens[1].Size = frame.openCams.Size;

                    if (frame.SelectedCam != null)
                        frame.SelectedCam.PreRegion = frame.openCams.Screens[0].ClientRectangle;
                }
                else if (SplitMode.TwoScreen == frame.CamMode)
                {
                    frame.openCams.Screens[0].Width = frame.openCams.Width / 2;
                    frame.openCams.Screens[0].Height = frame.openCams.Height;

                    if (frame.SelectedCam != null)
                        frame.SelectedCam.PreRegion = frame.openCams.Screens[0].ClientRectangle;

                    frame.openCams.Screens[1].Width = frame.openCams.Width / 2;
                    frame.openCams.Screens[1].Height = frame.openCams.Height;
                }
                // In one-screen mode, PreRegion is set again from SelectedScreens[0], but only
                // when that screen is the selected camera's ParentWindow.
                if (frame.CamMode == SplitMode.OneScreen)
                {
                    if (frame.SelectedCam != null)
                    {
                        if (frame.openCams.SelectedScreens[0] == frame.SelectedCam.ParentWindow)
                        {
                            frame.SelectedCam.PreRegion = frame.openCams.SelectedScreens[0].ClientRectangle;
                        }
                    }
                }
            }
           this.frame.openCams.Refresh();
        }
        /// <summary>
        /// Recomputes the screen sizes and preview region whenever openCams reports a split mode
        /// change.
        /// </summary>
        private void openCams_SplitModeChanged(object sender, EventArgs e)
        {
            if (frame.openCams.Count >= 2)
            {
            }

            SetCamPreviewRegion();
        }
        private void OpenCams_SplitRectSizeChanged(object sender, EventArgs e)
        {
            SetCamPreviewRegion();
        }
        /// <summary>
        /// The selector index is cast straight to SplitMode, so index 1 gives the member numbered
        /// 1. DrawOneScreenFlag is false only for OneScreen. After OnSetCamSplitMode, all four
        /// video measurement collections are cleared, for both screens.
        /// </summary>
        private void BtSplitVideo_SelectedIndexChanged(object sender, EventArgs e)
        {
            frame.CamMode = (SplitMode)theLowerToolbar.SplitVideoScreen.SelectedIndex;
            if (frame != null)
            {
                if (frame.CamMode == SplitMode.OneScreen)
                {
                    frame.openCams.DrawOneScreenFlag = false;
                }
                else
                {
                    frame.openCams.DrawOneScreenFlag = true;
                }
            }
            OnSetCamSplitMode(frame);
            VideoMeasured_output1.Clear();
            VideoMeasured_delSave1.Clear();
            VideoMeasured_output2.Clear();
            VideoMeasured_delSave2.Clear();

            // Runs when switching to two screens while more than two devices are counted (vCount
            // comes from listCams.Refresh in InitCam). Every display screen is first deselected.
            // Each screen other than SelectedScreens[0] is then selected and sent a
            // left-button-down message at (0, 0), while SelectedScreens[0] gets yellow text and
            // stays deselected.
            if (frame.CamMode == SplitMode.TwoScreen)
            {
                if (frame.vCount > 2)
                {
                    foreach(var pan in frame.openCams.DispalyScreens)
                    {
                        var scrren = pan;
                        scrren.Selected = false;
                    }
                    foreach (var pan in frame.openCams.DispalyScreens)
                    {
                        var scrren = pan;
                        if (scrren != frame.openCams.SelectedScreens[0])
                        {
                            scrren.Selected = true;
                            SendMessage(scrren.Handle, WM_LBUTTONDOWN, 0, 0);
                        }
                        else
                        {
                            scrren.ForeColor = Color.Yellow;
                            scrren.Selected = false;
                        }
                    }

                    // Picks the first camera in the device combo box that is neither SelectedCam
                    // nor a match for IsDevice("wireless", "cam"). If none qualifies, the combo
                    // box is left as it was. Either way, IsOpenTwoCamera is set, SelectedCam is
                    // cleared, and ChooseCams runs.
                    foreach (CamUi item in frame.camUiCtl.cbUvcEnum.Items)
                    {
                        if (frame.SelectedCam != item && !item.IsDevice("wireless", "cam"))
                        {
                            frame.camUiCtl.cbUvcEnum.SelectedItem = item;
                            break;
                        }
                    }
                    IsOpenTwoCamera = true;
                    frame.SelectedCam = null;
                    ChooseCams(frame);
                }
            }
        }
        private void RunCamOneScreen(FrameClass frame)
        {
        }
        private void RunCamTwoScreen(FrameClass frame)
        {
        }
        private void RunCamTwoScreenAdd(FrameClass frame)
        {
        }
        /// <summary>
        /// Refreshes the selected camera's UI whenever openCams reports a new selected split
        /// screen.
        /// </summary>
        private void VideoWnd_SelectedSplitRectIndexChanged(object sender, EventArgs e)
        {
            OnRefreshSelectedCamUI(frame);
        }
        private void CaptureCamControlStatus(FrameClass frame)
        {
        }
        private void ReleaseCamControlStatus(CamUi camUi)
        {
        }
        /// <summary>
        /// Returns false only when listCams.Refresh finds no devices, and the count is stored in
        /// frame.vCount. On every other path it returns true. ChooseCams runs only when openCams
        /// holds fewer cameras than the mode needs: 1 for OneScreen and 2 for any other mode. In
        /// OneScreen mode the selected camera is attached to Screens[0] before that check.
        /// </summary>
        private bool InitCam(FrameClass frame)
        {
            CaptureCamControlStatus(frame);

            frame.vCount = frame.listCams.Refresh();

            if (frame.vCount > 0)
            {
                if (frame.CamMode == SplitMode.OneScreen)
                {
                    if (frame.SelectedCam != null)
                    {
                        frame.SelectedCam.HwndParent = frame.openCams.Screens[0].Handle;
                        frame.SelectedCam.ParentWindow = frame.openCams.Screens[0];
                    }

                    if (frame.openCams.Count >= 1)
                    {
                        return true;
                    }
                }
                else
                {
                    if (frame.openCams.Count >= 2)
                    {
                        return true;
                    }
                }

                ChooseCams(frame);

                return true;
            }

            return false;
        }
        private void InitCamUi(FrameClass frame, CamUi camUi)
        {
            InitDevice(frame, camUi);
        }
        private void CloseDevice(CamUi camUi)
        {
            camUi.OpenStatus = OpenStatus.Close;
        }
        /// <summary>
        /// Only an open camera that is not previewing is configured. For a camera whose VideoStatus
        /// is Stoping, RefreshPreviewRes runs before InitDeivcePreview, whose resolution choice
        /// checks videoAdj.CbPreviewRes, and RefreshSnapRes runs before InitDeviceSnap. Recording
        /// setup comes last.
        /// </summary>
        private void InitDevice(FrameClass frame, CamUi camUi)
        {

            if (camUi.OpenStatus != OpenStatus.Open)
                return;

            if (camUi.VideoStatus == VideoStatus.Previewing)
                return;

            if (camUi.OpenStatus == OpenStatus.Open && camUi.VideoStatus == VideoStatus.Stoping)
            {
                RefreshPreviewRes(camUi);
            }
            InitDeivcePreview(frame, camUi);

            if (camUi.OpenStatus == OpenStatus.Open && camUi.VideoStatus == VideoStatus.Stoping)
            {
                RefreshSnapRes(camUi);
            }
            InitDeviceSnap(frame, camUi);

            InitDeviceRecord(frame, camUi);

            ReleaseCamControlStatus(camUi);
        }
        /// <summary>
        /// Parses the candidate and each CbPreviewRes item with ReadResToInt and returns true when
        /// any item has the same width and height. The match is on the parsed numbers compared as
        /// strings, not on the raw text. The candidate is parsed before the try block, so a failure
        /// there reaches the caller, while a failure inside the loop returns whatever was found so
        /// far.
        /// </summary>
        private bool IsSupPreviewRs(string s_PreviewRes)
        {
            bool IsPR = false;
            int tempIPrW_r = 0;
            int tempIPrH_r = 0;
            ReadResToInt(s_PreviewRes.ToString(), ref tempIPrW_r, ref tempIPrH_r);
            try
            {
                for (int a = 0; a < videoAdj.CbPreviewRes.Items.Count; a++)
                {
                    int tempIPrW = 0;
                    int tempIPrH = 0;
                    ReadResToInt(videoAdj.CbPreviewRes.Items[a].ToString(), ref tempIPrW, ref tempIPrH);
                    if (tempIPrW.ToString().ToLower() == tempIPrW_r.ToString().ToLower() && tempIPrH.ToString().ToLower() == tempIPrH_r.ToString().ToLower())
                    {
                        IsPR = true;
                    }
                }
                return IsPR;
            }
            catch (System.Exception)
            {
                return IsPR;
            }
        }
        /// <summary>
        /// Performs the same parsed width and height check against the CbSnapRes items, with the
        /// same exception handling.
        /// </summary>
        private bool IsSupSnapResRs(string s_SnapRes)
        {
            bool IsPR = false;
            int tempIPrW_r = 0;
            int tempIPrH_r = 0;
            ReadResToInt(s_SnapRes.ToString(), ref tempIPrW_r, ref tempIPrH_r);
            try
            {
                for (int a = 0; a < videoAdj.CbSnapRes.Items.Count; a++)
                {
                    int tempIPrW = 0;
                    int tempIPrH = 0;
                    ReadResToInt(videoAdj.CbSnapRes.Items[a].ToString(), ref tempIPrW, ref tempIPrH);
                    if (tempIPrW.ToString().ToLower() == tempIPrW_r.ToString().ToLower() && tempIPrH.ToString().ToLower() == tempIPrH_r.ToString().ToLower())
                    {
                        IsPR = true;
                    }
                }
                return IsPR;
            }
            catch (System.Exception)
            {
                return IsPR;
            }
        }
        /// <summary>
        /// Attaches the camera to a display screen and sets its preview resolution, graph type,
        /// pipe and hardware functions, and cursor. The resolution is chosen in this order: a fixed
        /// value for the listed device pairs; a fixed value for one product name; on a first run,
        /// 1920×1080 for a serial containing XW3 to XW7, or 2592×1944 when that is supported; and
        /// otherwise the width and height stored in the product's ini file, when supported. An
        /// unsupported candidate or an exception leaves PreviewRes as it was.
        /// </summary>
        private void InitDeivcePreview(FrameClass frame, CamUi camUi)
        {
            camUi.HwndUserMsg = frame.UserMsgWnd;
            int selectedIndex = 0;
            // When several screens are Selected, the last one in DispalyScreens order wins; index
            // 0 is used when none is selected. The screen's Index is then used as a position in
            // Screens.
            foreach (var pan1 in this.frame.openCams.DispalyScreens)
            {
                var scrren = pan1;
                if (scrren.Selected)
                {
                    selectedIndex = scrren.Index;
                }
            }
            if (this.frame != null)
            {
                if (this.frame.CamMode == SplitMode.OneScreen)
                {
                    frame.openCams.DrawOneScreenFlag = false;
                }
                else
                {
                    frame.openCams.DrawOneScreenFlag = true;
                }
            }
            camUi.HwndParent = frame.openCams.Screens[selectedIndex].Handle;
            camUi.ParentWindow = frame.openCams.Screens[selectedIndex];
            camUi.PreRegion = frame.openCams.Screens[selectedIndex].ClientRectangle;

            camUi.WndMode = camUi.WndMode;

            camUi.CallbackUserWndProc = new CallbackDelegateUserWndProc(UserWndProc);

            // A new full screen form is created whenever the existing one is null or already
            // disposed.
            if (camUi.FullScreenForm == null || camUi.FullScreenForm.IsDisposed)
            {
                camUi.FullScreenForm = new FullScreenForm();
            }

            if (!camUi.IsDevice(camUi.Param.UvcPath))
            {
            }

            // Both the preview format and the snap format are set to MJPG for every device.
            camUi.PreviewFormat = "MJPG";
            camUi.SnapFormat = "MJPG";

            // SetWin10Sys is called only when the operating system's major version is 10.
            if (Environment.OSVersion.Version.Major == 10)

            {

                oDshowEx.SetWin10Sys(camUi.DevPtr, true);

            }

            if (!camUi.IsDevice("wireless", "cam"))
            {
                try
                {
                    if (camUi.IsDevice("04f2", "a003") || camUi.IsDevice("04f2", "a002"))
                    {
                        camUi.PreviewRes = "2592 × 1944";
                    }
                    else if(camUi.IsDevice("0c45", "6366")||camUi.IsDevice("0ac8", "c453"))
                    {
                        camUi.PreviewRes = "3264 × 2448";
                    }
                    else if(System.Windows.Forms.Application.ProductName == "GlassQM")
                    {
                        camUi.PreviewRes = "2592 × 1944";
                    }
                    else
                    {
                        if (AppSetZentatoId.Variables.IsFirstRunSoft)
                        {
                            // The serial is read without a null check, and any exception here
                            // falls to the catch below, which keeps the current PreviewRes.
                            string SN= camUi.SN;
                            if(SN.Contains("XW3") || SN.Contains("XW4")|| SN.Contains("XW5")|| SN.Contains("XW6")|| SN.Contains("XW7"))
                                camUi.PreviewRes = "1920×1080";
                            else
                            {
                                if (IsSupPreviewRs("2592×1944"))
                                {
                                    camUi.PreviewRes = "2592×1944";
                                }
                               else
                                {
                                    camUi.PreviewRes = camUi.PreviewRes;
                                }
                            }
                        }
                        else
                        {
                            // The values are read from section DefaultCam of SettingIniFilePath +
                            // \setting\app\ + AppProductName + .ini. For example, W "1920" and H
                            // "1080" give the candidate "1920×1080".
                            string H= oLang.oReadStringFromIni("DefaultCam", "DefaultCamPreviewResH", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            string W = oLang.oReadStringFromIni("DefaultCam", "DefaultCamPreviewResW", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            if (IsSupPreviewRs(W+"×"+H))
                                camUi.PreviewRes = W + "×" + H;
                            else
                                camUi.PreviewRes = camUi.PreviewRes;
                        }
                    }
                }
                catch (System.Exception)
                {
                    camUi.PreviewRes = camUi.PreviewRes;
                }
            }
            else
            {
                //由wifi模块传过来的分辨率

                if (frame.WiFiPreRs == null)
                {
                    camUi.PreviewRes = camUi.PreviewRes;
                }
                else
                {
                    if (IsSupPreviewRs(frame.WiFiPreRs))
                        camUi.PreviewRes = frame.WiFiPreRs;
                    else
                        camUi.PreviewRes = camUi.PreviewRes;
                }
                // For one product name this value is forced after the supported check, and it is
                // then written back to WiFiPreRs.
                if (System.Windows.Forms.Application.ProductName == "GlassQM")
                {
                    camUi.PreviewRes = "2592 × 1944";
                }
                frame.WiFiPreRs = camUi.PreviewRes;

                videoParam.CkLed.Visible = videoParam.TeLed.Visible = false;
                videoAdj.CbSnapRes.Visible = videoAdj.LbcbSnapRes.Visible = false;
                videoAdj.CbSnapFileType.Visible = videoAdj.LbcbSnapFileType.Visible = true;
            }
            // The listed pairs get fixed graph types. The 0c45/64ab pair keeps whatever
            // PreGraphType it already has. All other devices get a type that depends on the
            // product name.
            if (camUi.IsDevice("04f2", "a003") || camUi.IsDevice("04f2", "a002"))
            {
                camUi.PreGraphType = PreGraphType.DynamicEditClip_F1;
            }
            else if (camUi.IsDevice("0c45", "64ab"))
            {
            }
            else if (camUi.IsDevice("0c45", "6366")|| camUi.IsDevice("0ac8", "c453"))
            {
                camUi.PreGraphType = PreGraphType.FrameDynamicEditClip;
            }
            else
            {
                if (System.Windows.Forms.Application.ProductName == "SelneZo Cam")
                {
                    camUi.PreGraphType = PreGraphType.EditClipDistortion;
                }
                else
                {
                    camUi.PreGraphType = PreGraphType.FrameDynamicEditClip;
                }
            }
            // ExternalPipeFunction is NULL for the wireless pair and for a second group. The long
            // device list leaves it unchanged, and every other device gets Edge.
            if (camUi.IsDevice("wireless", "cam"))
            {
                camUi.ExternalPipeFunction = ExternalPipeFunction.NULL;
            }
            else if (camUi.VIDPID == "deviceusb" || camUi.IsDevice("0603", "8612") || camUi.IsDevice("04f2", "9507")
                || camUi.IsDevice("04f2", "3500") || camUi.IsDevice("04f2", "3501")
                || camUi.IsDevice("04f2", "3502") || camUi.IsDevice("04f2", "3503")
                || camUi.IsDevice("0603", "4054")
                 ||
    camUi.IsDevice("0603", "4050") ||
    camUi.IsDevice("0603", "4052") ||
    camUi.IsDevice("0603", "4060") ||
    camUi.IsDevice("0603", "4061") ||
    camUi.IsDevice("0603", "4062") ||
    camUi.IsDevice("0603", "4063") ||
    camUi.IsDevice("0603", "4064") ||
    camUi.IsDevice("0603", "4065") ||
    camUi.IsDevice("0603", "4090") || camUi.IsDevice("0603", "0300")
                )
            {
            }
            else if (camUi.IsDevice("0ac8", "c453")|| camUi.IsDevice("0c45", "6366") || camUi.IsDevice("19ab", "1000")
                || camUi.IsDevice("19ab", "1010") || camUi.IsDevice("19ab", "1015")
                || camUi.IsDevice("19ab", "1020"))
            {
                camUi.ExternalPipeFunction = ExternalPipeFunction.NULL;
                camUi.HardwareFunction = HardwareFunction.NULL;
            }
            else
            {
                camUi.ExternalPipeFunction = ExternalPipeFunction.Edge;

            }

            // Every branch of this chain assigns HardwareFunction, so the final flags come from
            // here. Frame, Ov580 and Polarized are always set. Ov580_Time is added for the 04f2
            // 300a and aa01 pairs, and for the wireless pair unless the product name is in the
            // listed set.
            if (camUi.IsDevice("04f2", "300a") || camUi.IsDevice("04f2", "aa01"))
            {
                camUi.HardwareFunction = HardwareFunction.Frame | HardwareFunction.Ov580 | HardwareFunction.Polarized | HardwareFunction.Ov580_Time;
            }
            else if (camUi.IsDevice("wireless", "cam"))
            {
                if (System.Windows.Forms.Application.ProductName == "Micro Capture" || System.Windows.Forms.Application.ProductName == "SelneZo Capture" || System.Windows.Forms.Application.ProductName == "BRAREREX View 2"
                    || System.Windows.Forms.Application.ProductName == "JCAM" || System.Windows.Forms.Application.ProductName == "Valmelin Microscope" || System.Windows.Forms.Application.ProductName == "dorrevex"
                    || System.Windows.Forms.Application.ProductName == "BelveVio Micro Capture" || System.Windows.Forms.Application.ProductName == "SPI Microscope" || System.Windows.Forms.Application.ProductName == "selvanor"
                    || System.Windows.Forms.Application.ProductName == "LIOO光学显微镜相机" || System.Windows.Forms.Application.ProductName == "3R Valmelin Microscope" || System.Windows.Forms.Application.ProductName == "PelneMex"
                    || System.Windows.Forms.Application.ProductName == "Prime Cam" || System.Windows.Forms.Application.ProductName == "Ixrozo" || System.Windows.Forms.Application.ProductName == "Valmelin microscope adapter"
                    || System.Windows.Forms.Application.ProductName == "Collimator Capture" || System.Windows.Forms.Application.ProductName == "PTI Micro Capture" || System.Windows.Forms.Application.ProductName == "Micro USB"
                    || System.Windows.Forms.Application.ProductName == "MDS-5G WIFI" || System.Windows.Forms.Application.ProductName == "MIRACRO CAPTURE" || System.Windows.Forms.Application.ProductName == "Image Capture"
                    || System.Windows.Forms.Application.ProductName == "JC Cam")
                {
                    camUi.HardwareFunction = HardwareFunction.Frame | HardwareFunction.Ov580 | HardwareFunction.Polarized;
                }
                else
                {
                    camUi.HardwareFunction = HardwareFunction.Frame | HardwareFunction.Ov580 | HardwareFunction.Polarized | HardwareFunction.Ov580_Time;
                }
            }
            else
            {
                camUi.HardwareFunction = HardwareFunction.Frame | HardwareFunction.Ov580 | HardwareFunction.Polarized;
            }

            // The cursor function is set to Hand for every camera.
            camUi.CursorFunction = CursorFunction.Hand;
        }

    }
}
