/*
 * Applies and saves the on-screen scale settings entered in SetScaleform, and drives two capture
 * dialogs, showform and camFullopBottom, that each take two snapshots in turn. For the scale,
 * SetScaleformbtOK_Click checks and parses the text boxes, pushes length, unit and width to the
 * view chosen by the app mode, then writes the same values to the product's ini file. Each capture
 * dialog is prepared by a setting method that localizes it, wires its handlers and disables the
 * resolution combos in videoAdj. Its OK handler takes the first shot and swaps in OK2, and OK2
 * takes the second and swaps back. Its FormClosing handler re-enables the combos and restores the
 * selected camera's clip mode from the videoAdj check boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Media;//20150402

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Validates, parses and applies the scale. A check that fails returns early, so nothing is
        /// applied or saved. The dialog is not closed here.
        /// </summary>
        private void SetScaleformbtOK_Click(object sender, EventArgs e)
        {
            // Both text boxes must be non-empty before any parsing. The width must then parse as
            // an int from 1 to 20 inclusive, so 20 passes, while 0 or 21 shows message 76.
            if (SetScaleform.txtLength.Text.ToString() == "")//20150402
            {
                MsgFromIni2(73); return;//請輸入長度
            }
            else if (SetScaleform.txtWidth.Text.ToString() == "")//20150402
            {
                MsgFromIni2(74); return;//請輸入寬度
            }
            else if (int.Parse(SetScaleform.txtWidth.Text.ToString()) > 20 || int.Parse(SetScaleform.txtWidth.Text.ToString()) < 1)//20150402
            {
                MsgFromIni2(76); return;//寬度請設定1-20
            }
            else
            {

                // A leading dot gets a zero in front, so ".5" becomes "0.5" in the box and is
                // split into "0" and "5" below. The empty check above means Substring(0, 1) always
                // has a character to read.
                if (SetScaleform.txtLength.Text.ToString().Substring(0, 1) == ".") SetScaleform.txtLength.Text = "0" + SetScaleform.txtLength.Text.ToString();
                String o = SetScaleform.txtLength.Text.ToString();
                String o1 = SetScaleform.txtLength.Text.ToString();
                float txtLength; //data   
                // A length without a dot is read as a whole number. Text that TryParse rejects
                // ends the handler silently, with nothing applied or saved.
                if (!o1.Contains("."))
                {
                    int whole;
                    if (!int.TryParse(o1.ToString(), out whole)) return;
                    txtLength = (float)whole;
                }
                else
                {
                    // With a dot, the integer part goes to after and the digits behind the dot go
                    // to before. checkpoint counts those digits as text, so leading zeros still
                    // set the scale: "1.05" gives after 1, before 5 and checkpoint 2, and 1 + 5 /
                    // 100 = 1.05.
                    String[] temp = o1.Split('.');
                    int checkpoint = temp[1].Length;
                    int after;
                    int before = 0;
                    if (!int.TryParse(temp[0].ToString(), out after)) return;
                    // An empty fraction, as in "3.", leaves before at 0 and checkpoint at 0, so
                    // Math.Pow gives 1 and the length is 3.
                    if (temp[1] != "" && !int.TryParse(temp[1].ToString(), out before)) return;
                    txtLength = after + before / (float)Math.Pow(10, checkpoint);
                }
                // Preview mode targets MultipleScreen when IsIPCAM_mode is 0, and the selected
                // camera's window otherwise. Doc mode targets the selected window in wnds. In any
                // other mode nothing is applied, but the settings are still saved below.
                if (frame.AppMode == AppMode.Preview)//20150402
                {
                    if (IsIPCAM_mode == 0)
                    {
                        // All three parameters are set first, and only then are KoUpdateAllEntity
                        // and KoShowScale called. Every branch below keeps this same order.
                        MultipleScreen.KoSetFloatParam(59, txtLength); //scale KoSetFloatParam會強制更改所有entity for 尺規所帶.unit屬性
                        MultipleScreen.KoSetParam(63, 0, SetScaleform.cbScaleUnit.SelectedIndex);//unit
                        MultipleScreen.KoSetParam(62, 0, int.Parse(SetScaleform.txtWidth.Text.ToString()));//size
                        MultipleScreen.KoUpdateAllEntity(3);
                        MultipleScreen.KoShowScale(1);
                    }
                    else
                    {
                        CamUi cam = frame.SelectedCam;
                        // With no selected camera the handler returns here, so the settings are
                        // neither applied nor written to the ini file.
                        if (cam == null) return;
                        cam.KoWnd.KoSetFloatParam(59, txtLength); //scale
                        cam.KoWnd.KoSetParam(63, 0, SetScaleform.cbScaleUnit.SelectedIndex);//unit
                        cam.KoWnd.KoSetParam(62, 0, int.Parse(SetScaleform.txtWidth.Text.ToString()));//size
                        cam.KoWnd.KoUpdateAllEntity(3);
                        cam.KoWnd.KoShowScale(1);

                    }
                }
                else if (frame.AppMode == AppMode.Doc)//20150402
                {

                    // SelectedWindowIndex picks the target in wnds.KoWindows, and the same five
                    // calls run in the same order as in preview mode.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFloatParam(59, txtLength); //scale
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(63, 0, SetScaleform.cbScaleUnit.SelectedIndex);//unit
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(62, 0, int.Parse(SetScaleform.txtWidth.Text.ToString()));//size
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoUpdateAllEntity(3);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoShowScale(1);
                }

                // 20150402
                try
                {
                    // Four keys under ScaleParam are written to
                    // SettingIniFilePath\setting\app\<AppProductName>.ini. The length is saved as
                    // the parsed float, so ".5" is stored as 0.5, while the width is saved as
                    // typed. Anything reading the width must use the key spelling ScaleWidht.
                    // Exceptions are swallowed, so a failed write leaves the scale applied on
                    // screen but unsaved.
                    oLang.WritePrivateProfileString("ScaleParam", "ckbackdrop", SetScaleform.ckbackdrop.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("ScaleParam", "cbScaleUnit", SetScaleform.cbScaleUnit.SelectedIndex.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("ScaleParam", "ScaleLength", txtLength.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("ScaleParam", "ScaleWidht", SetScaleform.txtWidth.Text.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Closes the scale dialog only when it exists and is not yet disposed, so a click after
        /// disposal does nothing.
        /// </summary>
        private void SetScaleformbtCancel_Click(object sender, EventArgs e)
        {
            if (SetScaleform != null) if (!SetScaleform.IsDisposed)
                {
                    SetScaleform.Close();
                }
        }

        /// <summary>
        /// Prepares showform for a two-shot capture without showing it. It makes the main form its
        /// owner, copies the colors and current font, and loads each caption from the language ini.
        /// It starts with only OK visible and puts the selected camera into automatic edge checking
        /// with a single-clip region.
        /// </summary>
        public void showformSetting()
        {
            showform.Owner = this;//2015file04301217 add for form top
            showform.BackColor = this.BackColor;//2015file04301217 add for form top
            showform.ForeColor = this.ForeColor;//2015file04301217 add for form top

            //labels color setting
            showform.Label1.ForeColor = this.ForeColor;
            showform.Label1.BackColor = this.BackColor;

            showform.Font = frame.CurFont;//2015file04301217 add for form top
            showform.Text = this.Text; //2015file04301217 add for form top

            showform.Label1.Font = frame.CurFont;
            showform.Label1.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_Label777");
            showform.OK.Font = frame.CurFont;
            showform.OK.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_OK");
            showform.OK2.Font = frame.CurFont;
            showform.OK2.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_OK2");

            showform.ManualSingleClip.Font = frame.CurFont;
            showform.ManualSingleClip.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_ManualSingleClip");

            showform.OK2.Visible = false;
            // Each handler is removed before it is added, so calling this every time the dialog
            // opens leaves one subscription per event instead of one more per call.
            showform.OK.Click -= new EventHandler(OK_Click);
            showform.OK.Click += new EventHandler(OK_Click);
            showform.OK2.Click -= new EventHandler(OK2_Click);
            showform.OK2.Click += new EventHandler(OK2_Click);

            showform.ManualSingleClip.CheckedChanged -= new EventHandler(ManualSingleClip_CheckedChanged);
            showform.ManualSingleClip.CheckedChanged += new EventHandler(ManualSingleClip_CheckedChanged);//20171128

            showform.FormClosing -= new FormClosingEventHandler(showform_FormClosing);
            showform.FormClosing += new FormClosingEventHandler(showform_FormClosing);

            #region ----20171103 edit for camsetting ckNoClip CkSingleClip CkMutilClip CkManualSingleClip Enebled=false----
            // Only the resolution combos that are visible are disabled while the dialog is in use,
            // and showform_FormClosing turns them back on.
            if (videoAdj.CbPreviewRes.Visible)
            {
                videoAdj.CbPreviewRes.Enabled = false;
            }

            if (videoAdj.CbSnapRes.Visible)
            {
                videoAdj.CbSnapRes.Enabled = false;
            }
            #endregion

            // This is the starting mode that ManualSingleClip toggles against; unchecking that box
            // sets EdgeCheckStatus back to Auto.
            frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;//2015666 for Edge mode2
            frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;//2015666 for Edge mode2

        }

        /// <summary>
        /// ......在showform上的ManualSingleClip checkbox按下或取消的話，在冰棒上就會產生出框並可進行手動單一切割....
        /// </summary>
        private void ManualSingleClip_CheckedChanged(object sender, EventArgs e)//20171128
        {
            // Checking switches edge checking to Manual and routes system messages to the video
            // window with a hand cursor. Unchecking restores only Auto and leaves the message
            // handle and cursor as they were.
            if (showform.ManualSingleClip.Checked)
            {
                //單一手動(.....先設Mode.......)
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;
                frame.SelectedCam.CursorFunction = CursorFunction.Hand;
            }
            else
            {
                //自動(.....先設Mode.......)
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
            }
        }

        //點選傳送      
        private void OK_Click(object sender, EventArgs e)
        {
            // 20171103 add for check .pdf
            if (videoAdj.CbSnapFileType.SelectedItem.ToString() == ".pdf")
            {
                // A .pdf snapshot file type is refused here: message 18 is shown and no shot is
                // taken.
                MsgFromIni2(18);
            }
            else
            {
                // First step of the pair. OK stays disabled until the shot is taken and the
                // buttons are swapped, and the UI thread sleeps 300 ms before the shot.
                showform.OK.Enabled = false;
                System.Threading.Thread.Sleep(300);

                if (videoAdj.CbSnapRes.SelectedItem != null)//20150530
                {
                    frame.SelectedCam.SnapRes = videoAdj.CbSnapRes.SelectedItem.ToString();//20150530 for #region ---Change Snap Resolution----
                }
                // The first shot uses the IdentityCard region. OK2_Click sets no region, so the
                // second shot reuses this one.
                frame.SelectedCam.SnapShotRegion = SnapShotRegion.IdentityCard;
                // PlaySync blocks until the sound has finished, so the shutter sound ends before
                // SnapShot is called. When the file is missing, the shot is taken silently.
                if (System.IO.File.Exists(".\\Res\\SnapVoice.wav".Trim()))
                {
                    System.Media.SoundPlayer sp = new System.Media.SoundPlayer(Application.StartupPath + "\\Res\\SnapVoice.wav");
                    sp.PlaySync();

                }


                frame.SelectedCam.SnapShot();

                // After the first shot, OK is hidden and OK2 is shown with the second-step
                // caption, so the next click goes to OK2_Click.
                showform.OK.Visible = false;
                showform.OK2.Visible = true;
                showform.Label1.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_Label888");
                showform.OK.Enabled = true;
            }
        }

        /// <summary>
        /// Second step: takes another shot with the current region and the selected resolution, if
        /// any. It then shows the Text_Label999 caption and brings OK back, so the dialog is ready
        /// for a new pair. OK2 is disabled while this runs and enabled again at the end.
        /// </summary>
        private void OK2_Click(object sender, EventArgs e)
        {
            showform.OK2.Enabled = false;
            if (videoAdj.CbSnapRes.SelectedItem != null)//20150530
            {
                frame.SelectedCam.SnapRes = videoAdj.CbSnapRes.SelectedItem.ToString();//20150530 for #region ---Change Snap Resolution----
            }
            if (System.IO.File.Exists(".\\Res\\SnapVoice.wav".Trim()))
            {
                System.Media.SoundPlayer sp = new System.Media.SoundPlayer(Application.StartupPath + "\\Res\\SnapVoice.wav");
                sp.PlaySync();

            }

            frame.SelectedCam.SnapShot();
            showform.Label1.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_Label999");
            showform.OK.Visible = true;
            showform.OK2.Visible = false;
            showform.OK2.Enabled = true;
        }

        // 20171120 add for dIDCardging form close，Setting恢复原状
        private void showform_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs only when no earlier handler has cancelled the close. The resolution combos are
            // re-enabled only for cameras that match neither IsDevice check; for those two devices
            // they stay disabled after the dialog closes.
            if (e.Cancel == false)
            {
                // 20171128 再开启时打开camsetting条件
                if (!frame.SelectedCam.IsDevice("04f2", "a003") && !frame.SelectedCam.IsDevice("04f2", "a002"))
                {
                    if (videoAdj.CbSnapRes.Visible)
                    {
                        videoAdj.CbSnapRes.Enabled = true;
                    }

                    if (videoAdj.CbPreviewRes.Visible)
                    {
                        videoAdj.CbPreviewRes.Enabled = true;
                    }
                }

                // 20171101 for UI change add for 换框模式
                if (videoAdj.CkNoClip.Checked == true /*CkNoClip*/)
                {
                    // The edge mode and region come from the first checked box of CkNoClip,
                    // CkSingleClip, CkMutilClip and CkManualSingleClip. This replaces the
                    // IdentityCard region set by OK_Click. If none is checked, the camera keeps
                    // the dialog's last settings.
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;
                }
                else if (videoAdj.CkSingleClip.Checked == true /*CkSingleClip*/)//...20171101 单一自动...
                {
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
                }
                else if (videoAdj.CkMutilClip.Checked == true /*CkMutilClip*/)//...20171101 多切割自动...
                {
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.MutilClip)
                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.MutilClip;
                }
                else if (videoAdj.CkManualSingleClip.Checked == true)//...20171101 单一手动...
                {
                    // This branch ends with Manual edge checking and a single-clip region, routing
                    // messages to the video window with a hand cursor as the ManualSingleClip box
                    // does.
                    frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;
                    frame.SelectedCam.CursorFunction = CursorFunction.Hand;
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
                }
            }
        }

        #region .........20150920_SNAP.........

        /// <summary>
        /// Sets up camFullopBottom the same way as showformSetting, but with its own handlers. It
        /// sets the ManualSingleClip caption without wiring a handler to it, and leaves the
        /// camera's edge mode and region unchanged until OK is clicked.
        /// </summary>
        public void SingleCamFull_TopBottomSetting()
        {
            camFullopBottom.Owner = this;//2015file04301217 add for form top
            camFullopBottom.BackColor = this.BackColor;//2015file04301217 add for form top
            camFullopBottom.ForeColor = this.ForeColor;//2015file04301217 add for form top

            //labels color setting
            camFullopBottom.Label1.ForeColor = this.ForeColor;
            camFullopBottom.Label1.BackColor = this.BackColor;

            camFullopBottom.Font = frame.CurFont;//2015file04301217 add for form top
            camFullopBottom.Text = this.Text; //2015file04301217 add for form top


            camFullopBottom.Label1.Font = frame.CurFont;
            camFullopBottom.Label1.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_Label777");
            camFullopBottom.OK.Font = frame.CurFont;
            camFullopBottom.OK.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_OK");
            camFullopBottom.OK2.Font = frame.CurFont;
            camFullopBottom.OK2.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_OK2");

            camFullopBottom.ManualSingleClip.Font = frame.CurFont;
            camFullopBottom.ManualSingleClip.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_ManualSingleClip");

            camFullopBottom.OK2.Visible = false;
            // As in showformSetting, removing each handler before adding it keeps one subscription
            // per event however often this runs.
            camFullopBottom.OK.Click -= new EventHandler(camFullopBottomOK_Click);
            camFullopBottom.OK.Click += new EventHandler(camFullopBottomOK_Click);
            camFullopBottom.OK2.Click -= new EventHandler(camFullopBottomOK2_Click);
            camFullopBottom.OK2.Click += new EventHandler(camFullopBottomOK2_Click);

            camFullopBottom.FormClosing -= new FormClosingEventHandler(camFullopBottom_FormClosing);
            camFullopBottom.FormClosing += new FormClosingEventHandler(camFullopBottom_FormClosing);


            #region ----20171122 mark for vga camsetting----
            // These combos are disabled while the dialog is in use, and
            // camFullopBottom_FormClosing enables them again.
            if (videoAdj.CbPreviewRes.Visible)
            {
                videoAdj.CbPreviewRes.Enabled = false;
            }

            if (videoAdj.CbSnapRes.Visible)
            {
                videoAdj.CbSnapRes.Enabled = false;
            }
            #endregion
        }

        //点选拍单面拍摄      
        private void camFullopBottomOK_Click(object sender, EventArgs e)
        {
            // 20171103 add for check .pdf
            if (videoAdj.CbSnapFileType.SelectedItem.ToString() == ".pdf")
            {
                // A .pdf file type stops the capture with message 18 before any shot is taken.
                MsgFromIni2(18);
            }
            else
            {
                // Unlike OK_Click, the OK button is not disabled here; the UI thread just sleeps
                // 300 ms before the shot.
                System.Threading.Thread.Sleep(300);

                // As on the ID-card path, the snap resolution is copied only when an item is
                // selected. Otherwise the camera keeps its current value.
                if (videoAdj.CbSnapRes.SelectedItem != null)
                    frame.SelectedCam.SnapRes = videoAdj.CbSnapRes.SelectedItem.ToString();

                // The first shot uses the SingleCamFull_TopBottom region. camFullopBottomOK2_Click
                // sets none, so the second shot reuses it.
                frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleCamFull_TopBottom;
                if (System.IO.File.Exists(".\\Res\\SnapVoice.wav".Trim()))
                {
                    System.Media.SoundPlayer sp = new System.Media.SoundPlayer(Application.StartupPath + "\\Res\\SnapVoice.wav");
                    sp.PlaySync();

                }

                frame.SelectedCam.SnapShot();

                // Swapping OK for OK2 routes the next click to the second shot.
                camFullopBottom.OK.Visible = false;
                camFullopBottom.OK2.Visible = true;
                camFullopBottom.Label1.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_Label888");
            }
        }

        /// <summary>
        /// Second shot of the pair, taken with the current region and the selected resolution, if
        /// any. Afterwards OK is shown again for a new pair. Neither button is disabled during this
        /// shot.
        /// </summary>
        private void camFullopBottomOK2_Click(object sender, EventArgs e)
        {
            if (videoAdj.CbSnapRes.SelectedItem != null)
                frame.SelectedCam.SnapRes = videoAdj.CbSnapRes.SelectedItem.ToString();
            if (System.IO.File.Exists(".\\Res\\SnapVoice.wav".Trim()))
            {
                System.Media.SoundPlayer sp = new System.Media.SoundPlayer(Application.StartupPath + "\\Res\\SnapVoice.wav");
                sp.PlaySync();

            }

            frame.SelectedCam.SnapShot();
            camFullopBottom.Label1.Text = oLang.oReadLangFromIni("ShowMessageForm", "Text_Label999");
            camFullopBottom.OK.Visible = true;
            camFullopBottom.OK2.Visible = false;
        }

        /// <summary>
        /// Restores the camera the same way showform_FormClosing does. The combos are re-enabled
        /// unless the camera matches one of the two IsDevice checks. Edge mode and region are then
        /// set from the first checked videoAdj clip box, replacing the SingleCamFull_TopBottom
        /// region.
        /// </summary>
        private void camFullopBottom_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.Cancel == false)
            {
                // 20171128 再开启时打开camsetting条件
                if (!frame.SelectedCam.IsDevice("04f2", "a003") && !frame.SelectedCam.IsDevice("04f2", "a002"))
                {
                    if (videoAdj.CbSnapRes.Visible)
                    {
                        videoAdj.CbSnapRes.Enabled = true;
                    }

                    if (videoAdj.CbPreviewRes.Visible)
                    {
                        videoAdj.CbPreviewRes.Enabled = true;
                    }
                }

                // 20171101 for UI change add for 换框模式
                if (videoAdj.CkNoClip.Checked == true /*CkNoClip*/)
                {
                    // If none of the four clip boxes is checked, the camera keeps the region last
                    // set by this dialog.
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;
                }
                else if (videoAdj.CkSingleClip.Checked == true /*CkSingleClip*/)//...20171101 单一自动...
                {
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
                }
                else if (videoAdj.CkMutilClip.Checked == true /*CkMutilClip*/)//...20171101 多切割自动...
                {
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.MutilClip)
                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.MutilClip;
                }
                else if (videoAdj.CkManualSingleClip.Checked == true)//...20171101 单一手动...
                {
                    frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;
                    frame.SelectedCam.CursorFunction = CursorFunction.Hand;
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                    if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                    if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                        frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
                }

            }
        }
        #endregion .........20150920_SNAP.........

    }
}
