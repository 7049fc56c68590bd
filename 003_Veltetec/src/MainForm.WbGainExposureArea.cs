using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Veltetec.oComponent;
using NPOI.HSSF.UserModel;
using Veltetec.oTool;
using AppSetZentatoId;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Saves the red white-balance gain from the TeR slider to the selected camera, and to the
        /// settings file for the matching colour mode. Does nothing when no camera is selected or
        /// no G3 firmware branch applies beyond updating the camera.
        /// </summary>
        public void TeR_G3_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            // Flag 2 is forced before the gain is applied; the red handler and the blue handler
            // both do this.
            if (cam.WhiteBalance.Flag != 2)
                cam.WhiteBalance.Flag = 2;
            frame.SelectedCam.Aperture.Val = 40;
            // Pan carries the red gain and Tilt carries the blue gain, so the red slider writes
            // only Pan and the blue handler writes only Tilt.
            frame.SelectedCam.Pan.Val = videoParam.TeR.Value;
            // On the 1200 USB camera with G3 firmware one red value is saved under all three G3
            // colour-mode keys, so every mode shares the same gain.
            if (Is_1200UsbCamera && IsG3_FW)
            {
                oLang.WritePrivateProfileString("G3", "G3_GongYe_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_GongYe_R_Val = videoParam.TeR.Value;

                oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_R_Val = videoParam.TeR.Value;

                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_2_R_Val = videoParam.TeR.Value;
            }
            else
            {
                if (IsG3_FW && is_wx32)
                {
                    // On the non-1200 paths Aperture is then set to 327770, which makes the camera
                    // answer Pan with its colour mode (0, 1 or 2), as the auto white-balance
                    // handler reads it; the gain is saved under that mode's key.
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        // The ini file path is the settings folder plus the product name. For a
                        // product named X it ends in \setting\app\X.ini.
                        oLang.WritePrivateProfileString("xw32", "xw32_GongYe_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        // The field is kept equal to what was just written to the file, so later
                        // reads need not reopen the ini.
                        xw32_GongYe_R_Val = videoParam.TeR.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_R_Val = videoParam.TeR.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_2_R_Val = videoParam.TeR.Value;
                    }
                }
                else if (IsG3_FW)
                {
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_GongYe_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_GongYe_R_Val = videoParam.TeR.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_R_Val = videoParam.TeR.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", videoParam.TeR.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_2_R_Val = videoParam.TeR.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Blue counterpart of the red handler. It uses Tilt instead of Pan and writes the _B_ keys
        /// in the same sections under the same branch rules.
        /// </summary>
        public void TeB_G3_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            if (cam.WhiteBalance.Flag != 2)
                cam.WhiteBalance.Flag = 2;
            frame.SelectedCam.Aperture.Val = 40;
            frame.SelectedCam.Tilt.Val = videoParam.TeB.Value;
            if (Is_1200UsbCamera && IsG3_FW)
            {

                oLang.WritePrivateProfileString("G3", "G3_GongYe_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_GongYe_B_Val = videoParam.TeB.Value;

                oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_B_Val = videoParam.TeB.Value;

                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                G3_ShenWu_2_B_Val = videoParam.TeB.Value;
            }
            else
            {
                if (IsG3_FW && is_wx32)
                {
                    frame.SelectedCam.Aperture.Val = 327770;
                    // Blue values are filed by the colour mode that Pan answers after 327770, as
                    // in the red handler.
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_GongYe_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_GongYe_B_Val = videoParam.TeB.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_B_Val = videoParam.TeB.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        xw32_ShenWu_2_B_Val = videoParam.TeB.Value;
                    }
                }
                else if (IsG3_FW)
                {
                    frame.SelectedCam.Aperture.Val = 327770;
                    if (frame.SelectedCam.Pan.Val == 0)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_GongYe_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_GongYe_B_Val = videoParam.TeB.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 1)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_B_Val = videoParam.TeB.Value;
                    }
                    else if (frame.SelectedCam.Pan.Val == 2)
                    {
                        oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", videoParam.TeB.Value.ToString(), Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                        G3_ShenWu_2_B_Val = videoParam.TeB.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Selects metering with BacklightCompensation 2 and turns auto exposure on. It acts only
        /// when the radio button becomes checked; the unchecking event of the previous button is
        /// ignored.
        /// </summary>
        private void CK_9ProntExp_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            VideoParam data = frame.VideoParam;
            RadioButton rb = sender as RadioButton;

            if (rb.Checked == true)
            {
                // When user white balance is active, its drawn region stays and only the user
                // exposure region is dropped. Otherwise the focus region is cleared as well.
                if (frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB)  //用户手动白平衡
                {
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                }
                else
                {
                    //取消用户对焦定位器区
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                }

                frame.SelectedCam.BacklightCompensation.Val = 2;
                frame.SelectedCam.Exposure.Flag = 1;
                //勾选自动曝光 优先回复
                videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                videoParam.CkExposure.Checked = (frame.SelectedCam.Exposure.Flag == 1) ? true : false;
                // Manual exposure entry is disabled whenever auto exposure is checked.
                videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;
                videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);
            }
        }
        /// <summary>
        /// Same as the nine-point handler, but with BacklightCompensation 1.
        /// </summary>
        private void CK_CenterExp_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            VideoParam data = frame.VideoParam;
            RadioButton rb = sender as RadioButton;

            if (rb.Checked == true)
            {
                if (frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB)  //用户手动白平衡
                {
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                }
                else
                {
                    //取消用户对焦定位器区
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                }

                frame.SelectedCam.BacklightCompensation.Val = 1;
                frame.SelectedCam.Exposure.Flag = 1;
                //勾选自动曝光 优先回复
                videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                videoParam.CkExposure.Checked = (frame.SelectedCam.Exposure.Flag == 1) ? true : false;
                videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;
                videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

            }
        }

        /// <summary>
        /// Same as the nine-point handler, but with BacklightCompensation 0.
        /// </summary>
        private void Ck_FullExp_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            VideoParam data = frame.VideoParam;
            RadioButton rb = sender as RadioButton;

            if (rb.Checked == true)
            {
                if (frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB)  //用户手动白平衡
                {
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                }
                else
                {
                    //取消用户对焦定位器区
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                }

                frame.SelectedCam.BacklightCompensation.Val = 0;
                frame.SelectedCam.Exposure.Flag = 1;
                //勾选自动曝光 优先回复
                videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                videoParam.CkExposure.Checked = (frame.SelectedCam.Exposure.Flag == 1) ? true : false;
                videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;
                videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);
            }
        }

        /// <summary>
        /// Toggles user-drawn exposure metering. When it is off, this enters draw mode and clears
        /// user white balance. When it is on, this leaves it while keeping any user white-balance
        /// region.
        /// </summary>
        private void btUserExp_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            if (frame.SelectedCam.UserExp_Mode == UserExp_Mode.E_None_Exp)
            {
                FindControl(objectTool);
                FindControl(DocobjectTool);
                FindControl(tabPage);
                objectTool.Bt3.Selected = true;

                // Switches the video window into function mode 6 and routes system messages to the
                // video window, so the hand cursor can draw the metering region.
                cam.KoWnd.KoSetFunctionMode(6);

                cam.HwndSystemMsg = cam.HwndVideo;
                cam.CursorFunction = CursorFunction.Hand;
                VideoParam data = frame.VideoParam;

                //取消用户手动白平衡、全图曝光
                frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                // The 200 ms delay separates turning off user white balance from resetting the
                // exposure points.
                Delay(200);
                videoParam.ck_UserWB.CheckedChanged -= new System.EventHandler(this.ck_UserWB_CheckedChanged);
                videoParam.ck_UserWB.Checked = false;
                videoParam.ck_UserWB.CheckedChanged += new System.EventHandler(this.ck_UserWB_CheckedChanged);

                // All four exposure points, indices 0 to 3, are moved to -30,-30 so no earlier
                // region stays in effect until the user draws a new one.
                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 0, -30, -30);
                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 1, -30, -30);
                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 2, -30, -30);
                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 3, -30, -30);
                frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_User_Exp;
                frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_ExpRefish;
                // EdgeCheckStatus is set to Auto and then to Manual. The intermediate Auto
                // assignment is kept in order, since property setters may act on each change.
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                videoParam.btUserExp.Selected = true;
            }
            else
            {
                // Leaving user exposure mirrors the radio handlers. The region is redrawn for
                // white balance if that mode is active; otherwise nothing is redrawn.
                if (frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB)  //用户手动白平衡
                {
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                }
                else
                {
                    //取消用户对焦定位器区
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                }
                videoParam.btUserExp.Selected = false;
            }
        }

        //选中用户
        private void Ck_UserExp_CheckedChanged(object sender, EventArgs e)
        {
            // Enters user exposure mode from the checkbox. Unchecking does nothing here, so
            // leaving the mode is done through btUserExp_Click or the metering radio buttons.
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            VideoParam data = frame.VideoParam;
            CheckBox cb = sender as CheckBox;
            // The delay runs before the checked state is tested, so it applies on both checking
            // and unchecking.
            Delay(200);

            if (cb.Checked == true)
            {
                //取消用户手动白平衡
                frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                videoParam.ck_UserWB.CheckedChanged -= new System.EventHandler(this.ck_UserWB_CheckedChanged);
                videoParam.ck_UserWB.Checked = false;
                videoParam.ck_UserWB.CheckedChanged += new System.EventHandler(this.ck_UserWB_CheckedChanged);

                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 0, -30, -30);
                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 1, -30, -30);
                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 2, -30, -30);
                oDshowEx.oDSEX_SetExpPoint(frame.SelectedCam.DevPtr, 3, -30, -30);
                frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_User_Exp;
                frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_ExpRefish;
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
            }
        }
    }
}
