/*
 * Leaves video full screen and applies the video-adjustment controls to the selected camera. Each
 * adjustment handler first reads frame.SelectedCam and returns if there is none, then writes the
 * control's value to one camera property. The sharpness, gamma, brightness, contrast and
 * saturation handlers also save the value, when IsG3_FW is set, to the product's ini file under
 * setting\app and to a matching field. The keys they write depend on Is_1200UsbCamera, is_wx32 and
 * the camera's Pan.Val. The HDMI combo handler sets Pan.Val, so the combo choice made earlier
 * decides where later slider changes are stored.
 */
using System;
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        //退出视频全屏
        private void mnRightFullScreenQuit_Click(object sender, EventArgs e)
        {
            //释放显存
            ClearMemory();
            //退出全屏
            if (IsIPCAM_mode == 0)
            {
                // When IsIPCAM_mode is 0, the whole exit is handed to RightIPCamFullScreenExit.
                // Every other mode takes the CamUi path below.
                RightIPCamFullScreenExit();
            }
            else
            {
                // Without a selected camera there is nothing to restore, so the handler returns;
                // ClearMemory has already run by this point.
                CamUi cam = frame.SelectedCam;
                if (cam == null) return;

                // Only a camera whose ScreenMode is FullScreen is restored; in any other mode the
                // click does nothing beyond ClearMemory.
                if (cam.ScreenMode == ScreenMode.FullScreen)
                {
                    // The camera container is moved back under spEx3.Panel1 and given the location
                    // and size held in the selected camera's ParentBeforeFullRect, whichever
                    // CamMode branch runs next.
                    frame.openCams.Parent = spEx3.Panel1;
                    frame.openCams.Location = cam.ParentBeforeFullRect.Location;
                    frame.openCams.Size = cam.ParentBeforeFullRect.Size;

                    // Focus goes to the selected camera's video window handle before the other
                    // cameras' modes are reset.
                    SetFocus(cam.HwndVideo);

                    // A non-zero CamMode resets every open camera, while CamMode 0 resets only the
                    // selected one; both branches do the same steps for each camera.
                    if (frame.CamMode != 0)
                    {
                        for (int i = 0; i < frame.openCams.Count; i++)
                        {
                            frame.openCams[i].ScreenMode = ScreenMode.Normal;
                            // The self-assignment has an effect only through the WndMode setter.
                            // It comes after ScreenMode is set to Normal, so that setter runs with
                            // the normal mode already in place.
                            frame.openCams[i].WndMode = frame.openCams[i].WndMode; // <refresh cam panel normal size>

                            // A camera that holds its own FullScreenForm only has that form
                            // hidden, not closed; without one, any open form named FullScreenForm
                            // is looked up and closed instead.
                            if (frame.openCams[i].FullScreenForm != null)
                            {
                                frame.openCams[i].FullScreenForm.Visible = false;
                            }
                            else
                            {
                                // Application.OpenForms is indexed by form Name and returns null
                                // when no such form is open. This lookup can run once per camera
                                // in the loop, but after the first Close the form leaves OpenForms
                                // and later lookups return null.
                                Form fullScreenForm = System.Windows.Forms.Application.OpenForms["FullScreenForm"];
                                if (fullScreenForm != null)
                                {
                                    fullScreenForm.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        cam.ScreenMode = ScreenMode.Normal;
                        cam.WndMode = cam.WndMode; // <refresh cam panel normal size>

                        if (cam.FullScreenForm != null)
                        {
                            cam.FullScreenForm.Visible = false;
                        }
                        else
                        {
                            // Same fallback as in the loop, done once for the selected camera when
                            // it has no FullScreenForm of its own.
                            Form fullScreenForm = System.Windows.Forms.Application.OpenForms["FullScreenForm"];
                            if (fullScreenForm != null)
                            {
                                fullScreenForm.Close();
                            }
                        }
                    }

                    // After either branch, the container's context menu is removed and
                    // wireeles_top is called.
                    frame.openCams.ContextMenuStrip = null;
                    wireeles_top();

                    // The four full-screen menu handlers are unsubscribed, including this one;
                    // removing a handler that is not attached does nothing, so repeated exits add
                    // no error.
                    mnRightFullScreenFitWidthScale.Click -= this.mnRightFullScreenFitWidthScale_Click;
                    mnRightFullScreenActual.Click -= this.mnRightFullScreenActual_Click;
                    mnRightFullScreenFitSizeScale.Click -= this.mnRightFullScreenFitSizeScale_Click;
                    mnRightFullScreenQuit.Click -= this.mnRightFullScreenQuit_Click;

                    // SetMainForm_FullScreen is called with true, and the t_draw tool is then
                    // re-selected through its click handler, which receives null as its event
                    // argument.
                    SetMainForm_FullScreen(true);
                    _edit_drag_Click(t_draw, null);
                }
            }
        }

        /// <summary>
        /// Maps combo index 0 to 3 onto Pan.Val 0 to 3, writing the same fixed Aperture value first
        /// in every case. For example, index 2 sets Aperture.Val to 460810 and then Pan.Val to 2.
        /// Index -1, meaning no selection, or any index above 3 changes nothing. The slider
        /// handlers below later read Pan.Val to choose which ini keys they update.
        /// </summary>
        private void videoAdj_cbHDMI_Rs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null) return;
            if (videoAdj.cbHDMI_Rs.SelectedIndex == 0)
            {
                frame.SelectedCam.Aperture.Val = 460810;
                frame.SelectedCam.Pan.Val = 0;
            }
            else if (videoAdj.cbHDMI_Rs.SelectedIndex == 1)
            {
                frame.SelectedCam.Aperture.Val = 460810;
                frame.SelectedCam.Pan.Val = 1;
            }
            else if (videoAdj.cbHDMI_Rs.SelectedIndex == 2)
            {
                frame.SelectedCam.Aperture.Val = 460810;
                frame.SelectedCam.Pan.Val = 2;
            }
            else if (videoAdj.cbHDMI_Rs.SelectedIndex == 3)
            {
                frame.SelectedCam.Aperture.Val = 460810;
                frame.SelectedCam.Pan.Val = 3;
            }
        }

        /// <summary>
        /// Gain goes straight to the camera with nothing saved. The sender must be a TrackEditBarEx
        /// or the cast throws InvalidCastException.
        /// </summary>
        private void TeGain_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.Gain.Val = ((TrackEditBarEx)sender).Value;
        }

        /// <summary>
        /// Same pattern as the gain handler but for backlight compensation: no ini write and no
        /// field update.
        /// </summary>
        private void TeBacklightComp_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.BacklightCompensation.Val = ((TrackEditBarEx)sender).Value;
        }

        /// <summary>
        /// The value is applied to the camera first, then saved in one of three ways. With both
        /// Is_1200UsbCamera and IsG3_FW it goes to all three G3 sharpness keys, whatever Pan.Val
        /// is. With IsG3_FW and is_wx32 it goes to one xw32 key chosen by Pan.Val. With IsG3_FW
        /// alone it goes to one G3 key chosen by Pan.Val. Without IsG3_FW nothing is saved.
        /// </summary>
        private void TeSharpeness_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.Sharpness.Val = ((TrackEditBarEx)sender).Value;
            if (Is_1200UsbCamera == true && IsG3_FW == true)
            {
                // Each write goes to SettingIniFilePath followed by .\setting\app\ and
                // frame.AppProductName plus .ini. The matching field is set right after, so the
                // field and the file hold the same value.
                oLang.WritePrivateProfileString("G3", "G3_GongYe_Sharpness_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_GongYe_Sharpness_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Sharpness_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_Sharpness_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Sharpness_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_2_Sharpness_Val = ((TrackEditBarEx)sender).Value;
            }
            else
            {
                // This branch is reached whenever Is_1200UsbCamera or IsG3_FW is false; both inner
                // branches also need IsG3_FW, so they run only when Is_1200UsbCamera is false.
                if (IsG3_FW == true && is_wx32 == true)
                {
                    // Aperture is set to a fixed value different from the one the HDMI combo
                    // writes; Pan.Val is only read here, never changed.
                    frame.SelectedCam.Aperture.Val = 327770;
                    // Pan.Val 0, 1 and 2 each pick one key. A value of 3, which the HDMI combo can
                    // set, or any other value saves nothing to the file or the fields. For
                    // example, Pan.Val 1 with is_wx32 saves under xw32_ShenWu_Sharpness_Val.
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        // The value stored is read back from cam.Sharpness.Val rather than from
                        // the slider, so it is whatever that property returns after the assignment
                        // above.
                        oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Sharpness_Val", cam.Sharpness.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_GongYe_Sharpness_Val = cam.Sharpness.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Sharpness_Val", cam.Sharpness.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_Sharpness_Val = cam.Sharpness.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Sharpness_Val", cam.Sharpness.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_2_Sharpness_Val = cam.Sharpness.Val;
                    }
                }
                else if (IsG3_FW == true)
                {
                    // Same selection by Pan.Val as the xw32 branch, but in the G3 section with the
                    // G3_ fields.
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_GongYe_Sharpness_Val", cam.Sharpness.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_GongYe_Sharpness_Val = cam.Sharpness.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_Sharpness_Val", cam.Sharpness.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_Sharpness_Val = cam.Sharpness.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Sharpness_Val", cam.Sharpness.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_2_Sharpness_Val = cam.Sharpness.Val;
                    }
                }
            }
        }

        /// <summary>
        /// Gamma follows the same three-way storage as sharpness, using the _Gamma_Val keys and
        /// fields.
        /// </summary>
        private void TeGamma_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.Gamma.Val = ((TrackEditBarEx)sender).Value;
            if (Is_1200UsbCamera == true && IsG3_FW == true)
            {
                // The ini path is rebuilt for every write, so a change to the path layout must be
                // made in every such call in these handlers.
                oLang.WritePrivateProfileString("G3", "G3_GongYe_Gamma_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_GongYe_Gamma_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gamma_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_Gamma_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gamma_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_2_Gamma_Val = ((TrackEditBarEx)sender).Value;
            }
            else
            {
                // Reached only with Is_1200UsbCamera false; is_wx32 then decides between the xw32
                // and G3 sections.
                if (IsG3_FW == true && is_wx32 == true)
                {
                    frame.SelectedCam.Aperture.Val = 327770;
                    // Example: with IsG3_FW and is_wx32 both true and Pan.Val 2, the value ends up
                    // in xw32_ShenWu_2_Gamma_Val in the file and in the field of the same name.
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gamma_Val", cam.Gamma.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_GongYe_Gamma_Val = cam.Gamma.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gamma_Val", cam.Gamma.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_Gamma_Val = cam.Gamma.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gamma_Val", cam.Gamma.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_2_Gamma_Val = cam.Gamma.Val;
                    }
                }
                else if (IsG3_FW == true)
                {
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_GongYe_Gamma_Val", cam.Gamma.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_GongYe_Gamma_Val = cam.Gamma.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gamma_Val", cam.Gamma.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_Gamma_Val = cam.Gamma.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gamma_Val", cam.Gamma.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_2_Gamma_Val = cam.Gamma.Val;
                    }
                }
            }
        }

        /// <summary>
        /// Combo index 0 maps to Powerline.Val 1, and every other index, including -1, maps to 2;
        /// for example, index 1 gives 2. The index is read from frame.VideoParam.CbPowerline, not
        /// from sender, and focus then moves to videoTool.
        /// </summary>
        private void CbPowerline_SelectedIndexChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.Powerline.Val = (frame.VideoParam.CbPowerline.SelectedIndex == 0) ? 1 : 2;
            videoTool.Focus();
        }

        /// <summary>
        /// The brightness slider has two jobs. With IsG3_FW it drives camera Gain instead of
        /// Brightness and saves to the gain keys; otherwise it sets Brightness only and saves
        /// nothing.
        /// </summary>
        private void TeBrightness_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            if (IsG3_FW == true)
            {
                // Brightness is left untouched on this path.
                cam.Gain.Val = ((TrackEditBarEx)sender).Value;
                // Inside this block IsG3_FW is already true, so the IsG3_FW tests here and below
                // always pass; the choice depends on Is_1200UsbCamera and then on is_wx32.
                if (Is_1200UsbCamera == true && IsG3_FW == true)
                {
                    // These are the same _Gain_Val keys and fields used across the G3 and xw32
                    // sections. Under IsG3_FW, the gain handler above changes camera gain without
                    // saving it, while this slider both changes and saves it.
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Gain_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_GongYe_Gain_Val = ((TrackEditBarEx)sender).Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gain_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_Gain_Val = ((TrackEditBarEx)sender).Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gain_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_2_Gain_Val = ((TrackEditBarEx)sender).Value;
                }
                else
                {
                    // Example: with is_wx32 true and Pan.Val 0, the gain value is saved as
                    // xw32_GongYe_Gain_Val.
                    if (IsG3_FW == true && is_wx32 == true)
                    {
                        frame.SelectedCam.Aperture.Val = 327770;
                        if (frame.SelectedCam.Pan.Val == 0)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gain_Val", cam.Gain.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_GongYe_Gain_Val = cam.Gain.Val;
                        }
                        else if (frame.SelectedCam.Pan.Val == 1)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gain_Val", cam.Gain.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_ShenWu_Gain_Val = cam.Gain.Val;
                        }
                        else if (frame.SelectedCam.Pan.Val == 2)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gain_Val", cam.Gain.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_ShenWu_2_Gain_Val = cam.Gain.Val;
                        }
                    }
                    else if (IsG3_FW == true)
                    {
                        // Reached when IsG3_FW is true and both Is_1200UsbCamera and is_wx32 are
                        // false.
                        frame.SelectedCam.Aperture.Val = 327770;
                        if (frame.SelectedCam.Pan.Val == 0)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_GongYe_Gain_Val", cam.Gain.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_GongYe_Gain_Val = cam.Gain.Val;
                        }
                        else if (frame.SelectedCam.Pan.Val == 1)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gain_Val", cam.Gain.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_ShenWu_Gain_Val = cam.Gain.Val;
                        }
                        else if (frame.SelectedCam.Pan.Val == 2)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gain_Val", cam.Gain.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_ShenWu_2_Gain_Val = cam.Gain.Val;
                        }
                    }
                }
            }
            else
            {
                // Without IsG3_FW, only Brightness is written; no Aperture change and no ini write
                // happen.
                cam.Brightness.Val = ((TrackEditBarEx)sender).Value;
            }
        }

        /// <summary>
        /// Contrast uses the same three-way storage as sharpness and gamma, with the _Contrast_Val
        /// keys and fields.
        /// </summary>
        private void TeContrast_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.Contrast.Val = ((TrackEditBarEx)sender).Value;
            if (Is_1200UsbCamera == true && IsG3_FW == true)
            {
                // Here all three G3 contrast keys get the slider value at once, so the choice of
                // Pan.Val makes no difference on this path.
                oLang.WritePrivateProfileString("G3", "G3_GongYe_Contrast_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_GongYe_Contrast_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Contrast_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_Contrast_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Contrast_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_2_Contrast_Val = ((TrackEditBarEx)sender).Value;
            }
            else
            {
                if (IsG3_FW == true && is_wx32 == true)
                {
                    // The fixed Aperture write comes before Pan.Val is read, just as in the other
                    // slider handlers.
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Contrast_Val", cam.Contrast.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_GongYe_Contrast_Val = cam.Contrast.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Contrast_Val", cam.Contrast.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_Contrast_Val = cam.Contrast.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Contrast_Val", cam.Contrast.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_2_Contrast_Val = cam.Contrast.Val;
                    }
                }
                else if (IsG3_FW == true)
                {
                    // G3 section, selected by Pan.Val 0 to 2; any other Pan.Val saves nothing.
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_GongYe_Contrast_Val", cam.Contrast.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_GongYe_Contrast_Val = cam.Contrast.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_Contrast_Val", cam.Contrast.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_Contrast_Val = cam.Contrast.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Contrast_Val", cam.Contrast.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_2_Contrast_Val = cam.Contrast.Val;
                    }
                }
            }
        }

        /// <summary>
        /// Saturation uses the same three-way storage as the other saved sliders, with the
        /// _Saturation_Val keys and fields.
        /// </summary>
        private void TeSaturation_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.Saturation.Val = ((TrackEditBarEx)sender).Value;
            if (Is_1200UsbCamera == true && IsG3_FW == true)
            {
                // All three G3 saturation keys and fields receive the same slider value.
                oLang.WritePrivateProfileString("G3", "G3_GongYe_Saturation_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_GongYe_Saturation_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Saturation_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_Saturation_Val = ((TrackEditBarEx)sender).Value;
                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Saturation_Val", ((TrackEditBarEx)sender).Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_2_Saturation_Val = ((TrackEditBarEx)sender).Value;
            }
            else
            {
                if (IsG3_FW == true && is_wx32 == true)
                {
                    // The fixed Aperture write comes first; the Pan.Val set by the HDMI combo then
                    // selects one of three xw32 keys.
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Saturation_Val", cam.Saturation.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_GongYe_Saturation_Val = cam.Saturation.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Saturation_Val", cam.Saturation.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_Saturation_Val = cam.Saturation.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Saturation_Val", cam.Saturation.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_2_Saturation_Val = cam.Saturation.Val;
                    }
                }
                else if (IsG3_FW == true)
                {
                    // Same selection in the G3 section; Pan.Val 3 or any other value leaves the
                    // saturation keys and fields unchanged.
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_GongYe_Saturation_Val", cam.Saturation.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_GongYe_Saturation_Val = cam.Saturation.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_Saturation_Val", cam.Saturation.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_Saturation_Val = cam.Saturation.Val;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Saturation_Val", cam.Saturation.Val.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_2_Saturation_Val = cam.Saturation.Val;
                    }
                }
            }
        }
    }
}
