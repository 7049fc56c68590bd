/*
 * Handles the auto white balance checkbox for the selected camera. It sets the camera's
 * WhiteBalance flag to Auto or Manual, then updates the colour sliders to match. On G3 firmware,
 * outside the JCAM product, the R and B sliders (TeR, TeB) are loaded from the camera's Pan and
 * Tilt values, each read right after a value is written to Aperture. On that path the checkbox
 * state and the R and B values are also written to a per-product ini file and copied into MainForm
 * fields. Which ini keys are written depends on the 1200 USB camera flag, the xw32 flag, and the
 * Pan value read back as 0, 1 or 2. Other cameras only update the single TeWb slider, and slider
 * change handlers are detached around every programmatic slider update.
 */
using System;
using System.Windows.Forms;
using Veltetec.oTool;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {

        //xw32 (標準斜鏡)

        //xw32 (高角度斜鏡)

        //xw32 (反射鏡)

        //G3 (標準斜鏡)

        //G3 (高角度斜鏡)

        //G3 (反射鏡)

        //是否為1200Cam

        private void CkWb_CheckedChanged(object sender, EventArgs e)
        {
            // When no camera is selected, the handler returns before any flag, slider or ini entry
            // is touched.
            CamUi camUi = frame.SelectedCam;
            if (camUi == null)
                return;
            var vp = frame.VideoParam;
            // Precondition: sender must be a CheckBox, because ck.Checked is read below with no
            // null check.
            var ck = sender as CheckBox;

            // Wireless camera devices get an extra Delay(500) before the flag is changed; other
            // devices go straight on.
            if (frame.SelectedCam.IsDevice("wireless", "cam"))
                Delay(500);

            // The flag is set on every path before the firmware-specific branches, so both the G3
            // branch and the TeWb branch run with the new mode already set.
            camUi.WhiteBalance.Flag = ck.Checked ? SettingMode.Auto : SettingMode.Manual;


            // The G3 path drives separate R and B sliders. Any camera without G3 firmware, and the
            // JCAM product even with it, goes to the single TeWb slider in the final else branch.
            if (IsG3_FW && Application.ProductName != "JCAM")
            {
                if (ck.Checked)    //開啟色溫同時設置為Auto EXP and WB (要一支程序)
                {
                    // Both cases set UserWB_Mode to E_None_WB. They differ only in the redraw mode
                    // chosen and in whether EdgeCheckStatus is reset to None.
                    if (frame.SelectedCam.UserExp_Mode == UserExp_Mode.E_User_Exp)
                    {
                        frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                        frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_ExpRefish;
                    }
                    else
                    {
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                        frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                        frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                    }

                    //不要進 btUserWB_Click 裡 所以在下面這邊等效 btUserWB 按鈕事件所以先清除再做事情
                    videoParam.btUserWB.Selected = false;

                    // Backlight compensation is zeroed and the R/B handlers are detached before
                    // Delay(100). The slider values written next therefore reach neither
                    // TeR_G3_ValueChaned nor TeB_G3_ValueChaned.
                    frame.SelectedCam.BacklightCompensation.Val = 0;
                    videoParam.TeR.TrackValueChaned -= TeR_G3_ValueChaned;
                    videoParam.TeB.TrackValueChaned -= TeB_G3_ValueChaned;
                    Delay(100);

                    // This Aperture write must come before the Pan and Tilt reads that follow,
                    // which take their values after it. The manual branch below uses the same
                    // value to load the current R and B.
                    frame.SelectedCam.Aperture.Val = 327720;
                    videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                    videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                    videoParam.TeR.TrackValueChaned += TeR_G3_ValueChaned;
                    videoParam.TeB.TrackValueChaned += TeB_G3_ValueChaned;
                    // In auto mode the R and B sliders hold the values just read but are disabled.
                    vp.TeR.Enabled = vp.TeB.Enabled = false;
                }
                else
                {
                    // Switching to manual re-enables both sliders. It also detaches the TeWb
                    // handler along with the R/B handlers, because Min, Max and Value are all
                    // rewritten below.
                    vp.TeR.Enabled = vp.TeB.Enabled = true;
                    vp.TeWb.TrackValueChaned -= TeWb_ValueChaned;
                    videoParam.TeR.TrackValueChaned -= TeR_G3_ValueChaned;
                    videoParam.TeB.TrackValueChaned -= TeB_G3_ValueChaned;
                    // Three Aperture writes each precede a Pan/Tilt read: the first sets the
                    // slider minimums, the second (marked as the G3 maximum) the maximums, and the
                    // third the current values. For example, if Pan reads back 10, 90 and 40 in
                    // turn, TeR gets Min 10, Max 90 and Value 40.
                    frame.SelectedCam.Aperture.Val = 368680;
                    videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                    videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                    frame.SelectedCam.Aperture.Val = 409640;//G3 最大
                    videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                    videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                    frame.SelectedCam.Aperture.Val = 327720;
                    videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                    videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                    // All handlers are reattached only after Value is set, so none of the Min, Max
                    // or Value assignments above reach them.
                    vp.TeWb.TrackValueChaned += TeWb_ValueChaned;
                    videoParam.TeR.TrackValueChaned += TeR_G3_ValueChaned;
                    videoParam.TeB.TrackValueChaned += TeB_G3_ValueChaned;
                }

                //1200W USB Cam 要分斜鏡
                if (Is_1200UsbCamera && IsG3_FW)
                {
                    // For the 1200 USB camera the auto flag is written to all three G3 keys
                    // (GongYe, ShenWu, ShenWu_2) at once, and each ini write is followed by its
                    // cached field. The ini path is SettingIniFilePath plus setting\app\ plus
                    // AppProductName plus .ini.
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_autoWhiteBalance_Val", ck.Checked.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_GongYe_autoWhiteBalance_Val = ck.Checked;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", ck.Checked.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_autoWhiteBalance_Val = ck.Checked;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", ck.Checked.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_2_autoWhiteBalance_Val = ck.Checked;

                    // The R and B values are saved to all three mirror entries on this path.
                    // The per-mirror values are saved on the else path below.
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_R_Val", videoParam.TeR.Value.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // Here R and B are saved whether the box was checked or cleared. In both cases
                    // TeR and TeB were reloaded from the camera just above.
                    G3_GongYe_R_Val = videoParam.TeR.Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", videoParam.TeR.Value.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_R_Val = videoParam.TeR.Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", videoParam.TeR.Value.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_2_R_Val = videoParam.TeR.Value;

                    oLang.WritePrivateProfileString("G3", "G3_GongYe_B_Val", videoParam.TeB.Value.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // B follows the same three-key pattern as R, using TeB.Value.
                    G3_GongYe_B_Val = videoParam.TeB.Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", videoParam.TeB.Value.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_B_Val = videoParam.TeB.Value;
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", videoParam.TeB.Value.ToString(),
                                                    AppSetZentatoId.Variables.SettingIniFilePath +
                                                    ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    G3_ShenWu_2_B_Val = videoParam.TeB.Value;
                }
                else
                {
                    // This branch runs when the camera is not the 1200 USB model. IsG3_FW is
                    // already true inside this G3 branch, so is_wx32 alone decides between the
                    // xw32 and G3 sections.
                    if (IsG3_FW && is_wx32)
                    {
                        // After this Aperture write, Pan.Val is used as a selector: 0 picks the
                        // GongYe key, 1 ShenWu and 2 ShenWu_2. Any other value writes no key and
                        // leaves the fields unchanged.
                        frame.SelectedCam.Aperture.Val = 327770;//G3  
                        if (frame.SelectedCam.Pan.Val == 0)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoWhiteBalance_Val",
                                                            ck.Checked.ToString(),
                                                            AppSetZentatoId.Variables.SettingIniFilePath +
                                                            ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_GongYe_autoWhiteBalance_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 1)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoWhiteBalance_Val",
                                                            ck.Checked.ToString(),
                                                            AppSetZentatoId.Variables.SettingIniFilePath +
                                                            ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_ShenWu_autoWhiteBalance_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 2)
                        {
                            oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val",
                                                            ck.Checked.ToString(),
                                                            AppSetZentatoId.Variables.SettingIniFilePath +
                                                            ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            xw32_ShenWu_2_autoWhiteBalance_Val = ck.Checked;
                        }
                    }
                    else if (IsG3_FW)
                    {
                        // This is the same selector read as the xw32 case, but it writes to the G3
                        // section and the G3_* fields.
                        frame.SelectedCam.Aperture.Val = 327770;//新G3
                        if (frame.SelectedCam.Pan.Val == 0)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_GongYe_autoWhiteBalance_Val", ck.Checked.ToString(),
                                                            AppSetZentatoId.Variables.SettingIniFilePath +
                                                            ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_GongYe_autoWhiteBalance_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 1)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", ck.Checked.ToString(),
                                                            AppSetZentatoId.Variables.SettingIniFilePath +
                                                            ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_ShenWu_autoWhiteBalance_Val = ck.Checked;
                        }
                        else if (frame.SelectedCam.Pan.Val == 2)
                        {
                            oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val",
                                                            ck.Checked.ToString(),
                                                            AppSetZentatoId.Variables.SettingIniFilePath +
                                                            ".\\setting\\app\\" + frame.AppProductName + ".ini");
                            G3_ShenWu_2_autoWhiteBalance_Val = ck.Checked;
                        }
                    }

                    //當未勾選Auto WB時需要回溫
                    if (!ck.Checked)
                    {
                        // On this path R and B are saved only when auto WB is turned off, storing
                        // the values loaded at the third Aperture write above. Turning auto on
                        // records only the flag.
                        Delay(100);
                        //儲存R值
                        if (IsG3_FW && is_wx32)
                        {
                            // Each save block repeats the Aperture write and Pan read, so the R
                            // block and the B block each pick their key from their own Pan value.
                            frame.SelectedCam.Aperture.Val = 327770;//G3  
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_R_Val", videoParam.TeR.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                xw32_GongYe_R_Val = videoParam.TeR.Value;
                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_R_Val", videoParam.TeR.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_R_Val = videoParam.TeR.Value;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_R_Val", videoParam.TeR.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_2_R_Val = videoParam.TeR.Value;
                            }
                        }
                        else if (IsG3_FW)
                        {
                            // The G3 R keys use the same 0/1/2 Pan mapping as the auto-flag keys
                            // above.
                            frame.SelectedCam.Aperture.Val = 327770;//新G3
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_GongYe_R_Val", videoParam.TeR.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                G3_GongYe_R_Val = videoParam.TeR.Value;
                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", videoParam.TeR.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                G3_ShenWu_R_Val = videoParam.TeR.Value;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", videoParam.TeR.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                G3_ShenWu_2_R_Val = videoParam.TeR.Value;
                            }
                        }

                        //儲存B值
                        if (IsG3_FW && is_wx32)
                        {
                            // B values are saved in a separate pass after R, with the same section
                            // and Pan key choice, using TeB instead of TeR.
                            frame.SelectedCam.Aperture.Val = 327770;//G3  
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_B_Val", videoParam.TeB.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                xw32_GongYe_B_Val = videoParam.TeB.Value;

                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_B_Val", videoParam.TeB.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_B_Val = videoParam.TeB.Value;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_B_Val", videoParam.TeB.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_2_B_Val = videoParam.TeB.Value;
                            }
                        }
                        else if (IsG3_FW)
                        {
                            // This mirrors the xw32 B block, but writes the G3 section and the
                            // G3_*_B_Val fields.
                            frame.SelectedCam.Aperture.Val = 327770;//新G3
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_GongYe_B_Val", videoParam.TeB.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                G3_GongYe_B_Val = videoParam.TeB.Value;
                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", videoParam.TeB.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                G3_ShenWu_B_Val = videoParam.TeB.Value;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", videoParam.TeB.Value.ToString(),
                                                                AppSetZentatoId.Variables.SettingIniFilePath +
                                                                ".\\setting\\app\\" + frame.AppProductName + ".ini");
                                G3_ShenWu_2_B_Val = videoParam.TeB.Value;
                            }
                        }
                    }
                }
            }
            else
            {
                // Turning auto on resets TeWb to the camera's DefalutVal with its handler
                // detached, so the reset does not reach TeWb_ValueChaned.
                if (ck.Checked)
                {
                    vp.TeWb.TrackValueChaned -= TeWb_ValueChaned;
                    vp.TeWb.Value = camUi.WhiteBalance.DefalutVal;
                    vp.TeWb.TrackValueChaned += TeWb_ValueChaned;
                }
                else
                {
                    // When auto is turned off, WhiteBalance.Max decides which way the value is
                    // copied. Above 20000 the slider takes the camera's current Val; at 20000 or
                    // below the camera's Val is set from the slider. For example, Max 6500 writes
                    // vp.TeWb.Value to the camera, while Max 25000 reads the camera's Val into the
                    // slider.
                    if (camUi.WhiteBalance.Max > 20000)
                    {
                        vp.TeWb.TrackValueChaned -= TeWb_ValueChaned;
                        vp.TeWb.Value = camUi.WhiteBalance.Val;
                        vp.TeWb.TrackValueChaned += TeWb_ValueChaned;
                    }
                    else
                    {
                        // The handler stays attached here, and the slider itself is left
                        // unchanged.
                        camUi.WhiteBalance.Val = vp.TeWb.Value;
                    }
                }
                // TeWb can be dragged only in manual mode. The G3 path never reaches this line and
                // sets TeR/TeB enablement instead.
                vp.TeWb.Enabled = !ck.Checked;
            }
        }
    }
}
