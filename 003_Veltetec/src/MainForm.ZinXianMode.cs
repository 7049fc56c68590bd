/*
 * When the RdZinXian radio button becomes checked and a camera is selected, the handler puts that
 * camera into one fixed mode. It clears is_G3_ShenWu, hides the white-balance range box, and sets
 * aperture, pan and, unless Is_FenGuangXi is set, roll. On the first such entry for a WiFi camera
 * with G3 firmware, it reads the camera's video parameters and compares them with defaults stored
 * in the product's INI file; if any differ, it rewrites the stored working values and the
 * defaults. Last, it loads the stored brightness, contrast, saturation, sharpness, gain and gamma
 * into the videoParam sliders and the camera, with the slider change handlers detached.
 */
using System;
using System.Windows.Forms;
using Veltetec;
using Veltetec.oComponent;
using Veltetec.oTool;
using MessAGE = System.Windows.Forms.MessageBox;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        //编辑直径位置按钮字幕
        private void RdZinXian_CheckedChanged(object sender, EventArgs e)
        {
            // With no selected camera the handler returns at once. Unchecking the button does
            // nothing here either, because all the work is inside the Checked branch.
            CamUi _cam = frame.SelectedCam;
            if (_cam == null) return;
            //选中
            if (RdZinXian.Checked)
            {
                //字幕是否启动
                is_G3_ShenWu = false;

                //隐藏白平衡范围
                G3_WBfanWeiBox.Visible = false;
                // These Aperture and Pan writes go through frame.SelectedCam. The next pair, 90
                // and 2, go through the _cam reference captured on entry.
                frame.SelectedCam.Aperture.Val = 100;
                if (is_wx32)
                    frame.SelectedCam.Pan.Val = 2;
                else
                    frame.SelectedCam.Pan.Val = 2;
                

                //默认调用正视通道
                _cam.Aperture.Val = 90;
                // Both camera arms assign the same Pan value of 2, so the is_wx32 test above makes
                // no difference to Pan.
                _cam.Pan.Val = 2;                                

                //检测 IsG3_FW版本，获取相机初始化参数
                if (IsZinXian_first && IsWiFiCam)
                {
                    // The flag is cleared before any reading or writing. The INI sync below
                    // therefore runs only on the first checked entry while IsZinXian_first is
                    // true, and only for a WiFi camera. If IsG3_FW is false, the flag is still
                    // consumed and no sync happens.
                    IsZinXian_first = false;

                    #region "获取相机初始值参数"
                    // IsOk becomes true when any one of the six stored default strings differs
                    // from the camera's current value. A single mismatch is enough to rewrite
                    // every key in the section.
                    bool IsOk = false;

                    // IsG3_FW with is_wx32 off uses G3_ keys and the "G3" section. With is_wx32
                    // on, the branch below uses xw32_ keys and the "xw32" section. Both store
                    // their defaults in the "VideoParam" section.
                    if (IsG3_FW && !is_wx32)
                    {
                        //检测wifi相机初始值参数
                        WifiCamreaGetVideoPaam();
                        // WifiCamreaGetVideoPaam must run first, because it supplies
                        // wifiCameraVideoParm. Only element 0 is read, and its six values become
                        // the G3 default fields.
                        G3_ShenWu_2_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                        G3_ShenWu_2_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;
                        G3_ShenWu_2_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;
                        G3_ShenWu_2_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                        G3_ShenWu_2_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                        G3_ShenWu_2_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;

                        //检测配置文件是否有参数
                        string G3_ShenWu_2_Brightness_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        // Every key is read from the "VideoParam" section of
                        // SettingIniFilePath\setting\app\<AppProductName>.ini. The result is kept
                        // as a string for the text comparison below.
                        string G3_ShenWu_2_Contrast_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Saturation_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Sharpness_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Gamma_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string G3_ShenWu_2_Gain_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                        // The comparison is on strings, so formatting counts. For example, if the
                        // INI holds "50" for brightness and the camera reports 48, then "50" !=
                        // "48", IsOk is set and every G3 key is rewritten. If all six strings
                        // match, nothing is written.
                        if (G3_ShenWu_2_Brightness_DefalutVal1 != G3_ShenWu_2_Brightness_DefalutVal.ToString() || G3_ShenWu_2_Contrast_DefalutVal1 != G3_ShenWu_2_Contrast_DefalutVal.ToString() ||
                            G3_ShenWu_2_Saturation_DefalutVal1 != G3_ShenWu_2_Saturation_DefalutVal.ToString() || G3_ShenWu_2_Sharpness_DefalutVal1 != G3_ShenWu_2_Sharpness_DefalutVal.ToString() ||
                            G3_ShenWu_2_Gamma_DefalutVal1 != G3_ShenWu_2_Gamma_DefalutVal.ToString() || G3_ShenWu_2_Gain_DefalutVal1 != G3_ShenWu_2_Gain_DefalutVal.ToString())
                        {
                            IsOk = true;
                        }

                        //配置文件参数与相机初始值不一致
                        if (IsOk)
                        {
                            //增加字幕参数
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Brightness_Val", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            // The working values in the "G3" section are overwritten with the
                            // camera's defaults. Any earlier stored G3 working values are replaced
                            // whenever the camera's defaults no longer match the stored ones.
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Contrast_Val", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Saturation_Val", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Sharpness_Val", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gamma_Val", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gain_Val", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");

                            //白平衡与曝光工作模式
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            // White balance and exposure are reset to automatic, and the manual
                            // blue, red and exposure values are set to "0".
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");

                            //增加初始值
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            // The defaults are written after the working values. On the next
                            // comparison the stored strings then equal the camera values, and no
                            // rewrite happens until the camera reports something different.
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                        }
                    }
                    else if (IsG3_FW && is_wx32)
                    {
                        //检测wifi相机初始值参数
                        WifiCamreaGetVideoPaam();
                        // The chained assignments copy each camera value into both the xw32_ and
                        // the G3_ default fields. The G3 defaults therefore also follow the camera
                        // in this mode.
                        xw32_ShenWu_2_Brightness_DefalutVal = G3_ShenWu_2_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                        xw32_ShenWu_2_Contrast_DefalutVal = G3_ShenWu_2_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;
                        xw32_ShenWu_2_Saturation_DefalutVal = G3_ShenWu_2_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;
                        xw32_ShenWu_2_Sharpness_DefalutVal = G3_ShenWu_2_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                        xw32_ShenWu_2_Gamma_DefalutVal = G3_ShenWu_2_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                        xw32_ShenWu_2_Gain_DefalutVal = G3_ShenWu_2_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;

                        //检测配置文件是否有参数
                        string xw32_ShenWu_2_Brightness_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Contrast_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Saturation_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Sharpness_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Gamma_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string xw32_ShenWu_2_Gain_DefalutVal1 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                        // This is the same string test as the G3 branch, but against the xw32_
                        // keys in "VideoParam". One differing value sets IsOk.
                        if (xw32_ShenWu_2_Brightness_DefalutVal1 != xw32_ShenWu_2_Brightness_DefalutVal.ToString() || xw32_ShenWu_2_Contrast_DefalutVal1 != xw32_ShenWu_2_Contrast_DefalutVal.ToString() ||
                            xw32_ShenWu_2_Saturation_DefalutVal1 != xw32_ShenWu_2_Saturation_DefalutVal.ToString() || xw32_ShenWu_2_Sharpness_DefalutVal1 != xw32_ShenWu_2_Sharpness_DefalutVal.ToString() ||
                            xw32_ShenWu_2_Gamma_DefalutVal1 != xw32_ShenWu_2_Gamma_DefalutVal.ToString() || xw32_ShenWu_2_Gain_DefalutVal1 != xw32_ShenWu_2_Gain_DefalutVal.ToString())
                        {
                            // Once set, IsOk is not cleared again in this method, so the write
                            // block below runs.
                            IsOk = true;
                        }

                        //配置文件参数与相机初始值不一致
                        if (IsOk)
                        {
                            //增加字幕参数
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Brightness_Val", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            // Working values go into the "xw32" section, which keeps them apart
                            // from the G3 working values written by the other branch.
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Contrast_Val", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Saturation_Val", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Sharpness_Val", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gamma_Val", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gain_Val", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");

                            //白平衡与曝光工作模式
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            // As in the G3 branch, white balance and exposure return to automatic,
                            // and their manual values are written as "0".
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");


                            //增加初始值
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            // The xw32 defaults are written last to "VideoParam", so a later entry
                            // with unchanged camera values finds every string equal.
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                            oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                        }

                    }



                    
                    #endregion
                    
                }

                #region 视频参数
                  
                //光强角调为0
                if(!Is_FenGuangXi)
                {
                     // Roll is forced to 0 only when Is_FenGuangXi is false; otherwise the
                     // camera's current roll is kept.
                     _cam.Roll.Val = 0;
                }

                
                //延时
                Delay(20);
                // 移除视频参数的 TrackValueChanged 事件处理函数
                videoParam.TeBrightness.TrackValueChaned -= TeBrightness_ValueChaned;
                // The five slider handlers stay detached for all the Value assignments below and
                // are attached again at the end of the block. Removing a handler that is not
                // attached has no effect for a standard C# event.
                videoParam.TeContrast.TrackValueChaned -= TeContrast_ValueChaned;
                videoParam.TeSaturation.TrackValueChaned -= TeSaturation_ValueChaned;
                videoParam.TeSharpeness.TrackValueChaned -= TeSharpeness_ValueChaned;
                videoParam.TeGamma.TrackValueChaned -= TeGamma_ValueChaned;

                //更改视频参数
                if (IsWiFiCam)
                {
                   // For a WiFi camera, only Brightness and Gamma are written to _cam. The other
                   // four values go only to the sliders.
                   if (IsG3_FW && is_wx32)
                   {
                       // In this arm the slider named TeBrightness receives the stored gain value,
                       // while camera brightness and gamma come from the default fields filled
                       // from the camera on the first entry.
                       videoParam.TeBrightness.Value = xw32_ShenWu_2_Gain_Val;
                       videoParam.TeContrast.Value = xw32_ShenWu_2_Contrast_Val;
                       videoParam.TeSaturation.Value = xw32_ShenWu_2_Saturation_Val;
                       videoParam.TeSharpeness.Value = xw32_ShenWu_2_Sharpness_Val;
                       // If the first-entry sync above has not run in this session, these default
                       // fields hold whatever values they had before.
                       _cam.Brightness.Val = xw32_ShenWu_2_Brightness_DefalutVal;
                       videoParam.TeGamma.Value = _cam.Gamma.Val = xw32_ShenWu_2_Gamma_DefalutVal;

                   }
                    else
                   {
                       // The G3 WiFi arm, and any WiFi camera without both IsG3_FW and is_wx32,
                       // takes every value, including brightness and gamma, from the stored G3_
                       // working fields.
                       videoParam.TeBrightness.Value = G3_ShenWu_2_Gain_Val;
                       videoParam.TeContrast.Value = G3_ShenWu_2_Contrast_Val;
                       videoParam.TeSaturation.Value = G3_ShenWu_2_Saturation_Val;
                       videoParam.TeSharpeness.Value = G3_ShenWu_2_Sharpness_Val;
                       _cam.Brightness.Val = G3_ShenWu_2_Brightness_Val;
                       // The chained assignment sets the camera gamma first and then gives the
                       // same value to the gamma slider, so the two agree.
                       videoParam.TeGamma.Value = _cam.Gamma.Val = G3_ShenWu_2_Gamma_Val;
                   }

                    
                }
                else
                {
                   

                    // Cameras that are not WiFi get each value written to both the camera and the
                    // matching slider in one chained assignment. Gain feeds the TeBrightness
                    // slider, and Brightness is set on the camera alone.
                    if (IsG3_FW && is_wx32)
                    {
                        // Chained assignment evaluates right to left. For example, with
                        // xw32_ShenWu_2_Gain_Val 40, _cam.Gain.Val becomes 40 and then
                        // TeBrightness.Value receives the value of that assignment.
                        videoParam.TeBrightness.Value = _cam.Gain.Val = xw32_ShenWu_2_Gain_Val;
                        videoParam.TeContrast.Value = _cam.Contrast.Val = xw32_ShenWu_2_Contrast_Val;
                        videoParam.TeSaturation.Value = _cam.Saturation.Val = xw32_ShenWu_2_Saturation_Val;
                        videoParam.TeSharpeness.Value = _cam.Sharpness.Val = xw32_ShenWu_2_Sharpness_Val;
                        _cam.Brightness.Val = xw32_ShenWu_2_Brightness_Val;
                        videoParam.TeGamma.Value = _cam.Gamma.Val = xw32_ShenWu_2_Gamma_Val;

                    }
                    else
                    {
                        // The same pattern applies with the G3_ working fields whenever the camera
                        // is not both IsG3_FW and is_wx32.
                        videoParam.TeBrightness.Value = _cam.Gain.Val = G3_ShenWu_2_Gain_Val;
                        videoParam.TeContrast.Value = _cam.Contrast.Val = G3_ShenWu_2_Contrast_Val;
                        videoParam.TeSaturation.Value = _cam.Saturation.Val = G3_ShenWu_2_Saturation_Val;
                        videoParam.TeSharpeness.Value = _cam.Sharpness.Val = G3_ShenWu_2_Sharpness_Val;
                        // Brightness goes only to the camera here. No slider takes it, because
                        // TeBrightness already holds the gain value.
                        _cam.Brightness.Val = G3_ShenWu_2_Brightness_Val;
                        videoParam.TeGamma.Value = _cam.Gamma.Val = G3_ShenWu_2_Gamma_Val;
                    }

                   
                }

                // 设置视频参数的 TrackValueChanged 事件处理函数

                videoParam.TeGamma.TrackValueChaned += TeGamma_ValueChaned;
                // The handlers are attached again only after every Value has been assigned. From
                // here on, user changes to the sliders reach the five ValueChaned handlers.
                videoParam.TeBrightness.TrackValueChaned += TeBrightness_ValueChaned;
                videoParam.TeContrast.TrackValueChaned += TeContrast_ValueChaned;
                videoParam.TeSaturation.TrackValueChaned += TeSaturation_ValueChaned;
                videoParam.TeSharpeness.TrackValueChaned += TeSharpeness_ValueChaned;

                #endregion
            }      
        }
    }
}
