/*
 * Handles the selected camera's preset radio button and the user white-balance button and checkbox
 * on the main form. The radio handler writes fixed aperture and pan values. While IsShenWu_first
 * is set on a WiFi camera, it also reads the camera's live video parameters, compares them with
 * defaults stored in the product INI file, and rewrites the stored settings when any differ. It
 * then loads the *_Val fields into the sliders, and into the camera as well for non-WiFi cameras.
 * Related handlers are detached before controls are changed in code and reattached afterwards, so
 * those changes don't re-enter the handlers. The white-balance handlers work through SelectedCam's
 * UserWB_Mode, UserExp_Mode and UserExp_WB_Draw_Refish_Mode, and turn user exposure off when white
 * balance turns on.
 */
using System;
using AxKoDrawLib;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

using Veltetec;
using Veltetec.oTool;
using Veltetec.oTool.TheUpperToolbar;
using Veltetec.oComponent;
using System.IO.Ports;

namespace Veltetec {
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {

        /// <summary>
        /// Holds the video parameters read from a WiFi camera; it is read right after
        /// WifiCamreaGetVideoPaam is called, and only element 0 is used here.
        /// </summary>
        hwVideoParam[] wifiCameraVideoParm;



        /// <summary>
        /// Third radio button of the preset group; its CheckedChanged handler is detached together
        /// with rd7500 and rd4000 while this file sets radio states in code.
        /// </summary>
        private RadioButtonEx rdlowlight;


        /// <summary>
        /// Applies the preset tied to rd7500. It only acts when the button becomes checked, because
        /// a radio group raises CheckedChanged on the button being unchecked as well. The order is
        /// fixed: detach handlers, seed the stored defaults once, load the values, then reattach
        /// handlers.
        /// </summary>
        void rd7500_CheckedChanged(object sender, EventArgs e)
        {

            // With no selected camera there is nothing to configure, so the handler returns before
            // touching any control.
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;

            RadioButton rad = sender as RadioButton;
            // Only the checked transition runs the preset; unchecking falls straight through to
            // the end of the method.
            if (rad.Checked == true)
            {
                // The Pan value written here depends on is_wx32: 5 when it is set, 2 otherwise.
                frame.SelectedCam.Aperture.Val = 100;
                if(is_wx32)
                    frame.SelectedCam.Pan.Val = 5;
                else 
                    frame.SelectedCam.Pan.Val = 2;
                // cam was read from frame.SelectedCam above, so these writes land after the two
                // just before them; Aperture is left at 90 and Pan at 1.
                cam.Aperture.Val = 90;
                cam.Pan.Val = 1;
                // All three radio handlers are removed before Checked is set below, so setting
                // rd7500 or rd4000 in code does not call this handler or its siblings again.
                rdlowlight.CheckedChanged -= new EventHandler(rdlowlight_CheckedChanged);
                this.rd7500.CheckedChanged -= new System.EventHandler(this.rd7500_CheckedChanged);
                this.rd4000.CheckedChanged -= new System.EventHandler(this.rd4000_CheckedChanged);
                // Syncs the radio group to the Pan value read back from the camera. If it reads 1,
                // rd7500 is checked; if 2, rd4000; any other value leaves the radios unchanged.
                if (frame.SelectedCam.Pan.Val == 1)
                    this.rd7500.Checked = true;
                else if (frame.SelectedCam.Pan.Val == 2)
                    this.rd4000.Checked = true;
                // The five slider handlers are detached because the Value assignments further down
                // would otherwise raise TrackValueChaned and push each value through the slider
                // handlers.
                this.videoParam.TeBrightness.TrackValueChaned -= new System.EventHandler(this.TeBrightness_ValueChaned);
                this.videoParam.TeContrast.TrackValueChaned -= new System.EventHandler(this.TeContrast_ValueChaned);
                this.videoParam.TeSaturation.TrackValueChaned -= new System.EventHandler(this.TeSaturation_ValueChaned);
                this.videoParam.TeSharpeness.TrackValueChaned -= new System.EventHandler(this.TeSharpeness_ValueChaned);
                this.videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                // Seeding runs only for a WiFi camera while IsShenWu_first is true. The flag is
                // cleared at once, so later calls skip this block until something outside this
                // method sets it again.
                if (IsShenWu_first && IsWiFiCam)
                {
                    IsShenWu_first = false;
                    // Set when any stored default no longer matches the value the camera reports.
                    // It stays false when IsG3_FW is off, because neither branch below runs then.
                    bool Is_XGD = false;
                    if (IsG3_FW && !is_wx32)
                    {
                        // Refreshes wifiCameraVideoParm from the camera; the six reads below
                        // depend on this call coming first.
                        WifiCamreaGetVideoPaam();
                        G3_ShenWu_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                        G3_ShenWu_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;
                        G3_ShenWu_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;
                        G3_ShenWu_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                        G3_ShenWu_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                        G3_ShenWu_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;

                        // Reads the previously recorded defaults as strings from the VideoParam
                        // section of the product INI file, which lives under setting\app and is
                        // named after frame.AppProductName.
                        string Brightness_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Contrast_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Saturation_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Sharpness_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Gamma_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Gain_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        // Compares each stored string with the live value's ToString. For example,
                        // if the camera reports Brightness 50 and the file holds "48", the first
                        // test is true and the stored settings are rewritten. If all six match,
                        // nothing is written.
                        if (Brightness_DefalutVal != G3_ShenWu_Brightness_DefalutVal.ToString() || Contrast_DefalutVal != G3_ShenWu_Contrast_DefalutVal.ToString() || Saturation_DefalutVal != G3_ShenWu_Saturation_DefalutVal.ToString() || Sharpness_DefalutVal != G3_ShenWu_Sharpness_DefalutVal.ToString() || Gamma_DefalutVal != G3_ShenWu_Gamma_DefalutVal.ToString() || Gain_DefalutVal != G3_ShenWu_Gain_DefalutVal.ToString())
                        {
                            Is_XGD = true;
                        }
                        if (Is_XGD)
                        {
                            // Resets the current G3 settings to the camera's reported values, with
                            // automatic white balance and automatic exposure set to "true" and the
                            // B, R and exposure values set to "0".
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Brightness_Val", G3_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Contrast_Val", G3_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Saturation_Val", G3_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Sharpness_Val", G3_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gamma_Val", G3_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gain_Val", G3_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");                            
                            // Records the values just read as the new defaults, so the comparison
                            // above matches on the next run unless the camera reports something
                            // different.
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Brightness_DefalutVal", G3_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Contrast_DefalutVal", G3_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Saturation_DefalutVal", G3_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", G3_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gamma_DefalutVal", G3_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gain_DefalutVal", G3_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        }
                    }
                    else if (IsG3_FW && is_wx32)
                    {
                        // Same seeding as the branch above, but keyed with the xw32 names and the
                        // "xw32" INI section for firmware where is_wx32 is set.
                        WifiCamreaGetVideoPaam();
                        // Each chained assignment stores the camera value in both the xw32 field
                        // and the matching G3 field, so both sets of defaults hold the same
                        // numbers after this branch.
                        xw32_ShenWu_Brightness_DefalutVal = this.G3_ShenWu_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                        xw32_ShenWu_Contrast_DefalutVal =  this.G3_ShenWu_Contrast_DefalutVal =wifiCameraVideoParm[0].Contrast;
                        xw32_ShenWu_Saturation_DefalutVal = this.G3_ShenWu_Saturation_DefalutVal =  wifiCameraVideoParm[0].Saturation;
                        xw32_ShenWu_Sharpness_DefalutVal =  this.G3_ShenWu_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                        xw32_ShenWu_Gamma_DefalutVal =  this.G3_ShenWu_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                        xw32_ShenWu_Gain_DefalutVal = this.G3_ShenWu_Gain_DefalutVal =  wifiCameraVideoParm[0].Gain;

                        string Brightness_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Contrast_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Saturation_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Sharpness_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Gamma_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string Gain_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        // Same mismatch test as the G3 branch, compared against the xw32 default
                        // fields.
                        if (Brightness_DefalutVal != xw32_ShenWu_Brightness_DefalutVal.ToString() || Contrast_DefalutVal != xw32_ShenWu_Contrast_DefalutVal.ToString() || Saturation_DefalutVal != xw32_ShenWu_Saturation_DefalutVal.ToString() || Sharpness_DefalutVal != xw32_ShenWu_Sharpness_DefalutVal.ToString() || Gamma_DefalutVal != xw32_ShenWu_Gamma_DefalutVal.ToString() || Gain_DefalutVal != xw32_ShenWu_Gain_DefalutVal.ToString())
                        {
                            Is_XGD = true;
                        }
                        if (Is_XGD)
                        {
                            // Resets the current xw32 settings to the camera's reported values,
                            // using the same automatic-mode and zero defaults as the G3 branch.
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Brightness_Val", xw32_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Contrast_Val", xw32_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Saturation_Val", xw32_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Sharpness_Val", xw32_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gamma_Val", xw32_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gain_Val", xw32_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");                            
                            // Records the xw32 defaults so later comparisons see them.
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", xw32_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", xw32_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", xw32_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", xw32_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", xw32_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gain_DefalutVal", xw32_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        }
                    }
                }
                {
                    // Roll is set to 1 unless Is_FenGuangXi is set; this happens whether or not
                    // the seeding block ran.
                    if (!Is_FenGuangXi)
                    {
                        cam.Roll.Val = 1;
                    }
                    // The values applied next come from the *_Val fields, not from the defaults
                    // just read. For a WiFi camera, only Brightness and Gamma are written to the
                    // camera on this path; the other values go to the sliders only.
                    if (IsWiFiCam)
                    {
                        // is_wx32 on G3 firmware picks the xw32 value set; every other case,
                        // including non-G3 firmware, uses the G3 set.
                        if (IsG3_FW && is_wx32)
                        {
                            // The brightness slider is loaded with the gain value, while
                            // cam.Brightness receives the brightness value on the line after the
                            // sharpness slider.
                            this.videoParam.TeBrightness.Value = xw32_ShenWu_Gain_Val;
                            this.videoParam.TeContrast.Value = xw32_ShenWu_Contrast_Val;
                            this.videoParam.TeSaturation.Value = xw32_ShenWu_Saturation_Val;
                            this.videoParam.TeSharpeness.Value = xw32_ShenWu_Sharpness_Val;
                            cam.Brightness.Val = xw32_ShenWu_Brightness_Val;
                            // The chained assignment stores the gamma value in the camera first,
                            // then shows it on the slider.
                            this.videoParam.TeGamma.Value = cam.Gamma.Val = xw32_ShenWu_Gamma_Val;
                        }
                        else
                        {
                            // Same layout as the xw32 case: the brightness slider shows the gain
                            // value and the camera receives only brightness and gamma.
                            this.videoParam.TeBrightness.Value = G3_ShenWu_Gain_Val;
                            this.videoParam.TeContrast.Value = G3_ShenWu_Contrast_Val;
                            this.videoParam.TeSaturation.Value = G3_ShenWu_Saturation_Val;
                            this.videoParam.TeSharpeness.Value = G3_ShenWu_Sharpness_Val;
                            cam.Brightness.Val = G3_ShenWu_Brightness_Val;
                            this.videoParam.TeGamma.Value = cam.Gamma.Val = G3_ShenWu_Gamma_Val;
                        }
                    }
                    else
                    {
                        // For a non-WiFi camera, each slider value is also written to the camera
                        // through a chained assignment. Gain, Contrast, Saturation, Sharpness,
                        // Brightness and Gamma all reach the device.
                        if (IsG3_FW && is_wx32)
                        {
                            this.videoParam.TeBrightness.Value = cam.Gain.Val = xw32_ShenWu_Gain_Val;
                            this.videoParam.TeContrast.Value = cam.Contrast.Val = xw32_ShenWu_Contrast_Val;
                            this.videoParam.TeSaturation.Value = cam.Saturation.Val = xw32_ShenWu_Saturation_Val;
                            this.videoParam.TeSharpeness.Value = cam.Sharpness.Val = xw32_ShenWu_Sharpness_Val;
                            cam.Brightness.Val = xw32_ShenWu_Brightness_Val;
                            this.videoParam.TeGamma.Value = cam.Gamma.Val = xw32_ShenWu_Gamma_Val;
                        }
                        else
                        {
                            // G3 value set for non-WiFi cameras; as above, the brightness slider
                            // mirrors cam.Gain while cam.Brightness gets its own field.
                            this.videoParam.TeBrightness.Value = cam.Gain.Val = G3_ShenWu_Gain_Val;
                            this.videoParam.TeContrast.Value = cam.Contrast.Val = G3_ShenWu_Contrast_Val;
                            this.videoParam.TeSaturation.Value = cam.Saturation.Val = G3_ShenWu_Saturation_Val;
                            this.videoParam.TeSharpeness.Value = cam.Sharpness.Val = G3_ShenWu_Sharpness_Val;
                            cam.Brightness.Val = G3_ShenWu_Brightness_Val;
                            this.videoParam.TeGamma.Value = cam.Gamma.Val = G3_ShenWu_Gamma_Val;
                        }
                    }
                }         
                // Handlers are reattached only after every value above has been set in code, so
                // from here on they respond only to changes made afterwards.
                this.videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                this.videoParam.TeBrightness.TrackValueChaned += new System.EventHandler(this.TeBrightness_ValueChaned);
                this.videoParam.TeContrast.TrackValueChaned += new System.EventHandler(this.TeContrast_ValueChaned);
                this.videoParam.TeSaturation.TrackValueChaned += new System.EventHandler(this.TeSaturation_ValueChaned);
                this.videoParam.TeSharpeness.TrackValueChaned += new System.EventHandler(this.TeSharpeness_ValueChaned);
                // The radio handlers come back last, after the radio states set earlier in this
                // method.
                this.rd4000.CheckedChanged += new System.EventHandler(this.rd4000_CheckedChanged);
                this.rd7500.CheckedChanged += new System.EventHandler(this.rd7500_CheckedChanged);
                rdlowlight.CheckedChanged += new EventHandler(rdlowlight_CheckedChanged);
            }

        }
        /// <summary>
        /// Toggles user white balance on the selected camera. When it is off, this switches it on
        /// and puts the camera view into object mode with a hand cursor. When it is on, it switches
        /// it off and picks the redraw mode based on whether user exposure is still active.
        /// </summary>
        private void btUserWB_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) 
                return;
            // E_None_WB means user white balance is inactive, so this branch turns it on; any
            // other mode falls to the else branch and turns it off.
            if (frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_None_WB)
            {
                 // FindControl is called on the object tool, the document object tool and the tab
                 // page before objectTool.Bt3 is selected.
                 FindControl(objectTool);
                 FindControl(DocobjectTool);
                FindControl(tabPage);
                objectTool.Bt3.Selected = true;
                // Puts the video window into object mode and routes system messages to the video
                // window handle, with a hand cursor, so pointer actions land on the video.
                cam.KoWnd.KoSetFunctionMode(KoFuntionMode.KOFC_OBJECT);
                cam.HwndSystemMsg = cam.HwndVideo;
                cam.CursorFunction = CursorFunction.Hand;
                // User exposure and user white balance are not left on together: exposure mode is
                // cleared here before white balance is enabled below.
                frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                // The exposure checkbox is unticked with its handler detached, so clearing it in
                // code does not run Ck_UserExp_CheckedChanged.
                videoParam.Ck_UserExp.CheckedChanged -= new EventHandler(Ck_UserExp_CheckedChanged);
                videoParam.Ck_UserExp.Checked = false;
                videoParam.Ck_UserExp.CheckedChanged += new EventHandler(Ck_UserExp_CheckedChanged);
                // Moves all four white-balance points, indices 0 to 3, to the coordinates (-30,
                // -30) before user white balance starts.
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 0, -30, -30);
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 1, -30, -30);
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 2, -30, -30);
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 3, -30, -30);
                // The mode is set only after the points are reset; the refresh mode then switches
                // to white-balance redrawing.
                frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_User_WB;
                frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                // EdgeCheckStatus is assigned Auto and then Manual, so the property setter runs
                // for both values in that order and Manual is what remains.
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                videoParam.btUserWB.Selected = true;
            }
            else
            {
                // When user exposure is still active, white balance is turned off but the redraw
                // mode moves to exposure, and EdgeCheckStatus is left as it was.
                if (frame.SelectedCam.UserExp_Mode == UserExp_Mode.E_User_Exp)
                {
                    frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_ExpRefish;
                }
                else
                {
                    // With neither mode active, edge checking is set to None and redrawing stops.
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                }
                videoParam.btUserWB.Selected = false;
            }
        }

        /// <summary>
        /// Checkbox form of turning on user white balance: it does the same mode, point and
        /// edge-check steps as the button's enabling branch, but does not switch tools, cursor or
        /// function mode. Unticking the box does nothing here.
        /// </summary>
        private void ck_UserWB_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) 
                return;
            CheckBox ck = sender as CheckBox;
            if (ck.Checked)
            {
                // Exposure mode is cleared first, and the exposure checkbox is then unticked with
                // its handler detached, as in btUserWB_Click.
                frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;

                videoParam.Ck_UserExp.CheckedChanged -= new EventHandler(Ck_UserExp_CheckedChanged);
                videoParam.Ck_UserExp.Checked = false;
                videoParam.Ck_UserExp.CheckedChanged += new EventHandler(Ck_UserExp_CheckedChanged);
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 0, -30, -30);
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 1, -30, -30);
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 2, -30, -30);
                oDshowEx.oDSEX_SetWBPoint(frame.SelectedCam.DevPtr, 3, -30, -30);
                frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_User_WB;
                frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                // As in btUserWB_Click, EdgeCheckStatus passes through Auto before settling on
                // Manual.
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;

            }
        }
    }
}
