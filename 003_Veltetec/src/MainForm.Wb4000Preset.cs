/*
 * Applies the 4000 radio-button preset to the selected camera: it fixes aperture, pan and (unless
 * Is_FenGuangXi) roll, then loads stored brightness, contrast, saturation, sharpness, gamma and
 * gain values into the videoParam sliders and the camera. On the first such selection while
 * IsWiFiCam and IsShenWu_2_first are set, it first reads the live video parameters from the WiFi
 * camera. It compares them as strings with the defaults kept in the product ini file's VideoParam
 * section. When any differ, it rewrites the stored preset keys and the defaults, under the G3 or
 * xw32 section as is_wx32 selects. All radio-button and slider change handlers are detached while
 * the values are assigned and reattached afterwards in the same set.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Veltetec.oComponent;
using Veltetec.oTool;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Veltetec;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel.Extensions;
using System.Net.Mail;
using System.Xml.Serialization;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace Veltetec
{
    // 主窗体类
    public partial class MainForm : KoPaLayoutForm, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Runs on every CheckedChanged of rd4000, both when it becomes checked and when it becomes
        /// unchecked; only the checked transition does any work, and the handler also re-enters the
        /// radio group itself by forcing rd4000 on.
        /// </summary>
        private void rd4000_CheckedChanged(object sender, System.EventArgs e)
        {
            // The camera is read once into a local so the null check below and the later
            // assignments all act on the same selection.
            CamUi selectedCam = this.frame.SelectedCam;
            
            // With no camera selected there is nothing to configure, so the radio state changes
            // without touching any settings.
            if (selectedCam == null)
                return;

            // The sender must be a RadioButton, because rb.Checked is read without a null check.
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                frame.SelectedCam.Aperture.Val = 100;
                if (is_wx32)
                    frame.SelectedCam.Pan.Val = 0;
                else
                    frame.SelectedCam.Pan.Val = 0;

                // Aperture 90 and pan 1 are the values left on the camera for this preset once
                // these assignments are done.
                selectedCam.Aperture.Val = 90;
                selectedCam.Pan.Val = 1;

                // The ini synchronisation below only happens for WiFi cameras and only while
                // IsShenWu_2_first is still set.
                if (this.IsShenWu_2_first && this.IsWiFiCam)
                {
                    // The flag is cleared before any work, so later selections in this session
                    // skip the read-and-compare block unless other code sets the flag again.
                    this.IsShenWu_2_first = false;
                    // Becomes true when at least one of the six values read from the camera
                    // differs from the stored default for the same parameter.
                    bool flag = false;
                    // G3 firmware without is_wx32 uses the G3_ShenWu_2 keys; G3 with is_wx32 uses
                    // the xw32_ShenWu_2 keys below; other firmware skips synchronisation entirely.
                    if (this.IsG3_FW && !this.is_wx32)
                    {
                        // Fills wifiCameraVideoParm from the camera; the lines below read only
                        // element 0, so that element must exist after this call.
                        this.WifiCamreaGetVideoPaam();
                        // These six fields now hold what the camera itself reports and act as the
                        // new defaults compared against the ini file.
                        this.G3_ShenWu_2_Brightness_DefalutVal = this.wifiCameraVideoParm[0].Brightness;
                        this.G3_ShenWu_2_Contrast_DefalutVal = this.wifiCameraVideoParm[0].Contrast;
                        this.G3_ShenWu_2_Saturation_DefalutVal = this.wifiCameraVideoParm[0].Saturation;
                        this.G3_ShenWu_2_Sharpness_DefalutVal = this.wifiCameraVideoParm[0].Sharpness;
                        this.G3_ShenWu_2_Gamma_DefalutVal = this.wifiCameraVideoParm[0].Gamma;
                        this.G3_ShenWu_2_Gain_DefalutVal = this.wifiCameraVideoParm[0].Gain;
                        
                        // Each stored default is read as a string from the VideoParam section of
                        // the product ini file under SettingIniFilePath\setting\app\, named after
                        // AppProductName.
                        string G3_ShenWu_2_Brightness_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Contrast_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Saturation_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Sharpness_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Gamma_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Gain_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        // The comparison is textual against each value's ToString. For example, a
                        // stored "50" against a reported brightness of 52 gives "52", a mismatch
                        // that sets the flag; a single mismatching parameter is enough.
                        if (G3_ShenWu_2_Brightness_DefalutVal_buff != this.G3_ShenWu_2_Brightness_DefalutVal.ToString()
                            || G3_ShenWu_2_Contrast_DefalutVal_buff != this.G3_ShenWu_2_Contrast_DefalutVal.ToString()
                            || G3_ShenWu_2_Saturation_DefalutVal_buff != this.G3_ShenWu_2_Saturation_DefalutVal.ToString()
                            || G3_ShenWu_2_Sharpness_DefalutVal_buff != this.G3_ShenWu_2_Sharpness_DefalutVal.ToString()
                            || G3_ShenWu_2_Gamma_DefalutVal_buff != this.G3_ShenWu_2_Gamma_DefalutVal.ToString()
                            || G3_ShenWu_2_Gain_DefalutVal_buff != this.G3_ShenWu_2_Gain_DefalutVal.ToString())
                        {
                            flag = true;//不同表示生物流2设置过参数了
                        }
                        // Nothing is written when all six strings match, which leaves the user's
                        // saved G3 preset values untouched.
                        if (flag)//生物流2设置过参数了，重新将保存的参数赋值新相机
                        {
                            // The six G3 preset values are overwritten with what the camera
                            // reported, so a changed camera starts from its own readings rather
                            // than values saved for the previous one.
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Brightness_Val", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Contrast_Val", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Saturation_Val", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Sharpness_Val", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gamma_Val", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gain_Val", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");

                            // White balance and exposure are reset as well: auto white balance and
                            // auto exposure are enabled and the B, R and Exposure values are set
                            // to zero.
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");

                            // The VideoParam defaults are updated last with the same readings, so
                            // the next comparison against this camera finds no difference.
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        }
                    }
                    else if (this.IsG3_FW && this.is_wx32)
                    {
                        // Same read as the G3 branch; wifiCameraVideoParm[0] must again be
                        // populated after the call.
                        this.WifiCamreaGetVideoPaam();
                        // The chained assignments store each reading in both the xw32 and the G3
                        // default fields, so both sets hold the camera's current values.
                        this.xw32_ShenWu_2_Brightness_DefalutVal = this.G3_ShenWu_2_Brightness_DefalutVal = this.wifiCameraVideoParm[0].Brightness;
                        this.xw32_ShenWu_2_Contrast_DefalutVal = this.G3_ShenWu_2_Contrast_DefalutVal = this.wifiCameraVideoParm[0].Contrast;
                        this.xw32_ShenWu_2_Saturation_DefalutVal = this.G3_ShenWu_2_Saturation_DefalutVal = this.wifiCameraVideoParm[0].Saturation;
                        this.xw32_ShenWu_2_Sharpness_DefalutVal = this.G3_ShenWu_2_Sharpness_DefalutVal = this.wifiCameraVideoParm[0].Sharpness;
                        this.xw32_ShenWu_2_Gamma_DefalutVal = this.G3_ShenWu_2_Gamma_DefalutVal = this.wifiCameraVideoParm[0].Gamma;
                        this.xw32_ShenWu_2_Gain_DefalutVal = this.G3_ShenWu_2_Gain_DefalutVal = this.wifiCameraVideoParm[0].Gain;

                        // The stored defaults come from the xw32_ShenWu_2_*_DefalutVal keys of the
                        // VideoParam section in the same product ini file.
                        string xw32_ShenWu_2_Brightness_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Contrast_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Saturation_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Sharpness_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Gamma_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Gain_DefalutVal_buff = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                        // Same string-based test as the G3 branch, made against the xw32 default
                        // fields.
                        if (xw32_ShenWu_2_Brightness_DefalutVal_buff != this.xw32_ShenWu_2_Brightness_DefalutVal.ToString()
                            || xw32_ShenWu_2_Contrast_DefalutVal_buff != this.xw32_ShenWu_2_Contrast_DefalutVal.ToString()
                            || xw32_ShenWu_2_Saturation_DefalutVal_buff != this.xw32_ShenWu_2_Saturation_DefalutVal.ToString()
                            || xw32_ShenWu_2_Sharpness_DefalutVal_buff != this.xw32_ShenWu_2_Sharpness_DefalutVal.ToString()
                            || xw32_ShenWu_2_Gamma_DefalutVal_buff != this.xw32_ShenWu_2_Gamma_DefalutVal.ToString()
                            || xw32_ShenWu_2_Gain_DefalutVal_buff != this.xw32_ShenWu_2_Gain_DefalutVal.ToString())
                        {
                            flag = true;//不同表示生物流2设置过参数了
                        }
                        if (flag)//生物流2设置过参数了，重新将保存的参数赋值新相机
                        {
                            // The xw32 section receives the camera's readings as its six preset
                            // values, mirroring the G3 branch under different key names.
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Brightness_Val", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Contrast_Val", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Saturation_Val", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Sharpness_Val", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gamma_Val", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gain_Val", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");

                            // Auto white balance and auto exposure are switched on again and the
                            // B, R and Exposure values are zeroed for the xw32 preset.
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + this.frame.AppProductName + ".ini");

                            // Updating the xw32 defaults makes the stored values equal to the
                            // current camera readings for the next comparison.
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");

                        }
                    }
                }
                // Roll is only written when Is_FenGuangXi is false; in that mode the camera's roll
                // value is left as it was.
                if (!Is_FenGuangXi)
                {
                    selectedCam.Roll.Val = 1;//一定要设置成1
                }
                // All three radio handlers are detached because forcing rd4000 on also unchecks
                // rd7500 and rdlowlight, which would otherwise run their handlers and this one
                // again.
                this.rdlowlight.CheckedChanged -= new System.EventHandler(this.rdlowlight_CheckedChanged);
                this.rd7500.CheckedChanged -= new System.EventHandler(this.rd7500_CheckedChanged);
                this.rd4000.CheckedChanged -= new System.EventHandler(this.rd4000_CheckedChanged);
                // Assigned while the handlers are detached, so it only keeps the visible radio
                // state without starting another pass through this method.
                this.rd4000.Checked = true;
                // Slider change handlers are detached so the Value assignments below run no
                // TeXxx_ValueChaned code; the camera is set directly instead.
                this.videoParam.TeBrightness.TrackValueChaned -= new System.EventHandler(this.TeBrightness_ValueChaned);
                this.videoParam.TeContrast.TrackValueChaned -= new System.EventHandler(this.TeContrast_ValueChaned);
                this.videoParam.TeSaturation.TrackValueChaned -= new System.EventHandler(this.TeSaturation_ValueChaned);
                this.videoParam.TeSharpeness.TrackValueChaned -= new System.EventHandler(this.TeSharpeness_ValueChaned);
                this.videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                // WiFi cameras take their values from the xw32_ShenWu fields or the G3_ShenWu_2
                // fields; other cameras use the xw32_ShenWu or G3_ShenWu fields.
                if (this.IsWiFiCam)
                {
                    // The is_wx32 test chooses the xw32 fields; every other firmware combination
                    // falls through to the G3 fields.
                    if (this.IsG3_FW && this.is_wx32)
                    {
                        // In this WiFi branch the stored gain is only shown on the brightness
                        // slider and is not assigned to the camera's Gain.
                        this.videoParam.TeBrightness.Value = this.xw32_ShenWu_Gain_Val;
                        // 亮度(GAIN) 信号放大增益（根据光的强度，自动调整放大倍数）
                        this.videoParam.TeContrast.Value = selectedCam.Contrast.Val = xw32_ShenWu_Contrast_Val;
                        this.videoParam.TeSaturation.Value = selectedCam.Saturation.Val = xw32_ShenWu_Saturation_Val;
                        this.videoParam.TeSharpeness.Value = selectedCam.Sharpness.Val = xw32_ShenWu_Sharpness_Val;
                        // Brightness has no slider of its own here; it is written to the camera
                        // only.
                        selectedCam.Brightness.Val = xw32_ShenWu_Brightness_Val;
                        this.videoParam.TeGamma.Value = selectedCam.Gamma.Val = xw32_ShenWu_Gamma_Val;
                    }
                    else
                    {
                        // For WiFi cameras on this path the sliders show the G3_ShenWu_2 values,
                        // the set that the synchronisation block above may have rewritten in the
                        // ini file.
                        this.videoParam.TeBrightness.Value = this.G3_ShenWu_2_Gain_Val;
                        this.videoParam.TeContrast.Value = this.G3_ShenWu_2_Contrast_Val;
                        this.videoParam.TeSaturation.Value = this.G3_ShenWu_2_Saturation_Val;
                        this.videoParam.TeSharpeness.Value = this.G3_ShenWu_2_Sharpness_Val;
                        // Only brightness and gamma are pushed to the camera in this branch;
                        // contrast, saturation, sharpness and gain appear on the sliders only.
                        selectedCam.Brightness.Val = this.G3_ShenWu_2_Brightness_Val;
                        this.videoParam.TeGamma.Value = selectedCam.Gamma.Val = this.G3_ShenWu_2_Gamma_Val;
                    }
                }
                else
                {
                    // Non-WiFi cameras receive every value both on the camera and on the matching
                    // slider, except brightness, which goes to the camera only.
                    if (this.IsG3_FW && this.is_wx32)
                    {
                        // The brightness slider carries the gain value, and the same number is
                        // written to the camera's Gain.
                        this.videoParam.TeBrightness.Value = selectedCam.Gain.Val = xw32_ShenWu_Gain_Val;
                        this.videoParam.TeContrast.Value = selectedCam.Contrast.Val = xw32_ShenWu_Contrast_Val;
                        this.videoParam.TeSaturation.Value = selectedCam.Saturation.Val = xw32_ShenWu_Saturation_Val;
                        this.videoParam.TeSharpeness.Value = selectedCam.Sharpness.Val = xw32_ShenWu_Sharpness_Val;
                        selectedCam.Brightness.Val = xw32_ShenWu_Brightness_Val;
                        this.videoParam.TeGamma.Value = selectedCam.Gamma.Val = xw32_ShenWu_Gamma_Val;
                    }
                    else
                    {
                        // These G3_ShenWu fields differ from the G3_ShenWu_2 set used for WiFi
                        // cameras.
                        this.videoParam.TeBrightness.Value = selectedCam.Gain.Val = this.G3_ShenWu_Gain_Val;
                        this.videoParam.TeContrast.Value = selectedCam.Contrast.Val = this.G3_ShenWu_Contrast_Val;
                        this.videoParam.TeSaturation.Value = selectedCam.Saturation.Val = this.G3_ShenWu_Saturation_Val;
                        this.videoParam.TeSharpeness.Value = selectedCam.Sharpness.Val = this.G3_ShenWu_Sharpness_Val;
                        // Brightness is assigned to the camera without any slider, matching the
                        // other branches.
                        selectedCam.Brightness.Val = this.G3_ShenWu_Brightness_Val;
                        this.videoParam.TeGamma.Value = selectedCam.Gamma.Val = this.G3_ShenWu_Gamma_Val;
                    }
                }
                // The slider handlers are reattached only after all values are in place, so later
                // user moves of the sliders run their handlers again.
                this.videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                this.videoParam.TeBrightness.TrackValueChaned += new System.EventHandler(this.TeBrightness_ValueChaned);
                this.videoParam.TeContrast.TrackValueChaned += new System.EventHandler(this.TeContrast_ValueChaned);
                this.videoParam.TeSaturation.TrackValueChaned += new System.EventHandler(this.TeSaturation_ValueChaned);
                this.videoParam.TeSharpeness.TrackValueChaned += new System.EventHandler(this.TeSharpeness_ValueChaned);
                // The radio handlers are restored last, so the selection state forced above is
                // never seen by any handler.
                this.rd4000.CheckedChanged += new System.EventHandler(this.rd4000_CheckedChanged);
                this.rd7500.CheckedChanged += new System.EventHandler(this.rd7500_CheckedChanged);
                this.rdlowlight.CheckedChanged += new System.EventHandler(this.rdlowlight_CheckedChanged);
            }
        }



    }
}
