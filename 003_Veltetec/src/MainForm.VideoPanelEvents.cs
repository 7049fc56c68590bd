/*
 * These handlers connect the video panel controls to the selected camera. They cover the LED
 * switch and slider, auto or manual exposure, the colour-curve check box and slider, the
 * resolution lock, snapshot cropping and wireless mode. Each handler reads frame.SelectedCam and
 * the videoParam and videoAdj controls, and most do nothing when no camera is selected. When one
 * handler sets another control's value, it first detaches that control's handler and then
 * reattaches it, so the change does not run the paired handler again. The colour-curve path shares
 * the run flag: the check box sets it, the slider clears it, and KoWnd_OnCalcResult only copies
 * results back to the slider while it is set. LED and exposure handling branch on the device IDs
 * passed to IsDevice: the wireless camera gets UDP text commands, two 04f2 models use fixed LED
 * codes, and other cameras use the LedValue Min/Max range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Veltetec.oTool;
using Veltetec.oComponent;
using Veltetec.Properties;
using AxKoDrawLib;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using Microsoft.Win32;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region ##################視频事件处理#####################

        /// <summary>
        /// Switches the LED on or off from the check box. Each device family has its own branch,
        /// and nothing happens when no camera is selected.
        /// </summary>
        void CkLed_CheckedChanged(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null) return;

            // Wireless camera: checking only moves the slider to its maximum. A UDP command is
            // sent from this handler only when the box is unchecked.
            if (frame.SelectedCam.IsDevice("wireless", "cam"))
            {
                if (videoParam.CkLed.Checked)
                {
                    //开灯
                    videoParam.TeLed.Value = videoParam.TeLed.Max;

                }
                else
                {
                    // The handler is detached around the assignment, so setting Checked here
                    // cannot start this handler again. The same detach, assign, reattach pattern
                    // is used throughout the file.
                    videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                    videoParam.CkLed.Checked = false;
                    videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);

                    //设置wifi 摄像头关灯
                    UdpClient sendClient = new UdpClient();
                    // IPAddress.Parse throws a FormatException if WifiCameraIP_selcet is not a
                    // valid IP address text. The camera is addressed on UDP port 8196.
                    System.Net.IPAddress remoteIp = System.Net.IPAddress.Parse(WifiCameraIP_selcet);
                    System.Net.IPEndPoint remotePoint = new System.Net.IPEndPoint(remoteIp, 8196);

                    // The command is sent as plain ASCII text in the form "led,<n>". This branch
                    // sends the fixed value 9 when the box is unchecked.
                    string sendStr = "led,9";
                    byte[] sendBytes = Encoding.ASCII.GetBytes(sendStr);
                    sendClient.Send(sendBytes, sendBytes.Length, remotePoint);
                }
            }
            else
            {
                // For these two 04f2 models, LedValue takes fixed codes: 5 is written when the box
                // is checked and 6 when it is unchecked.
                if (frame.SelectedCam.IsDevice("04f2", "3008") || frame.SelectedCam.IsDevice("04f2", "300b"))
                {
                    if (videoParam.CkLed.Checked)
                    {
                        //开灯
                        frame.SelectedCam.LedValue.Val = 5;
                    }
                    else
                    {
                        frame.SelectedCam.LedValue.Val = 6;
                    }
                }
                else
                {
                    // Other cameras: if the current value is at or below Min when the box is
                    // checked, it jumps to Max so the light changes; otherwise the slider is
                    // synced to the current value. For example, with Min 0, Max 10 and Val 0,
                    // checking sets Val to 10. Unchecking writes Min.
                    if (videoParam.CkLed.Checked)
                    {
                        //开灯
                        if (frame.SelectedCam.LedValue.Val <= frame.SelectedCam.LedValue.Min)
                            frame.SelectedCam.LedValue.Val = frame.SelectedCam.LedValue.Max;
                        else
                            videoParam.TeLed.Value = frame.SelectedCam.LedValue.Val;
                    }
                    else
                    {
                        //关灯
                        frame.SelectedCam.LedValue.Val = frame.SelectedCam.LedValue.Min;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the LED slider value to the camera and keeps the LED check box in line with it.
        /// The box is changed with its handler detached.
        /// </summary>
        void TeLed_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;

            // Wireless camera: slider 0 unchecks the box and sends "led,9". Any other value checks
            // the box and sends that value, so slider 3 sends "led,3".
            if (cam.IsDevice("wireless", "cam"))
            {
                //设置wifi 摄像头灯亮
                UdpClient sendClient = new UdpClient();
                System.Net.IPAddress remoteIp = System.Net.IPAddress.Parse(WifiCameraIP_selcet);
                System.Net.IPEndPoint remotePoint = new System.Net.IPEndPoint(remoteIp, 8196);

                if (videoParam.TeLed.Value == 0)
                {
                    //关灯
                    //开灯的复选框
                    videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                    videoParam.CkLed.Checked = false;
                    videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);

                    string sendStr = "led,9";
                    byte[] sendBytes = Encoding.ASCII.GetBytes(sendStr);
                    sendClient.Send(sendBytes, sendBytes.Length, remotePoint);
                }
                else
                {
                    //开灯
                    videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                    videoParam.CkLed.Checked = true;
                    videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    string sendStr = "led," + videoParam.TeLed.Value.ToString();
                    byte[] sendBytes = Encoding.ASCII.GetBytes(sendStr);
                    sendClient.Send(sendBytes, sendBytes.Length, remotePoint);
                }
            }
            else
            {
                // For the two 04f2 models, slider value v maps to device value v-1, and slider 0
                // maps to the off code 6. For example, slider 3 writes 2 and checks the box;
                // slider 7 writes 6, which resets the slider to 0 and unchecks the box.
                if (cam.IsDevice("04f2", "3008") || cam.IsDevice("04f2", "300b"))
                {
                    // When the slider is at 0 and the device already holds 6, nothing is written
                    // again.
                    if (videoParam.TeLed.Value == 0 && cam.LedValue.Val == 6)
                        return;
                    // Slider 0 first writes -1 here; the check that follows replaces it with 6.
                    cam.LedValue.Val = videoParam.TeLed.Value - 1;
                    // This handler is detached while the slider may be reset to 0 below, so that
                    // reset does not run the mapping again.
                    videoParam.TeLed.TrackValueChaned -= new EventHandler(TeLed_ValueChaned);
                    if (videoParam.TeLed.Value <= 0)
                        cam.LedValue.Val = 6;

                    if (cam.LedValue.Val >= 6)
                        videoParam.TeLed.Value = 0;
                    videoParam.TeLed.TrackValueChaned += new EventHandler(TeLed_ValueChaned);
                    // The check box follows the device value: code 6 means unchecked and any other
                    // value means checked.
                    if (cam.LedValue.Val == 6)
                    {
                        videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                        videoParam.CkLed.Checked = false;
                        videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    }
                    else
                    {
                        videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                        videoParam.CkLed.Checked = true;
                        videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    }
                }
                else
                {
                    // Other cameras: the box is unchecked exactly when the slider equals the
                    // camera's Min. The slider value is then written to the camera unchanged.
                    if (videoParam.TeLed.Value == cam.LedValue.Min)
                    {
                        videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                        videoParam.CkLed.Checked = false;
                        videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    }
                    else
                    {
                        videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                        videoParam.CkLed.Checked = true;
                        videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    }

                    cam.LedValue.Val = videoParam.TeLed.Value;
                }
            }
        }

        /// <summary>
        /// Switches exposure between auto (box checked, Flag 1) and manual (unchecked, Flag 2). It
        /// then updates the dependent controls and, on G3 firmware, saves the mode and the manual
        /// value to the product ini file.
        /// </summary>
        void CkExposure_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            VideoParam vp = frame.VideoParam;
            CheckBox ck = sender as CheckBox;
            int val = 0;
            // For the 1bcf/8101 device, the exposure value is read before the flag changes. When
            // switching to manual it is written back, so the manual value in effect before the
            // switch is kept.
            if (cam.IsDevice("1bcf", "8101"))     //sunplus
            {
                val = cam.Exposure.Val;
            }

            cam.Exposure.Flag = ck.Checked ? 1 : 2;

            if (cam.IsDevice("1bcf", "8101"))     //sunplus
            {
                if (cam.Exposure.Flag == 2)
                    cam.Exposure.Val = val;
            }
            // The check box is repainted at once, before the delays and device writes that follow.
            ck.Refresh();
            if (IsG3_FW)
            {
                if (ck.Checked)
                {
                    vp.GbExp.Enabled = true;
                    if(Application.ProductName != "JCAM")
                        vp.TeBrightness.Enabled = true;
                    // Turning on auto exposure clears the user exposure mode. If user white
                    // balance is active, its refresh mode is kept; otherwise edge checking and the
                    // refresh mode are both cleared.
                    if (frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB)
                    {
                        frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                        frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                    }
                    else
                    {
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;    //20151125  不注释会闪烁, 因为单多框对WB/Exp  结束时的AI 会有CUT掉ROI区域;

                        frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                        frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;   // 20150225 lock this item ,easy to loss  the snapshot related steps to reset
                    }
                    // The user exposure button is deselected whenever auto is switched on.
                    videoParam.btUserExp.Selected = false;
                }
                else
                {
                    vp.GbExp.Enabled = false;
                    if (Application.ProductName != "JCAM")
                        vp.TeBrightness.Enabled = false;
                }
                // The wireless camera gets a short extra delay before the controls are changed.
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Delay(10);
                // The manual exposure slider is usable only while auto is off. Backlight
                // compensation is reset to 0 on this firmware.
                vp.TeExposure.Enabled = !ck.Checked;
                //设置自动时关闭背光补偿
                if (IsG3_FW)
                    frame.SelectedCam.BacklightCompensation.Val = 0;

                //设置手动之前关闭联动
                videoParam.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
                // With the slider handler detached: auto sets the slider to 128. Manual waits 100
                // ms, writes 327760 to Aperture, then reads the current value back. A Wi-Fi camera
                // reads it through WifiCamreaGetVideoPaam and the first entry's Pan; other cameras
                // read Pan.Val.
                if (ck.Checked)
                {
                    videoParam.TeExposure.Value = 128;
                }
                else
                {
                    // The Aperture write is placed after the 100 ms wait.
                    Delay(100);
                    frame.SelectedCam.Aperture.Val = 327760;
                    if (IsWiFiCam)
                    {
                        WifiCamreaGetVideoPaam();
                        videoParam.TeExposure.Value = wifiCameraVideoParm[0].Pan;
                    }
                    else
                    {
                        videoParam.TeExposure.Value = frame.SelectedCam.Pan.Val;
                    }
                }
                videoParam.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);

                //记录手动模式下的手动值
                if (Is_1200UsbCamera && IsG3_FW)
                {
                    // On the 1200 USB camera with G3 firmware, the same auto flag and slider value
                    // go to all three keys (GongYe, ShenWu, ShenWu_2) in the "G3" section. Each
                    // key is also mirrored in its field.
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_GongYe_autoExposure_Val = ck.Checked;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_autoExposure_Val = ck.Checked;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_2_autoExposure_Val = ck.Checked;
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_GongYe_Exposure_Val = videoParam.TeExposure.Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_Exposure_Val = videoParam.TeExposure.Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_2_Exposure_Val = videoParam.TeExposure.Value;
                }
                else
                {
                    // Otherwise 327770 is written to Aperture, and only the key that matches
                    // Pan.Val 0, 1 or 2 is saved. Any other Pan value saves nothing. is_wx32 is
                    // checked first and selects the "xw32" section and fields instead of "G3".
                    if (IsG3_FW && is_wx32)
                    {
                        frame.SelectedCam.Aperture.Val = 327770;

                        // Pan.Val is read after the Aperture write just above it.
                        if (frame.SelectedCam.Pan.Val == 0)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_GongYe_autoExposure_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 1)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_ShenWu_autoExposure_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 2)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_ShenWu_2_autoExposure_Val = ck.Checked;
                        }
                    }
                    else if (IsG3_FW)
                    {
                        frame.SelectedCam.Aperture.Val = 327770;

                        if (frame.SelectedCam.Pan.Val == 0)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_GongYe_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_GongYe_autoExposure_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 1)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_ShenWu_autoExposure_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 2)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoExposure_Val", ck.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_ShenWu_2_autoExposure_Val = ck.Checked;
                        }
                    }

                    // When switching to manual on G3 firmware, the code waits 500 ms, writes
                    // Aperture again, and saves the slider value under the exposure key chosen by
                    // Pan.Val in the same way.
                    if (ck.Checked == false)
                    {
                        if (IsG3_FW)
                        {
                            Delay(500);
                            if (IsG3_FW && is_wx32)
                            {
                                frame.SelectedCam.Aperture.Val = 327770;
                                if (frame.SelectedCam.Pan.Val == 0)
                                {
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                    xw32_GongYe_Exposure_Val = videoParam.TeExposure.Value;
                                }
                                else if (frame.SelectedCam.Pan.Val == 1)
                                {
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                    xw32_ShenWu_Exposure_Val = videoParam.TeExposure.Value;
                                }
                                else if (frame.SelectedCam.Pan.Val == 2)
                                {
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                    xw32_ShenWu_2_Exposure_Val = videoParam.TeExposure.Value;
                                }
                            }
                            else if (IsG3_FW)
                            {
                                frame.SelectedCam.Aperture.Val = 327770;
                                if (frame.SelectedCam.Pan.Val == 0)
                                {
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                    G3_GongYe_Exposure_Val = videoParam.TeExposure.Value;
                                }
                                else if (frame.SelectedCam.Pan.Val == 1)
                                {
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                    G3_ShenWu_Exposure_Val = videoParam.TeExposure.Value;
                                }
                                else if (frame.SelectedCam.Pan.Val == 2)
                                {
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Exposure_Val", videoParam.TeExposure.Value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                    G3_ShenWu_2_Exposure_Val = videoParam.TeExposure.Value;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without G3 firmware, the slider is set with its handler detached. A wireless
                // camera gets the fixed value 6; other cameras get their current Exposure.Val.
                if (cam.IsDevice("wireless", "cam"))
                {
                    if (!IsG3_FW)
                    {
                        //设置手动之前关闭联动
                        vp.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
                        vp.TeExposure.Value = 6;
                        vp.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);
                    }
                }
                else
                {
                    //设置手动之前关闭联动
                    vp.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
                    vp.TeExposure.Value = cam.Exposure.Val;
                    vp.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);
                }

                // The slider is enabled only in manual mode, while the exposure group box is
                // enabled only in auto mode.
                vp.TeExposure.Enabled = !ck.Checked;
                if (ck.Checked)
                {
                    vp.GbExp.Enabled = true;
                }
                else
                {
                    vp.GbExp.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Handles results from the drawing control. It acts only while run is set and only for
        /// effect type 15, the same type that ColorCurves applies.
        /// </summary>
        void KoWnd_OnCalcResult(object sender, _DKoDrawEvents_OnCalcResultEvent e)
        {
            if (!run) return;
            if (e.type == 15)
            {
                // The 0–255 result maps to the 0–100 slider in reverse: val = 100 - result / 2.55.
                // For example, 51 gives 80, 255 gives 0 and 0 gives 100.
                int val = (int)(100.0 - e.result / 2.55);
                // The slider handler is detached, because running it would apply the effect again
                // and clear run.
                videoAdj.TzColorCurves.TrackValueChaned -= new EventHandler(TzColorCurves_ValueChaned);
                videoAdj.TzColorCurves.Value = val;
                videoAdj.TzColorCurves.TrackValueChaned += new EventHandler(TzColorCurves_ValueChaned);
            }
        }

        /// <summary>
        /// Turns the automatic colour curve on or off for the selected camera. With no camera, the
        /// box is forced back to unchecked.
        /// </summary>
        void CktextCorler_CheckedChanged(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null)
            {
                videoAdj.CktextCorler.Checked = false;
                return;
            }

            // The default value comes from the "CktextCorlerValue" section of the product ini
            // file.
            string defaultCorlerValString = oLang.oReadStringFromIni(
                                   "CktextCorlerValue", "DefaultCorlerValue",
                                   AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (videoAdj.CktextCorler.Checked == true)
            {
                // The default value read from the ini file must parse as a byte, from 0 to 255. A
                // missing or out-of-range value leaves inWhite at 0.
                byte inWhite;
                Byte.TryParse(defaultCorlerValString, out inWhite);
                // Checking applies the full 0–255 input and output range with the ini value as
                // nWhitePrecent, channel 7 and flag 1. It then sets run, so later results from
                // OnCalcResult move the slider.
                ColorCurves(0, 0, 255, 255, inWhite, (byte)7, 1, false, EffectApplyType.EffectApplyType_Preview);

                run = true;
            }
            else if (videoAdj.CktextCorler.Checked == false)
            {
                // Unchecking applies the same call with nWhitePrecent 0 and leaves run unchanged.
                ColorCurves(0, 0, 255, 255, 0, (byte)7, 1, false, EffectApplyType.EffectApplyType_Preview);
            }
        }

        /// <summary>
        /// Applies a manual input-white level from the slider. Clearing run first stops
        /// OnCalcResult from overwriting the user's slider value.
        /// </summary>
        void TzColorCurves_ValueChaned(object sender, EventArgs e)
        {
            run = false;
            double nIn_White = 0;

            // The slider value v (0–100) becomes 2.55·v, then 255 minus that, and the byte cast
            // truncates. For example, v=40 gives 102 and then 153, and v=0 gives 255.
            nIn_White = (double)((double)255 / 100 * videoAdj.TzColorCurves.Value);

            nIn_White = 255 - nIn_White;

            ColorCurves(0, 0, (byte)nIn_White, 255, 0, (byte)7, 1, false, EffectApplyType.EffectApplyType_Preview);
        }
        /// <summary>
        /// Applies effect 15 with the given curve settings. It first makes sure the selected
        /// camera's window has one OnCalcResult subscription and shows a wait cursor. The settings
        /// are copied into unmanaged memory and the effect runs on the camera window in Preview
        /// mode or on the selected document window in Doc mode. The struct is then read back; in
        /// Doc mode its nCalcValue sets the slider. Finally the memory is freed and the cursor
        /// restored.
        /// </summary>
        private void ColorCurves(byte inBlack, byte outBlack, byte inWhite, byte outWhite, byte nWhitePrecent, byte channel, byte nFlag, bool bCalcAllFrame, EffectApplyType at)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;

            // Removing before adding leaves exactly one subscription no matter how often this
            // method runs.
            cam.KoWnd.OnCalcResult -= new _DKoDrawEvents_OnCalcResultEventHandler(KoWnd_OnCalcResult);
            cam.KoWnd.OnCalcResult += new _DKoDrawEvents_OnCalcResultEventHandler(KoWnd_OnCalcResult);
            Cursor currectCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            Effect_ColorCurvesArgInfo colorCurveArg = new Effect_ColorCurvesArgInfo();

            colorCurveArg.nInputB = inBlack;
            colorCurveArg.nOutputB = outBlack;
            colorCurveArg.nInputW = inWhite;
            colorCurveArg.nOutputW = outWhite;
            colorCurveArg.nWhitePrecent = nWhitePrecent;
            colorCurveArg.nFlag = nFlag;
            colorCurveArg.bCalcEveryFrameInPreMode = bCalcAllFrame;
            colorCurveArg.nChannel = channel;

            // The block is sized for the struct and freed further down. Because the memory is
            // newly allocated, StructureToPtr is told there is no old content to release.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(colorCurveArg));
            Marshal.StructureToPtr(colorCurveArg, ptr, false);

            // In any mode other than Preview or Doc, no effect is applied, but the block is still
            // filled, read back and freed.
            if (frame.AppMode == AppMode.Preview)
            {
                cam.KoWnd.KoApplyEffect(15, (int)ptr, 0, (int)at);
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                // Doc mode applies the effect to the window at SelectedWindowIndex in
                // wnds.KoWindows.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(15, (int)ptr, 0, (int)at);
            }
            // Reading the block back into the struct makes nCalcValue, as filled in by the effect
            // call, available below.
            Marshal.PtrToStructure(ptr, colorCurveArg);
            if (frame.AppMode == AppMode.Doc)
            {
                // nCalcValue is formatted to a string and parsed back to an int. It is then mapped
                // with the same formula as OnCalcResult: 128 gives 100 - 50.2, truncated to 49.
                StringBuilder msg = new StringBuilder();
                msg.AppendFormat("{0}", colorCurveArg.nCalcValue);
                string s = msg.ToString();
                int nInWhiteCalc;
                nInWhiteCalc = int.Parse(s);
                // The cast truncates toward zero. A value above 255 would give a negative slider
                // value.
                nInWhiteCalc = (int)((double)(100 - (double)nInWhiteCalc / 2.55));
                videoAdj.TzColorCurves.TrackValueChaned -= new EventHandler(TzColorCurves_ValueChaned);
                videoAdj.TzColorCurves.Value = nInWhiteCalc;
                videoAdj.TzColorCurves.TrackValueChaned += new EventHandler(TzColorCurves_ValueChaned);
                msg.Remove(0, msg.Length);
            }
            // The block is freed only after the read-back and the slider update.
            Marshal.FreeHGlobal(ptr);

            this.Cursor = currectCursor;
        }

        /// <summary>
        /// Toggles the resolution lock and swaps the lock button's images.
        /// </summary>
        void btRsLock_Click(object sender, EventArgs e)
        {
            frame.IsResLock = !frame.IsResLock;
            if (frame.IsResLock == true)
            {
                btResLock.ImageDefault = Resources.NewLock1A;
                btResLock.ImageOver = Resources.NewLock1A;
                // While locked, the preview resolution follows the snapshot resolution selection.
                videoAdj.CbPreviewRes.SelectedItem = videoAdj.CbSnapRes.SelectedItem;

            }
            else
            {
                btResLock.ImageDefault = Resources.NewLock1B;
                btResLock.ImageOver = Resources.NewLock1B;
                // For three specific product names, unlocking uses a different unlocked image.
                if (Application.ProductName == "Contoso  Scope 03U" || Application.ProductName == "Contoso  Scope 03W" || Application.ProductName == "Contoso Desk Scope")
                {
                    btResLock.ImageDefault = Resources.NewLock_RRR;
                    btResLock.ImageOver = Resources.NewLock_RRR;
                }
                // Unlocking then shows message 64 from the message ini.
                MsgFromIni2(64);
            }
        }

        /* 快照无裁切 */
        void CkPic0_Click(object sender, EventArgs e)
        {
            // These click handlers build a new CamUi from the selected camera's DevPtr and set
            // SnapShotRegion on it. Without a selected camera they do nothing. This one selects
            // the full frame.
            if (frame.SelectedCam == null)
            {
            }
            else
            {
                CamUi cam = new CamUi(frame.SelectedCam.DevPtr);
                cam.SnapShotRegion = SnapShotRegion.Full;
            }
        }

        /* 快照左右裁切 */
        void CkPic1_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null)
            {
            }
            else
            {
                CamUi cam = new CamUi(frame.SelectedCam.DevPtr);
                cam.SnapShotRegion = SnapShotRegion.DCamFull_LeftRight;
            }
        }

        /* 快照上下裁切 */
        void CkPic2_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null)
            {
            }
            else
            {
                CamUi cam = new CamUi(frame.SelectedCam.DevPtr);
                cam.SnapShotRegion = SnapShotRegion.DCamFull_TopBottom;
            }
        }

        /* 快照左右裁切 */
        void ckPic1_CheckedChanged(object sender, EventArgs e)
        {
            // Left/right crop. Without a camera the box is unchecked and nothing else happens.
            if (frame.SelectedCam == null)
            {
                videoAdj.CkPic1.Checked = false;
                return;
            }
            CamUi cam = new CamUi(frame.SelectedCam.DevPtr);
            CheckBox ck = (CheckBox)sender;
            if (ck.Checked)
            {
                // CkPic2 is unchecked with its handler detached, so the two crop boxes exclude
                // each other and CkPic2's handler does not reset the region to Full. Unchecking
                // this box sets Full.
                videoAdj.CkPic2.CheckedChanged -= new EventHandler(ckPic2_CheckedChanged);
                videoAdj.CkPic2.Checked = false;
                videoAdj.CkPic2.CheckedChanged += new EventHandler(ckPic2_CheckedChanged);
                cam.SnapShotRegion = SnapShotRegion.DCamFull_LeftRight;
            }
            else
                cam.SnapShotRegion = SnapShotRegion.Full;
        }

        /* 快照上下裁切 */
        void ckPic2_CheckedChanged(object sender, EventArgs e)
        {
            // Top/bottom crop, the mirror of ckPic1_CheckedChanged: checking clears CkPic1 without
            // its handler running.
            if (frame.SelectedCam == null)
            {
                videoAdj.CkPic2.Checked = false;
                return;
            }
            CamUi cam = new CamUi(frame.SelectedCam.DevPtr);
            CheckBox ck = (CheckBox)sender;
            if (ck.Checked)
            {
                videoAdj.CkPic1.CheckedChanged -= new EventHandler(ckPic1_CheckedChanged);
                videoAdj.CkPic1.Checked = false;
                videoAdj.CkPic1.CheckedChanged += new EventHandler(ckPic1_CheckedChanged);
                cam.SnapShotRegion = SnapShotRegion.DCamFull_TopBottom;
            }
            else
                cam.SnapShotRegion = SnapShotRegion.Full;
        }

        /// <summary>
        /// Turns wireless camera mode on or off. This registers or unregisters WirelessCam.dll with
        /// regsvr32, enumerates the devices again and saves IsWiFi to the product ini.
        /// </summary>
        void ckWireless_CheckedChanged(object sender, EventArgs e)
        {
            if (videoAdj.CkWireless.Checked)
            {
                using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Internet Explorer"))
                {
                    // The Internet Explorer version is read from HKLM, and the text before the
                    // first dot is parsed. For example, "11.0.9600" gives 11.
                    string ieVer = key.GetValue("Version").ToString();
                    int commaIndex = ieVer.IndexOf(".");
                    ieVer = ieVer.Substring(0, commaIndex);

                    // Below version 7, message 52 is shown and the box is unchecked, so nothing is
                    // registered.
                    if (Int32.Parse(ieVer) < 7)
                    {
                        MsgFromIni2(52);
                        videoAdj.CkWireless.Checked = false;
                        return;
                    }
                }
                RegistryKey wifiCam = null;
                // regsvr32 is started once and waited on. If the driver's CLSID key still does
                // not appear, wireless mode is switched off again.
                using (Process reg = Process.Start("regsvr32.exe", "/s \"" + Application.StartupPath + "\\WirelessCam.dll\""))
                    reg.WaitForExit();
                // The CLSID key is looked up in HKEY_CLASSES_ROOT after regsvr32 has exited.
                wifiCam = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\{C88BC18a-0C98-469A-ABC7-E0A8D2B5C308}\\");
                if (wifiCam == null)
                {
                    videoAdj.CkWireless.Checked = false;
                    return;
                }
                // The code waits one second before enumerating devices again.
                Thread.Sleep(1000);

                // If enumeration leaves no camera selected, the preview page is opened. The
                // setting is saved either way, and preview starts only when a camera is selected.
                EnumVideoDevice(frame);

                if (frame.SelectedCam == null)
                {
                    OnRunPreviewPage(frame);
                }

                Veltetec.oComponent.Util.WriteIniString(AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini", sectionName, "IsWiFi", "true");

                frame.IsWiFi = true;

                if (frame.SelectedCam != null)
                    StartPreview(frame.SelectedCam);
            }
            else
            {
                // Before unregistering, a selected wireless camera is marked as stopping and
                // closed.
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    {
                        frame.SelectedCam.VideoStatus = VideoStatus.Stoping; //停止多框信号
                        frame.SelectedCam.OpenStatus = OpenStatus.Close;
                    }
                }

                RegistryKey wifiCam = null;
                // This is the reverse of the registration step. It unregisters once and waits
                // for regsvr32 to finish.
                using (Process reg = Process.Start("regsvr32.exe", "/u /s \"" + Application.StartupPath + "\\WirelessCam.dll\""))
                    reg.WaitForExit();
                // After unregistering, a 1.5 s wait comes before the devices are enumerated again.
                // The setting is then saved as false.
                Thread.Sleep(1500);
                EnumVideoDevice(frame);

                Veltetec.oComponent.Util.WriteIniString(AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini", sectionName, "IsWiFi", "false");
                frame.IsWiFi = false;
            }
        }

        /// <summary>
        /// Sets up a manual single-frame crop. It routes the camera's system messages to its video
        /// window and sets a hand cursor. It then sets edge checking to Auto and the snapshot to
        /// SingleClip, then to Manual and SingleClip again. These UI-thread sleeps add up to 1.7 s.
        /// </summary>
        void CkManualSingleClip_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null)
                return;

            // HwndSystemMsg is set to the video window handle before any mode changes.
            frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;

            frame.SelectedCam.CursorFunction = CursorFunction.Hand;
            /* 当前是自动 */
            if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;

            //该部分函数是界面上面能够明显看到状态的，所以需要先执行该部分（1、屏蔽界面卡顿，2、加大时间间隔，执行时放大镜与相机界面才显示到完整状态）
            System.Threading.Thread.Sleep(500);
            // Each property is written only when it differs, so a value that is already set is not
            // written again.
            if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;

            System.Threading.Thread.Sleep(1000);

            /* 当前是程序处理 */
            if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;

            /* 设置快照为单框 */
            System.Threading.Thread.Sleep(200);
            if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;

            //重置快照选项
            videoAdj.CkPic0.Checked = true;
        }
        /* 快照裁切_单框 */
        void CkSingleClip_Click(object sender, EventArgs e)
        {
            // Automatic single-frame crop: wait 200 ms, set edge checking to Auto, wait 200 ms,
            // select SingleClip, wait 1 s, then check CkPic0 to reset the snapshot options.
            if (frame.SelectedCam == null)
            {
            }
            else
            {
                Thread.Sleep(200);

                /* 当前是自动 */
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;

                //该部分函数是界面上面能够明显看到状态的，所以需要先执行该部分（1、屏蔽界面卡顿，2、加大时间间隔，执行时放大镜与相机界面才显示到完整状态）
                System.Threading.Thread.Sleep(200);
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;

                Thread.Sleep(1000);

                //重置快照选项
                videoAdj.CkPic0.Checked = true;
            }
        }

        /* 快照裁切_多框 */
        void CkMutilClip_Click(object sender, EventArgs e)
        {
            // Automatic multi-frame crop. It follows the same timed sequence as the single-frame
            // handler but selects MutilClip.
            if (frame.SelectedCam == null)
            {
            }
            else
            {
                Thread.Sleep(200);

                /* 当前是自动 */
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                System.Threading.Thread.Sleep(200);
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.MutilClip)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.MutilClip;
                Thread.Sleep(1000);

                //重置快照选项
                videoAdj.CkPic0.Checked = true;
            }
        }

        /* 快照裁切_无 */
        void CkNoClip_Click(object sender, EventArgs e)
        {
            // Turns cropping off: edge checking becomes None and the snapshot returns to the full
            // frame, with the same delays, and CkPic0 is checked again.
            if (frame.SelectedCam == null)
            {
            }
            else
            {
                Thread.Sleep(200);

                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.None)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;

                /* 设置快照为整帧 */
                System.Threading.Thread.Sleep(200);
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.Full)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;

                Thread.Sleep(1000);

                //重置快照选项
                videoAdj.CkPic0.Checked = true;
            }
        }
        #endregion
    }
}
