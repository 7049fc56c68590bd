/*
 * Saves and restores line and font settings for the drawing and measuring tools, and handles the
 * one-shot exposure and white-balance buttons. All settings live in one INI file per product, at
 * Variables.SettingIniFilePath + "\setting\app\" + frame.AppProductName + ".ini". The save method
 * writes the keys that SetVideoDrawToolParameters later reads. Each loader reads keys one by one,
 * skips any that are empty or "99999", and sends the rest to the camera window or to every window
 * in wnds.KoWindows through KoSetParam. Where a loader updates a settings control, it first
 * detaches that control's change handler so the handler does not fire.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AxKoDrawLib;
using System.Drawing;

using Veltetec.oComponent;
using Veltetec.oTool;
using AppSetZentatoId;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 關閉程式儲存影像量測,繪圖工具參數結果.
        /// <summary>
        /// 關閉程式儲存影像量測,繪圖工具參數結果
        /// </summary>
        /// <returns></returns>
        public void CloseFormSaveDrawToolParameters()
        {
            // Any exception is swallowed, so a failure part way through leaves the remaining keys
            // unwritten and gives the caller no sign of it.
            try
            {
                // The VideoDrawTool section is written only while a camera is selected; the
                // DocDrawTool section below is written in every case.
                if (frame.SelectedCam != null)
                {
                    #region 影像的量測
                    //影像的量測
                    oLang.WritePrivateProfileString("VideoDrawTool", "cblineType", drawset.CblineType.SelectedIndex.ToString().Trim(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoDrawTool", "teLineWidth", drawset.TeLineWidth.Value.ToString().Trim(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoDrawTool", "teLineParent", drawset.TeLineParent.Value.ToString().Trim(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    // The color is stored as four separate byte strings (A, R, G, B). The loaders
                    // parse these back and rebuild the color with Color.FromArgb.
                    oLang.WritePrivateProfileString("VideoDrawTool", "ccColorA", drawset.ccColor.SelectedColor.A.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoDrawTool", "ccColorR", drawset.ccColor.SelectedColor.R.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoDrawTool", "ccColorG", drawset.ccColor.SelectedColor.G.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoDrawTool", "ccColorB", drawset.ccColor.SelectedColor.B.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    #endregion
                }
                #region 檔案的量測
                //檔案的量測
                oLang.WritePrivateProfileString("DocDrawTool", "cblineType", Docdrawset.CblineType.SelectedIndex.ToString().Trim(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DocDrawTool", "teLineWidth", Docdrawset.TeLineWidth.Value.ToString().Trim(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DocDrawTool", "teLineParent", Docdrawset.TeLineParent.Value.ToString().Trim(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DocDrawTool", "ccColorA", Docdrawset.ccColor.SelectedColor.A.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DocDrawTool", "ccColorR", Docdrawset.ccColor.SelectedColor.R.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DocDrawTool", "ccColorG", Docdrawset.ccColor.SelectedColor.G.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DocDrawTool", "ccColorB", Docdrawset.ccColor.SelectedColor.B.ToString(), Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                #endregion
            }
            catch { }
        }
        #endregion

        #region 開啟程式時影像量測,繪圖工具參數讀取

        /// <summary>
        /// 開啟程式時影像量測參數讀取
        /// </summary>
        /// <returns></returns>
        public void SetVideoMeasureParameters()
        {
            // If a value fails to parse, or Color.FromArgb gets a component outside 0–255, the
            // empty catch ends the method silently and every later setting is skipped.
            try
            {
                // The method does nothing unless a camera is selected, the camera has a KoWnd, and
                // videoTool.Bt3 is visible.
                CamUi cr = frame.SelectedCam;
                if (cr == null) return;
                if (cr.KoWnd == null) return;
                //=============量測工具===========
                if (!videoTool.Bt3.Visible) return;
                string cblineType = oLang.oReadStringFromIni("VideoMeasure", "cblineType", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                // The method treats an empty string or the text "99999" as no stored value, so the
                // current setting stays as it is.
                if (cblineType != "99999" && cblineType != "")
                {
                    cr.KoWnd.KoSetParam(50, 50, int.Parse(cblineType));
                    // The handler is detached before SelectedIndex is assigned and reattached
                    // after. Loading the value therefore does not run
                    // measureCblineType_SelectedIndexChanged and push it back to the window.
                    measureset.CblineType.SelectedIndexChanged -= new EventHandler(measureCblineType_SelectedIndexChanged);
                    // The chained assignment stores the parsed index in
                    // frame.MeasuresetTeLineType[0] first, then puts the same value into the combo
                    // box.
                    measureset.CblineType.SelectedIndex = frame.MeasuresetTeLineType[0] = int.Parse(cblineType.Trim());
                    measureset.CblineType.SelectedIndexChanged += new EventHandler(measureCblineType_SelectedIndexChanged);
                }
                string teLineWidth = oLang.oReadStringFromIni("VideoMeasure", "teLineWidth", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (teLineWidth != "99999" && teLineWidth != "")
                {
                    cr.KoWnd.KoSetParam(49, 0, int.Parse(teLineWidth.Trim()));
                    measureset.TeLineWidth.TrackValueChaned -= new EventHandler(measureTeLineWidth_ValueChaned);
                    measureset.TeLineWidth.Value = frame.MeasuresetTeLineWidthVaule[0] = int.Parse(teLineWidth.Trim());
                    measureset.TeLineWidth.TrackValueChaned += new EventHandler(measureTeLineWidth_ValueChaned);
                }
                string teLineParent = oLang.oReadStringFromIni("VideoMeasure", "teLineParent", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (teLineParent != "99999" && teLineParent != "")
                {
                    int value = int.Parse(teLineParent.Trim());
                    // The stored value is a percentage, and it is flipped and scaled to 0–255
                    // before it is sent. For example, 40 gives 1 − 0.40 = 0.60, and 0.60 × 255 =
                    // 153. A value of 0 gives 255 and 100 gives 0. The slider and
                    // frame.MeasuresetTeLineParentVaule[0] keep the raw 40.
                    float trackvalue = 1f - ((float)value / 100f);
                    float rvalue = (float)trackvalue * 255;
                    cr.KoWnd.KoSetParam(51, 51, (int)rvalue);
                    measureset.TeLineParent.TrackValueChaned -= new EventHandler(measuresetTeLineParent_ValueChaned);
                    measureset.TeLineParent.Value = frame.MeasuresetTeLineParentVaule[0] = int.Parse(teLineParent.Trim());
                    measureset.TeLineParent.TrackValueChaned += new EventHandler(measuresetTeLineParent_ValueChaned);
                }
                string ccColorA = oLang.oReadStringFromIni("VideoMeasure", "ccColorA", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorR = oLang.oReadStringFromIni("VideoMeasure", "ccColorR", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorG = oLang.oReadStringFromIni("VideoMeasure", "ccColorG", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorB = oLang.oReadStringFromIni("VideoMeasure", "ccColorB", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                // The block runs if any one of the four components is not "99999", so all four are
                // then parsed. A component that is empty, or that is still "99999" (out of range
                // for FromArgb), throws and is caught by the outer catch.
                if (ccColorA != "99999" || ccColorR != "99999" || ccColorG != "99999" || ccColorB != "99999")
                {
                    int a = int.Parse(ccColorA);
                    int r = int.Parse(ccColorR);
                    int g = int.Parse(ccColorG);
                    int b = int.Parse(ccColorB);
                    Color[] colorday = new Color[1];
                    colorday[0] = Color.FromArgb(a, r, g, b);
                    // The same converted color is sent under two parameter codes. KoUpdateAllCalc
                    // then runs once, after both are set.
                    cr.KoWnd.KoSetParam(52, 0, (int)GetCustomColor(colorday[0]));
                    cr.KoWnd.KoSetParam(48, 0, (int)GetCustomColor(colorday[0]));
                    cr.KoWnd.KoUpdateAllCalc();
                    // The color control's SelectedColorIndexChanged handler is detached around the
                    // assignment so restoring the color does not fire it. AllColor_SetValue then
                    // passes the color on to the other places that use it.
                    measureset.ccColor.SelectedColorIndexChanged -= new EventHandler(measuresetccColor_SelectedColorIndexChanged);
                    measureset.ccColor.SelectedColor = colorday[0];
                    measureset.ccColor.SelectedColorIndexChanged += new EventHandler(measuresetccColor_SelectedColorIndexChanged);
                    AllColor_SetValue(measureset.ccColor);
                }
                //============字型與大小==========
                #region 字型
                string FontName = oLang.oReadStringFromIni("VideoMeasure", "FontName", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string FontSize = oLang.oReadStringFromIni("VideoMeasure", "FontSize", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                // The font is applied only when both the name and the size are present.
                if (FontName != "99999" && FontName != "" && FontSize != "99999" && FontSize != "")
                {
                    LOGFONT localLogFont = new LOGFONT();
                    string FontSizeSP = FontSize;
                    float num = 0;
                    // A size without a dot is parsed as a whole number. A size with a dot is split
                    // and rebuilt by hand, so the result does not depend on the culture's decimal
                    // separator.
                    if (!FontSizeSP.Contains("."))
                    {
                        num = int.Parse(FontSize);
                    }
                    else
                    {
                        string[] mrl = FontSizeSP.Split('.');
                        int num2 = mrl[1].Length;
                        int num3 = int.Parse(mrl[0].ToString());
                        int num4 = int.Parse(mrl[1].ToString());
                        // The fraction is the digits after the dot divided by 10 raised to the
                        // number of those digits. For example, "10.5" gives 10 + 5/10 = 10.5, and
                        // "1.05" gives 1 + 5/100 = 1.05, because the leading zero counts toward
                        // the length. A size with more than one dot uses only the first two parts.
                        num = num3 + ((float)num4 / ((float)Math.Pow(10, num2)));
                    }
                    // The new Font replaces m_localFont. Its LOGFONT is then filled by ToLogFont
                    // so the window can take it as a native structure.
                    m_localFont = new Font(FontName, num);
                    m_localFont.ToLogFont(localLogFont);
                    // The LOGFONT is copied into unmanaged memory from AllocHGlobal. Its pointer,
                    // cast to int, is passed to the window under two parameter codes.
                    IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(localLogFont));
                    Marshal.StructureToPtr(localLogFont, lParam, false);
                    cr.KoWnd.KoSetParam(43, 0, (int)lParam);
                    cr.KoWnd.KoSetParam(6, 0, (int)lParam);
                    // Setting fontDialog1.Font keeps the font dialog in line with the loaded font,
                    // and AllFontSize_SetValue passes the font on from that dialog.
                    fontDialog1.Font = m_localFont;
                    AllFontSize_SetValue(fontDialog1);
                }
                #endregion
            }
            catch { }
        }
        //========================曝光======================
        /// <summary>
        /// 曝光_EXPOSURE 一
        /// </summary>
        /// <param name="sender"></param>
        private void BtSingExp_TextChanged(object sender, EventArgs e)
        {
            // Turning AutoSize off and back on makes the button work out its size again for its
            // new text. Refresh then repaints it straight away.
            Button bt = sender as Button;
            bt.AutoSize = false;
            bt.AutoSize = true;
            bt.Refresh();
        }
        /// <summary>
        /// 白平衡 一
        /// </summary>
        /// <param name="sender"></param>
        private void BtSingWB_TextChanged(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            bt.AutoSize = false;
            bt.AutoSize = true;
            bt.Refresh();
        }

        private void BtSingExp_Click(object sender, EventArgs e)
        {
            // This button writes a fixed set of values to the device property and then reads the
            // property back to refresh the exposure controls.
            CamUi cr = frame.SelectedCam;
            if (cr == null) return;
            int min = 0, max = 0, stepDelta = 0, defval = 3;
            // The input values (0, 0, 0, 3) are passed by value. Only the read-back after
            // Delay(20) fills min, max, stepDelta and defval.
            oDshowEx.SetDevicePropertyEx(cr.DevPtr, 1, 4, min, max, stepDelta, defval, "");
            Delay(20);
            oDshowEx.GetDevicePropertyEx(cr.DevPtr, 1, 4, ref min, ref max, ref stepDelta, ref defval, "");
            videoParam.TeExposure.TrackValueChaned -= new EventHandler(TeExposure_ValueChaned);
            // The exposure slider is set to the first value returned by the read-back, with its
            // handler detached so TeExposure_ValueChaned does not run.
            videoParam.TeExposure.Value = min;
            videoParam.TeExposure.TrackValueChaned += new EventHandler(TeExposure_ValueChaned);
            videoParam.CkExposure.CheckedChanged -= new EventHandler(CkExposure_CheckedChanged);
            // The exposure checkbox is checked only when the fourth returned value is 1. The
            // slider is disabled while the box is checked, and this is done before the
            // CheckedChanged handler is reattached.
            videoParam.CkExposure.Checked = (defval == 1) ? true : false;
            videoParam.TeExposure.Enabled = !videoParam.CkExposure.Checked;
            videoParam.CkExposure.CheckedChanged += new EventHandler(CkExposure_CheckedChanged);
        }
        private void BtSingWB_Click(object sender, EventArgs e)
        {
            // White balance is written with zeroed red, green and blue and a flag of 1. The device
            // is then read back into r, g and b to refresh the three sliders.
            CamUi cr = frame.SelectedCam;
            if (cr == null) return;
            VideoParam vp = frame.VideoParam;
            int r = 0, g = 0, b = 0, def = 1;
            oDshowEx.SetDevicePropertyEx(cr.DevPtr, 0, 107, r, g, b, def, "");
            oDshowEx.GetDevicePropertyEx(cr.DevPtr, 0, 107, ref r, ref g, ref b, ref def, "");
            // All three sliders share the TeR_660_ValueChaned handler. Each one is detached and
            // reattached around its own assignment so loading the values does not run it.
            vp.TeR.TrackValueChaned -= new EventHandler(TeR_660_ValueChaned);
            vp.TeR.Value = r;
            vp.TeR.TrackValueChaned += new EventHandler(TeR_660_ValueChaned);
            vp.TeG.TrackValueChaned -= new EventHandler(TeR_660_ValueChaned);
            vp.TeG.Value = g;
            vp.TeG.TrackValueChaned += new EventHandler(TeR_660_ValueChaned);
            vp.TeB.TrackValueChaned -= new EventHandler(TeR_660_ValueChaned);
            vp.TeB.Value = b;
            vp.TeB.TrackValueChaned += new EventHandler(TeR_660_ValueChaned);
            // After the read-back all three color sliders are enabled, and CkWb is unchecked
            // without firing CkWb_660_CheckedChanged.
            vp.TeR.Enabled = vp.TeG.Enabled = vp.TeB.Enabled = true;
            vp.CkWb.CheckedChanged -= new EventHandler(CkWb_660_CheckedChanged);
            vp.CkWb.Checked = false;
            vp.CkWb.CheckedChanged += new EventHandler(CkWb_660_CheckedChanged);
        }
        #endregion

        #region 開啟程式時影像繪圖工具參數讀取
        /// <summary>
        /// 開啟程式時繪圖工具讀取
        /// </summary>
        /// <returns></returns>
        public void SetVideoDrawToolParameters()
        {
            // As in the measure loader, a parse failure or an out-of-range color ends the method
            // through the empty catch and skips the remaining settings.
            try
            {
                CamUi cr = frame.SelectedCam;
                if (cr == null) return;
                if (cr.KoWnd == null) return;
                //=============繪圖工具============
                if (!videoTool.Bt2.Visible) return;
                string cblineType = oLang.oReadStringFromIni("VideoDrawTool", "cblineType", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (cblineType != "99999" && cblineType != "")
                {
                    // The same value is sent under several first-argument codes, with a fixed
                    // second argument for each setting: 4 for line type, 3 for width, 2 for
                    // transparency and 1 for color.
                    cr.KoWnd.KoSetParam(4, 4, int.Parse(cblineType));
                    cr.KoWnd.KoSetParam(25, 4, int.Parse(cblineType));
                    cr.KoWnd.KoSetParam(24, 4, int.Parse(cblineType));
                    cr.KoWnd.KoSetParam(27, 4, int.Parse(cblineType));
                    cr.KoWnd.KoSetParam(26, 4, int.Parse(cblineType));
                    cr.KoWnd.KoSetParam(28, 4, int.Parse(cblineType));
                    cr.KoWnd.KoSetParam(31, 4, int.Parse(cblineType));
                    cr.KoWnd.KoSetParam(4, 4, int.Parse(cblineType));
                    drawset.CblineType.SelectedIndexChanged -= new EventHandler(drawCblineType_SelectedIndexChanged);
                    // The parsed line type is stored in frame.drawsetTeLineType[0] and shown in
                    // the combo box while its handler is detached.
                    drawset.CblineType.SelectedIndex = frame.drawsetTeLineType[0] = int.Parse(cblineType.Trim());
                    drawset.CblineType.SelectedIndexChanged += new EventHandler(drawCblineType_SelectedIndexChanged);
                }
                string teLineWidth = oLang.oReadStringFromIni("VideoDrawTool", "teLineWidth", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (teLineWidth != "99999" && teLineWidth != "")
                {
                    cr.KoWnd.KoSetParam(3, 3, int.Parse(teLineWidth.Trim()));
                    cr.KoWnd.KoSetParam(25, 3, int.Parse(teLineWidth.Trim()));
                    cr.KoWnd.KoSetParam(24, 3, int.Parse(teLineWidth.Trim()));
                    cr.KoWnd.KoSetParam(27, 3, int.Parse(teLineWidth.Trim()));
                    cr.KoWnd.KoSetParam(26, 3, int.Parse(teLineWidth.Trim()));
                    cr.KoWnd.KoSetParam(28, 3, int.Parse(teLineWidth.Trim()));
                    drawset.TeLineWidth.TrackValueChaned -= new EventHandler(drawTeLineWidth_ValueChaned);
                    // Only the slider receives the width here. No frame array is updated for it in
                    // this method.
                    drawset.TeLineWidth.Value = int.Parse(teLineWidth.Trim());
                    drawset.TeLineWidth.TrackValueChaned += new EventHandler(drawTeLineWidth_ValueChaned);
                }
                string teLineParent = oLang.oReadStringFromIni("VideoDrawTool", "teLineParent", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (teLineParent != "99999" && teLineParent != "")
                {
                    int value = int.Parse(teLineParent.Trim());
                    // The same flip and scale as the measure loader is used here. For example, 25
                    // gives (1 − 0.25) × 255 = 191.25, which is sent as 191.
                    float trackvalue = 1f - ((float)value / 100f);
                    float rvalue = (float)trackvalue * 255;
                    cr.KoWnd.KoSetParam(2, 2, (int)rvalue);
                    cr.KoWnd.KoSetParam(25, 2, (int)rvalue);
                    cr.KoWnd.KoSetParam(24, 2, (int)rvalue);
                    cr.KoWnd.KoSetParam(27, 2, (int)rvalue);
                    cr.KoWnd.KoSetParam(26, 2, (int)rvalue);
                    cr.KoWnd.KoSetParam(28, 2, (int)rvalue);
                    drawset.TeLineParent.TrackValueChaned -= new EventHandler(drawsetTeLineParent_ValueChaned);
                    drawset.TeLineParent.Value = frame.drawsetTeLineParentVaule[0] = int.Parse(teLineParent.Trim());
                    drawset.TeLineParent.TrackValueChaned += new EventHandler(drawsetTeLineParent_ValueChaned);
                }
                string ccColorA = oLang.oReadStringFromIni("VideoDrawTool", "ccColorA", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorR = oLang.oReadStringFromIni("VideoDrawTool", "ccColorR", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorG = oLang.oReadStringFromIni("VideoDrawTool", "ccColorG", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorB = oLang.oReadStringFromIni("VideoDrawTool", "ccColorB", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (ccColorA != "99999" || ccColorR != "99999" || ccColorG != "99999" || ccColorB != "99999")
                {
                    int a = int.Parse(ccColorA);
                    int r = int.Parse(ccColorR);
                    int g = int.Parse(ccColorG);
                    int b = int.Parse(ccColorB);
                    Color[] colorday = new Color[1];
                    colorday[0] = Color.FromArgb(a, r, g, b);
                    // The converted color is sent under code 1, and then again under code 0 right
                    // after code 38 is set to 1. It is also sent to codes 25 to 28 with second
                    // argument 1.
                    cr.KoWnd.KoSetParam(1, 0, (int)GetCustomColor(colorday[0]));

                    int c = (int)GetCustomColor(colorday[0]);
                    cr.KoWnd.KoSetParam(38, 0, 1);
                    cr.KoWnd.KoSetParam(0, 0, c);

                    cr.KoWnd.KoSetParam(25, 1, (int)GetCustomColor(colorday[0]));
                    cr.KoWnd.KoSetParam(24, 1, (int)GetCustomColor(colorday[0]));
                    cr.KoWnd.KoSetParam(27, 1, (int)GetCustomColor(colorday[0]));
                    cr.KoWnd.KoSetParam(26, 1, (int)GetCustomColor(colorday[0]));
                    cr.KoWnd.KoSetParam(28, 1, (int)GetCustomColor(colorday[0]));
                    // The color control is updated with its handler detached, so
                    // drawsetccColor_SelectedColorIndexChanged does not fire while loading.
                    drawset.ccColor.SelectedColorIndexChanged -= new EventHandler(drawsetccColor_SelectedColorIndexChanged);
                    drawset.ccColor.SelectedColor = colorday[0];
                    drawset.ccColor.SelectedColorIndexChanged += new EventHandler(drawsetccColor_SelectedColorIndexChanged);
                }
            }
            catch { }
        }
        #endregion

        #region 讀取設定檔參數
        /// <summary>
        /// 設定
        /// </summary>
        /// <returns></returns>
        public void SetAllParameters()
        {

            //=============量測工具===========
            #region 量測工具
            string cblineType = oLang.oReadStringFromIni("VideoMeasure", "cblineType", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // This method has no try block, so an unparsable value or an out-of-range color throws
            // to the caller. It also assigns controls with their change handlers still attached.
            if (cblineType != "99999" && cblineType != "")
            {
                // The line type goes into the measure combo box and the LineType field.
                // AllLineType_SetValue then passes it on from the combo box.
                measureset.CblineType.SelectedIndex = int.Parse(cblineType.ToString());
                LineType = int.Parse(cblineType.ToString());
                AllLineType_SetValue(measureset.CblineType);
            }
            string TeLineWidth = oLang.oReadStringFromIni("VideoMeasure", "teLineWidth", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (TeLineWidth != "99999" && TeLineWidth != "")
            {
                measureset.TeLineWidth.Value = int.Parse(TeLineWidth.ToString());
                // Width and transparency follow the same path: control, then the LineWith or
                // LineParent field, then the matching All...SetValue call.
                LineWith = int.Parse(TeLineWidth.ToString());
                AllTeLineWidth_SetValue(measureset.TeLineWidth);
            }
            string TeLineParent = oLang.oReadStringFromIni("VideoMeasure", "teLineParent", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (TeLineParent != "99999" && TeLineParent != "")
            {
                measureset.TeLineParent.Value = int.Parse(TeLineParent.ToString());
                LineParent = int.Parse(TeLineParent.ToString());
                AllTeLineParent_SetValue(measureset.TeLineParent);
            }
            string ccColorA = oLang.oReadStringFromIni("VideoMeasure", "ccColorA", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            string ccColorR = oLang.oReadStringFromIni("VideoMeasure", "ccColorR", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            string ccColorG = oLang.oReadStringFromIni("VideoMeasure", "ccColorG", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            string ccColorB = oLang.oReadStringFromIni("VideoMeasure", "ccColorB", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // As in the other loaders, one component that is not "99999" is enough to parse all
            // four.
            if (ccColorA != "99999" || ccColorR != "99999" || ccColorG != "99999" || ccColorB != "99999")
            {
                int a = int.Parse(ccColorA);
                int r = int.Parse(ccColorR);
                int g = int.Parse(ccColorG);
                int b = int.Parse(ccColorB);
                Color[] colorday = new Color[1];
                colorday[0] = Color.FromArgb(a, r, g, b);
                // The color is kept in MultipleScreen_lineColor and sent under codes 60 and 71 to
                // every window in wnds.KoWindows, to MultipleScreen, and to the selected camera's
                // KoWnd if there is one. Each call reads the color back from
                // measureset.ccColor.SelectedColor.
                measureset.ccColor.SelectedColor = colorday[0];
                MultipleScreen_lineColor = colorday[0];
                foreach (AxKoDraw wnd in this.wnds.KoWindows)
                {
                    AxKoDraw kdraw;
                    kdraw = wnd;
                    kdraw.KoSetParam(60, 0, (int)GetCustomColor(measureset.ccColor.SelectedColor));
                    kdraw.KoSetParam(71, 0, (int)GetCustomColor(measureset.ccColor.SelectedColor));
                }
                MultipleScreen.KoSetParam(60, 0, (int)GetCustomColor(measureset.ccColor.SelectedColor));
                MultipleScreen.KoSetParam(71, 0, (int)GetCustomColor(measureset.ccColor.SelectedColor));
                // Both checks are needed because a camera can be selected before its KoWnd exists.
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.KoWnd != null)
                    {
                        frame.SelectedCam.KoWnd.KoSetParam(60, 0, (int)GetCustomColor(measureset.ccColor.SelectedColor));
                        frame.SelectedCam.KoWnd.KoSetParam(71, 0, (int)GetCustomColor(measureset.ccColor.SelectedColor));
                    }
                }
                AllColor_SetValue(measureset.ccColor);
            }
            //============字型與大小==========
            #region 字型
            string FontName = oLang.oReadStringFromIni("VideoMeasure", "FontName", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            string FontSize = oLang.oReadStringFromIni("VideoMeasure", "FontSize", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // The size is parsed the same way as in SetVideoMeasureParameters, for example "12.25"
            // gives 12 + 25/100 = 12.25.
            if (FontName != "99999" && FontName != "" && FontSize != "99999" && FontSize != "")
            {
                LOGFONT localLogFont = new LOGFONT();
                string FontSizeSP = FontSize;
                float num = 0;
                if (!FontSizeSP.Contains("."))
                {
                    num = int.Parse(FontSize);
                }
                else
                {
                    string[] mrl = FontSizeSP.Split('.');
                    int num2 = mrl[1].Length;
                    int num3 = int.Parse(mrl[0].ToString());
                    int num4 = int.Parse(mrl[1].ToString());
                    num = num3 + ((float)num4 / ((float)Math.Pow(10, num2)));
                }
                m_localFont = new Font(FontName, num);
                m_localFont.ToLogFont(localLogFont);
                // One unmanaged LOGFONT block is allocated here, and its pointer is shared by
                // every window in the loop below.
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(localLogFont));
                Marshal.StructureToPtr(localLogFont, lParam, false);
                foreach (AxKoDraw wnd in this.wnds.KoWindows)
                {
                    AxKoDraw kdraw;
                    kdraw = wnd;
                    kdraw.KoSetParam(43, 0, (int)lParam);
                    kdraw.KoSetParam(6, 0, (int)lParam);
                }
                // The font is also kept in fontDialog1.Font and MultipleScreen_Font before
                // AllFontSize_SetValue passes it on.
                fontDialog1.Font = m_localFont;
                MultipleScreen_Font = m_localFont;
                AllFontSize_SetValue(fontDialog1);
            }
            #endregion
            #endregion            
        }
        #endregion

        #region 開關檔開啟程式時量測,繪圖工具參數讀取
        /// <summary>
        /// 開啟程式時檔案量測參數讀取
        /// </summary>
        /// <returns></returns>
        public void SetDocMeasureParameters()
        {
            // Any exception is swallowed, so the settings after a failing one are not applied to
            // the document windows.
            try
            {
                // The document windows are configured from the VideoMeasure section, the same keys
                // the video measure loader reads.
                string cblineType = oLang.oReadStringFromIni("VideoMeasure", "cblineType", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (cblineType != "99999" && cblineType != "")
                {
                    // Each setting is sent to every window in wnds.KoWindows with the same codes
                    // the video measure loader uses for the camera window. If the collection is
                    // empty, nothing is sent.
                    foreach (AxKoDraw wnd in this.wnds.KoWindows)
                    {
                        AxKoDraw kdraw;
                        kdraw = wnd;
                        kdraw.KoSetParam(50, 50, int.Parse(cblineType));
                    }
                }
                string teLineWidth = oLang.oReadStringFromIni("VideoMeasure", "teLineWidth", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (teLineWidth != "99999" && teLineWidth != "")
                {
                    foreach (AxKoDraw wnd in this.wnds.KoWindows)
                    {
                        AxKoDraw kdraw;
                        kdraw = wnd;
                        kdraw.KoSetParam(49, 0, int.Parse(teLineWidth.ToString()));
                    }
                }
                string teLineParent = oLang.oReadStringFromIni("VideoMeasure", "teLineParent", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (teLineParent != "99999" && teLineParent != "")
                {
                    // Transparency is only put on the Docmeasureset slider, with its handler left
                    // attached. It is not sent to the windows.
                    Docmeasureset.TeLineParent.Value = int.Parse(teLineParent.ToString());
                }
                string ccColorA = oLang.oReadStringFromIni("VideoMeasure", "ccColorA", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorR = oLang.oReadStringFromIni("VideoMeasure", "ccColorR", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorG = oLang.oReadStringFromIni("VideoMeasure", "ccColorG", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string ccColorB = oLang.oReadStringFromIni("VideoMeasure", "ccColorB", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                if (ccColorA != "99999" || ccColorR != "99999" || ccColorG != "99999" || ccColorB != "99999")
                {
                    int a = int.Parse(ccColorA);
                    int r = int.Parse(ccColorR);
                    int g = int.Parse(ccColorG);
                    int b = int.Parse(ccColorB);
                    Color[] colorday = new Color[1];
                    colorday[0] = Color.FromArgb(a, r, g, b);
                    // Each window gets both color codes and then its own KoUpdateAllCalc.
                    foreach (AxKoDraw wnd in this.wnds.KoWindows)
                    {
                        AxKoDraw kdraw;
                        kdraw = wnd;
                        kdraw.KoSetParam(52, 0, (int)GetCustomColor(colorday[0]));
                        kdraw.KoSetParam(48, 0, (int)GetCustomColor(colorday[0]));
                        kdraw.KoUpdateAllCalc();
                    }
                }
                //============字型與大小==========
                #region 字型
                string FontName = oLang.oReadStringFromIni("VideoMeasure", "FontName", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string FontSize = oLang.oReadStringFromIni("VideoMeasure", "FontSize", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                // The font size is parsed the same way as in the other loaders. The LOGFONT is not
                // stored in fontDialog1 or MultipleScreen_Font here.
                if (FontName != "99999" && FontName != "" && FontSize != "99999" && FontSize != "")
                {
                    LOGFONT localLogFont = new LOGFONT();
                    string FontSizeSP = FontSize;
                    float num = 0;
                    if (!FontSizeSP.Contains("."))
                    {
                        num = int.Parse(FontSize);
                    }
                    else
                    {
                        string[] mrl = FontSizeSP.Split('.');
                        int num2 = mrl[1].Length;
                        int num3 = int.Parse(mrl[0].ToString());
                        int num4 = int.Parse(mrl[1].ToString());
                        num = num3 + ((float)num4 / ((float)Math.Pow(10, num2)));
                    }
                    m_localFont = new Font(FontName, num);
                    m_localFont.ToLogFont(localLogFont);
                    // One unmanaged LOGFONT copy is made, and its pointer is passed under codes 43
                    // and 6 to every document window.
                    IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(localLogFont));
                    Marshal.StructureToPtr(localLogFont, lParam, false);
                    foreach (AxKoDraw wnd in this.wnds.KoWindows)
                    {
                        AxKoDraw kdraw;
                        kdraw = wnd;
                        kdraw.KoSetParam(43, 0, (int)lParam);
                        kdraw.KoSetParam(6, 0, (int)lParam);
                    }
                }
                #endregion
            }
            catch { }
        }
        #endregion

    }
}
