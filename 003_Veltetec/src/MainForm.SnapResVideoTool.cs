/*
 * Handles the snapshot resolution, snapshot file type and video tool selectors of the main form,
 * and lays out the clip, firmware mode and white balance controls. A snapshot resolution change
 * first pauses grabbing and the wireless timer. It then stores the value on the selected camera,
 * mirrors it into the preview resolution while the lock is on, restarts the preview, re-applies
 * the clip mode and resumes what it paused. A tool change writes the selector index into
 * frame.VideoToolType, and OnSetVideoTool pushes it back with the handler detached. It then picks
 * the tab page, highlights one button and resets the camera window's cursor mode.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, IMessageFilter
	{
        /// <summary>
        /// Size-setting window; an open instance that is not disposed is closed on every video tool
        /// change.
        /// </summary>
        public ImageSizeSet iss;
        public Veltetec.oComponent.TabControlEx tabTool;
        public Veltetec.oTool.VideoTool videoTool;
        public System.Windows.Forms.Label lbVideoToolsText;
        public Veltetec.oTool.VideoAdj videoAdj;
        public Veltetec.oTool.VideoParam videoParam;
        public Veltetec.oComponent.TabControlEx TabPicMes;
        public System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Resolution lock button; its images are replaced when choosing 3200×2400 releases the
        /// lock.
        /// </summary>
        public Veltetec.oComponent.TipButton btResLock;
		/// <summary>
		/// Timer for wireless cameras; it is disabled while a snapshot resolution change restarts
		/// the preview and re-enabled afterwards.
		/// </summary>
		public System.Windows.Forms.Timer WifiLedTimer;
		private Veltetec.oComponent.GroupBoxEx G3_fw_mode_GBox;
		private Veltetec.oComponent.GroupBoxEx G3_WBfanWeiBox;
		private Veltetec.oComponent.RadioButtonEx rd7500;
		private Veltetec.oComponent.RadioButtonEx rd4000;
		private System.Windows.Forms.CheckBox ck_hdr;
		public System.Windows.Forms.PictureBox plG3_fw_mode_GBox;
		private System.Windows.Forms.Label lbrd4000;
		private System.Windows.Forms.Label lbrdlowlight;
        /// <summary>
        /// Panel that is docked to fill and brought to the front after a resolution change while
        /// the grabber thread is open.
        /// </summary>
        public System.Windows.Forms.Panel pb_SSKDK0;
		private Veltetec.oComponent.RadioButtonEx RdZinXian;


        /// <summary>
        /// Runs when the user picks a snapshot resolution. Grabbing, the wireless timer and the LED
        /// value are put on hold first, the preview is restarted with the new value, and each is
        /// restored afterwards. It returns early when no camera is selected or the value is
        /// unchanged, so the preview is not restarted for nothing.
        /// </summary>
        private void CbSnapRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            CamUi camUi = frame.SelectedCam;

            if (camUi == null)
                return;

            var CbSnapRes = videoAdj.CbSnapRes.SelectedItem as String;

            if (camUi.SnapRes.Equals(CbSnapRes))
                return;

            // Clearing IsGetImage holds frame grabbing during the restart; it is set back to true
            // at the end of this handler.
            if (Is_Open_grabberThread)
            {
                IsGetImage = false;
            }


            // The camera's LED value is saved on the frame before the restart; the same condition
            // at the end starts Tread_LedSetting. The two excluded device IDs skip both steps.
            if (frame.SelectedCam.LedValue.Support == 1 && !frame.SelectedCam.IsDevice("04f2", "a007") && !frame.SelectedCam.IsDevice("04f2", "a011"))
                frame.CurrentLEDValue = camUi.LedValue.Val;

            if (camUi.IsDevice("wireless", "cam"))
            {
                if (WifiLedTimer != null) WifiLedTimer.Enabled = false;
            }

            camUi.SnapRes = CbSnapRes;

            camUi.SnapRes = CbSnapRes;

            // With the lock on, the loop only checks whether the chosen snapshot resolution is
            // also offered as a preview resolution. If the preview list has it, the preview is set
            // to the same value. If the list lacks it, the preview resolution stays as it was.
            if (frame.IsResLock)
            {
                bool in_Prew_res_item = false;
                for (int i = 0; i < videoAdj.CbPreviewRes.Items.Count; i++)
                {
                    var str_item_CbPreviewRes = videoAdj.CbPreviewRes.Items[i].ToString();

                    if (videoAdj.CbSnapRes.SelectedItem.ToString() == videoAdj.CbPreviewRes.Items[i].ToString())
                    {
                        in_Prew_res_item = true;
                        break;
                    }
                }

                // 3200×2400 releases the lock instead: the flag is cleared, the button's images
                // are replaced and the no-clip box is ticked.
                if (camUi.SnapRes != "3200×2400")
                {
                    if (in_Prew_res_item)
                    {
                        camUi.PreviewRes = CbSnapRes;
                        // The handler is detached while the preview box is set, so this assignment
                        // does not run CbPreviewRes_SelectedIndexChanged.
                        videoAdj.CbPreviewRes.SelectedIndexChanged -= CbPreviewRes_SelectedIndexChanged;
                        videoAdj.CbPreviewRes.SelectedItem = CbSnapRes;
                        videoAdj.CbPreviewRes.SelectedIndexChanged += CbPreviewRes_SelectedIndexChanged;
                    }
                }
                else
                {
                    frame.IsResLock = false;
                    btResLock.ImageDefault = Properties.Resources.NewLock1B;
                    btResLock.ImageOver = Properties.Resources.NewLock1B;
                    videoAdj.CkNoClip.Checked = true;
                }
            }
            // StartPreview runs only after SnapRes and, when locked, PreviewRes have been stored
            // on the camera.
            StartPreview(camUi);

            SetZoomControlDisplay();
            // Re-applies the clip mode of the first ticked box in this order. No clip gives edge
            // check None and a full region. Single and multiple clip use Auto edge checking with
            // their own region. Each property is compared first, so an unchanged value is not
            // assigned again.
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
                // Manual single clip routes window messages to the video window and sets the hand
                // cursor. Its edge check status ends as Manual and its region as SingleClip.
                frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;
                frame.SelectedCam.CursorFunction = CursorFunction.Hand;
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
            }


            // The same three FindControl calls also run after every tool change in
            // VideoTool_SelectedIndexChanged.
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);



            // Restores the wireless timer disabled at the top of this handler.
            if (camUi.IsDevice("wireless", "cam"))
            {
                if (WifiLedTimer != null) WifiLedTimer.Enabled = true; 
            }

            if (frame.SelectedCam.LedValue.Support == 1 && !frame.SelectedCam.IsDevice("04f2", "a007") && !frame.SelectedCam.IsDevice("04f2", "a011"))
            {
                // The LED setting runs on its own thread, which is started and not joined, so the
                // UI thread does not wait for it.
                Thread LEDSetting = new Thread(new ThreadStart(Tread_LedSetting));
                LEDSetting.Start();
            }

            // With the grabber thread open, the panel is docked and raised, and grabbing resumes
            // by setting IsGetImage back to true.
            if (Is_Open_grabberThread)
            {
                pb_SSKDK0.Dock = DockStyle.Fill;
                pb_SSKDK0.Visible = true;
                pb_SSKDK0.BringToFront();
                IsGetImage = true;
                System.Threading.Thread.Sleep(1);
                
            }

           
        }

      

        /// <summary>
        /// Fills the snapshot file type box with five types and selects the type stored on the
        /// camera. With no camera the list is refilled but no item is selected.
        /// </summary>
        private void RefreshSnapFileType(CamUi camUi)
        {
            var combBox = videoAdj.CbSnapFileType;

            // Existing items are cleared before the list is refilled, so the five types appear
            // only once.
            if (combBox.Items.Count > 0)
            {
                combBox.Items.Clear();
            }

            combBox.Items.AddRange(new string[] {
                ".jpg",
                ".bmp", 
                ".png",
                ".tiff",
                ".pdf"
            });

            if (camUi != null)
            {
                combBox.SelectedItem = camUi.SnapFileType;
            }

            // Removing before adding keeps exactly one subscription however often this method
            // runs. Removing a handler that is not attached does nothing.
            combBox.SelectedIndexChanged -= CbSnapFileType_SelectedIndexChanged;
            combBox.SelectedIndexChanged += CbSnapFileType_SelectedIndexChanged;
        }

        /// <summary>
        /// Stores the chosen file type on the selected camera and ignores an unchanged value. Focus
        /// then moves to the video tool strip.
        /// </summary>
        private void CbSnapFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CamUi camUi = frame.SelectedCam;

            if (camUi == null)
                return;

            var CbSnapFileType = videoAdj.CbSnapFileType.SelectedItem as String;

            if (camUi.SnapFileType.Equals(CbSnapFileType))
                return;

            camUi.SnapFileType = CbSnapFileType;

            videoTool.Focus();
        }


       /// <summary>
       /// Pushes frame.VideoToolType back into the tool selector, using the enum value directly as
       /// the index. VideoTool_SelectedIndexChanged calls this method. The handler is detached
       /// around the assignment so that setting SelectedIndex here cannot run it again.
       /// </summary>
       private void OnSetVideoTool(FrameClass frame)
        {
            if (frame.VideoTool != null)
            {
                frame.VideoTool.SelectedIndexChanged -= VideoTool_SelectedIndexChanged;
                frame.VideoTool.SelectedIndex = (int)frame.VideoToolType;
                frame.VideoTool.SelectedIndexChanged += VideoTool_SelectedIndexChanged;
            }

            // Only VideoParam needs more: tabTool takes videoTool's current index. Other tool
            // types leave tabTool unchanged.
            switch (frame.VideoToolType)
            {
                case VideoToolType.VideoParam:
                    tabTool.SelectedIndex = videoTool.SelectedIndex;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Runs when a tool is chosen. The index becomes the frame's tool type. The tab page,
        /// button highlight, caption and camera window mode are then brought in line with it.
        /// </summary>
        private void VideoTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            FrameClass frame = this.frame;
            frame.VideoToolType = (VideoToolType)frame.VideoTool.SelectedIndex;
            OnSetVideoTool(frame);



            // On G3 firmware, changing tool cancels a user exposure or user white balance pick in
            // progress. Both modes go to None, edge checking is turned off and the redraw mode is
            // reset.
            if (IsG3_FW)
            {
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.UserExp_Mode == UserExp_Mode.E_User_Exp || frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB)
                    {
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                        frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                        frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                        frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                    }
                }
            }


            // Only enabled buttons are deselected; a disabled button keeps its Selected state. The
            // switch below then selects one button for indexes 0 to 10, and none for any other
            // index.
            if (videoTool.Bt0.Enabled) videoTool.Bt0.Selected = false;
            if (videoTool.Bt1.Enabled) videoTool.Bt1.Selected = false;
            if (videoTool.Bt2.Enabled) videoTool.Bt2.Selected = false;
            if (videoTool.Bt3.Enabled) videoTool.Bt3.Selected = false;
            if (videoTool.Bt4.Enabled) videoTool.Bt4.Selected = false;
            if (videoTool.Bt5.Enabled) videoTool.Bt5.Selected = false;
            if (videoTool.Bt6.Enabled) videoTool.Bt6.Selected = false;
            if (videoTool.Bt7.Enabled) videoTool.Bt7.Selected = false;
            if (videoTool.Bt8.Enabled) videoTool.Bt8.Selected = false;
            if (videoTool.Bt9.Enabled) videoTool.Bt9.Selected = false;
            if (videoTool.Bt10.Enabled) videoTool.Bt10.Selected = false;


            // The page index has to match the selector index; an index outside TabPages throws. On a
            // picture the draw, measure and text pages are the document's own (Page11, Page13, Page18).
            int page = frame.VideoTool.SelectedIndex;
            // For example, index 3 in Doc mode gives page 13, while index 5 stays page 5 in either
            // mode.
            if (frame.AppMode == AppMode.Doc) page = page == 2 ? 11 : page == 3 ? 13 : page == 8 ? 18 : page;
            tabPage.SelectedTab = tabPage.TabPages[page];
            // Each case highlights videoTool's button but takes the caption from frame.VideoTool's
            // button. Only case 3 leaves TabPicMes on its current page, and it attaches the camera
            // window's measurement events instead.
            switch (frame.VideoTool.SelectedIndex)
            {
                case 0:
                    videoTool.Bt0.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt0.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 1:
                    videoTool.Bt1.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt1.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 2:
                    videoTool.Bt2.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt2.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 3:
                    videoTool.Bt3.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt3.Text;
                    if (frame.SelectedCam != null)
                    {
                        if (frame.SelectedCam.KoWnd != null)
                        {
                            // Each event is removed and then added, so returning to this tool does
                            // not stack duplicate handlers on the same window.
                            frame.SelectedCam.KoWnd.OnAddCalcEntity -= KoWnd_OnAddCalcEntity;
                            frame.SelectedCam.KoWnd.OnAddCalcEntity += KoWnd_OnAddCalcEntity;
                            frame.SelectedCam.KoWnd.OnCreateDemarcate -= KoWnd_OnCreateDemarcate;
                            frame.SelectedCam.KoWnd.OnCreateDemarcate += KoWnd_OnCreateDemarcate;
                            frame.SelectedCam.KoWnd.OnCalcEntityChanged -= KoWnd_OnCalcEntityChanged;
                            frame.SelectedCam.KoWnd.OnCalcEntityChanged += KoWnd_OnCalcEntityChanged;
                            frame.SelectedCam.KoWnd.OnRButtonUP -= KoWnd_OnRButtonUP;
                            frame.SelectedCam.KoWnd.OnRButtonUP += KoWnd_OnRButtonUP;
                            frame.SelectedCam.KoWnd.OnDemarcateChanged -= KoWnd_OnDemarcateChanged;
                            frame.SelectedCam.KoWnd.OnDemarcateChanged += KoWnd_OnDemarcateChanged;
                        }
                    }
                    break;
                case 4:
                    videoTool.Bt4.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt4.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 5:
                    videoTool.Bt5.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt5.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 6:
                    videoTool.Bt6.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt6.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 7:
                    videoTool.Bt7.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt7.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 8:
                    videoTool.Bt8.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt8.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 9:
                    videoTool.Bt9.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt9.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
                case 10:
                    videoTool.Bt10.Selected = true;
                    lbVideoToolsText.Text = frame.VideoTool.Bt10.Text;
                    TabPicMes.SelectedIndex = 0;
                    break;
            }

            if (iss != null)
            {
                if (!iss.IsDisposed)
                    iss.Close();
            }

            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            CamUi camUi = frame.SelectedCam;
            if (camUi != null)
            {
                // After every tool change the camera window is put into function mode 6, messages
                // go to the video window, and the cursor becomes the hand.
                if (camUi.KoWnd != null)
                {
                    camUi.KoWnd.KoSetFunctionMode(6);
                    camUi.HwndSystemMsg = camUi.HwndVideo;
                    camUi.CursorFunction = CursorFunction.Hand;
                }
            }

        }


        /// <summary>
        /// Positions the clip, firmware mode and white balance controls of the adjustment panel,
        /// and does nothing unless IsG3_FW is set. The layout depends on whether the clip box is
        /// visible, the product name, Is_1200UsbCamera and the language file.
        /// </summary>
        private void ReSet_KOWndClipBox_Location()
        {
            if (IsG3_FW == false)
                return;

            int PadingX = 0;

            PadingX = 0;
            // On every call both labels are hidden and rd4000 is placed 25 pixels below rd7500.
            lbrd4000.Visible = lbrdlowlight.Visible = false;
            rd4000.Location = new System.Drawing.Point(rd4000.Location.X, rd7500.Location.Y + 25);
            // With the clip box hidden the groups sit near the top, with the mode group at y 9.
            // With it visible (the outer else below) the mode group sits at y 195.
            if (videoAdj.KOWndClipBox.Visible == false)
            {

                // For this product name the mode group and its picture are hidden, though both
                // groups are still positioned.
                if (Application.ProductName == "Collimator Capture")
                {
                    if (Is_1200UsbCamera == false)
                    {
                        videoAdj.Location = new Point(-7, videoAdj.Location.Y);

                        G3_fw_mode_GBox.Visible = false;
                        plG3_fw_mode_GBox.Visible = false;
                        G3_fw_mode_GBox.Location = new Point(26, 9);
                        G3_WBfanWeiBox.Location = new Point(26, 92);
                        ck_hdr.Location = new System.Drawing.Point(39, 184 + PadingX);
                        ck_hdr.Visible = false;
                    }
                }
                else
                {
                    if (IsG3_FW)
                    {
                        if (Is_1200UsbCamera == false)
                        {
                            PadingX = 0;
                            // PadingX widens the gap above the preview resolution row for some
                            // language files. It is 25 for one file, 25 for another only while the
                            // white balance group is visible, and 0 otherwise. For example,
                            // PadingX 25 gives a top margin of 225 and puts ck_hdr at y 209.
                            if (frame.LangFileName == "0x0804.ini")
                                PadingX = 0;
                            else if (frame.LangFileName == "0x0409.ini")
                                PadingX = 25;
                            else if (frame.LangFileName == "0x040c.ini")
                            {
                                if (G3_WBfanWeiBox.Visible == true)
                                {
                                    PadingX = 25;

                                    // These fixed sizes replace AutoSize on the save, white
                                    // balance and resolution labels and the 4K box, so they keep
                                    // these dimensions in this layout.
                                    videoParam.plSaveVideoParam.AutoSize = false;
                                    videoParam.plSaveVideoParam.Width = 145;
                                    videoParam.plSaveVideoParam.Height = 50;
                                    videoParam.CkSaveVideoParam.AutoSize = false;
                                    videoParam.CkSaveVideoParam.Width = 145;
                                    videoParam.CkSaveVideoParam.Height = 50;
                                    videoParam.plOneWB.AutoSize = false;
                                    videoParam.plOneWB.Width = 145;
                                    videoParam.plOneWB.Height = 35;
                                    videoParam.lbbtOneWB.AutoSize = false;
                                    videoParam.lbbtOneWB.Width = 145;
                                    videoParam.lbbtOneWB.Height = 35;
                                    videoParam.plUserWB.AutoSize = false;
                                    videoParam.plUserWB.Width = 142;
                                    videoParam.plUserWB.Height = 35;
                                    videoParam.lbbtUserWB.AutoSize = false;
                                    videoParam.lbbtUserWB.Width = 142;
                                    videoParam.lbbtUserWB.Height = 35;

                                    videoAdj.pllbcbPreviewRes.Width = 120;
                                    videoAdj.pllbcbPreviewRes.Height = 35;
                                    videoAdj.lbcbPreviewRes.Width = 120;
                                    videoAdj.lbcbPreviewRes.Height = 35;
                                    videoAdj.pllbcbSnapRes.Width = 120;
                                    videoAdj.pllbcbSnapRes.Height = 35;
                                    videoAdj.lbcbSnapRes.Width = 120;
                                    videoAdj.lbcbSnapRes.Height = 35;
                                    videoAdj.Ck_ImageAdd_4K_3840.AutoSize = false;
                                    videoAdj.Ck_ImageAdd_4K_3840.Width = 145;
                                    videoAdj.Ck_ImageAdd_4K_3840.Height = 50;
                                }
                            }
                            videoAdj.Location = new Point(-7, videoAdj.Location.Y);
                            videoAdj.pllbcbPreviewRes.Margin = new Padding(3, 200 + PadingX, 3, 3);
                            G3_fw_mode_GBox.Visible = true;
                            G3_fw_mode_GBox.Location = new Point(26, 9);
                            // A hidden RdZinXian is shown, and the mode group's height is set to
                            // 90 along with it.
                            if (RdZinXian.Visible == false)
                            {
                                RdZinXian.Visible = true;
                                G3_fw_mode_GBox.Height = 90;
                            }
                            G3_WBfanWeiBox.Location = new Point(26, G3_fw_mode_GBox.Location.Y + G3_fw_mode_GBox.Height);
                            G3_WBfanWeiBox.Location = new Point(26,110);
                            ck_hdr.Location = new System.Drawing.Point(39, 184 + PadingX);
                            ck_hdr.Visible = false;
                        }
                    }
                    else
                    {
                        if (Is_1200UsbCamera == false)
                        {
                            videoAdj.Location = new Point(-7, videoAdj.Location.Y);
                            videoAdj.pllbcbPreviewRes.Margin = new Padding(3, 200 + PadingX, 3, 3);
                            G3_WBfanWeiBox.Location = new Point(26, G3_fw_mode_GBox.Location.Y + G3_fw_mode_GBox.Height);
                            ck_hdr.Location = new System.Drawing.Point(39, 184 + PadingX);
                            ck_hdr.Visible = false;
                        }
                    }
                }
            }
            else
            {
                // PadingX is still 0 in this branch, so the top margin is 200 and ck_hdr lands at
                // y 364.
                if (Is_1200UsbCamera == false)
                {
                    videoAdj.pllbcbPreviewRes.Margin = new Padding(3, 200 + PadingX, 3, 3);
                    G3_fw_mode_GBox.Visible = true;
                    G3_fw_mode_GBox.Location = new Point(26, 195);
                    G3_WBfanWeiBox.Location = new Point(26, 275);
                    ck_hdr.Location = new System.Drawing.Point(39, 364 + PadingX);
                    ck_hdr.Visible = false;
                }
            }
            // Both are placed relative to the preview resolution box. For example, a box at (10,
            // 40) puts btResLock at (137, 70) and pictureBox2 at (118, 54).
            btResLock.Location = new Point(videoAdj.CbPreviewRes.Location.X + 127, videoAdj.CbPreviewRes.Location.Y + 30);
            pictureBox2.Location = new Point(videoAdj.CbPreviewRes.Location.X + 108, videoAdj.CbPreviewRes.Location.Y + 14);
        }
    }
}
