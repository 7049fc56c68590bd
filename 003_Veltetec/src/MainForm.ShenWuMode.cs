/*
 * Applies a preset mode to the selected camera when the RdShenWu radio button becomes checked: it
 * fixes aperture and pan, and sets roll unless Is_FenGuangXi is set. It then pushes the stored
 * preset video values into the video-parameter sliders and, depending on the connection type, into
 * the camera. On the first activation with a WiFi camera, it also reads the camera's current video
 * parameters and compares them with the defaults saved in the product's ini file. If they differ,
 * it rewrites both the preset values and the saved defaults. Slider and radio-button handlers are
 * detached while values are set in code and reattached at the end, so the steps must stay inside
 * that bracket.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Veltetec.oComponent;
using Veltetec.oTool;


namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {

        #region --- ---


        #endregion


        #region Designer

        /// <summary>
        /// The radio button whose CheckedChanged event drives the whole preset routine below.
        /// </summary>
        private RadioButtonEx RdShenWu;

        #region 神武工具 静态成员






        #endregion


        /// <summary>
        /// Runs for both check and uncheck, since CheckedChanged fires on either transition. Only
        /// the checked case does work. Everything it touches is form state, the camera object and
        /// ini entries; it returns nothing.
        /// </summary>
        private void RdShenWu_CheckedChanged(object sender, EventArgs e)
        {
            // Captures the camera once. With no camera selected the handler returns at once,
            // before any flag, slider or ini entry is changed, even when the button is being
            // checked.
            CamUi c = frame.SelectedCam;
            if (c == null) return;

            if (RdShenWu.Checked)
            {
                // Records that the preset is active and shows the white-balance range box; nothing
                // in this handler clears these when the button is unchecked.
                this.is_G3_ShenWu = true;
                this.G3_WBfanWeiBox.Visible = true;
                // Aperture and pan are first written through frame.SelectedCam and then written
                // again through c a few lines below. When frame.SelectedCam still returns c, the
                // later writes decide the result: aperture 90 and pan 1.
                frame.SelectedCam.Aperture.Val = 100;
                if(is_wx32)
                    frame.SelectedCam.Pan.Val = 5;
                else
                    frame.SelectedCam.Pan.Val = 2;
                // With pan left at 1 here, the mapping just below checks rd7500 rather than
                // rd4000.
                c.Aperture.Val = 90;

                //缩放比默认为7500
                c.Pan.Val = 1;

                #region UI 映射
                //缩放比
                rdlowlight.CheckedChanged -= new EventHandler(rdlowlight_CheckedChanged);
                // The scale radio handlers are detached so that setting rd7500 or rd4000 from code
                // does not run their own camera logic. They are reattached in reverse order at the
                // end of the checked branch.
                rd7500.CheckedChanged -= new EventHandler(rd7500_CheckedChanged);
                rd4000.CheckedChanged -= new EventHandler(rd4000_CheckedChanged);

                // Mirrors the camera's pan into the scale radios: 1 selects rd7500, 2 selects
                // rd4000, and any other value leaves both radios as they were.
                if (frame.SelectedCam.Pan.Val == 1)
                    rd7500.Checked = true;
                else if (frame.SelectedCam.Pan.Val == 2)
                    rd4000.Checked = true;
                #endregion

                #region 取消UI变化回调事件
                // The five slider handlers are detached before the preset values are written into
                // the sliders. Otherwise each assignment would raise TrackValueChaned and run the
                // per-parameter handler. Every removal here is matched by an add in the restore
                // block near the end.
                videoParam.TeBrightness.TrackValueChaned -= TeBrightness_ValueChaned;
                videoParam.TeContrast.TrackValueChaned -= TeContrast_ValueChaned;
                videoParam.TeSaturation.TrackValueChaned -= TeSaturation_ValueChaned;
                videoParam.TeSharpeness.TrackValueChaned -= TeSharpeness_ValueChaned;
                videoParam.TeGamma.TrackValueChaned -= TeGamma_ValueChaned;
                #endregion

                #region 如果是点击神武，那么就更新到硬件上。
                // The hardware read and ini comparison run only on the first activation with a
                // WiFi camera. With a non-WiFi camera the flag is left set, so the block can still
                // run later once a WiFi camera is in use.
                if (IsShenWu_first && IsWiFiCam)
                {
                    // The flag is cleared before the camera is queried, so the block is not
                    // repeated on later activations even if the comparison finds nothing to write.
                    IsShenWu_first = false;
                    bool flag = false;
                    // 连接WiFi摄像头
                    if (IsG3_FW && !is_wx32)
                    {
                        #region 取出硬件上的值
                        // Fills wifiCameraVideoParm from the camera; only element 0 is used, and
                        // its six values become the current G3 defaults held in fields.
                        this.WifiCamreaGetVideoPaam();
                        G3_ShenWu_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                        G3_ShenWu_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;
                        G3_ShenWu_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;
                        G3_ShenWu_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                        G3_ShenWu_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                        G3_ShenWu_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;

                        // Reads the six defaults saved on an earlier run from the VideoParam
                        // section of the product's ini file, one key per parameter.
                        String a = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String b = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String c_value = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String d = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String e_value = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String f = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                        // Compares as strings, so a single mismatch sets flag. For example,
                        // hardware Brightness 50 matches a saved "50", but a saved "050" or a
                        // different number counts as a change and triggers the rewrite below.
                        if (a != G3_ShenWu_Brightness_DefalutVal.ToString() || b != G3_ShenWu_Contrast_DefalutVal.ToString() || c_value != G3_ShenWu_Saturation_DefalutVal.ToString() || d != G3_ShenWu_Sharpness_DefalutVal.ToString() || e_value != G3_ShenWu_Gamma_DefalutVal.ToString() || f != G3_ShenWu_Gain_DefalutVal.ToString())
                        {
                            flag = true;
                        }
                        #endregion
                        // When the saved defaults already match the hardware, the ini file is left
                        // untouched.
                        if (flag)
                        {

                            // Stores the hardware values as the preset's current values in the G3
                            // section. These keys differ from the VideoParam default keys, so both
                            // sets are written.
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Brightness_Val", G3_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Contrast_Val", G3_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Saturation_Val", G3_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Sharpness_Val", G3_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gamma_Val", G3_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gain_Val", G3_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");

                            //白平衡
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            // Resets white balance to automatic with blue and red both 0, and
                            // exposure to automatic with value 0, whenever new defaults are
                            // adopted.
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            //曝光
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");


                            // Saves the hardware values as the new defaults. The next comparison
                            // then matches the same hardware values, and the rewrite is skipped.
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Brightness_DefalutVal", G3_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Contrast_DefalutVal", G3_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Saturation_DefalutVal", G3_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", G3_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gamma_DefalutVal", G3_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gain_DefalutVal", G3_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        }
                    }
                    else if(IsG3_FW && is_wx32)
                    {
                        #region 取出硬件上的值
                        // The wx32 variant of the same sequence. Its ini keys and the section for
                        // current values use the xw32 prefix instead of G3.
                        this.WifiCamreaGetVideoPaam();
                        // Each chained assignment gives the hardware value to both the xw32 and
                        // the G3 default fields, so the G3 defaults are also refreshed on this
                        // path.
                        xw32_ShenWu_Brightness_DefalutVal = G3_ShenWu_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                        xw32_ShenWu_Contrast_DefalutVal = G3_ShenWu_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;
                        xw32_ShenWu_Saturation_DefalutVal = G3_ShenWu_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;
                        xw32_ShenWu_Sharpness_DefalutVal = G3_ShenWu_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                        xw32_ShenWu_Gamma_DefalutVal = G3_ShenWu_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                        xw32_ShenWu_Gain_DefalutVal = G3_ShenWu_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;
                     


                        // Compares against the xw32-prefixed defaults in VideoParam, kept apart
                        // from the G3 ones, so each variant detects changes on its own.
                        String a = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String b = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String c_value = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String d = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String e_value = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        String f = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                        // Same string comparison as the G3 path: any one of the six differing sets
                        // flag.
                        if (a != xw32_ShenWu_Brightness_DefalutVal.ToString() || b != xw32_ShenWu_Contrast_DefalutVal.ToString() || c_value != xw32_ShenWu_Saturation_DefalutVal.ToString() || d != xw32_ShenWu_Sharpness_DefalutVal.ToString() || e_value != xw32_ShenWu_Gamma_DefalutVal.ToString() || f != xw32_ShenWu_Gain_DefalutVal.ToString())
                        {
                            flag = true;
                        }
                        #endregion
                        if (flag)
                        {
                            // Writes the adopted values into the xw32 section under xw32-prefixed
                            // keys.
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Brightness_Val", xw32_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Contrast_Val", xw32_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Saturation_Val", xw32_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Sharpness_Val", xw32_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gamma_Val", xw32_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gain_Val", xw32_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");

                            //白平衡
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            //曝光
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + @".ini");


                            // Records the xw32 defaults so that an unchanged camera does not
                            // trigger the rewrite next time.
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", xw32_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", xw32_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", xw32_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", xw32_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", xw32_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gain_DefalutVal", xw32_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        }
                    }
                }


                // Roll is set to 1 for every camera type unless Is_FenGuangXi is true, in which
                // case roll keeps its current value.
                if (!Is_FenGuangXi)
                {
                    c.Roll.Val = 1;
                }
                #endregion

                #region 将神武参数同步到界面和相机
                // The values copied below come from the *_ShenWu_*_Val fields, not from the ini
                // entries written above. A rewrite during this activation therefore changes these
                // fields only if other code reloads them.
                if (IsWiFiCam)
                {
                    // The xw32 fields are used only when both IsG3_FW and is_wx32 hold; every
                    // other combination, including IsG3_FW false, takes the G3 fields.
                    if (IsG3_FW && is_wx32)
                    {
                        // For a WiFi camera, contrast, saturation, sharpness and gain values go
                        // only to the sliders. The brightness slider receives the Gain field,
                        // while the camera's Brightness gets the Brightness field on the line
                        // below.
                        videoParam.TeBrightness.Value = xw32_ShenWu_Gain_Val;
                        videoParam.TeContrast.Value = xw32_ShenWu_Contrast_Val;
                        videoParam.TeSaturation.Value = xw32_ShenWu_Saturation_Val;
                        videoParam.TeSharpeness.Value = xw32_ShenWu_Sharpness_Val;

                        // Only brightness and gamma are written to the camera on the WiFi path.
                        // The gamma value goes to both the camera and the gamma slider.
                        c.Brightness.Val = xw32_ShenWu_Brightness_Val; c.Gamma.Val = videoParam.TeGamma.Value = xw32_ShenWu_Gamma_Val;
                    }
                    else
                    {
                        videoParam.TeBrightness.Value = G3_ShenWu_Gain_Val;
                        videoParam.TeContrast.Value = G3_ShenWu_Contrast_Val;
                        videoParam.TeSaturation.Value = G3_ShenWu_Saturation_Val;
                        videoParam.TeSharpeness.Value = G3_ShenWu_Sharpness_Val;

                        c.Brightness.Val = G3_ShenWu_Brightness_Val; c.Gamma.Val = videoParam.TeGamma.Value = G3_ShenWu_Gamma_Val;
                    }
                }
                else
                {
                    // For a non-WiFi camera, each chained assignment stores the value in the
                    // camera parameter first. The assignment's result, the same number, then goes
                    // to the slider, so slider and camera hold equal values.
                    if (IsG3_FW && is_wx32)
                    {
                        // As on the WiFi path, the brightness slider carries the gain value. For
                        // example, xw32_ShenWu_Gain_Val 30 leaves c.Gain at 30 and the brightness
                        // slider at 30, while c.Brightness takes xw32_ShenWu_Brightness_Val.
                        videoParam.TeBrightness.Value = c.Gain.Val = xw32_ShenWu_Gain_Val;
                        videoParam.TeContrast.Value = c.Contrast.Val = xw32_ShenWu_Contrast_Val;
                        videoParam.TeSaturation.Value = c.Saturation.Val = xw32_ShenWu_Saturation_Val;
                        videoParam.TeSharpeness.Value = c.Sharpness.Val = xw32_ShenWu_Sharpness_Val;

                        c.Brightness.Val = xw32_ShenWu_Brightness_Val; c.Gamma.Val = videoParam.TeGamma.Value = xw32_ShenWu_Gamma_Val;
                    }
                    else
                    {
                        videoParam.TeBrightness.Value = c.Gain.Val = G3_ShenWu_Gain_Val;
                        videoParam.TeContrast.Value = c.Contrast.Val = G3_ShenWu_Contrast_Val;
                        videoParam.TeSaturation.Value = c.Saturation.Val = G3_ShenWu_Saturation_Val;
                        videoParam.TeSharpeness.Value = c.Sharpness.Val = G3_ShenWu_Sharpness_Val;

                        c.Brightness.Val = G3_ShenWu_Brightness_Val; c.Gamma.Val = videoParam.TeGamma.Value = G3_ShenWu_Gamma_Val;
                    }
                }
                #endregion


                #region 恢复UI变化回调事件
                // Reattaches the slider handlers only after all values are set. From here on, user
                // changes to the sliders reach the camera through those handlers again.
                videoParam.TeGamma.TrackValueChaned += TeGamma_ValueChaned;
                videoParam.TeBrightness.TrackValueChaned += TeBrightness_ValueChaned;
                videoParam.TeContrast.TrackValueChaned += TeContrast_ValueChaned;
                videoParam.TeSaturation.TrackValueChaned += TeSaturation_ValueChaned;
                videoParam.TeSharpeness.TrackValueChaned += TeSharpeness_ValueChaned;
                #endregion


                #region UI 映射
                //缩放比
                rd4000.CheckedChanged += new EventHandler(rd4000_CheckedChanged);
                // Restores the scale radio handlers removed at the start, keeping one handler per
                // radio as long as each removal and add stay paired.
                rd7500.CheckedChanged += new EventHandler(rd7500_CheckedChanged);
                rdlowlight.CheckedChanged += new EventHandler(rdlowlight_CheckedChanged);
                #endregion
            }
        }
        #endregion
    }
}
