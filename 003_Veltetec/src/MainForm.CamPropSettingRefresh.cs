/*
 * Reconfigures the main form whenever a camera becomes the selected one. It resets the G3 flags,
 * visibility and default tables, then classifies the camera from its device ids and serial number,
 * and may reject it by showing message 79 and setting the selected camera's OpenStatus to Close.
 * For G3 cameras it switches the device's Pan value between modes, reads each mode's image
 * properties into the G3_ or xw32_ default fields, and rewrites the settings INI when those
 * readings differ from the cached ones. It then copies each supported property's range and value
 * into the parameter sliders, shows or hides controls per device id, and re-attaches the UI event
 * handlers with remove-then-add pairs. Later blocks read flags that earlier blocks set (IsG3_FW,
 * is_wx32, Is_1200UsbCamera, Is_FenGuangXi, workmod_Val, G3_4K_Sn), so the order of the blocks
 * matters.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security;

using Veltetec.oComponent;
using Veltetec.oTool;

using System.Threading;
using Veltetec.Properties;
using System.Text.RegularExpressions;

using Application = System.Windows.Forms.Application;
using SplitMode = Veltetec.oComponent.Utility.Enum.SplitMode;
using System.Drawing.Imaging;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Called with the newly selected camera. A null cam returns at once, before any field is
        /// reset. Several rejection branches below set frame.SelectedCam.OpenStatus to Close and
        /// return early. In that case the slider setup and handler wiring further down never run
        /// for that camera, so code after those points can rely on the serial checks having passed.
        /// Device properties are read and written through both cam and frame.SelectedCam in this
        /// method.
        /// </summary>
        private void RefreshPropSetting(CamUi cam)
        {
            if (cam == null) return;
            // Cleared before the wireless test, so a flag left by the previously selected wireless
            // camera cannot carry over to a wired one. The radio-button sync near the end of the
            // G3 block branches on this value.
            IsWiFiCam = false;

            // The wireless camera is recognised by the pseudo ids "wireless"/"cam" and not by a
            // hexadecimal vendor/product pair like the other devices. The same test is repeated
            // many times below.
            if (cam.IsDevice("wireless", "cam"))
            {
                // The label's size follows the new 30-point font. The location calculation on the
                // next line reads Width and Height, so the font has to be set before it.
                lbWiFiConond.Font = new Font(frame.CurFont.Name, 30);

                // Centres the label in Panel1 of spEx3. For example, with a panel of 800×600 and a
                // label of 200×50, the label is placed at (400−100, 300−25) = (300, 275).
                lbWiFiConond.Location = new Point(((SplitContainer)spEx3).Panel1.Width / 2 - lbWiFiConond.Width / 2,
                    ((SplitContainer)spEx3).Panel1.Height / 2 - lbWiFiConond.Height / 2);
                lbWiFiConond.Visible = true;
                // Raises the label above its siblings in the panel, so the preview content placed
                // there does not cover it. The label is hidden again only on the rejection path
                // for a wireless camera without Aperture support.
                lbWiFiConond.BringToFront();
                IsWiFiCam = true;

            }

            oDshowEx.SetbNoShowZoomRate(cam.DevPtr, true);
            // The autofocus panel is hidden here and is not shown again anywhere in this method.
            // The focus branch later shows only Ckautoaf and Teautoaf.
            videoParam.plAutoAf.Visible = false;
            {
                // Every G3-specific control starts hidden. The branches below show only the ones
                // the detected camera needs, so switching from a G3 camera to a plain one leaves
                // none of them on screen.
                G3_fw_mode_GBox.Visible = false;
                RdZinXian.Visible = false;
                ck_hdr.Visible = false;
                G3_Hdr_sanpshot_Msg.Visible = false;
                G3_WBfanWeiBox.Visible = false;
                videoParam.TeB.Visible = false;
                videoParam.TeR.Visible = false;
                videoParam.ck_UserWB.Visible = false;
                videoParam.Ck_UserExp.Visible = false;
                videoParam.lbbtOneExp.Visible = false;
                videoParam.btOneExp.Visible = false;
                videoParam.lbbtOneWB.Visible = false;
                videoParam.btOneWB.Visible = false;
                videoParam.lbbtUserExp.Visible = false;
                videoParam.btUserExp.Visible = false;
                videoParam.lbbtUserWB.Visible = false;
                videoParam.btUserWB.Visible = false;
                // Per-camera flags are reset to their non-G3 state. The serial and mode checks
                // further down set them again only for cameras that qualify.
                IsG3_FW = false;
                btWorkingMode.Selected = true;
                Is_1200UsbCamera = false;
                IsIPCAM_mode = 2;
                // Preview controls are re-enabled only when preview has been stopped by the user
                // (t_StopPreview checked) and the first tab is active.
                if (t_StopPreview.Checked && tabBar.SelectedIndex == 0)
                {
                    RePreview_Enabled_true();
                }
                // Built-in GongYe defaults. They remain in force when the device readback below is
                // skipped, which happens for non-G3 cameras, the wireless path and the 1200
                // camera. Wired G3 cameras overwrite them with values read from the device in Pan
                // mode 0.
                G3_GongYe_Brightness_DefalutVal = 0;
                G3_GongYe_Contrast_DefalutVal = 40;
                G3_GongYe_Saturation_DefalutVal = 64;
                G3_GongYe_Sharpness_DefalutVal = 80;
                G3_GongYe_Gamma_DefalutVal = 100;
                G3_GongYe_Gain_DefalutVal = 32;
                G3_GongYe_autoWhiteBalance_DefalutVal = true;
                G3_GongYe_B_DefalutVal = 0;
                G3_GongYe_R_DefalutVal = 0;
                G3_GongYe_autoExposure_DefalutVal = true;
                G3_GongYe_Exposure_DefalutVal = 0;

                // Built-in ShenWu defaults. The slider fallback further down uses these values for
                // every G3 camera, so for a wireless G3 camera Gain ends at 112 and Gamma at 110
                // unless saved values apply. A wired G3 camera replaces them with values read in
                // Pan mode 1.
                G3_ShenWu_Brightness_DefalutVal = 5;
                G3_ShenWu_Contrast_DefalutVal = 40;
                G3_ShenWu_Saturation_DefalutVal = 60;
                G3_ShenWu_Sharpness_DefalutVal = 50;
                G3_ShenWu_Gamma_DefalutVal = 110;
                G3_ShenWu_Gain_DefalutVal = 112;
                G3_ShenWu_autoWhiteBalance_DefalutVal = true;
                G3_ShenWu_B_DefalutVal = 0;
                G3_ShenWu_R_DefalutVal = 0;
                G3_ShenWu_autoExposure_DefalutVal = true;
                G3_ShenWu_Exposure_DefalutVal = 0;

                // Built-in ShenWu_2 defaults. A wired G3 camera replaces them with values read in
                // Pan mode 2. Only the mode-comparison and INI rewrite below use them directly.
                G3_ShenWu_2_Brightness_DefalutVal = 22;
                G3_ShenWu_2_Contrast_DefalutVal = 30;
                G3_ShenWu_2_Saturation_DefalutVal = 64;
                G3_ShenWu_2_Sharpness_DefalutVal = 0;
                G3_ShenWu_2_Gamma_DefalutVal = 78;
                G3_ShenWu_2_Gain_DefalutVal = 76;
                G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                G3_ShenWu_2_B_DefalutVal = 0;
                G3_ShenWu_2_R_DefalutVal = 0;
                G3_ShenWu_2_autoExposure_DefalutVal = true;
                G3_ShenWu_2_Exposure_DefalutVal = 0;

                // Top margin reset to 6. The G3 layout below raises it to 200 + y to make room for
                // the mode group box above the preview resolution control, so other cameras need
                // this reset.
                videoAdj.lbcbPreviewRes.Margin = new Padding(3, 6, 3, 3);
                IsfirstStartPreview = true;

                // Localised captions come from the "MainForm" section, with keys of the form
                // Text_<control>. lbrd4000 and lbrdlowlight reuse the rd4000 and rdlowlight keys,
                // so each label always shows the same text as its radio button.
                G3_fw_mode_GBox.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_fw_mode_GBox");
                RdShenWu.Text = oLang.oReadLangFromIni("MainForm", "Text_RdShenWu");
                RdZinXian.Text = oLang.oReadLangFromIni("MainForm", "Text_RdZinXian");
                RdGongYe.Text = oLang.oReadLangFromIni("MainForm", "Text_RdGongYe");
                ck_hdr.Text = oLang.oReadLangFromIni("MainForm", "Text_ck_hdr");
                G3_WBfanWeiBox.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_WBfanWeiBox");
                rd7500.Text = oLang.oReadLangFromIni("MainForm", "Text_rd7500");
                rd4000.Text = oLang.oReadLangFromIni("MainForm", "Text_rd4000");
                rdlowlight.Text = oLang.oReadLangFromIni("MainForm", "Text_rdlowlight");
                lbrd4000.Text = oLang.oReadLangFromIni("MainForm", "Text_rd4000");
                lbrdlowlight.Text = oLang.oReadLangFromIni("MainForm", "Text_rdlowlight");
                TopMsgText.Text = oLang.oReadLangFromIni("MainForm", "Text_TopMsgText");
                G3_Hdr_sanpshot_Msg.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_Hdr_sanpshot_Msg");
                videoAdj.Ck_ImageAdd_4K_3840.Text = oLang.oReadLangFromIni("MainForm", "Text_Ck_ImageAdd_4K_3840");

                // The chained assignment gives all six labels one shared underlined Font instance
                // built from frame.CurFont. The underline marks these labels as clickable,
                // matching the Click handlers attached at the end of the method.
                videoParam.lbteBrightness.Font = videoParam.lbteContrast.Font = videoParam.lbteSaturation.Font = videoParam.lbteSharpeness.Font = videoParam.lbcbPowerline.Font = videoParam.lbGamma.Font = new Font(frame.CurFont, FontStyle.Underline);
                // In the parameter panel the child order decides where each control appears. If
                // the brightness panel is first, it and its slider are moved to positions 22 and
                // 23. The G3 block moves them back to 0 and 1, so only non-G3 cameras keep them
                // toward the end.
                int cId0 = videoParam.fpnVideoParam.Controls.GetChildIndex(videoParam.plBrightness);
                if (cId0 == 0)
                        videoParam.fpnVideoParam.Controls.SetChildIndex(videoParam.plBrightness, 22);

                int cId1 = videoParam.fpnVideoParam.Controls.GetChildIndex(videoParam.TeBrightness);
                if (cId1 == 0)
                        videoParam.fpnVideoParam.Controls.SetChildIndex(videoParam.TeBrightness, 23);

                if (WindowStage == WindowStage.normal)//窗口化
                {
                    videoParam.Location = new Point(6, -15);

                }
                else
                {
                    videoParam.Location = new Point(16, -10);
                }
                Is_WiresssCam_Top_ = false;
                Is_fitwireee = 0;
                Is_FenGuangXi = false;
                // The Roll key is read from the per-product settings INI, whose path is
                // SettingIniFilePath + \setting\app\<AppProductName>.ini, the same path used
                // throughout. An empty string stores −1; otherwise int.Parse needs an integer,
                // because any other text throws out of this method.
                string roll = oLang.oReadStringFromIni("VideoParam", "Roll", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                if (roll == "")
                    INI_roll_val = -1;
                else
                    INI_roll_val = int.Parse(roll);
                // Second split. A wireless camera continues only if its Aperture property is
                // supported; otherwise the overlay label is hidden and the camera is closed. Wired
                // cameras go through the model and serial gate in the else branch.
                if (cam.IsDevice("wireless", "cam"))
                {
                    if (cam.Aperture.Support != 1)
                    {
                        lbWiFiConond.Visible = false;
                        frame.SelectedCam.OpenStatus = OpenStatus.Close;
                        return;
                    }

                }
                else
                {
                    // For the DM200/DM500/DM800 family this refreshes IsSaveVideoParam and
                    // IsSameVIDPID immediately. The flag is true only for the exact text "True".
                    // IsSameVIDPID needs the stored VIDPID to equal the serial exactly, which is
                    // stricter than the prefix match used later for G3 cameras.
                    if (IsDM200_DM500_DM800(cam))
                    {
                        if (oLang.oReadStringFromIni("VideoParam", "IsSaveVideoParam", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") == "True")
                            frame.IsSaveVideoParam = true;
                        else
                            frame.IsSaveVideoParam = false;
                        videoParam.CkSaveVideoParam.Checked = frame.IsSaveVideoParam;
                        G3_4K_Sn = cam.SN;
                        string sn = oLang.oReadStringFromIni("VideoParam", "VIDPID", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                        if (sn == G3_4K_Sn)
                        {
                            frame.IsSameVIDPID = true;
                        }
                        else
                        {
                            frame.IsSameVIDPID = false;
                        }

                    }
                    // Serial gate for every wired camera that matches neither
                    // IsDevice_DM210("0603") nor the DM200/DM500/DM800 test. Such a camera must
                    // carry a serial containing "XW". A failing camera has its serial stored in
                    // G3_4K_Sn, message 79 shown, and its OpenStatus set to Close.
                    if (!cam.IsDevice_DM210("0603") && !IsDM200_DM500_DM800(cam))
                    {
                        // The try makes a malformed serial fail like a rejected one. If Substring
                        // or Int32.Parse throws, the catch stores the serial, shows message 79,
                        // closes the camera and returns.
                        try
                        {
                            // The empty-string test comes first. A null serial makes that
                            // comparison false without throwing, then falls through to the null
                            // test. Both cases reject the camera.
                            if (cam.SN == "" || cam.SN == null)
                            {
                                G3_4K_Sn = cam.SN;
                                MsgFromIni2(79);
                                frame.SelectedCam.OpenStatus = OpenStatus.Close;
                                return;
                            }
                            // string.Contains compares case-sensitively, so a serial containing
                            // "xw" in lower case is rejected here.
                            if (!cam.SN.Contains("XW"))
                            {
                                G3_4K_Sn = cam.SN;
                                MsgFromIni2(79);
                                frame.SelectedCam.OpenStatus = OpenStatus.Close;
                                return;
                            }
                            // The length check keeps Substring(5, 1) in range. For serial "XW3270"
                            // the sixth character is '0', which passes. "XW3275" gives 5 ≥ 5 and
                            // is rejected. "XW327X" makes Int32.Parse throw, which the catch turns
                            // into a rejection. The test applies only under the two product names
                            // compared on the next line.
                            if (cam.SN.Length >= 6)
                            {
                                if (System.Windows.Forms.Application.ProductName == "KoPa Capture" || System.Windows.Forms.Application.ProductName == "Micro Capture")
                                {
                                    string five = cam.SN.Substring(5, 1);
                                    if (Int32.Parse(five) >= 5)
                                    {
                                        G3_4K_Sn = cam.SN;
                                        MsgFromIni2(79);
                                        frame.SelectedCam.OpenStatus = OpenStatus.Close;
                                        return;
                                    }

                                }
                            }
                        }
                        catch (Exception)
                        {
                            G3_4K_Sn = cam.SN;
                            MsgFromIni2(79);
                            frame.SelectedCam.OpenStatus = OpenStatus.Close;
                            return;
                        }
                    }
                }
                // A camera reaches the G3 path when its serial contains "XW" or it is a wireless
                // camera with Aperture support. The wireless case was already required above.
                // Everything up to the closing brace before the VideoParam lookup runs only for G3
                // cameras.
                if (cam.SN.Contains("XW") || (cam.IsDevice("wireless", "cam") && cam.Aperture.Support == 1))
                {
                    IsG3_FW = true;
                    G3_4K_Sn = G3_Get_SN();//IDE缓存的SN之前在下载KOPA时可能被修改过，故需重新根据文件架构重读一遍
                    // The length test guarantees that index 2 exists. The third character selects
                    // the 1200 camera. For example, a serial starting "XW6" or "XW7" gives "6" or
                    // "7", which sets both Is_1200UsbCamera and Is_FenGuangXi.
                    if (G3_4K_Sn.Length > 3)
                    {
                        StringBuilder szBuf = new StringBuilder(260);
                        szBuf.Length = 0;
                        szBuf.Append(G3_4K_Sn.Substring(2, 1));
                        if (szBuf.ToString() == "6" || szBuf.ToString() == "7")
                        {
                            Is_1200UsbCamera = true;
                            Is_FenGuangXi = true;

                            // The four fixed entries are added in this order because the selected
                            // index is matched to Pan values 0–3 just below. Reordering them would
                            // change which resolution each index selects.
                            videoAdj.plHDMI_Rs.Visible = true;
                            videoAdj.cbHDMI_Rs.Visible = true;
                            videoAdj.cbHDMI_Rs.Items.Clear();
                            videoAdj.cbHDMI_Rs.Items.Add("3840×2160P30");
                            videoAdj.cbHDMI_Rs.Items.Add("1920×1080P60");
                            videoAdj.cbHDMI_Rs.Items.Add("1920×1080P30");
                            videoAdj.cbHDMI_Rs.Items.Add("1280×720P60");

                            // The change handler is detached while the index is set from the
                            // device, so the programmatic selection does not write back to the
                            // camera. It is re-attached after the match.
                            videoAdj.cbHDMI_Rs.SelectedIndexChanged -= videoAdj_cbHDMI_Rs_SelectedIndexChanged;
                            // An Aperture write is made before Pan is read. In this method every
                            // Pan read or write follows an Aperture write, so keep that pairing if
                            // these steps are reordered.
                            cam.Aperture.Val = 453130;

                            // Pan 0–3 selects the matching combo entry. For Pan 1 the code also
                            // writes Aperture 460810 and Pan 1 back to the device. Any other value
                            // leaves the freshly cleared combo with no selection.
                            int i = cam.Pan.Val;
                            if (i == 0)
                                videoAdj.cbHDMI_Rs.SelectedIndex = 0;
                            else if (i == 1)
                            {
                                videoAdj.cbHDMI_Rs.SelectedIndex = 1;
                                cam.Aperture.Val = 460810;
                                cam.Pan.Val = 1;
                            }
                            else if (i == 2)
                                videoAdj.cbHDMI_Rs.SelectedIndex = 2;
                            else if (i == 3)
                                videoAdj.cbHDMI_Rs.SelectedIndex = 3;

                            videoAdj.cbHDMI_Rs.SelectedIndexChanged += videoAdj_cbHDMI_Rs_SelectedIndexChanged;
                        }
                    }
                    // Wireless G3 branch. It checks the re-read serial in G3_4K_Sn, sets the
                    // exposure slider range, classifies the model from the first six characters,
                    // and hides rotation. It skips the Pan-mode readback that the wired branch
                    // performs.
                    if (cam.IsDevice("wireless", "cam"))
                    {
                        // Checked against G3_4K_Sn, the value from G3_Get_SN, and not against
                        // cam.SN. A serial without "XW" shows message 79, closes the camera and
                        // returns.
                        if (!G3_4K_Sn.Contains("XW"))
                        {
                            MsgFromIni2(79);
                            frame.SelectedCam.OpenStatus = OpenStatus.Close;
                            return;
                        }
                        // Reset before classifying, so a previous camera's value cannot remain set
                        // when none of the listed prefixes matches.
                        is_wx32 = false;
                        if (cam.IsDevice("wireless", "cam"))
                        {
                            videoParam.TeExposure.Max = cam.Exposure.Max;
                            videoParam.TeExposure.Min = cam.Exposure.Min;
                        }
                        // Only the first six characters are searched. For "XW3265…" the prefix
                        // "XW3265" contains "XW32", so is_wx32 is set. Substring(0, 6) requires
                        // G3_4K_Sn to have at least six characters at this point.
                        String sn5 = G3_4K_Sn.Substring(0, 6);
                        if (sn5.Contains("XW33") || sn5.Contains("XW32") || sn5.Contains("XW36") ||
                            sn5.Contains("XW41") || sn5.Contains("XW42") || sn5.Contains("XW59") || sn5.Contains("XW34"))
                            is_wx32 = true;
                        // XW34, XW41, XW42 and XW59 appear in both lists, so those serials set
                        // is_wx32 and Is_FenGuangXi together.
                        if (sn5.Contains("XW41") || sn5.Contains("XW59") || sn5.Contains("XW42") || sn5.Contains("XW14") ||
                            sn5.Contains("XW34") || sn5.Contains("XW17") || sn5.Contains("XW19") || sn5.Contains("XW21") ||
                            sn5.Contains("XW22") || sn5.Contains("XW48") || sn5.Contains("XW49") || sn5.Contains("XW57") ||sn5.Contains("XW56") )
                            Is_FenGuangXi = true;

                        // Same sixth-character rule as the wired gate, applied to G3_4K_Sn. Here
                        // it is not inside a try, so a non-digit character makes Int32.Parse throw
                        // out of this method.
                        if (sn5.Length >= 6)
                        {
                            if (System.Windows.Forms.Application.ProductName == "KoPa Capture" || System.Windows.Forms.Application.ProductName == "Micro Capture")
                            {
                                string five = G3_4K_Sn.Substring(5, 1);
                                if (Int32.Parse(five) >= 5)
                                {
                                    MsgFromIni2(79);
                                    frame.SelectedCam.OpenStatus = OpenStatus.Close;
                                    return;
                                }

                            }

                        }
                        // Marks the wireless camera and hides the four rotation controls.
                        Is_WiresssCam_Top_ = true;
                        Is_fitwireee = 0;
                        view_clockwise.Visible = false;
                        view_counterclockwise.Visible = false;
                        t_leftRota.Visible = false;
                        t_rightRota.Visible = false;
                        // Applied only to the wireless camera, with the arguments true, 15 and
                        // 0.8f.
                        oDshowEx.SetBadFrameCheckParameters(frame.SelectedCam.DevPtr, true, 15, 0.8f);
                    }
                    else
                    {

                        // Wired G3 branch. This classification searches the whole cam.SN, so a
                        // listed prefix found anywhere in the serial counts. The wireless branch
                        // limits the search to the first six characters of G3_4K_Sn.
                        is_wx32 = false;
                        if (cam.SN.Contains("XW33") || cam.SN.Contains("XW32") || cam.SN.Contains("XW36") ||
                            cam.SN.Contains("XW41") || cam.SN.Contains("XW42") || cam.SN.Contains("XW59") || cam.SN.Contains("XW34"))
                            is_wx32 = true;
                        if (cam.SN.Contains("XW41") || cam.SN.Contains("XW59") || cam.SN.Contains("XW42") || cam.SN.Contains("XW14") ||
                        cam.SN.Contains("XW34") || cam.SN.Contains("XW17") || cam.SN.Contains("XW19") || cam.SN.Contains("XW21") ||
                        cam.SN.Contains("XW22") || cam.SN.Contains("XW48") || cam.SN.Contains("XW49") || cam.SN.Contains("XW57") ||cam.SN.Contains("XW56") )
                            Is_FenGuangXi = true;
                        if (cam.IsDevice("wireless", "cam"))
                        {
                            videoParam.TeExposure.Max = cam.Exposure.Max;
                            videoParam.TeExposure.Min = cam.Exposure.Min;
                        }

                        // The 1200 camera skips the three-mode readback and delegates to
                        // Red1200UsbCameraVideoPam_writeINI instead.
                        if (Is_1200UsbCamera)
                        {
                            Red1200UsbCameraVideoPam_writeINI();
                        }
                        else
                        {
                            // The current Pan mode is saved in workmod_Val so it can be restored
                            // after the sweep through modes 0, 1 and 2.
                            frame.SelectedCam.Aperture.Val = 327770;
                            workmod_Val = frame.SelectedCam.Pan.Val;
                            // Whichever branch runs, the device is left in Pan 0 before the GongYe
                            // values are read. If the current mode is already 0, the code first
                            // moves to 1 and then back to 0.
                            if (workmod_Val == 0)
                            {
                                frame.SelectedCam.Aperture.Val = 90;
                                frame.SelectedCam.Pan.Val = 1;
                                Delay(100);
                                frame.SelectedCam.Aperture.Val = 90;
                                frame.SelectedCam.Pan.Val = 0;
                            }
                            else
                            {
                                frame.SelectedCam.Aperture.Val = 90;
                                frame.SelectedCam.Pan.Val = 0;
                            }
                            Delay(1);
                            // Reads the mode-0 properties into the GongYe defaults. White balance,
                            // B, R, auto exposure and exposure are not read; they are fixed at
                            // true and 0.
                            if (IsG3_FW && !is_wx32)
                            {
                                G3_GongYe_Brightness_DefalutVal = frame.SelectedCam.Brightness.Val;
                                G3_GongYe_Contrast_DefalutVal = frame.SelectedCam.Contrast.Val;
                                G3_GongYe_Saturation_DefalutVal = frame.SelectedCam.Saturation.Val;
                                G3_GongYe_Sharpness_DefalutVal = frame.SelectedCam.Sharpness.Val;
                                G3_GongYe_Gamma_DefalutVal = frame.SelectedCam.Gamma.Val;
                                G3_GongYe_Gain_DefalutVal = frame.SelectedCam.Gain.Val;
                                G3_GongYe_autoWhiteBalance_DefalutVal = true;
                                G3_GongYe_B_DefalutVal = 0;
                                G3_GongYe_R_DefalutVal = 0;
                                G3_GongYe_autoExposure_DefalutVal = true;
                                G3_GongYe_Exposure_DefalutVal = 0;
                            }
                            else if (IsG3_FW && is_wx32)
                            {
                                // The chained assignment runs right to left, so the xw32_ field
                                // and the G3_ field receive the same single read from the device.
                                xw32_GongYe_Brightness_DefalutVal = G3_GongYe_Brightness_DefalutVal = frame.SelectedCam.Brightness.Val;
                                xw32_GongYe_Contrast_DefalutVal = G3_GongYe_Contrast_DefalutVal = frame.SelectedCam.Contrast.Val;
                                xw32_GongYe_Saturation_DefalutVal = G3_GongYe_Saturation_DefalutVal = frame.SelectedCam.Saturation.Val;
                                xw32_GongYe_Sharpness_DefalutVal = G3_GongYe_Sharpness_DefalutVal = frame.SelectedCam.Sharpness.Val;
                                xw32_GongYe_Gamma_DefalutVal = G3_GongYe_Gamma_DefalutVal = frame.SelectedCam.Gamma.Val;
                                xw32_GongYe_Gain_DefalutVal = G3_GongYe_Gain_DefalutVal = frame.SelectedCam.Gain.Val;
                                xw32_GongYe_autoWhiteBalance_DefalutVal = G3_GongYe_autoWhiteBalance_DefalutVal = true;
                                xw32_GongYe_B_DefalutVal = G3_GongYe_B_DefalutVal = 0;
                                xw32_GongYe_R_DefalutVal = G3_GongYe_R_DefalutVal = 0;
                                xw32_GongYe_autoWhiteBalance_DefalutVal = G3_GongYe_autoExposure_DefalutVal = true;
                                xw32_GongYe_Exposure_DefalutVal = G3_GongYe_Exposure_DefalutVal = 0;
                            }
                            // Switches to Pan 1 and reads the ShenWu defaults, using the same
                            // pattern of an Aperture write, then the Pan write, then reads.
                            Delay(100);
                            frame.SelectedCam.Aperture.Val = 90;
                            frame.SelectedCam.Pan.Val = 1;
                            Delay(1);
                            if (IsG3_FW && !is_wx32)
                            {
                                G3_ShenWu_Brightness_DefalutVal = frame.SelectedCam.Brightness.Val;
                                G3_ShenWu_Contrast_DefalutVal = frame.SelectedCam.Contrast.Val;
                                G3_ShenWu_Saturation_DefalutVal = frame.SelectedCam.Saturation.Val;
                                G3_ShenWu_Sharpness_DefalutVal = frame.SelectedCam.Sharpness.Val;
                                G3_ShenWu_Gamma_DefalutVal = frame.SelectedCam.Gamma.Val;
                                G3_ShenWu_Gain_DefalutVal = frame.SelectedCam.Gain.Val;
                                G3_ShenWu_autoWhiteBalance_DefalutVal = true;
                                G3_ShenWu_B_DefalutVal = 0;
                                G3_ShenWu_R_DefalutVal = 0;
                                G3_ShenWu_autoExposure_DefalutVal = true;
                                G3_ShenWu_Exposure_DefalutVal = 0;
                            }
                            else if (IsG3_FW && is_wx32)
                            {
                                xw32_ShenWu_Brightness_DefalutVal = G3_ShenWu_Brightness_DefalutVal = frame.SelectedCam.Brightness.Val;
                                xw32_ShenWu_Contrast_DefalutVal = G3_ShenWu_Contrast_DefalutVal = frame.SelectedCam.Contrast.Val;
                                xw32_ShenWu_Saturation_DefalutVal = G3_ShenWu_Saturation_DefalutVal = frame.SelectedCam.Saturation.Val;
                                xw32_ShenWu_Sharpness_DefalutVal = G3_ShenWu_Sharpness_DefalutVal = frame.SelectedCam.Sharpness.Val;
                                xw32_ShenWu_Gamma_DefalutVal = G3_ShenWu_Gamma_DefalutVal = frame.SelectedCam.Gamma.Val;
                                xw32_ShenWu_Gain_DefalutVal = G3_ShenWu_Gain_DefalutVal = frame.SelectedCam.Gain.Val;
                                xw32_ShenWu_autoWhiteBalance_DefalutVal = G3_ShenWu_autoWhiteBalance_DefalutVal = true;
                                xw32_ShenWu_B_DefalutVal = G3_ShenWu_B_DefalutVal = 0;
                                xw32_ShenWu_R_DefalutVal = G3_ShenWu_R_DefalutVal = 0;
                                xw32_ShenWu_autoExposure_DefalutVal = G3_ShenWu_autoExposure_DefalutVal = true;
                                xw32_ShenWu_Exposure_DefalutVal = G3_ShenWu_Exposure_DefalutVal = 0;
                            }
                            // Switches to Pan 2 and reads the ShenWu_2 defaults.
                            Delay(100);
                            frame.SelectedCam.Aperture.Val = 90;
                            frame.SelectedCam.Pan.Val = 2;
                            Delay(1);
                            if (IsG3_FW && !is_wx32)
                            {
                                G3_ShenWu_2_Brightness_DefalutVal = frame.SelectedCam.Brightness.Val;
                                G3_ShenWu_2_Contrast_DefalutVal = frame.SelectedCam.Contrast.Val;
                                G3_ShenWu_2_Saturation_DefalutVal = frame.SelectedCam.Saturation.Val;
                                G3_ShenWu_2_Sharpness_DefalutVal = frame.SelectedCam.Sharpness.Val;
                                G3_ShenWu_2_Gamma_DefalutVal = frame.SelectedCam.Gamma.Val;
                                G3_ShenWu_2_Gain_DefalutVal = frame.SelectedCam.Gain.Val;
                                G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                                G3_ShenWu_2_B_DefalutVal = 0;
                                G3_ShenWu_2_R_DefalutVal = 0;
                                G3_ShenWu_2_autoExposure_DefalutVal = true;
                                G3_ShenWu_2_Exposure_DefalutVal = 0;
                            }
                            else if (IsG3_FW && is_wx32)
                            {
                                xw32_ShenWu_2_Brightness_DefalutVal = G3_ShenWu_2_Brightness_DefalutVal = frame.SelectedCam.Brightness.Val;
                                xw32_ShenWu_2_Contrast_DefalutVal = G3_ShenWu_2_Contrast_DefalutVal = frame.SelectedCam.Contrast.Val;
                                xw32_ShenWu_2_Saturation_DefalutVal = G3_ShenWu_2_Saturation_DefalutVal = frame.SelectedCam.Saturation.Val;
                                xw32_ShenWu_2_Sharpness_DefalutVal = G3_ShenWu_2_Sharpness_DefalutVal = frame.SelectedCam.Sharpness.Val;
                                xw32_ShenWu_2_Gamma_DefalutVal = G3_ShenWu_2_Gamma_DefalutVal = frame.SelectedCam.Gamma.Val;
                                xw32_ShenWu_2_Gain_DefalutVal = G3_ShenWu_2_Gain_DefalutVal = frame.SelectedCam.Gain.Val;
                                xw32_ShenWu_2_autoWhiteBalance_DefalutVal = G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                                G3_ShenWu_2_B_DefalutVal = 0;
                                G3_ShenWu_2_R_DefalutVal = 0;
                                xw32_ShenWu_2_autoExposure_DefalutVal = G3_ShenWu_2_autoExposure_DefalutVal = true;
                                G3_ShenWu_2_Exposure_DefalutVal = 0;
                            }
                            // Restores the Pan mode saved in workmod_Val. After this the device is
                            // back in the mode it had before the sweep.
                            Delay(100);
                            frame.SelectedCam.Aperture.Val = 90;
                            frame.SelectedCam.Pan.Val = workmod_Val;
                            // Set when any cached default in the INI differs from the fresh
                            // reading. Only then are the INI keys below rewritten.
                            bool recent_check = false;
                            if (IsG3_FW && !is_wx32)
                            {
                                // Reads the 18 cached defaults (six properties in each of three
                                // modes) from the VideoParam section. They are compared with the
                                // values just read from the device.
                                string g1 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g2 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g3 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g4 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g5 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g6 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g7 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g8 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g9 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g10 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g11 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g12 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g13 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g14 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g15 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g16 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g17 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g18 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                // The comparison is between strings. A cached "40" equals
                                // 40.ToString(), but a cached "040" or an empty key does not, and
                                // either sets recent_check.
                                if (g1 != G3_GongYe_Brightness_DefalutVal.ToString() || g2 != G3_GongYe_Contrast_DefalutVal.ToString() || g3 != G3_GongYe_Saturation_DefalutVal.ToString() ||
                                    g4 != G3_GongYe_Sharpness_DefalutVal.ToString() || g5 != G3_GongYe_Gamma_DefalutVal.ToString() ||
                                    g6 != G3_GongYe_Gain_DefalutVal.ToString() || g7 != G3_ShenWu_Brightness_DefalutVal.ToString() || g8 != G3_ShenWu_Contrast_DefalutVal.ToString() ||

                                    g9 != G3_ShenWu_Saturation_DefalutVal.ToString() || g10 != G3_ShenWu_Sharpness_DefalutVal.ToString() || g11 != G3_ShenWu_Gamma_DefalutVal.ToString() ||
                                    g12 != G3_ShenWu_Gain_DefalutVal.ToString() || g13 != G3_ShenWu_2_Brightness_DefalutVal.ToString() || g14 != G3_ShenWu_2_Contrast_DefalutVal.ToString() ||
                                    g15 != G3_ShenWu_2_Saturation_DefalutVal.ToString() || g16 != G3_ShenWu_2_Sharpness_DefalutVal.ToString() || g17 != G3_ShenWu_2_Gamma_DefalutVal.ToString() || g18 != G3_ShenWu_2_Gain_DefalutVal.ToString())
                                {
                                    recent_check = true;
                                }

                                // The fresh readings go to the G3 section's *_Val keys, with white
                                // balance and auto exposure written as "true" and B, R and
                                // exposure as "0". They also go to the VideoParam *_DefalutVal
                                // keys. The latter are the keys read at the top of this block, so
                                // the next refresh of an unchanged camera skips the rewrite.
                                if (recent_check)
                                {
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Brightness_Val", G3_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Contrast_Val", G3_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Saturation_Val", G3_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Sharpness_Val", G3_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Gamma_Val", G3_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Gain_Val", G3_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");

                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");

                                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");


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

                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Brightness_Val", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Contrast_Val", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Saturation_Val", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Sharpness_Val", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gamma_Val", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gain_Val", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");

                                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Brightness_DefalutVal", G3_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Contrast_DefalutVal", G3_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Saturation_DefalutVal", G3_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Sharpness_DefalutVal", G3_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Gamma_DefalutVal", G3_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Gain_DefalutVal", G3_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Brightness_DefalutVal", G3_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Contrast_DefalutVal", G3_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Saturation_DefalutVal", G3_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", G3_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gamma_DefalutVal", G3_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gain_DefalutVal", G3_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                }
                            }
                            else if (IsG3_FW && is_wx32)
                            {
                                // Same check-and-rewrite as the G3 block, but using the xw32_ keys
                                // and fields. The _Val keys go to the "xw32" section.
                                string g1 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g2 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g3 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g4 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g5 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g6 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g7 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g8 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g9 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g10 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g11 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g12 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g13 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g14 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g15 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                string g16 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g17 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                string g18 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                if (g1 != xw32_GongYe_Brightness_DefalutVal.ToString() || g2 != xw32_GongYe_Contrast_DefalutVal.ToString() || g3 != xw32_GongYe_Saturation_DefalutVal.ToString() ||
                                    g4 != xw32_GongYe_Sharpness_DefalutVal.ToString() || g5 != xw32_GongYe_Gamma_DefalutVal.ToString() ||
                                    g6 != xw32_GongYe_Gain_DefalutVal.ToString()
                                    || g7 != xw32_ShenWu_Brightness_DefalutVal.ToString() || g8 != xw32_ShenWu_Contrast_DefalutVal.ToString() ||
                                    g9 != xw32_ShenWu_Saturation_DefalutVal.ToString() || g10 != xw32_ShenWu_Sharpness_DefalutVal.ToString() || g11 != xw32_ShenWu_Gamma_DefalutVal.ToString() ||
                                    g12 != xw32_ShenWu_Gain_DefalutVal.ToString()
                                    || g13 != xw32_ShenWu_2_Brightness_DefalutVal.ToString() || g14 != xw32_ShenWu_2_Contrast_DefalutVal.ToString() ||
                                    g15 != xw32_ShenWu_2_Saturation_DefalutVal.ToString() || g16 != xw32_ShenWu_2_Sharpness_DefalutVal.ToString() || g17 != xw32_ShenWu_2_Gamma_DefalutVal.ToString() ||
                                    g18 != xw32_ShenWu_2_Gain_DefalutVal.ToString()
                                    )
                                {
                                    recent_check = true;
                                }
                                if (recent_check)
                                {

                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Brightness_Val", xw32_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Contrast_Val", xw32_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Saturation_Val", xw32_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Sharpness_Val", xw32_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gamma_Val", xw32_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gain_Val", xw32_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");

                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");

                                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");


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

                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Brightness_Val", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Contrast_Val", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Saturation_Val", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Sharpness_Val", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gamma_Val", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gain_Val", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");

                                    // Refreshes the xw32_*_DefalutVal cache that the comparison
                                    // above reads, so the comparison passes on the next refresh.
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Brightness_DefalutVal", xw32_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Contrast_DefalutVal", xw32_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Saturation_DefalutVal", xw32_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Sharpness_DefalutVal", xw32_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Gamma_DefalutVal", xw32_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Gain_DefalutVal", xw32_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", xw32_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", xw32_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", xw32_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", xw32_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", xw32_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gain_DefalutVal", xw32_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");

                                }
                            }
                        }
                        // Runs for every wired G3 camera, 1200 included, after the readback or INI
                        // step. It does not run for the wireless branch.
                        Get_G3_xw32_Val();
                    }

                    // From here to the end of the G3 block, the steps apply to both wired and
                    // wireless G3 cameras.
                    ReSet_KOWndClipBox_Location();

                    // Switching Dock through None and back to Fill makes the panel dock again and
                    // lay itself out within its parent.
                    videoParam.fpnVideoParam.Dock = DockStyle.None;
                    videoParam.fpnVideoParam.Dock = DockStyle.Fill;

                    // Moves brightness back to the front, undoing the move to 22 and 23 made near
                    // the top. With WrapContents off the panel keeps its children in a single run,
                    // and AutoScroll lets it scroll when they overflow.
                    videoParam.fpnVideoParam.Controls.SetChildIndex(videoParam.plBrightness, 0);
                    videoParam.fpnVideoParam.Controls.SetChildIndex(videoParam.TeBrightness, 1);
                    videoParam.fpnVideoParam.AutoScroll = true;
                    videoParam.fpnVideoParam.WrapContents = false;

                    // The save flag is read again here for G3 cameras, whichever branch above set
                    // it.
                    if (oLang.oReadStringFromIni("VideoParam", "IsSaveVideoParam", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") == "True")
                        frame.IsSaveVideoParam = true;
                    else
                        frame.IsSaveVideoParam = false;
                    videoParam.CkSaveVideoParam.Checked = frame.IsSaveVideoParam;

                    // Matches when the stored VIDPID equals G3_4K_Sn or is its prefix. For
                    // example, a stored "XW32" matches the serial "XW3265…". IsSameVIDPID gates
                    // every restore from the INI below.
                    string sn = oLang.oReadStringFromIni("VideoParam", "VIDPID", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                    if (sn == G3_4K_Sn || G3_4K_Sn.StartsWith(sn))
                        frame.IsSameVIDPID = true;
                    else
                        frame.IsSameVIDPID = false;

                    // For the product name compared here, a G3 camera is forced to Pan 0, then
                    // Aperture 100 with Pan 2. The INI work and white-balance mode restore in the
                    // else branch are skipped.
                    if (Application.ProductName == "Collimator Capture")
                    {
                        if (IsG3_FW)
                        {
                            frame.SelectedCam.Aperture.Val = 90;
                            frame.SelectedCam.Pan.Val = 0;
                            frame.SelectedCam.Aperture.Val = 100;
                            if(is_wx32)
                                frame.SelectedCam.Pan.Val = 2;//改进变焦放大
                            else frame.SelectedCam.Pan.Val = 2;//改进变焦放大
                        }
                    }
                    else
                    {
                        // The 1200 camera resets workmod_Val to 0 and restores no mode from the
                        // INI.
                        if (Is_1200UsbCamera && IsG3_FW)
                        {
                            workmod_Val = 0;
                        }
                        else
                        {

                            if (IsG3_FW && !is_wx32)
                            {

                                // Restores the saved work mode only when the G3_WorkMode key is
                                // non-empty and the camera matches the stored VIDPID. The key is
                                // read a second time for parsing, and a non-numeric value throws.
                                if (oLang.oReadStringFromIni("VideoParam", "G3_WorkMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") != ""
                                    && IsG3_FW && frame.IsSameVIDPID)
                                {
                                    workmod_Val = Int32.Parse(oLang.oReadStringFromIni("VideoParam", "G3_WorkMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini"));
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = workmod_Val;
                                }
                                Delay(100);
                                // The white-balance mode uses Aperture 100 before the Pan write,
                                // while the work mode uses Aperture 90. The saved value goes to
                                // Pan the same way in both cases.
                                if (oLang.oReadStringFromIni("VideoParam", "G3_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") != ""
                                    && IsG3_FW && frame.IsSameVIDPID)
                                {
                                    int wbMode = Int32.Parse(oLang.oReadStringFromIni("VideoParam", "G3_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini"));
                                    frame.SelectedCam.Aperture.Val = 100;
                                    frame.SelectedCam.Pan.Val = wbMode;
                                }
                            }
                            // wx32 cameras restore from the 4K_WorkMode and 4K_WBMode keys instead
                            // of the G3_ keys. The work mode goes to a local variable, so
                            // workmod_Val keeps whatever value it had.
                            if (is_wx32 && IsG3_FW)
                            {
                                if (oLang.oReadStringFromIni("VideoParam", "4K_WorkMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") != ""
                                    && frame.IsSameVIDPID)
                                {
                                    int workMode = Int32.Parse(oLang.oReadStringFromIni("VideoParam", "4K_WorkMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini"));
                                    frame.SelectedCam.Aperture.Val = 90;
                                    frame.SelectedCam.Pan.Val = workMode;
                                }
                                Delay(100);

                                if (oLang.oReadStringFromIni("VideoParam", "4K_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") != ""
                               && frame.IsSameVIDPID)
                                {
                                    int wbMode = Int32.Parse(oLang.oReadStringFromIni("VideoParam", "4K_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini"));
                                    frame.SelectedCam.Aperture.Val = 100;
                                    frame.SelectedCam.Pan.Val = wbMode;
                                }

                            }
                        }
                    }
                    // Runs for the wireless camera after the mode restore, so it sees the mode
                    // that was just applied.
                    if (frame.SelectedCam.IsDevice("wireless", "cam")) ddd_wifi_get();

                    // Non-1200 G3 cameras: after an Aperture write the code reads Pan and sets up
                    // the UI for that mode. Mode 1 shows the white-balance range box and applies
                    // the ShenWu defaults. Mode 2 changes only the handler wiring. Any other mode
                    // applies the ShenWu defaults but takes sharpness from the device default.
                    if (!Is_1200UsbCamera && IsG3_FW)
                    {
                        cam.Aperture.Val = 327770;
                        if (cam.Pan.Val == 1)
                        {
                            G3_WBfanWeiBox.Visible = true;
                            is_G3_ShenWu = true;
                            if (!Is_FenGuangXi)
                            {
                                // Roll is written only for cameras without the Is_FenGuangXi flag.
                                // Mode 1 writes 1 and the other modes write 0.
                                cam.Roll.Val = 1;
                            }
                            if (!cam.IsDevice("wireless", "cam"))
                            {
                                // The handlers are detached so that setting Value below does not
                                // fire them and write to the device again. The brightness slider
                                // drives Gain on G3 cameras, which is why it receives the Gain
                                // default.
                                videoParam.TeBrightness.TrackValueChaned -= TeBrightness_ValueChaned;
                                videoParam.TeContrast.TrackValueChaned -= TeContrast_ValueChaned;
                                videoParam.TeSaturation.TrackValueChaned -= TeSaturation_ValueChaned;
                                videoParam.TeSharpeness.TrackValueChaned -= TeSharpeness_ValueChaned;
                                videoParam.TeGamma.TrackValueChaned -= TeGamma_ValueChaned;
                                videoParam.TeBrightness.Value = cam.Gain.Val = G3_ShenWu_Gain_DefalutVal;
                                videoParam.TeContrast.Value = cam.Contrast.Val = G3_ShenWu_Contrast_DefalutVal;
                                videoParam.TeSaturation.Value = cam.Saturation.Val = G3_ShenWu_Saturation_DefalutVal;
                                videoParam.TeSharpeness.Value = cam.Sharpness.Val = G3_ShenWu_Sharpness_DefalutVal;
                                videoParam.TeGamma.Value = cam.Gamma.Val = G3_ShenWu_Gamma_DefalutVal;
                                videoParam.TeGamma.TrackValueChaned += TeGamma_ValueChaned;
                                videoParam.TeBrightness.TrackValueChaned += TeBrightness_ValueChaned;
                                videoParam.TeContrast.TrackValueChaned += TeContrast_ValueChaned;
                                videoParam.TeSaturation.TrackValueChaned += TeSaturation_ValueChaned;
                                videoParam.TeSharpeness.TrackValueChaned += TeSharpeness_ValueChaned;
                            }
                        }
                        else if (cam.Pan.Val == 2)
                        {
                            G3_WBfanWeiBox.Visible = false;

                            // is_G3_ShenWu is set in modes 1 and 2. This method never sets it
                            // false, so in the final branch it keeps its previous value.
                            is_G3_ShenWu = true;
                            if (!Is_FenGuangXi)
                            {
                                cam.Roll.Val = 0;
                            }
                            if (!cam.IsDevice("wireless", "cam"))
                            {
                                // Detaching and then attaching without setting any value only
                                // makes sure each handler is attached exactly once. Removing a
                                // handler that is not attached does nothing.
                                videoParam.TeBrightness.TrackValueChaned -= TeBrightness_ValueChaned;
                                videoParam.TeContrast.TrackValueChaned -= TeContrast_ValueChaned;
                                videoParam.TeSaturation.TrackValueChaned -= TeSaturation_ValueChaned;
                                videoParam.TeSharpeness.TrackValueChaned -= TeSharpeness_ValueChaned;
                                videoParam.TeBrightness.TrackValueChaned += TeBrightness_ValueChaned;
                                videoParam.TeContrast.TrackValueChaned += TeContrast_ValueChaned;
                                videoParam.TeSaturation.TrackValueChaned += TeSaturation_ValueChaned;
                                videoParam.TeSharpeness.TrackValueChaned += TeSharpeness_ValueChaned;
                            }
                        }
                        else
                        {
                            G3_WBfanWeiBox.Visible = false;

                            if (!Is_FenGuangXi)
                            {
                                cam.Roll.Val = 0;
                            }
                            if (!cam.IsDevice("wireless", "cam"))
                            {
                                videoParam.TeBrightness.TrackValueChaned -= TeBrightness_ValueChaned;
                                videoParam.TeContrast.TrackValueChaned -= TeContrast_ValueChaned;
                                videoParam.TeSaturation.TrackValueChaned -= TeSaturation_ValueChaned;
                                videoParam.TeSharpeness.TrackValueChaned -= TeSharpeness_ValueChaned;
                                videoParam.TeGamma.TrackValueChaned -= TeGamma_ValueChaned;
                                // Same pushes as in mode 1, except sharpness takes
                                // cam.Sharpness.DefalutVal and not the ShenWu sharpness default.
                                videoParam.TeBrightness.Value = cam.Gain.Val = G3_ShenWu_Gain_DefalutVal;

                                videoParam.TeContrast.Value = cam.Contrast.Val = G3_ShenWu_Contrast_DefalutVal;
                                videoParam.TeSaturation.Value = cam.Saturation.Val = G3_ShenWu_Saturation_DefalutVal;
                                videoParam.TeSharpeness.Value = cam.Sharpness.Val = cam.Sharpness.DefalutVal;
                                videoParam.TeGamma.Value = cam.Gamma.Val = G3_ShenWu_Gamma_DefalutVal;
                                videoParam.TeGamma.TrackValueChaned += TeGamma_ValueChaned;
                                videoParam.TeBrightness.TrackValueChaned += TeBrightness_ValueChaned;
                                videoParam.TeContrast.TrackValueChaned += TeContrast_ValueChaned;
                                videoParam.TeSaturation.TrackValueChaned += TeSaturation_ValueChaned;
                                videoParam.TeSharpeness.TrackValueChaned += TeSharpeness_ValueChaned;
                            }
                        }

                    }

                    // Extra vertical offset chosen by language file name. 0x0804.ini gives 0 and
                    // 0x0409.ini gives 25. 0x040c.ini gives 25 only when the white-balance range
                    // box is visible, and then also widens several controls. Any other file gives
                    // 0.
                    int y = 0;
                    if (frame.LangFileName == "0x0804.ini")
                        y = 0;
                    else if (frame.LangFileName == "0x0409.ini")
                        y = 25;
                    else if (frame.LangFileName == "0x040c.ini")
                    {
                        if (G3_WBfanWeiBox.Visible == true)//法语开启三色灯按钮不能重叠需再次变大
                        {
                            y = 25;

                            // AutoSize is turned off before Width and Height are set. Otherwise
                            // the automatic size would replace the explicit 145×50 and 145×35
                            // sizes.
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
                    // Two layouts, chosen by whether the clip box is shown. Without it, the mode
                    // box is at (26, 9), the range box at (26, 110) and HDR at y 184 + y. With it,
                    // they move to (26, 195), (26, 275) and 364 + y, which is 186, 165 and 180
                    // pixels lower.
                    if (!videoAdj.KOWndClipBox.Visible)
                    {
                        if (Application.ProductName != "Collimator Capture")
                        {
                            if (IsG3_FW)
                            {
                                if (!Is_1200UsbCamera)
                                {
                                    // For example, with the 0x0409.ini file (y = 25), the
                                    // preview-resolution panel gets a top margin of 225 so that it
                                    // sits below the mode group box placed at (26, 9).
                                    videoAdj.Location = new Point(-7, videoAdj.Location.Y);

                                    videoAdj.pllbcbPreviewRes.Margin = new Padding(3, 200 + y, 3, 3);
                                    G3_fw_mode_GBox.Visible = true;
                                    G3_fw_mode_GBox.Location = new Point(26, 9);
                                }
                            }
                        }
                        // The three radio handlers are detached while Checked is set from the
                        // device state, so syncing the display does not switch the camera's mode.
                        rdlowlight.CheckedChanged -= rdlowlight_CheckedChanged;
                        rd7500.CheckedChanged -= rd7500_CheckedChanged;
                        rd4000.CheckedChanged -= rd4000_CheckedChanged;
                        // The wireless camera's radio follows workmod_Val. This method does not
                        // read workmod_Val back from the device for that camera; it takes it from
                        // the G3_WorkMode key or the value it already had. A wired camera's radio
                        // follows the current Pan value. Values other than 1 and 2 change neither
                        // radio.
                        if (IsWiFiCam)
                        {
                            if (workmod_Val == 1)
                                rd7500.Checked = true;
                            else if (workmod_Val == 2)
                                rd4000.Checked = true;
                        }
                        else
                        {
                            if (frame.SelectedCam.Pan.Val == 1)
                                rd7500.Checked = true;
                            else if (frame.SelectedCam.Pan.Val == 2)
                                rd4000.Checked = true;
                        }
                        rd4000.CheckedChanged += rd4000_CheckedChanged;
                        rd7500.CheckedChanged += rd7500_CheckedChanged;
                        rdlowlight.CheckedChanged += rdlowlight_CheckedChanged;

                        // ck_hdr is moved to its place and stays hidden. The position is still set
                        // so that showing it elsewhere puts it in the right place.
                        G3_WBfanWeiBox.Location = new Point(26, 110);
                        ck_hdr.Location = new Point(39, 184 + y);
                        ck_hdr.Visible = false;

                    }
                    else
                    {
                        // With the clip box visible, only the 1200 camera skips the mode box and
                        // radio sync. The product-name test used in the other layout is not
                        // applied here.
                        if (!Is_1200UsbCamera)
                        {
                            videoAdj.pllbcbPreviewRes.Margin = new Padding(3, 200 + y, 3, 3);
                            G3_fw_mode_GBox.Visible = true;
                            G3_fw_mode_GBox.Location = new Point(26, 195);
                            rdlowlight.CheckedChanged -= rdlowlight_CheckedChanged;
                            rd7500.CheckedChanged -= rd7500_CheckedChanged;
                            rd4000.CheckedChanged -= rd4000_CheckedChanged;
                            if (IsWiFiCam)
                            {
                                if (workmod_Val == 1)
                                    rd7500.Checked = true;
                                else if (workmod_Val == 2)
                                    rd4000.Checked = true;
                            }
                            else
                            {
                                if (frame.SelectedCam.Pan.Val == 1)
                                    rd7500.Checked = true;
                                else if (frame.SelectedCam.Pan.Val == 2)
                                    rd4000.Checked = true;
                            }
                            rd4000.CheckedChanged += rd4000_CheckedChanged;
                            rd7500.CheckedChanged += rd7500_CheckedChanged;
                            rdlowlight.CheckedChanged += rdlowlight_CheckedChanged;

                            G3_WBfanWeiBox.Location = new Point(26, 275);
                            ck_hdr.Location = new Point(39, 364 + y);
                            ck_hdr.Visible = false;
                        }
                    }

                }

                // The slider setup below goes through frame.VideoParam (hVideoParam), while the
                // code above uses the videoParam field.
                VideoParam hVideoParam = frame.VideoParam;

                // Wired cameras other than the 1200 get the LED controls and the snapshot
                // file-type selector. For the listed device ids the snapshot resolution selector
                // is hidden; for all other devices it is shown.
                if (!frame.SelectedCam.IsDevice("wireless", "cam") && !Is_1200UsbCamera)//WiFi暂时去掉快照
                {
                    videoParam.CkLed.Visible = true;
                    videoParam.TeLed.Visible = true;
                    if (frame.SelectedCam.IsDevice("0603", "8612") || frame.SelectedCam.IsDevice("19ab", "1000") || frame.SelectedCam.IsDevice("19ab", "1010") || frame.SelectedCam.IsDevice("19ab", "1015") || frame.SelectedCam.IsDevice("19ab", "1020")
                        || frame.SelectedCam.IsDevice("04f2", "9507") || frame.SelectedCam.IsDevice("04f2", "3500") || frame.SelectedCam.IsDevice("04f2", "3501") || frame.SelectedCam.IsDevice("04f2", "3502") || frame.SelectedCam.IsDevice("04f2", "3503")
                        || (frame.SelectedCam.IsDevice("0603", "4054") || frame.SelectedCam.IsDevice("0603", "4050") || frame.SelectedCam.IsDevice("19ab", "2000") || frame.SelectedCam.IsDevice("19ab", "2010")
                        || frame.SelectedCam.IsDevice("0603", "4052") || frame.SelectedCam.IsDevice("0603", "4060") || frame.SelectedCam.IsDevice("0603", "4061") || frame.SelectedCam.IsDevice("0603", "4062") || frame.SelectedCam.IsDevice("0603", "4063")
                        || frame.SelectedCam.IsDevice("0603", "4064") || frame.SelectedCam.IsDevice("0603", "4065") || frame.SelectedCam.IsDevice("0603", "4090") || frame.SelectedCam.IsDevice("0603", "0300")
                        ))

                    {
                        videoAdj.LbcbSnapRes.Visible = videoAdj.CbSnapRes.Visible = false;

                    }
                    else
                    {
                        videoAdj.LbcbSnapRes.Visible = videoAdj.CbSnapRes.Visible = true;
                    }
                    videoAdj.LbcbSnapFileType.Visible = videoAdj.CbSnapFileType.Visible = true;
                }
                else
                {
                    videoParam.CkLed.Visible = videoParam.TeLed.Visible = false;
                    videoAdj.LbcbSnapRes.Visible = videoAdj.CbSnapRes.Visible = false;
                    videoAdj.LbcbSnapFileType.Visible = videoAdj.CbSnapFileType.Visible = true;
                }

                // These four toolbar buttons are shown only in single-screen mode when the preview
                // graph is not DynamicEditClip_F1. This method does not hide them in other modes.
                if (frame.CamMode == SplitMode.OneScreen && frame.SelectedCam.PreGraphType != PreGraphType.DynamicEditClip_F1)
                {
                    theLowerToolbar.BtFullsen.Visible = theLowerToolbar.ChangeScreen.Visible = theLowerToolbar.TeRotate.Visible = theLowerToolbar.Flip.Visible = true;
                }
                // The listed ids a003/a002 lose flip, rotate and mirror, have both resolution
                // combos disabled, lose the colour-curve controls, and have several edit and tool
                // buttons hidden.
                if (frame.SelectedCam.IsDevice("04f2", "a003") || frame.SelectedCam.IsDevice("04f2", "a002"))//F6D4
                {
                    theLowerToolbar.Flip.Visible = false;
                    theLowerToolbar.TeRotate.Visible = theLowerToolbar.FitMirror.Visible = false;
                    videoAdj.CbPreviewRes.Enabled = videoAdj.CbSnapRes.Enabled = false;

                    videoAdj.TzColorCurves.Visible = videoAdj.LbtzColorCurves.Visible = videoAdj.CktextCorler.Visible = false;//色彩曲线

                    ToolEdit.Bt13.Visible = ToolEdit.Bt12.Visible = ToolEdit.Bt4.Visible = ToolEdit.Bt5.Visible = ToolEdit.Bt6.Visible = ToolEdit.Bt14.Visible = false;// 去除非通用按钮

                    videoTool.Bt2.Visible = videoTool.Bt3.Visible = videoTool.Bt4.Visible = videoTool.Bt5.Visible = videoTool.Bt6.Visible = videoTool.Bt7.Visible = videoTool.Bt8.Visible = videoTool.Bt9.Visible = false;//去除非通用按钮

                    //锁定按钮
                    btResLock.Visible = pictureBox2.Visible = false;

                }
                if (frame.SelectedCam.IsDevice("04f2", "a007") || frame.SelectedCam.IsDevice("04f2", "a011"))//F6B5
                {
                    videoParam.TeLed.Visible = false;
                    videoParam.CkLed.Visible = false;
                }
                // If a property read or write throws, the exception ends the remaining slider
                // setup and is ignored by the empty catch. The device-specific panels and handler
                // wiring after the catch still run.
                try
                {
                    // The wireless camera skips all slider setup, so its sliders keep whatever
                    // ranges and values they had.
                    if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    {

                    }
                    else {
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        // Each property follows the same pattern. If Support is 1, show the
                        // controls, copy Max and Min, detach the handler, choose a value, and
                        // reattach; otherwise hide. In single-screen mode the value is the saved
                        // INI value when saving is on, the VIDPID matches and the key is
                        // non-empty, and a default otherwise. In split-screen mode the slider
                        // mirrors the device without writing to it.
                        if (cam.Brightness.Support == 1)
                        {
                            hVideoParam.TeBrightness.Visible = (hVideoParam.LbteBrightness.Visible = true);
                            // G3 cameras drive Gain from the brightness slider, so the slider
                            // takes Gain's range and later Gain's value in place of Brightness.
                            if (IsG3_FW)
                            {
                                hVideoParam.TeBrightness.Max = cam.Gain.Max;
                                hVideoParam.TeBrightness.Min = cam.Gain.Min;
                                int BsanpsRest = cam.Brightness.Val;
                            }
                            else
                            {
                                hVideoParam.TeBrightness.Max = cam.Brightness.Max;
                                hVideoParam.TeBrightness.Min = cam.Brightness.Min;
                                int BsanpsRest = cam.Brightness.Val;
                            }

                            hVideoParam.TeBrightness.TrackValueChaned -= TeBrightness_ValueChaned;

                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                string val = oLang.oReadStringFromIni("VideoParam", "Brightness", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                // Convert.ToInt32 throws on non-numeric text, which the outer
                                // catch swallows. That also skips every property after brightness.
                                if (frame.IsSaveVideoParam && frame.IsSameVIDPID && val != "")
                                {
                                    if (IsG3_FW)
                                        hVideoParam.TeBrightness.Value = cam.Gain.Val = Convert.ToInt32(val);
                                    else
                                        hVideoParam.TeBrightness.Value = cam.Brightness.Val = Convert.ToInt32(val);
                                }
                                else
                                {
                                    if (IsG3_FW)//上次是高动态，切换不保存下还是高动态的。重新统一调整使用G3_ShenWu_Gain_DefalutVal参数设置
                                    {
                                        hVideoParam.TeBrightness.Value = cam.Gain.Val = G3_ShenWu_Gain_DefalutVal;
                                    }
                                    else
                                        hVideoParam.TeBrightness.Value = cam.Brightness.Val = cam.Brightness.DefalutVal;

                                }

                            }
                            else

                            {
                                if (IsG3_FW)
                                {
                                    // In split-screen mode only the slider moves; nothing is
                                    // written to the device.
                                    hVideoParam.TeBrightness.Value = cam.Gain.Val;
                                }
                                else
                                {
                                    hVideoParam.TeBrightness.Value = cam.Brightness.Val;
                                }
                            }
                            hVideoParam.TeBrightness.TrackValueChaned += TeBrightness_ValueChaned;
                        }
                        else
                        {
                            hVideoParam.TeBrightness.Visible = (hVideoParam.LbteBrightness.Visible = false);
                        }

                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        if (cam.Contrast.Support == 1)
                        {
                            // Contrast follows the brightness pattern but always uses the Contrast
                            // property. For G3 cameras the fallback is the ShenWu contrast
                            // default.
                            hVideoParam.TeContrast.Visible = (hVideoParam.LbteContrast.Visible = true);
                            hVideoParam.TeContrast.Max = cam.Contrast.Max;
                            hVideoParam.TeContrast.Min = cam.Contrast.Min;
                            hVideoParam.TeContrast.TrackValueChaned -= TeContrast_ValueChaned;
                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                string val = oLang.oReadStringFromIni("VideoParam", "Contrast", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                if (frame.IsSaveVideoParam && frame.IsSameVIDPID && val != "")
                                {
                                    hVideoParam.TeContrast.Value = cam.Contrast.Val = Convert.ToInt32(val);
                                }
                                else
                                {
                                    if (IsG3_FW)    //上次是高动态，切换不保存下还是高动态的。重新统一调整使用G3_ShenWu_Contrast_DefalutVal参数设置
                                    {
                                        hVideoParam.TeContrast.Value = cam.Contrast.Val = G3_ShenWu_Contrast_DefalutVal;
                                    }
                                    else
                                        hVideoParam.TeContrast.Value = cam.Contrast.Val = cam.Contrast.DefalutVal;
                                }
                            }
                            else
                            {
                                hVideoParam.TeContrast.Value = cam.Contrast.Val;
                            }
                            hVideoParam.TeContrast.TrackValueChaned += TeContrast_ValueChaned;
                        }
                        else
                        {
                            hVideoParam.TeContrast.Visible = (hVideoParam.LbteContrast.Visible = false);
                        }
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        if (cam.Saturation.Support == 1)
                        {
                            // Saturation follows the same pattern. For G3 cameras the fallback is
                            // the ShenWu saturation default.
                            hVideoParam.TeSaturation.Visible = (hVideoParam.LbteSaturation.Visible = true);
                            hVideoParam.TeSaturation.Max = cam.Saturation.Max;
                            hVideoParam.TeSaturation.Min = cam.Saturation.Min;
                            hVideoParam.TeSaturation.TrackValueChaned -= TeSaturation_ValueChaned;
                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                string val = oLang.oReadStringFromIni("VideoParam", "Saturation", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                if (frame.IsSaveVideoParam && frame.IsSameVIDPID && val != "")
                                {
                                    hVideoParam.TeSaturation.Value = cam.Saturation.Val = Convert.ToInt32(val);
                                }
                                else
                                {
                                    if (IsG3_FW) //上次是高动态，切换不保存下还是高动态的。重新统一调整使用G3_ShenWu_Saturation_DefalutVal参数设置
                                    {
                                        hVideoParam.TeSaturation.Value = cam.Saturation.Val = G3_ShenWu_Saturation_DefalutVal;
                                    }
                                    else
                                        hVideoParam.TeSaturation.Value = cam.Saturation.Val = cam.Saturation.DefalutVal;
                                }
                            }
                            else
                            {
                                hVideoParam.TeSaturation.Value = cam.Saturation.Val;
                            }
                            hVideoParam.TeSaturation.TrackValueChaned += TeSaturation_ValueChaned;
                        }
                        else
                        {
                            hVideoParam.TeSaturation.Visible = (hVideoParam.LbteSaturation.Visible = false);
                        }
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) Delay(500);
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) Delay(500);
                        // White balance pairs a slider with an auto checkbox, driven by
                        // WhiteBalance.Flag, where 1 means the checkbox is checked. A saved "True"
                        // in autoWhiteBalance selects auto. Otherwise the saved WhiteBalance value
                        // is written only when it differs from the device value.
                        if (cam.WhiteBalance.Support == 1)
                        {
                            hVideoParam.TeWb.Visible = (hVideoParam.CkWb.Visible = true);
                            hVideoParam.TeWb.Max = cam.WhiteBalance.Max;
                            hVideoParam.TeWb.Min = cam.WhiteBalance.Min;
                            hVideoParam.TeWb.TrackValueChaned -= TeWb_ValueChaned;
                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                if (frame.IsSaveVideoParam && frame.IsSameVIDPID)
                                {
                                    bool val = (oLang.oReadStringFromIni("VideoParam", "autoWhiteBalance", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") == "True" ? true : false);
                                    if (val)
                                    {
                                        hVideoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                                        cam.WhiteBalance.Flag = 1;
                                        hVideoParam.CkWb.Checked = true;
                                        hVideoParam.TeWb.Enabled = !hVideoParam.CkWb.Checked;
                                        // In auto mode the slider shows the device default, not a
                                        // saved value, and is disabled.
                                        hVideoParam.TeWb.Value = cam.WhiteBalance.DefalutVal;
                                        hVideoParam.CkWb.CheckedChanged += CkWb_CheckedChanged;

                                    }
                                    else
                                    {
                                        string vval = oLang.oReadStringFromIni("VideoParam", "WhiteBalance", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                        // An empty saved WhiteBalance key leaves both the device
                                        // and the slider unchanged in this branch.
                                        if (vval != "")
                                        {
                                            if (Convert.ToInt32(vval) == cam.WhiteBalance.Val)
                                            {
                                                hVideoParam.TeWb.Value = cam.WhiteBalance.Val;
                                            }
                                            else
                                                hVideoParam.TeWb.Value = cam.WhiteBalance.Val = Convert.ToInt32(vval);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without saved parameters for this device, white balance
                                    // falls back to auto: Flag 1, checkbox checked and slider
                                    // disabled.
                                    hVideoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                                    cam.WhiteBalance.Flag = 1;
                                    hVideoParam.CkWb.Checked = true;
                                    hVideoParam.TeWb.Enabled = !hVideoParam.CkWb.Checked;
                                    hVideoParam.TeWb.Value = cam.WhiteBalance.DefalutVal;
                                    hVideoParam.CkWb.CheckedChanged += CkWb_CheckedChanged;
                                }
                            }
                            else
                            {
                                hVideoParam.TeWb.Value = cam.WhiteBalance.Val;
                            }
                            hVideoParam.TeWb.TrackValueChaned += TeWb_ValueChaned;
                            // The checkbox is synced from Flag in every mode, including split
                            // screen. This overrides the choices above with what the device now
                            // reports.
                            hVideoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                            hVideoParam.CkWb.Checked = (cam.WhiteBalance.Flag == 1 ? true : false);
                            hVideoParam.TeWb.Enabled = !hVideoParam.CkWb.Checked;
                            hVideoParam.CkWb.CheckedChanged += CkWb_CheckedChanged;
                        }
                        else
                        {
                            hVideoParam.TeWb.Visible = (hVideoParam.CkWb.Visible = false);
                        }
                        // For the 1bcf/8101 device, when Exposure.Flag is 2 the code writes 1, 2
                        // and 1, with a 200 Delay call after each of the first two writes. The
                        // flag ends at 1.
                        if (frame.SelectedCam.IsDevice("1bcf", "8101"))
                        {
                            if (frame.SelectedCam.Exposure.Flag == 2)
                            {
                                frame.SelectedCam.Exposure.Flag = 1;
                                Delay(200);
                                frame.SelectedCam.Exposure.Flag = 2;
                                Delay(200);
                                frame.SelectedCam.Exposure.Flag = 1;
                            }
                        }
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        // Powerline is first written to 0. In single-screen mode it is then set
                        // from the saved value, or to 2 or 1 depending on the product name
                        // compared below. In split-screen mode the 0 is kept.
                        if (cam.Powerline.Support == 1)
                        {
                            cam.Powerline.Val = 0;
                            hVideoParam.CbPowerline.Visible = (hVideoParam.LbcbPowerline.Visible = true);
                            hVideoParam.CbPowerline.SelectedIndexChanged -= CbPowerline_SelectedIndexChanged;
                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                string val = oLang.oReadStringFromIni("VideoParam", "Powerline", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                if (val != "" && frame.IsSameVIDPID && frame.IsSaveVideoParam)
                                {
                                    cam.Powerline.Val = Convert.ToInt32(val);
                                }
                                else
                                {
                                    if (Application.ProductName == "Proscope Capture")
                                    {
                                        cam.Powerline.Val = 2;
                                    }
                                    else
                                    {
                                        cam.Powerline.Val = 1;
                                    }

                                }
                            }
                            // A value of 1 selects index 0 and any other value selects index 1.
                            // For example, a device left at 0 in split-screen mode shows index 1.
                            hVideoParam.CbPowerline.SelectedIndex = (cam.Powerline.Val == 1 ? 0 : 1);
                            hVideoParam.CbPowerline.SelectedIndexChanged += CbPowerline_SelectedIndexChanged;

                        }
                        else
                        {
                            hVideoParam.CbPowerline.Visible = (hVideoParam.LbcbPowerline.Visible = false);
                        }
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        // Backlight compensation is never offered for G3 cameras. Under the
                        // product name compared below, single-screen mode assigns no value, so the
                        // slider keeps its previous value.
                        if (cam.BacklightCompensation.Support == 1 && !IsG3_FW)
                        {
                            hVideoParam.TeBacklightComp.Visible = (hVideoParam.LbteBacklightComp.Visible = true);
                            hVideoParam.TeBacklightComp.Max = cam.BacklightCompensation.Max;
                            hVideoParam.TeBacklightComp.Min = cam.BacklightCompensation.Min;
                            hVideoParam.TeBacklightComp.TrackValueChaned -= TeBacklightComp_ValueChaned;
                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                if (Application.ProductName != "Proscope Capture")
                                {
                                    string val = oLang.oReadStringFromIni("VideoParam", "BacklightCompensation", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                    if (frame.IsSaveVideoParam && frame.IsSameVIDPID && val != "")
                                    {
                                        hVideoParam.TeBacklightComp.Value = cam.BacklightCompensation.Val = Convert.ToInt32(val);
                                    }
                                    else
                                    {
                                        hVideoParam.TeBacklightComp.Value = cam.BacklightCompensation.Val = cam.BacklightCompensation.DefalutVal;
                                    }
                                }
                            }
                            else
                            {
                                hVideoParam.TeBacklightComp.Value = cam.BacklightCompensation.Val;
                            }
                            hVideoParam.TeBacklightComp.TrackValueChaned += TeBacklightComp_ValueChaned;
                        }
                        else
                        {
                            hVideoParam.TeBacklightComp.Visible = (hVideoParam.LbteBacklightComp.Visible = false);
                        }
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        // Sharpness follows the same pattern. For G3 cameras the fallback is the
                        // ShenWu sharpness default.
                        if (cam.Sharpness.Support == 1)
                        {
                            hVideoParam.TeSharpeness.Visible = (hVideoParam.LbteSharpeness.Visible = true);
                            hVideoParam.TeSharpeness.Max = cam.Sharpness.Max;
                            hVideoParam.TeSharpeness.Min = cam.Sharpness.Min;
                            hVideoParam.TeSharpeness.TrackValueChaned -= TeSharpeness_ValueChaned;
                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                string val = oLang.oReadStringFromIni("VideoParam", "Sharpness", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                if (frame.IsSaveVideoParam && frame.IsSameVIDPID && val != "")
                                {
                                    hVideoParam.TeSharpeness.Value = cam.Sharpness.Val = Convert.ToInt32(val);
                                }
                                else
                                {
                                    if (IsG3_FW)
                                        hVideoParam.TeSharpeness.Value = cam.Sharpness.Val = G3_ShenWu_Sharpness_DefalutVal;
                                    else
                                        hVideoParam.TeSharpeness.Value = cam.Sharpness.Val = cam.Sharpness.DefalutVal;
                                }
                            }
                            else
                            {
                                hVideoParam.TeSharpeness.Value = cam.Sharpness.Val;
                            }
                            hVideoParam.TeSharpeness.TrackValueChaned += TeSharpeness_ValueChaned;
                        }
                        else
                        {
                            hVideoParam.TeSharpeness.Visible = (hVideoParam.LbteSharpeness.Visible = false);
                        }
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        // Gamma follows the same pattern and uses lbGamma as its label.
                        if (cam.Gamma.Support == 1)
                        {
                            hVideoParam.TeGamma.Visible = (hVideoParam.lbGamma.Visible = true);
                            hVideoParam.TeGamma.Max = cam.Gamma.Max;
                            hVideoParam.TeGamma.Min = cam.Gamma.Min;
                            hVideoParam.TeGamma.TrackValueChaned -= TeGamma_ValueChaned;
                            if (frame.CamMode == SplitMode.OneScreen)
                            {
                                string val = oLang.oReadStringFromIni("VideoParam", "Gamma", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                                if (frame.IsSaveVideoParam && frame.IsSameVIDPID && val != "")
                                {
                                    hVideoParam.TeGamma.Value = cam.Gamma.Val = Convert.ToInt32(val);
                                }
                                else
                                {
                                    if (IsG3_FW)//上次是高动态，切换不保存下还是高动态的。重新统一调整使用G3_ShenWu_Gamma_DefalutVal参数设置
                                    {
                                        hVideoParam.TeGamma.Value = cam.Gamma.Val = G3_ShenWu_Gamma_DefalutVal;
                                    }
                                    else
                                        hVideoParam.TeGamma.Value = cam.Gamma.Val = cam.Gamma.DefalutVal;
                                }
                            }
                            else
                            {
                                hVideoParam.TeGamma.Value = cam.Gamma.Val;
                            }
                            hVideoParam.TeGamma.TrackValueChaned += TeGamma_ValueChaned;
                        }
                        else
                        {
                            hVideoParam.TeGamma.Visible = hVideoParam.lbGamma.Visible = false;
                        }
                        if (frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
                        // The zoom slider only mirrors the device; no saved value is restored. The
                        // zoom selector's handler is re-attached without a selection being set.
                        if (cam.Zoom.Support == 1)
                        {
                            theLowerToolbar.Tezoom.Visible = theLowerToolbar.ZoomControl.Visible = true;
                            theLowerToolbar.Tezoom.Max = cam.Zoom.Max;
                            theLowerToolbar.Tezoom.Min = cam.Zoom.Min;
                            theLowerToolbar.Tezoom.TrackValueChaned -= Tezoom_ValueChaned;
                            theLowerToolbar.Tezoom.Value = cam.Zoom.Val;
                            theLowerToolbar.Tezoom.TrackValueChaned += Tezoom_ValueChaned;

                            theLowerToolbar.ZoomControl.SelectedIndexChanged -= ZoomControl_SelectedIndexChanged;
                            theLowerToolbar.ZoomControl.SelectedIndexChanged += ZoomControl_SelectedIndexChanged;
                        }
                        else
                        {
                            theLowerToolbar.Tezoom.Visible = theLowerToolbar.ZoomControl.Visible = false;
                        }
                        if (cam.Tilt.Support == 1)
                        {
                            // For the 04f2/300a device with tilt support, tilt is reset to 0 each
                            // time it is selected.
                            if (cam.IsDevice("04f2", "300a"))
                            {
                                cam.Tilt.Val = 0;
                            }
                        }
                        // Focus is restored only when saving is on and the VIDPID matches. A saved
                        // "True" in autoFocus sets Flag 1. Otherwise a non-empty Focus key sets
                        // Flag 2 and writes the value. The checkbox then mirrors Flag 1, and the
                        // slider is enabled only in manual mode.
                        if (cam.Focus.Support == 1)
                        {

                            hVideoParam.Ckautoaf.Visible = true;
                            hVideoParam.Teautoaf.Visible = true;
                            theLowerToolbar.btTraf.Visible = true;

                            hVideoParam.Teautoaf.Max = cam.Focus.Max;
                            hVideoParam.Teautoaf.Min = cam.Focus.Min;

                            bool val = (oLang.oReadStringFromIni("VideoParam", "autoFocus", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini") == "True" ? true : false);
                            string vval = oLang.oReadStringFromIni("VideoParam", "Focus", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                            if (frame.IsSaveVideoParam && frame.IsSameVIDPID)
                            {
                                if (val)
                                {
                                    cam.Focus.Flag = 1;
                                }
                                else
                                {
                                    if (vval != "")
                                    {
                                        cam.Focus.Flag = 2;
                                        cam.Focus.Val = Convert.ToInt32(vval);
                                    }
                                }
                            }
                            hVideoParam.Teautoaf.TrackValueChaned -= Teautoaf_ValueChaned;
                            hVideoParam.Teautoaf.Value = cam.Focus.Val;
                            hVideoParam.Teautoaf.TrackValueChaned += Teautoaf_ValueChaned;
                            hVideoParam.Ckautoaf.CheckedChanged -= Ckautoaf_CheckedChanged;
                            hVideoParam.Ckautoaf.Checked = (cam.Focus.Flag == 1 ? true : false);
                            hVideoParam.Teautoaf.Enabled = !hVideoParam.Ckautoaf.Checked;
                            hVideoParam.Ckautoaf.CheckedChanged += Ckautoaf_CheckedChanged;
                            if (cam.IsDevice("wireless", "cam"))
                            {
                                hVideoParam.Teautoaf.Enabled = false;
                            }
                        }
                        else
                        {
                            hVideoParam.Teautoaf.Visible = (hVideoParam.Ckautoaf.Visible = false);
                            theLowerToolbar.BtTraf.Visible = false;
                        }
                    }
                }
                catch
                {
                }
                // For this list of 0603 device ids the focus, zoom, sharpness, backlight,
                // saturation, contrast and gamma controls are hidden. Exposure and white balance
                // are set up from direct property reads instead.
                if (frame.SelectedCam.IsDevice("0603", "8612") || frame.SelectedCam.IsDevice("0603", "4054") || frame.SelectedCam.IsDevice("0603", "4050") || frame.SelectedCam.IsDevice("0603", "4052") ||
                    frame.SelectedCam.IsDevice("0603", "4060") || frame.SelectedCam.IsDevice("0603", "4061") || frame.SelectedCam.IsDevice("0603", "4062") || frame.SelectedCam.IsDevice("0603", "4063") ||
                    frame.SelectedCam.IsDevice("0603", "4064") || frame.SelectedCam.IsDevice("0603", "4065") || frame.SelectedCam.IsDevice("0603", "4090") || frame.SelectedCam.IsDevice("0603", "0300")
                    )
                {
                    //隐藏按钮
                    hVideoParam.Teautoaf.Visible = (hVideoParam.Ckautoaf.Visible = false);
                    theLowerToolbar.Tezoom.Visible = (theLowerToolbar.ZoomControl.Visible = false);
                    hVideoParam.plSharpeness.Visible = (hVideoParam.LbteSharpeness.Visible = hVideoParam.TeSharpeness.Visible = false);
                    hVideoParam.plBacklightComp.Visible = (hVideoParam.LbteBacklightComp.Visible = hVideoParam.TeBacklightComp.Visible = false);
                    hVideoParam.plSaturation.Visible = (hVideoParam.LbteSaturation.Visible = hVideoParam.TeSaturation.Visible = false);
                    hVideoParam.plContrast.Visible = (hVideoParam.LbteContrast.Visible = hVideoParam.TeContrast.Visible = false);
                    hVideoParam.plGamma.Visible = false;
                    // G3_4K_Sn is replaced by this fixed marker, so anything that reads it after
                    // this point sees the marker and not a serial.
                    G3_4K_Sn = "Is660_DM210";
                    hVideoParam.plSaveVideoParam.Visible = hVideoParam.CkSaveVideoParam.Visible = false; //DM210隐藏存储参数

                    if (frame.SelectedCam.Roll.Support == 1)
                    {
                        frame.SelectedCam.Roll.Val = 0;//列表切换的时候，将值设为0
                    }

                    videoParam.BtSingExp.Visible = true;
                    videoParam.BtSingExp.ForeColor = Color.Black;
                    // Each button handler is removed before it is added, so repeated refreshes
                    // leave exactly one attached.
                    videoParam.BtSingExp.Click -= BtSingExp_Click;
                    videoParam.BtSingExp.Click += BtSingExp_Click;
                    videoParam.BtSingExp.TextChanged -= BtSingExp_TextChanged;
                    videoParam.BtSingExp.TextChanged += BtSingExp_TextChanged;

                    videoParam.BtSingWB.Visible = true;
                    videoParam.BtSingWB.ForeColor = Color.Black;
                    videoParam.BtSingWB.Click -= BtSingWB_Click;
                    videoParam.BtSingWB.Click += BtSingWB_Click;
                    videoParam.BtSingWB.TextChanged -= BtSingWB_TextChanged;
                    videoParam.BtSingWB.TextChanged += BtSingWB_TextChanged;

                    // The exposure slider takes its range and value from the Exposure property.
                    // Its handler is detached while the value is set.
                    videoParam.TeExposure.Visible = videoParam.CkExposure.Visible = true;
                    videoParam.TeExposure.Max = frame.SelectedCam.Exposure.Max;
                    videoParam.TeExposure.Min = frame.SelectedCam.Exposure.Min;
                    videoParam.TeExposure.TrackValueChaned -= TeExposure_ValueChaned;
                    videoParam.TeExposure.Value = frame.SelectedCam.Exposure.Val;
                    videoParam.TeExposure.TrackValueChaned += TeExposure_ValueChaned;

                    videoParam.CkExposure.CheckedChanged -= CkExposure_CheckedChanged;
                    int min = 0;
                    int max = 0;
                    int val = 0;
                    int flag = 0;
                    // Reads min, max, value and flag through the ref arguments. Only flag is used:
                    // 1 checks the auto-exposure box and disables the slider.
                    oDshowEx.GetDevicePropertyEx(frame.SelectedCam.DevPtr, 1, 4, ref min, ref max, ref val, ref flag, "");
                    videoParam.CkExposure.Checked = (flag == 1 ? true : false);
                    videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;
                    videoParam.CkExposure.CheckedChanged += CkExposure_CheckedChanged;

                    hVideoParam.CkWb.Visible = true;
                    int wbRVal = 0;
                    int wbGVal = 0;
                    int wbBVal = 0;


                    int wbFlag = 0;

                    // The three value slots receive the red, green and blue gains, and wbFlag
                    // receives the auto flag. A flag of 1 checks the auto checkbox and disables
                    // the three sliders.
                    oDshowEx.GetDevicePropertyEx(frame.SelectedCam.DevPtr, 0, 107, ref wbRVal, ref wbGVal, ref wbBVal, ref wbFlag, "");


                    // Both the generic handler attached during slider setup and the 660 handler
                    // are removed. Only CkWb_660_CheckedChanged is attached afterwards, so this
                    // device's checkbox goes only to the 660 path.
                    hVideoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                    hVideoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                    hVideoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                    hVideoParam.CkWb.CheckedChanged -= CkWb_660_CheckedChanged;
                    if (wbFlag == 1)
                    {
                        hVideoParam.CkWb.Checked = true;
                        hVideoParam.TeR.Enabled = hVideoParam.TeG.Enabled = hVideoParam.TeB.Enabled = false;
                    }
                    else
                    {
                        hVideoParam.CkWb.Checked = false;
                        hVideoParam.TeR.Enabled = hVideoParam.TeG.Enabled = hVideoParam.TeB.Enabled = true;
                    }
                    hVideoParam.CkWb.CheckedChanged += CkWb_660_CheckedChanged;

                    // The single white-balance slider is replaced by three 0–255 sliders filled
                    // from the values just read. All three share TeR_660_ValueChaned as their
                    // change handler.
                    hVideoParam.TeWb.Visible = false;
                    hVideoParam.TeR.Visible = (hVideoParam.LbteR.Visible = true);
                    hVideoParam.TeR.TrackValueChaned -= TeR_660_ValueChaned;
                    hVideoParam.TeR.Max = 255;
                    hVideoParam.TeR.Min = 0;
                    hVideoParam.TeR.Value = wbRVal;
                    hVideoParam.TeR.TrackValueChaned += TeR_660_ValueChaned;
                    hVideoParam.TeG.Visible = (hVideoParam.LbteG.Visible = true);
                    hVideoParam.TeG.TrackValueChaned -= TeR_660_ValueChaned;
                    hVideoParam.TeG.Max = 255;
                    hVideoParam.TeG.Min = 0;
                    hVideoParam.TeG.Value = wbGVal;
                    hVideoParam.TeG.TrackValueChaned += TeR_660_ValueChaned;
                    hVideoParam.TeB.Visible = (hVideoParam.LbteB.Visible = true);
                    hVideoParam.TeB.TrackValueChaned -= TeR_660_ValueChaned;
                    hVideoParam.TeB.Max = 255;
                    hVideoParam.TeB.Min = 0;
                    hVideoParam.TeB.Value = wbBVal;
                    hVideoParam.TeB.TrackValueChaned += TeR_660_ValueChaned;
                }
                else if (frame.SelectedCam.IsDevice("04f2", "3501") || frame.SelectedCam.IsDevice("04f2", "9507") || frame.SelectedCam.IsDevice("04f2", "3503") || frame.SelectedCam.IsDevice("04f2", "3502") || frame.SelectedCam.IsDevice("04f2", "3500"))
                {
                    // The listed 04f2 ids hide Bt1 and Lb1. They leave the single-action buttons
                    // and RGB sliders in whatever state they had.
                    videoTool.Bt1.Visible = false;
                    videoTool.Lb1.Visible = false;
                }
                else
                {
                    // Every other device hides the single-action buttons and the RGB sliders, so
                    // they appear only for the 0603 list above.
                    videoParam.BtSingExp.Visible = false;
                    videoParam.BtSingWB.Visible = false;
                    videoParam.LbteR.Visible = videoParam.LbteG.Visible = videoParam.LbteB.Visible = false;
                    videoParam.TeR.Visible = videoParam.TeG.Visible = videoParam.TeB.Visible = false;

                }

                SetZoomControlDisplay();
                // The current audio source is bound only to a wired camera. The wireless camera
                // gets no audio binding here.
                if (curAudio != null)
                {
                    if (frame.SelectedCam != null)
                    {
                        if (!frame.SelectedCam.IsDevice("wireless", "cam"))
                        {
                            frame.SelectedCam.BindedAudio = this.curAudio;
                        }
                    }
                }

                // The resolution lock button is wired only for wired cameras other than the 1200.
                // Its id list matches the one used for snapshot resolution, so a device that hides
                // snapshot resolution also hides the lock button.
                if (!frame.SelectedCam.IsDevice("wireless", "cam") && !Is_1200UsbCamera)//WiFi支持调整分辨率，但切换会空白数十秒
                {
                    btResLock.Click -= btRsLock_Click;
                    btResLock.ForeColor = this.ForeColor;
                    btResLock.Text = "";

                    btResLock.Click += btRsLock_Click;
                    if (frame.SelectedCam.IsDevice("0603", "8612") || frame.SelectedCam.IsDevice("19ab", "1000") || frame.SelectedCam.IsDevice("19ab", "1010") || frame.SelectedCam.IsDevice("19ab", "1015") || frame.SelectedCam.IsDevice("19ab", "1020")
                        || frame.SelectedCam.IsDevice("04f2", "9507") || frame.SelectedCam.IsDevice("04f2", "3500") || frame.SelectedCam.IsDevice("04f2", "3501") || frame.SelectedCam.IsDevice("04f2", "3502") || frame.SelectedCam.IsDevice("04f2", "3503")
                        || (frame.SelectedCam.IsDevice("0603", "4054") || frame.SelectedCam.IsDevice("0603", "4050") || frame.SelectedCam.IsDevice("19ab", "2000") || frame.SelectedCam.IsDevice("19ab", "2010")
                        || frame.SelectedCam.IsDevice("0603", "4052") || frame.SelectedCam.IsDevice("0603", "4060") || frame.SelectedCam.IsDevice("0603", "4061") || frame.SelectedCam.IsDevice("0603", "4062") || frame.SelectedCam.IsDevice("0603", "4063")
                        || frame.SelectedCam.IsDevice("0603", "4064") || frame.SelectedCam.IsDevice("0603", "4065") || frame.SelectedCam.IsDevice("0603", "4090") || frame.SelectedCam.IsDevice("0603", "0300")
                        ))
                    {
                        btResLock.Visible = false;
                        pictureBox2.Visible = false;
                    }
                    else
                    {
                        btResLock.Visible = true;
                        pictureBox2.Visible = true;
                    }
                }
                else
                {
                    btResLock.Visible = false;
                    pictureBox2.Visible = false;
                }
                videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged -= Ck_ImageAdd_4K_3840_CheckedChanged;
                videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged += Ck_ImageAdd_4K_3840_CheckedChanged;

                // Removing a newly created EventHandler works because delegates compare equal when
                // they have the same target and method. The remove-then-add pair therefore keeps a
                // single subscription.
                videoParam.lbteBrightness.Click -= new System.EventHandler(videoParam_lbteBrightness_Click);
                videoParam.lbteBrightness.Click += new System.EventHandler(videoParam_lbteBrightness_Click);

                // All six underlined labels share the same mouse enter and leave handlers, so the
                // label text drives TopMsgText. Each label's click has its own handler.
                videoParam.lbteBrightness.MouseEnter -= new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteBrightness.MouseEnter += new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteBrightness.MouseLeave -= new System.EventHandler(this.TopMsgText_MouseLeave);
                videoParam.lbteBrightness.MouseLeave += new System.EventHandler(this.TopMsgText_MouseLeave);

                videoParam.lbteContrast.Click -= new System.EventHandler(videoParam_lbteContrast_Click);
                videoParam.lbteContrast.Click += new System.EventHandler(videoParam_lbteContrast_Click);

                videoParam.lbteContrast.MouseEnter -= new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteContrast.MouseEnter += new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteContrast.MouseLeave -= new System.EventHandler(this.TopMsgText_MouseLeave);
                videoParam.lbteContrast.MouseLeave += new System.EventHandler(this.TopMsgText_MouseLeave);

                videoParam.lbteSaturation.Click -= new System.EventHandler(videoParam_lbteSaturation_Click);
                videoParam.lbteSaturation.Click += new System.EventHandler(videoParam_lbteSaturation_Click);

                videoParam.lbteSaturation.MouseEnter -= new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteSaturation.MouseEnter += new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteSaturation.MouseLeave -= new System.EventHandler(this.TopMsgText_MouseLeave);
                videoParam.lbteSaturation.MouseLeave += new System.EventHandler(this.TopMsgText_MouseLeave);

                videoParam.lbteSharpeness.Click -= new System.EventHandler(videoParam_lbteSharpeness_Click);
                videoParam.lbteSharpeness.Click += new System.EventHandler(videoParam_lbteSharpeness_Click);

                videoParam.lbteSharpeness.MouseEnter -= new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteSharpeness.MouseEnter += new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbteSharpeness.MouseLeave -= new System.EventHandler(this.TopMsgText_MouseLeave);
                videoParam.lbteSharpeness.MouseLeave += new System.EventHandler(this.TopMsgText_MouseLeave);

                videoParam.lbGamma.Click -= new System.EventHandler(videoParam_lbGamma_Click);
                videoParam.lbGamma.Click += new System.EventHandler(videoParam_lbGamma_Click);

                videoParam.lbGamma.MouseEnter -= new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbGamma.MouseEnter += new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbGamma.MouseLeave -= new System.EventHandler(this.TopMsgText_MouseLeave);
                videoParam.lbGamma.MouseLeave += new System.EventHandler(this.TopMsgText_MouseLeave);


                videoParam.lbcbPowerline.Click -= new System.EventHandler(videoParam_CbPowerline_Click);
                videoParam.lbcbPowerline.Click += new System.EventHandler(videoParam_CbPowerline_Click);

                videoParam.lbcbPowerline.MouseEnter -= new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbcbPowerline.MouseEnter += new System.EventHandler(this.TopMsgText_MouseEnter);
                videoParam.lbcbPowerline.MouseLeave -= new System.EventHandler(this.TopMsgText_MouseLeave);
                videoParam.lbcbPowerline.MouseLeave += new System.EventHandler(this.TopMsgText_MouseLeave);


                videoAdj.CktextCorler.CheckedChanged -= CktextCorler_CheckedChanged;
                videoAdj.CktextCorler.CheckedChanged += CktextCorler_CheckedChanged;//色彩校正
                videoAdj.TzColorCurves.TrackValueChaned -= TzColorCurves_ValueChaned;
                videoAdj.TzColorCurves.TrackValueChaned += TzColorCurves_ValueChaned;//色彩曲线

                videoAdj.RdDeviceDpi.CheckedChanged -= RdDeviceDpi_CheckedChanged;
                videoAdj.RdDeviceDpi.CheckedChanged += RdDeviceDpi_CheckedChanged;
                videoAdj.RdA4Dpi.CheckedChanged -= RdA4Dpi_CheckedChanged;
                videoAdj.RdA4Dpi.CheckedChanged += RdA4Dpi_CheckedChanged;

                videoAdj.CkPic0.Click -= CkPic0_Click;//KoSplit
                videoAdj.CkPic0.Click += CkPic0_Click;//KoSplit
                videoAdj.CkPic1.Click -= CkPic1_Click;//KoSplit
                videoAdj.CkPic1.Click += CkPic1_Click;//KoSplit
                videoAdj.CkPic2.Click -= CkPic2_Click;//KoSplit
                videoAdj.CkPic2.Click += CkPic2_Click;//KoSplit

                videoAdj.CkSingleClip.Click -= CkSingleClip_Click;//KoSplit
                videoAdj.CkSingleClip.Click += CkSingleClip_Click;//KoSplit
                videoAdj.CkMutilClip.Click -= CkMutilClip_Click;//KoSplit
                videoAdj.CkMutilClip.Click += CkMutilClip_Click;//KoSplit
                videoAdj.CkNoClip.Click -= CkNoClip_Click;//KoSplit
                videoAdj.CkNoClip.Click += CkNoClip_Click;//KoSplit
                videoAdj.CkManualSingleClip.Click -= CkManualSingleClip_Click;//KoSplit
                videoAdj.CkManualSingleClip.Click += CkManualSingleClip_Click;//KoSplit

                // The snapshot and recording folders are copied to the camera on every refresh, so
                // changes to the save paths apply to the next selected camera.
                frame.SelectedCam.SnapDir = frame.PictureSavePath;

                frame.SelectedCam.RecordFileDir = frame.VideoSavePath;

                videoAdj.CkWireless.CheckedChanged -= ckWireless_CheckedChanged;
                videoAdj.CkWireless.CheckedChanged += ckWireless_CheckedChanged;

                hVideoParam.btDefaultVideoParma.Click -= defaultvideoparma_Click;
                hVideoParam.btDefaultVideoParma.Click += defaultvideoparma_Click;

                //绘图工具
                drawTool.SelectedIndexChanged -= drawTool_SelectedIndexChanged;
                drawTool.SelectedIndexChanged += drawTool_SelectedIndexChanged;
                //测量工具
                measure.SelectedIndexChanged -= measure_SelectedIndexChanged;
                measure.SelectedIndexChanged += measure_SelectedIndexChanged;
                MarkingTools.SelectedIndexChanged -= MarkingTools_SelectedIndexChanged;
                MarkingTools.SelectedIndexChanged += MarkingTools_SelectedIndexChanged;
                //橡皮擦工具
                toolEarse.SelectedIndexChanged -= toolEarse_SelectedIndexChanged;
                toolEarse.SelectedIndexChanged += toolEarse_SelectedIndexChanged;

                //工具条
                toolsbar.SelectedIndexChanged -= toolsbar_SelectedIndexChanged;
                toolsbar.SelectedIndexChanged += toolsbar_SelectedIndexChanged;
                //文件条
                function.SelectedIndexChanged -= function_SelectedIndexChanged;
                function.SelectedIndexChanged += function_SelectedIndexChanged;

                drawset.TeLineWidth.TrackValueChaned -= drawTeLineWidth_ValueChaned;

                // If several panels are selected, the last one in the array wins; if none is
                // selected the index stays 0. The value is used to index the per-screen arrays in
                // frame.
                int index_draw = 0;
                PanelEx[] list = frame.openCams.DispalyScreens;
                foreach (PanelEx pnl in list)
                {
                    if (pnl.Selected)
                    {
                        index_draw = pnl.Index;
                    }
                }
                if (frame != null)
                {
                    if (frame.CamMode == SplitMode.OneScreen)
                    {
                        drawset.TeLineWidth.Max = 10;
                    }
                    else
                    {
                        drawset.TeLineWidth.Max = 10;
                    }
                }
                drawset.TeLineWidth.Min = 1;

                // The value is set while the width handler is detached (detached on both the
                // earlier line and the next one), so no handler fires.
                drawset.TeLineWidth.Value = 8;

                drawset.TeLineWidth.TrackValueChaned -= drawTeLineWidth_ValueChaned;
                drawset.TeLineWidth.TrackValueChaned += drawTeLineWidth_ValueChaned;
                drawset.TeLineParent.TrackValueChaned -= drawsetTeLineParent_ValueChaned;
                drawset.TeLineParent.Max = 100;
                drawset.TeLineParent.Min = 0;

                // Unlike width, the opacity handler is attached before Value is set. Assigning the
                // saved per-screen value can therefore fire drawsetTeLineParent_ValueChaned.
                drawset.TeLineParent.TrackValueChaned += drawsetTeLineParent_ValueChaned;
                drawset.TeLineParent.Value = frame.drawsetTeLineParentVaule[index_draw];

                drawset.CblineType.SelectedIndexChanged -= drawCblineType_SelectedIndexChanged;

                // The saved line type for the selected screen is applied with its handler
                // detached.
                drawset.CblineType.SelectedIndex = frame.drawsetTeLineType[index_draw];

                drawset.CblineType.SelectedIndexChanged += drawCblineType_SelectedIndexChanged;

                drawset.Btuplayer.Click -= Btuplayer_Click;
                drawset.Btuplayer.Click += Btuplayer_Click;

                drawset.Btdownlayer.Click -= Btdownlayer_Click;
                drawset.Btdownlayer.Click += Btdownlayer_Click;

                drawset.ccColor.SelectedColorIndexChanged -= drawsetccColor_SelectedColorIndexChanged;
                drawset.ccColor.SelectedColorIndexChanged += drawsetccColor_SelectedColorIndexChanged;




                // The measurement settings use the same sequence as the drawing settings: width
                // set to 8 with its handler detached, opacity set with its handler attached, and
                // line type taken from the per-screen arrays.
                measureset.TeLineWidth.TrackValueChaned -= measureTeLineWidth_ValueChaned;
                if (frame != null)
                {
                    if (frame.CamMode == SplitMode.OneScreen)
                    {
                        measureset.TeLineWidth.Max = 10;
                    }
                    else
                    {
                        measureset.TeLineWidth.Max = 10;
                    }
                }
                measureset.TeLineWidth.Min = 1;
                if (Application.ProductName == "3R Anyty  Microscope 03W" || Application.ProductName == "3R Anyty  Microscope 03U")
                {

                    measureset.TeLineWidth.Value = 8;
                }
                else
                {

                    measureset.TeLineWidth.Value = 8;
                }
                measureset.TeLineWidth.TrackValueChaned += measureTeLineWidth_ValueChaned;

                measureset.TeLineParent.TrackValueChaned -= measuresetTeLineParent_ValueChaned;
                measureset.TeLineParent.Max = 100;
                measureset.TeLineParent.Min = 0;

                // The opacity handler is attached before the value is assigned, so the saved value
                // can fire measuresetTeLineParent_ValueChaned.
                measureset.TeLineParent.TrackValueChaned += measuresetTeLineParent_ValueChaned;
                measureset.TeLineParent.Value = frame.MeasuresetTeLineParentVaule[index_draw];

                measureset.CblineType.SelectedIndexChanged -= measureCblineType_SelectedIndexChanged;
                measureset.CblineType.SelectedIndex = frame.MeasuresetTeLineType[index_draw];
                measureset.CblineType.SelectedIndexChanged += measureCblineType_SelectedIndexChanged;

                measureset.Btuplayer.Click -= Btuplayer_Click;
                measureset.Btuplayer.Click += Btuplayer_Click;

                measureset.Btdownlayer.Click -= Btdownlayer_Click;
                measureset.Btdownlayer.Click += Btdownlayer_Click;

                measureset.ccColor.SelectedColorIndexChanged -= measuresetccColor_SelectedColorIndexChanged;
                measureset.ccColor.SelectedColorIndexChanged += measuresetccColor_SelectedColorIndexChanged;

                cbMeasureUnit.SelectedIndexChanged -= measurecbMeasureUnit_SelectedIndexChanged;
                cbMeasureUnit.SelectedIndexChanged += measurecbMeasureUnit_SelectedIndexChanged;
                //添加文字工具控件
                insertFontPic.BtInsertFont.Click -= BtInsertFont_Click;
                insertFontPic.BtInsertFont.Click += BtInsertFont_Click;
                //插入图片
                insertFontPic.BtInsertPic.Click -= BtInsertPic_Click;
                insertFontPic.BtInsertPic.Click += BtInsertPic_Click;
                //设置字体大小
                insertFontPic.BtSetFontSize.Click -= BtSetFontSize_Click;
                insertFontPic.BtSetFontSize.Click += BtSetFontSize_Click;

                //保存按钮
                insertFontPic.BtScreenShots1.Click -= BtScreenShots1_Click;
                insertFontPic.BtScreenShots1.Click += BtScreenShots1_Click;
                //保存3按钮
                insertFontPic.BtScreenShots2.Click -= BtScreenShots2_Click;
                insertFontPic.BtScreenShots2.Click += BtScreenShots2_Click;
                //保存4按钮
                insertFontPic.BtScreenShots3.Click -= BtScreenShots3_Click;
                insertFontPic.BtScreenShots3.Click += BtScreenShots3_Click;
                //保存5按钮
                insertFontPic.BtScreenShots4.Click -= BtScreenShots4_Click;
                insertFontPic.BtScreenShots4.Click += BtScreenShots4_Click;
                //剪切全屏幕截图
                insertFontPic.BtClip.Click -= BtClip_Click;
                insertFontPic.BtClip.Click += BtClip_Click;
                //拷贝到剪切板
                insertFontPic.BtToClipBoard.Click -= BtToClipBoard_Click;
                insertFontPic.BtToClipBoard.Click += BtToClipBoard_Click;
                insertFontPic.FontColorset.SelectedColorIndexChanged -= FontColorSet_SelectedColorIndexChanged;
                insertFontPic.FontColorset.SelectedColorIndexChanged += FontColorSet_SelectedColorIndexChanged;
                //十字准星
                crossRulesetting.BtCrossRule.Click -= BtCrossRule_Click;
                // Same selected-panel lookup as for drawing. The cross-rule button's Selected
                // state comes from frame.bShowCrossRule for that screen, and its click handler is
                // detached while it is set.
                int index_rule = 0;
                list = frame.openCams.DispalyScreens;
                foreach (PanelEx pnl in list)
                {
                    if (pnl.Selected)
                    {
                        index_rule = pnl.Index;
                    }
                }
                if (frame.bShowCrossRule[index_rule])
                    crossRulesetting.BtCrossRule.Selected = true;
                else
                    crossRulesetting.BtCrossRule.Selected = false;
                crossRulesetting.BtCrossRule.Click += BtCrossRule_Click;



                crossRulesetting.ccColor.SelectedColorIndexChanged -= CrossRulesettingCcColor_SelectedColorIndexChanged;
                crossRulesetting.ccColor.SelectedColorIndexChanged += CrossRulesettingCcColor_SelectedColorIndexChanged;

                crossRulesetting.TeCrossRuleParent.TrackValueChaned -= TeCrossRuleParent_ValueChaned;

                // Max is set to 100 before the value 0 and Min 0. The handler is detached, so the
                // reset does not fire.
                crossRulesetting.TeCrossRuleParent.Max = 100;
                crossRulesetting.TeCrossRuleParent.Value = 0;
                crossRulesetting.TeCrossRuleParent.Min = 0;

                crossRulesetting.TeCrossRuleParent.TrackValueChaned += TeCrossRuleParent_ValueChaned;
                //交叉线设置字体
                crossRulesetting.BtSetCrossRuleFontSize.Click -= BtSetCrossRuleFontSize_Click;
                crossRulesetting.BtSetCrossRuleFontSize.Click += BtSetCrossRuleFontSize_Click;
                //显示或隐藏十字线
                crossRulesetting.ck_crossRulese_visble.CheckedChanged -= ck_crossRulese_visble_CheckedChanged;
                crossRulesetting.ck_crossRulese_visble.CheckedChanged += ck_crossRulese_visble_CheckedChanged;

                //增加对焦计时器
                trmAFtrue.Tick -= tmrAFtrue_Tick;
                // Each timer's Tick is re-attached so that it holds a single subscription.
                trmAFtrue.Tick += tmrAFtrue_Tick;
                AfOK.Tick -= AfOK_Tick;
                AfOK.Tick += AfOK_Tick;
                SelvaLixButtonTimer.Tick -= ProScopeButtonTimer_Tick;
                SelvaLixButtonTimer.Tick += ProScopeButtonTimer_Tick;
                theLowerToolbar.btVideoImageMove.MouseDown -= btVideoImageMove_MouseDown;
                theLowerToolbar.btVideoImageMove.MouseDown += btVideoImageMove_MouseDown;

                //控件（（旋转）

                theLowerToolbar.BtVideoRotate.BtRotateLess.Click -= BtRotateLess_Click;
                theLowerToolbar.BtVideoRotate.BtRotateLess.Click += BtRotateLess_Click;
                //视频旋转界面的主题默认保持,不随着功能表换主题
                theLowerToolbar.BtVideoRotate.BtRotateValueTxt.BackColor = this.BackColor;
                theLowerToolbar.BtVideoRotate.BtRotateValueTxt.ForeColor = this.ForeColor;
                theLowerToolbar.BtVideoRotate.BtRotateAdd.Click -= BtRotateAdd_Click;
                theLowerToolbar.BtVideoRotate.BtRotateAdd.Click += BtRotateAdd_Click;

                // The rotation track runs from −180 to 180 and is reset to 0 with its handler
                // detached.
                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned -= ViedoTeRotate_ValueChaned;
                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.Max = 180;
                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.Value = 0;
                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.Min = -180;
                theLowerToolbar.VideoTeRotate.TrackEditBarEx1.TrackValueChaned += ViedoTeRotate_ValueChaned;


                theLowerToolbar.TeRotate.TrackValueChaned -= teRotate_ValueChaned;
                // The lower toolbar's rotation slider shows the stored rotation for the selected
                // screen. It is set while the handler is detached.
                int index = 0;
                list = frame.openCams.DispalyScreens;
                foreach (PanelEx pnl in list)
                {
                    if (pnl.Selected)
                    {
                        index = pnl.Index;
                    }
                }

                theLowerToolbar.TeRotate.Value = frame.VideoRotateDegree[index];
                theLowerToolbar.TeRotate.TrackValueChaned += teRotate_ValueChaned;

                //翻转
                theLowerToolbar.Flip.SelectedIndexChanged -= Flit_SelectedIndexChanged;
                theLowerToolbar.Flip.SelectedIndexChanged += Flit_SelectedIndexChanged;

                theLowerToolbar.FitMirror.SelectedIndexChanged -= FitMirrow_SelectedIndexChanged;
                theLowerToolbar.FitMirror.SelectedIndexChanged += FitMirrow_SelectedIndexChanged;

                //图片识别
                theLowerToolbar.ScanOcr.SelectedIndexChanged -= scanOcr_SelectedIndexChanged;
                theLowerToolbar.ScanOcr.SelectedIndexChanged += scanOcr_SelectedIndexChanged;

                //录像、录音功能
                theLowerToolbar.Record.SelectedIndexChanged -= record_SelectedIndexChanged;
                theLowerToolbar.Record.SelectedIndexChanged += record_SelectedIndexChanged;

                //分屏按钮
                theLowerToolbar.ChangeScreen.SelectedIndexChanged -= BtChangeScreen_SelectedIndexChanged;
                // Setting index 2 while the handler is detached changes only the button's display;
                // BtChangeScreen_SelectedIndexChanged does not run.
                theLowerToolbar.ChangeScreen.SelectedIndex = 2;//设置默认显示为单屏显示模式
                theLowerToolbar.ChangeScreen.SelectedIndexChanged += BtChangeScreen_SelectedIndexChanged;
                //全屏按钮
                theLowerToolbar.BtFullsen.Click -= btFullsen_Click;
                theLowerToolbar.BtFullsen.Click += btFullsen_Click;

                theLowerToolbar.BtTraf.Click -= btTraf_Click;
                theLowerToolbar.BtTraf.Click += btTraf_Click;

                //选择工具
                objectTool.SelectedIndexChanged -= objectTool_SelectedIndexChanged;
                objectTool.SelectedIndexChanged += objectTool_SelectedIndexChanged;
                //图像编辑工具条
                ToolEdit.SelectedIndexChanged -= toolEdit_SelectedIndexChanged;
                ToolEdit.SelectedIndexChanged += toolEdit_SelectedIndexChanged;


                // The size handlers for the container and for Screens[0] and Screens[1] are
                // re-attached. Indexing [1] requires at least two screens, or it throws.
                frame.openCams.SizeChanged -= OpenCams_SizeChanged;
                frame.openCams.SizeChanged += OpenCams_SizeChanged;
                frame.openCams.Screens[0].SizeChanged -= openCamsScreens0_SizeChanged;
                frame.openCams.Screens[0].SizeChanged += openCamsScreens0_SizeChanged;
                frame.openCams.Screens[1].SizeChanged -= openCamsScreens1_SizeChanged;
                frame.openCams.Screens[1].SizeChanged += openCamsScreens1_SizeChanged;

            }
        }

    }

}
