/*
 * Reads and writes the product's settings file and builds small dialogs in code, then handles the
 * video-parameter controls, the drawing tools of the preview and document pages, the album, the
 * floating tool windows and the focus-stacking window. Most handlers start from frame.SelectedCam
 * and do nothing without it, and they talk to the camera through its property objects; on G3
 * firmware a value first goes to Aperture and the following Pan write or read carries the actual
 * setting. Many steps detach a bar's or checkbox's change handler, set the value and re-attach it,
 * so that a value set by code is not sent back to the camera or the file. Menu and tool-strip
 * items reach the tool bars through PressOnPage, which picks the preview bar or the document bar
 * from tabBar's selected page. The network-camera path (IsIPCAM_mode 0) draws on MultipleScreen,
 * while USB cameras draw on their own KoWnd.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AxKoDrawLib;
using Veltetec.oComponent;
using Veltetec.oTool;

namespace Veltetec
{
    /// <summary>
    /// MainForm's settings and dialog helpers, video-parameter handlers, video and document page
    /// tools, album, tool windows, stacking window and designer event handlers.
    /// </summary>
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region Fields
        private Color m_Color_TopTools = Color.FromArgb(255, 240, 240, 240);
        /// <summary>
        /// The text font chosen for the preview's drawing window; SetFontSizeAndLineWidth applies
        /// it, and CloseFormSaveMeasureParameters stores it, falling back to fontDialog1's font
        /// while it is null.
        /// </summary>
        private Font SaveVideoFontSize;
        /// <summary>
        /// The document windows' counterpart of SaveVideoFontSize; while it is null,
        /// SetKoFontAndLineWidth leaves the document windows' font alone.
        /// </summary>
        private Font SaveDocFontSize;
        private Font MultipleScreen_Font;
        private Color MultipleScreen_lineColor;
        private int InitialSizeH;
        private int InitialSizeV;
        private Point pPoint;
        private Point cPoint;
        private int tempX;
        private int tempY;
        // Preview formats filled with the preview resolutions; the format list itself is not shown.
        private ComboBox cbmjpg = new ComboBox();
        /// <summary>
        /// The delegate handed to the native button library is kept in this field so the garbage
        /// collector does not reclaim it; native code only holds a function pointer, which does not
        /// keep the managed delegate alive.
        /// </summary>
        private CallbackDelegate buttonPressCallback;
        // Dialogs; the code that opens them creates them.
        private GlassQMCalibrationForm glassQmCalibration;
        private GlassQmPassWordForm glassQmPassWordform;
        private m_measureSettingForm m_meaureSettingform;
        private ShowMessageForm showform;
        private ShowMessageForm camFullopBottom;
        private ToolTipForm toolTipForm;
        private AboutSetForm fmAboutSet;
        #endregion

        #region Settings
        private string SettingIni
        {
            // Example: with SettingIniFilePath "C:\Data" and product name "Cam", this gives
            // C:\Data\setting\app\Cam.ini; the product name is both the file name and, elsewhere,
            // a section name inside it.
            get { return AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini"; }
        }

        /// <summary>
        /// A network address, or the network cameras' login, from [AdsetForm] of the product's
        /// settings file; the given default when the key is missing.
        /// </summary>
        public static string NetSetting(string key, string defaultAddress)
        {
            // Static, so it cannot reach frame and takes the file name from
            // Application.ProductName rather than frame.AppProductName; both must name the same
            // file for these keys to be found.
            string value = oLang.oReadStringFromIni("AdsetForm", key, AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + Application.ProductName + ".ini");
            return value.Trim() == "" ? defaultAddress : value.Trim();
        }

        /// <summary>
        /// The "user=...&amp;pwd=..." part of a network camera's HTTP request: IPCamUser and the
        /// given password key (IPCamPassword, or IPCamPassword2 for the second try) of [AdsetForm].
        /// </summary>
        public static string IPCamLogin(string passwordKey)
        {
            // The two settings are joined as stored: with IPCamUser u and the password key holding
            // p the result is "user=u&pwd=p", and missing keys give "user=&pwd=".
            return "user=" + NetSetting("IPCamUser", "") + "&pwd=" + NetSetting(passwordKey, "");
        }

        /// <summary>
        /// The language of the settings, through the menus' language switch.
        /// </summary>
        private void SoftwareUiLangueAndFont()
        {
            // The language is read from the section named after the product, under the Language
            // key.
            string lang = oLang.oReadStringFromIni(frame.AppProductName, "Language", SettingIni);
            // An empty value is passed on as null rather than as an empty name.
            SetLanguage(lang == "" ? null : lang);
        }

        /// <summary>The title is the assembly's title, which is also the section and file name of the product's settings.</summary>
        private void InitAsemblyInformation()
        {
            // GetCustomAttribute returns null when the assembly has no title attribute; the title
            // then falls back to the product name.
            AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
            Text = title != null ? title.Title : Application.ProductName;
        }

        /// <summary>Texts of the controls the language file names outside their own sections.</summary>
        private void ReadIniFile()
        {
            // The network-camera exposure, white-balance and default checkboxes take the texts of
            // their USB counterparts in videoParam, so both sets read the same in every language.
            IPCam_ckExp.Text = videoParam.CkExposure.Text;
            IPCam_ckAwb.Text = videoParam.CkWb.Text;
            IPCam_btDefaultPam.Text = videoParam.btDefaultVideoParma.Text;
            // The remaining texts come from the MainForm section, under "Text_" plus the control's
            // name.
            TopMsgText.Text = oLang.oReadLangFromIni("MainForm", "Text_TopMsgText");
            G3_fw_mode_GBox.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_fw_mode_GBox");
            G3_WBfanWeiBox.Text = oLang.oReadLangFromIni("MainForm", "Text_G3_WBfanWeiBox");
            ck_hdr.Text = oLang.oReadLangFromIni("MainForm", "Text_ck_hdr");
        }

        private void InitAdSeting(FrameClass frame)
        {
            // Detaching the handler first keeps the Checked assignment below from running
            // ckWireless_CheckedChanged as if the user had toggled wireless; it is attached again
            // afterwards.
            videoAdj.CkWireless.CheckedChanged -= ckWireless_CheckedChanged;
            videoAdj.CkWireless.Checked = frame.IsWiFi;
            videoAdj.CkWireless.CheckedChanged += ckWireless_CheckedChanged;
        }

        /// <summary>The advanced options: the four save folders, written to the product's settings (used from the next start).</summary>
        private void InitAdvancedSetting()
        {
            // keys and dirs are parallel: entry i pairs a settings key with the folder currently
            // in use, and the text box in row i is filled from it.
            string[] keys = { "PictureSavePath", "PDFSavePath", "VideoSavePath", "OCRSavePath" };
            string[] dirs = { frame.PictureSavePath, frame.PDFSavePath, frame.VideoSavePath, frame.OCRSavePath };
            TextBox[] boxes = new TextBox[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                boxes[i] = new TextBox { Text = dirs[i], Width = 300 };
                // Each row sits 30 pixels below the previous one, so the four folders take rows 0
                // to 3.
                AddDialogRow(fmCamAdSet, i, keys[i], boxes[i]);
            }
            // With four rows the buttons land at y 14 + 4 × 30 = 134 and the client area becomes
            // 174 pixels high.
            FinishDialog(fmCamAdSet, M_PicthurePath.Text, keys.Length, fmCamAdSet.btOK, fmCamAdSet.btCancel);
            // The handler captures keys, dirs and boxes, so it compares with the folders as they
            // were when the dialog was built.
            fmCamAdSet.btOK.Click += delegate
            {
                // Only boxes that are not blank and differ from the old folder are written; a
                // cleared box keeps the old folder and an unchanged one writes nothing. The value
                // written is trimmed.
                for (int i = 0; i < keys.Length; i++)
                    if (boxes[i].Text.Trim() != "" && boxes[i].Text != dirs[i])
                        oLang.WritePrivateProfileString(frame.AppProductName, keys[i], boxes[i].Text.Trim(), SettingIni);
            };
        }

        /// <summary>Continuous snapshots: how many, and the seconds between them.</summary>
        private void InitContinueSnap()
        {
            // Count runs from 1 to 999 (default 5) and the interval from 1 to 3600 seconds
            // (default 2).
            NumericUpDown count = new NumericUpDown { Minimum = 1, Maximum = 999, Value = 5 };
            NumericUpDown seconds = new NumericUpDown { Minimum = 1, Maximum = 3600, Value = 2 };
            AddDialogRow(csf, 0, "Count", count);
            AddDialogRow(csf, 1, "Interval", seconds);
            FinishDialog(csf, acquire_timecapture.Text, 2, csf.btOK, csf.btCancel);
            csf.btOK.Click += delegate
            {
                // left is captured by the Tick delegate, so each press of OK has its own countdown
                // and its own timer.
                int left = (int)count.Value;
                // Seconds become milliseconds: 2 gives 2000, and the largest, 3600, gives 3 600
                // 000, which fits an int.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = (int)seconds.Value * 1000 };
                timer.Tick += delegate
                {
                    // The test decrements after comparing, so with a count of 5 the ticks that see
                    // 5, 4, 3, 2 and 1 each snap and the sixth tick disposes the timer; the first
                    // snap comes one interval after OK. The series also ends when a USB mode has
                    // no selected camera.
                    if (left-- <= 0 || (IsIPCAM_mode != 0 && frame.SelectedCam == null)) { timer.Dispose(); return; }
                    // In network-camera mode the snapshot goes through IPCam_SanpShot for screen
                    // 0.
                    if (IsIPCAM_mode == 0) IPCam_SanpShot(0);
                    else
                    {
                        // For USB cameras action 0 of the lower toolbar's ScanOcr bar is picked
                        // and its handler called directly, as a click would.
                        theLowerToolbar.ScanOcr.SelectedIndex = 0;
                        scanOcr_SelectedIndexChanged(theLowerToolbar.ScanOcr, EventArgs.Empty);
                    }
                };
                timer.Start();
            };
        }

        /// <summary>One labelled row of a dialog; the label text comes from the dialog's language section.</summary>
        private void AddDialogRow(Form f, int row, string key, Control input)
        {
            // The label's text is looked up in the language section named after the dialog's Name,
            // under "Text_" plus the key; an empty result shows the key itself.
            string text = oLang.oReadLangFromIni(f.Name, "Text_" + key);
            // Labels sit 4 pixels lower than their input (14 versus 10 plus 30 per row), lining
            // their text up with the input's text.
            f.Controls.Add(new Label { Text = text == "" ? key : text, Location = new Point(10, 14 + row * 30), AutoSize = true });
            input.Location = new Point(130, 10 + row * 30);
            f.Controls.Add(input);
        }

        private void FinishDialog(Form f, string text, int rows, Button ok, Button cancel)
        {
            // The buttons go on the row after the last input: two rows give y 74, four give 134.
            int bottom = 14 + rows * 30;
            // The dialog is at least 450 pixels wide and 40 pixels taller than the button row; at
            // 450 wide OK sits at x 278 and Cancel at 362.
            f.ClientSize = new Size(Math.Max(f.ClientSize.Width, 450), bottom + 40);
            ok.Location = new Point(f.ClientSize.Width - 172, bottom);
            cancel.Location = new Point(f.ClientSize.Width - 88, bottom);
            // StyleToolForm runs after the rows were added, so it also restyles the new labels and
            // inputs; it makes the form TopMost, which the next line takes back so the dialog does
            // not float over other programs.
            StyleToolForm(f, text);
            f.TopMost = false;
        }

        /// <summary>Every video parameter of the selected camera into [VideoParam] of the settings, or of the file given.</summary>
        private void CloseFormSaveVideoParameters(string file = null)
        {
            CamUi cam = frame.SelectedCam;
            // Without a selected camera nothing is written, not even the checkbox state.
            if (cam == null) return;
            VideoParam vp = frame.VideoParam;
            // Booleans are stored through ToString as "True" or "False"; ReadParamFile compares
            // with exactly "False".
            WriteVideoParam("IsSaveVideoParam", vp.CkSaveVideoParam.Checked, file);
            // VIDPID holds G3_4K_Sn, identifying the camera the values were saved from.
            WriteVideoParam("VIDPID", G3_4K_Sn, file);
            WriteVideoParam("Brightness", vp.TeBrightness.Value, file);
            WriteVideoParam("Contrast", vp.TeContrast.Value, file);
            WriteVideoParam("Saturation", vp.TeSaturation.Value, file);
            WriteVideoParam("Sharpness", vp.TeSharpeness.Value, file);
            WriteVideoParam("Gamma", vp.TeGamma.Value, file);
            WriteVideoParam("BacklightCompensation", vp.TeBacklightComp.Value, file);
            WriteVideoParam("WhiteBalance", vp.TeWb.Value, file);
            WriteVideoParam("autoWhiteBalance", vp.CkWb.Checked, file);
            WriteVideoParam("Exposure", vp.TeExposure.Value, file);
            WriteVideoParam("autoExposure", vp.CkExposure.Checked, file);
            WriteVideoParam("Focus", vp.Teautoaf.Value, file);
            WriteVideoParam("autoFocus", vp.Ckautoaf.Checked, file);
            // Powerline's value is stored as an int; Roll is stored only when the camera reports
            // Support 1 for it.
            WriteVideoParam("Powerline", (int)cam.Powerline.Val, file);
            if (cam.Roll.Support == 1) WriteVideoParam("Roll", (int)cam.Roll.Val, file);
        }

        private void WriteVideoParam(string key, object value, string file = null)
        {
            // A null file means the product's own settings file, so export to a chosen file and
            // the normal save use the same [VideoParam] layout.
            oLang.WritePrivateProfileString("VideoParam", key, value.ToString(), file ?? SettingIni);
        }

        /// <summary>Video parameters from a [VideoParam] file the user picked, onto the camera and the sliders.</summary>
        private void ReadParamFile(string path)
        {
            VideoParam vp = frame.VideoParam;
            // Each value goes to the camera through its bar's change handler, exactly as if the
            // user had moved the bar.
            ApplyParam(path, "Brightness", vp.TeBrightness, TeBrightness_ValueChaned);
            ApplyParam(path, "Contrast", vp.TeContrast, TeContrast_ValueChaned);
            ApplyParam(path, "Saturation", vp.TeSaturation, TeSaturation_ValueChaned);
            ApplyParam(path, "Sharpness", vp.TeSharpeness, TeSharpeness_ValueChaned);
            ApplyParam(path, "Gamma", vp.TeGamma, TeGamma_ValueChaned);
            ApplyParam(path, "BacklightCompensation", vp.TeBacklightComp, TeBacklightComp_ValueChaned);
            // Manual white balance, exposure and focus are applied only when the file marks the
            // auto setting as "False"; a missing key or "True" leaves those bars as they are.
            if (oLang.oReadStringFromIni("VideoParam", "autoWhiteBalance", path) == "False") ApplyParam(path, "WhiteBalance", vp.TeWb, TeWb_ValueChaned);
            if (oLang.oReadStringFromIni("VideoParam", "autoExposure", path) == "False") ApplyParam(path, "Exposure", vp.TeExposure, TeExposure_ValueChaned);
            if (oLang.oReadStringFromIni("VideoParam", "autoFocus", path) == "False") ApplyParam(path, "Focus", vp.Teautoaf, Teautoaf_ValueChaned);
        }

        private void ApplyParam(string path, string key, TrackEditBarEx te, EventHandler changed)
        {
            int value;
            // Hidden bars, missing keys and values that are not integers are skipped.
            if (!te.Visible || !int.TryParse(oLang.oReadStringFromIni("VideoParam", key, path), out value)) return;
            // The handler is detached while Value is set and then called once by hand, so the
            // camera gets the value exactly once even when the bar already showed it.
            te.TrackValueChaned -= changed;
            // The file's value is clamped into the bar's range: with Min 0 and Max 255, a stored
            // 300 becomes 255 and -5 becomes 0.
            te.Value = Math.Max(te.Min, Math.Min(te.Max, value));
            te.TrackValueChaned += changed;
            changed(te, EventArgs.Empty);
        }

        /// <summary>The measuring-tool settings into [VideoMeasure], where the Set...MeasureParameters methods read them.</summary>
        public void CloseFormSaveMeasureParameters()
        {
            try
            {
                // The colour is stored as four 0..255 components, and the font falls back to
                // fontDialog1's when no preview font was chosen.
                Color c = measureset.ccColor.SelectedColor;
                Font font = SaveVideoFontSize ?? fontDialog1.Font;
                // Each row is a key and its text; GetLength(0) gives the nine rows written below.
                string[,] values =
                {
                    { "cblineType", measureset.CblineType.SelectedIndex.ToString() },
                    { "teLineWidth", measureset.TeLineWidth.Value.ToString() },
                    { "teLineParent", measureset.TeLineParent.Value.ToString() },
                    { "ccColorA", c.A.ToString() }, { "ccColorR", c.R.ToString() }, { "ccColorG", c.G.ToString() }, { "ccColorB", c.B.ToString() },
                    { "FontName", font.Name },
                    { "FontSize", font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) },
                };
                for (int i = 0; i < values.GetLength(0); i++)
                    oLang.WritePrivateProfileString("VideoMeasure", values[i, 0], values[i, 1], SettingIni);
            }
            catch { }
        }
        #endregion

        #region Video parameters
        /// <summary>
        /// Saves a G3 value the way the other G3 handlers do: one value for all three modes on the
        /// 1200 camera, else only the mode Pan reports under Aperture 327770.
        /// </summary>
        private void SaveG3ModeValue(string name, int value)
        {
            CamUi cam = frame.SelectedCam;
            // Only G3 firmware with a selected camera stores per-mode values.
            if (cam == null || !IsG3_FW) return;
            // The mode names are indexed by the work mode: 0 industrial (GongYe, as RdGongYe sets
            // it), then the two ShenWu modes.
            string[] modes = { "GongYe", "ShenWu", "ShenWu_2" };
            // The 1200 USB camera keeps one value for every mode, so the same value is written
            // under all three mode names of section G3.
            if (Is_1200UsbCamera)
            {
                foreach (string mode in modes) SaveModeField("G3", mode, name, value);
                return;
            }
            // Writing Aperture first makes the following Pan read report the current work mode.
            cam.Aperture.Val = 327770;
            int m = cam.Pan.Val;
            // A mode outside 0..2 is not saved. Example: Pan 1 on a non-xw32 camera writes key
            // G3_ShenWu_Exposure_Val in section G3.
            if (m >= 0 && m <= 2) SaveModeField(is_wx32 ? "xw32" : "G3", modes[m], name, value);
        }

        private void SaveModeField(string section, string mode, string name, object value)
        {
            // Example: section G3, mode GongYe and name Exposure give the key
            // "G3_GongYe_Exposure_Val".
            string key = section + "_" + mode + "_" + name + "_Val";
            oLang.WritePrivateProfileString(section, key, value.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
            // A MainForm field with exactly the key's name, public or not, is looked up so the
            // value in memory matches the file.
            FieldInfo field = typeof(MainForm).GetField(key, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // When no such field exists only the file changes; the field must be of a type the
            // boxed value can be stored in, or SetValue throws.
            if (field != null) field.SetValue(this, value);
        }

        private void TeExposure_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            int value = ((TrackEditBarEx)sender).Value;
            if (!IsG3_FW)
            {
                // Without G3 firmware the exposure goes straight to the camera's Exposure property
                // and no per-mode value is stored.
                cam.Exposure.Val = value;
                return;
            }
            // G3 firmware takes the exposure through Pan under Aperture 80.
            cam.Aperture.Val = 80;
            cam.Pan.Val = value;
            // The G3 value is also kept per work mode for that mode's next use.
            SaveG3ModeValue("Exposure", value);
        }

        private void TeWb_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.WhiteBalance.Val = ((TrackEditBarEx)sender).Value;
        }

        private void Teautoaf_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            cam.Focus.Val = ((TrackEditBarEx)sender).Value;
        }

        private void Ckautoaf_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            CheckBox ck = sender as CheckBox;
            // Flag 1 selects auto and 2 manual, as in btOneExp_Click.
            cam.Focus.Flag = ck.Checked ? 1 : 2;
            // The focus bar can only be moved while focus is manual.
            frame.VideoParam.Teautoaf.Enabled = !ck.Checked;
            // Switching to manual sends the bar's value at once, so the lens follows what the bar
            // shows.
            if (!ck.Checked) cam.Focus.Val = frame.VideoParam.Teautoaf.Value;
        }

        /// <summary>R, G and B gains of the 660 family as one extended property (set 0, id 107, flag 2 = manual).</summary>
        private void TeR_660_ValueChaned(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            VideoParam vp = frame.VideoParam;
            // All three gains go together, so a change of any one bar also resends the other two
            // unchanged.
            oDshowEx.SetDevicePropertyEx(cam.DevPtr, 0, 107, vp.TeR.Value, vp.TeG.Value, vp.TeB.Value, 2, "");
        }

        private void CkWb_660_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            VideoParam vp = frame.VideoParam;
            // The same property with flag 1 turns auto white balance on; the gains passed along
            // are the bars' current values.
            oDshowEx.SetDevicePropertyEx(cam.DevPtr, 0, 107, vp.TeR.Value, vp.TeG.Value, vp.TeB.Value, vp.CkWb.Checked ? 1 : 2, "");
            vp.TeR.Enabled = vp.TeG.Enabled = vp.TeB.Enabled = !vp.CkWb.Checked;
        }

        /// <summary>Default video parameters of the 660 family: the camera defaults, auto exposure and auto white balance.</summary>
        private void bt_660DefaultVideoParm()
        {
            CamUi cam = frame.SelectedCam;
            VideoParam vp = frame.VideoParam;
            // The five picture bars go back to the camera's defaults through their own handlers;
            // ResetVideoParam skips those the camera does not support.
            ResetVideoParam(vp.TeBrightness, cam.Brightness, TeBrightness_ValueChaned);
            ResetVideoParam(vp.TeContrast, cam.Contrast, TeContrast_ValueChaned);
            ResetVideoParam(vp.TeSaturation, cam.Saturation, TeSaturation_ValueChaned);
            ResetVideoParam(vp.TeSharpeness, cam.Sharpness, TeSharpeness_ValueChaned);
            ResetVideoParam(vp.TeGamma, cam.Gamma, TeGamma_ValueChaned);
            // Extended property set 1, id 4 is sent with flag 1 together with the exposure bar's
            // value, turning exposure to auto.
            oDshowEx.SetDevicePropertyEx(cam.DevPtr, 1, 4, vp.TeExposure.Value, 0, 0, 1, "");
            // The checkbox is set with its handler detached, since the exposure was already
            // switched above, and the bar is disabled as it is in auto.
            vp.CkExposure.CheckedChanged -= CkExposure_CheckedChanged;
            vp.CkExposure.Checked = true;
            vp.CkExposure.CheckedChanged += CkExposure_CheckedChanged;
            vp.TeExposure.Enabled = false;
            vp.CkWb.CheckedChanged -= CkWb_660_CheckedChanged;
            vp.CkWb.Checked = true;
            vp.CkWb.CheckedChanged += CkWb_660_CheckedChanged;
            // Only after the checkbox shows auto is the white-balance handler run once, sending
            // flag 1 and disabling the three gain bars.
            CkWb_660_CheckedChanged(vp.CkWb, EventArgs.Empty);
        }

        private void ResetVideoParam(TrackEditBarEx te, UvcProperty p, EventHandler changed)
        {
            // Properties the camera does not report as supported keep their bar untouched.
            if (frame.SelectedCam == null || p.Support != (int)SupportStatus.Support) return;
            te.TrackValueChaned -= changed;
            // The handler is detached while Value changes and called once explicitly afterwards,
            // as in ApplyParam.
            te.Value = p.DefalutVal;
            te.TrackValueChaned += changed;
            changed(te, EventArgs.Empty);
        }

        // A click on a parameter's underlined label puts that parameter back to the camera's default.
        private void videoParam_lbteBrightness_Click(object sender, EventArgs e)
        {
            // On G3 firmware the brightness bar drives the Gain property, so its default is taken
            // from Gain.
            if (frame.SelectedCam != null) ResetVideoParam(videoParam.TeBrightness, IsG3_FW ? frame.SelectedCam.Gain : frame.SelectedCam.Brightness, TeBrightness_ValueChaned);
        }

        private void videoParam_lbteContrast_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam != null) ResetVideoParam(videoParam.TeContrast, frame.SelectedCam.Contrast, TeContrast_ValueChaned);
        }

        private void videoParam_lbteSaturation_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam != null) ResetVideoParam(videoParam.TeSaturation, frame.SelectedCam.Saturation, TeSaturation_ValueChaned);
        }

        private void videoParam_lbteSharpeness_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam != null) ResetVideoParam(videoParam.TeSharpeness, frame.SelectedCam.Sharpness, TeSharpeness_ValueChaned);
        }

        private void videoParam_lbGamma_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam != null) ResetVideoParam(videoParam.TeGamma, frame.SelectedCam.Gamma, TeGamma_ValueChaned);
        }

        private void videoParam_CbPowerline_Click(object sender, EventArgs e)
        {
            if (frame.SelectedCam == null) return;
            // The default mains-frequency index is 1 under one product name and 0 under any other.
            videoParam.CbPowerline.SelectedIndex = Application.ProductName == "Proscope Capture" ? 1 : 0;
        }

        // The hint under a parameter label tells that a click resets it.
        private void TopMsgText_MouseEnter(object sender, EventArgs e)
        {
            Control label = sender as Control;
            if (label == null || TopMsgText.Parent == null) return;
            // The hint is placed just under the label's lower-left corner: the corner is taken to
            // screen coordinates and back into the hint's parent's client coordinates, so this
            // works whatever container holds the label.
            TopMsgText.Location = TopMsgText.Parent.PointToClient(label.PointToScreen(new Point(0, label.Height)));
            TopMsgText.Visible = true;
            TopMsgText.BringToFront();
        }

        private void TopMsgText_MouseLeave(object sender, EventArgs e)
        {
            TopMsgText.Visible = false;
        }

        /// <summary>One automatic exposure: auto for a moment, then manual at the value the camera found.</summary>
        private void btOneExp_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            // The camera is left in auto exposure for half a second so it can settle, then
            // switched to manual, freezing the value it reached.
            cam.Exposure.Flag = 1;
            Delay(500);
            cam.Exposure.Flag = 2;
            // Aperture 327760 makes the following Pan read return the exposure.
            cam.Aperture.Val = 327760;
            // A Wi-Fi camera's values come from its CGI reply instead, with the exposure in the
            // Pan field.
            if (IsWiFiCam) WifiCamreaGetVideoPaam();
            // The bar and checkbox are set with their handlers detached, so the value read from
            // the camera is not written back to it.
            videoParam.TeExposure.TrackValueChaned -= TeExposure_ValueChaned;
            videoParam.TeExposure.Value = IsWiFiCam ? wifiCameraVideoParm[0].Pan : (int)cam.Pan.Val;
            videoParam.TeExposure.TrackValueChaned += TeExposure_ValueChaned;
            videoParam.CkExposure.CheckedChanged -= CkExposure_CheckedChanged;
            videoParam.CkExposure.Checked = false;
            videoParam.CkExposure.CheckedChanged += CkExposure_CheckedChanged;
            videoParam.TeExposure.Enabled = true;
        }

        /// <summary>One automatic white balance: auto for a moment, then manual at the R/B gains the camera found.</summary>
        private void btOneWB_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            // Half a second of auto white balance, then manual keeps the gains the camera settled
            // on.
            cam.WhiteBalance.Flag = SettingMode.Auto;
            Delay(500);
            cam.WhiteBalance.Flag = SettingMode.Manual;
            // Aperture 327720 makes the following Pan and Tilt reads return the red and blue
            // gains; the green bar is not touched.
            cam.Aperture.Val = 327720;
            if (IsWiFiCam) WifiCamreaGetVideoPaam();
            videoParam.TeR.TrackValueChaned -= TeR_G3_ValueChaned;
            videoParam.TeB.TrackValueChaned -= TeB_G3_ValueChaned;
            videoParam.TeR.Value = IsWiFiCam ? wifiCameraVideoParm[0].Pan : (int)cam.Pan.Val;
            videoParam.TeB.Value = IsWiFiCam ? wifiCameraVideoParm[0].Tilt : (int)cam.Tilt.Val;
            videoParam.TeR.TrackValueChaned += TeR_G3_ValueChaned;
            videoParam.TeB.TrackValueChaned += TeB_G3_ValueChaned;
            videoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
            videoParam.CkWb.Checked = false;
            videoParam.CkWb.CheckedChanged += CkWb_CheckedChanged;
            videoParam.TeR.Enabled = videoParam.TeB.Enabled = true;
        }

        private void Ck_ImageAdd_4K_3840_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            bool on = videoAdj.Ck_ImageAdd_4K_3840.Checked;
            // Aperture 150 is set first and the on/off value follows 10 milliseconds later through
            // Pan.
            cam.Aperture.Val = 150;
            Delay(10);
            cam.Pan.Val = on ? 1 : 0;
            // The choice is stored in [VideoParam] of the settings file as "True" or "False".
            WriteVideoParam("Ck_ImageAdd_4K_3840", on);
        }

        /// <summary>Industrial mode (G3 work mode 0) and its stored parameters.</summary>
        private void RdGongYe_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            // CheckedChanged also fires for the button being unchecked, so only the newly checked
            // button acts.
            if (cam == null || !RdGongYe.Checked) return;
            is_G3_ShenWu = false;
            G3_WBfanWeiBox.Visible = false;
            workmod_Val = 0;
            // Work mode 0 is selected by Pan 0 under Aperture 90.
            cam.Aperture.Val = 90;
            cam.Pan.Val = 0;
            // A roll value read from the settings (anything but -1) is restored; without one roll
            // is set to 0, unless Is_FenGuangXi is set, in which case it is left alone.
            if (INI_roll_val != -1) cam.Roll.Val = INI_roll_val;
            else if (!Is_FenGuangXi) cam.Roll.Val = 0;
            // The four picture handlers are detached while write_G3_xw32_val runs, so any bar
            // values it sets are neither sent through the handlers nor saved again; they are
            // attached again after it.
            videoParam.TeBrightness.TrackValueChaned -= TeBrightness_ValueChaned;
            videoParam.TeContrast.TrackValueChaned -= TeContrast_ValueChaned;
            videoParam.TeSaturation.TrackValueChaned -= TeSaturation_ValueChaned;
            videoParam.TeSharpeness.TrackValueChaned -= TeSharpeness_ValueChaned;
            write_G3_xw32_val();
            videoParam.TeBrightness.TrackValueChaned += TeBrightness_ValueChaned;
            videoParam.TeContrast.TrackValueChaned += TeContrast_ValueChaned;
            videoParam.TeSaturation.TrackValueChaned += TeSaturation_ValueChaned;
            videoParam.TeSharpeness.TrackValueChaned += TeSharpeness_ValueChaned;
        }

        /// <summary>The low-light white-balance range, beside 4000 (0) and 7500 (2, 5 on xw32).</summary>
        private void rdlowlight_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null || !rdlowlight.Checked) return;
            // Two writes, each Pan value taken under the Aperture written just before it; the
            // second puts 1 under Aperture 90, where RdGongYe_CheckedChanged puts 0.
            cam.Aperture.Val = 100;
            cam.Pan.Val = 1;
            cam.Aperture.Val = 90;
            cam.Pan.Val = 1;
        }

        // Snapshot DPI: from the device, or fitting the snapshot on an A4 page (8.27 × 11.69 in).
        private void RdDeviceDpi_CheckedChanged(object sender, EventArgs e)
        {
            if (frame.SelectedCam != null && videoAdj.RdDeviceDpi.Checked)
                oDshowEx.SetSnapDpi(frame.SelectedCam.DevPtr, 1, new Size(0, 0));
        }

        private void RdA4Dpi_CheckedChanged(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null || !videoAdj.RdA4Dpi.Checked) return;
            int w = 0, h = 0;
            // ReadResToInt splits the snapshot resolution; if it leaves 0, both DPI values are 0.
            ReadResToInt(cam.SnapRes, ref w, ref h);
            // The longer side is fitted to 11.69 in and the shorter to 8.27 in, truncated: 3840 ×
            // 2160 gives 3840 / 11.69 = 328 and 2160 / 8.27 = 261.
            oDshowEx.SetSnapDpi(cam.DevPtr, 2, new Size((int)(Math.Max(w, h) / 11.69), (int)(Math.Min(w, h) / 8.27)));
        }

        private void Tread_LedSetting()
        {
            // The preview restarts first; the LED level saved before it is given back afterwards.
            Thread.Sleep(500);
            CamUi cam = frame.SelectedCam;
            // The level is written back only when the camera reports LED support 1, using the
            // value frame kept.
            if (cam != null && cam.LedValue.Support == 1) cam.LedValue.Val = frame.CurrentLEDValue;
        }

        private void SetFontSizeAndLineWidth()
        {
            CamUi cam = frame.SelectedCam;
            // Only a selected camera with its own drawing window is updated; the network-camera
            // surface MultipleScreen is not touched here.
            if (cam != null && cam.KoWnd != null) SetKoFontAndLineWidth(cam.KoWnd, SaveVideoFontSize, drawset.TeLineWidth.Value, measureset.TeLineWidth.Value);
        }

        private void SetDocFontSizeAndLineWidth()
        {
            foreach (AxKoDraw w in wnds.KoWindows) SetKoFontAndLineWidth(w, SaveDocFontSize, Docdrawset.TeLineWidth.Value, Docmeasureset.TeLineWidth.Value);
        }

        /// <summary>The chosen text font and the draw (24-28) and measure (49) line widths, again after a new picture or zoom.</summary>
        private void SetKoFontAndLineWidth(AxKoDraw w, Font font, int drawWidth, int measureWidth)
        {
            if (font != null)
            {
                // The font is turned into a LOGFONT and copied into unmanaged memory, whose
                // address the drawing control takes as an int argument.
                LOGFONT lf = new LOGFONT();
                font.ToLogFont(lf);
                IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(lf));
                Marshal.StructureToPtr(lf, p, false);
                w.KoSetParam(6, 0, (int)p.ToInt64());
                w.KoSetParam(43, 1, (int)p.ToInt64());
                // The block is freed right after the two calls, so the control has to have taken
                // what it needs during them.
                Marshal.FreeHGlobal(p);
            }
            // Draw entities 24 to 28 all get the draw line width, and entity 49 gets the measure
            // line width.
            foreach (int id in new[] { 24, 25, 26, 27, 28 }) w.KoSetParam(id, 3, drawWidth);
            w.KoSetParam(49, 0, measureWidth);
        }

        /// <summary>The transparency bars follow each other; the percentage becomes opacity 255..0 on every drawing window.</summary>
        private void AllTeLineParent_SetValue(object sender)
        {
            // Any of the transparency bars may be the sender; its value becomes the value of every
            // bar.
            TrackEditBarEx c = sender as TrackEditBarEx;
            if (c == null) return;
            // SyncTrack sets each bar with its handler detached; otherwise setting a bar would
            // call back into this method for each bar in turn.
            SyncTrack(drawset.TeLineParent, c.Value, drawsetTeLineParent_ValueChaned);
            SyncTrack(measureset.TeLineParent, c.Value, measuresetTeLineParent_ValueChaned);
            SyncTrack(Docdrawset.TeLineParent, c.Value, DocdrawsetTeLineParent_ValueChaned);
            SyncTrack(Docmeasureset.TeLineParent, c.Value, DocmeasuresetTeLineParent_ValueChaned);
            SyncTrack(TeLineParent, c.Value, DocmeasuresetTeLineParent_ValueChaned);
            // Opacity is the remaining percentage of 255, truncated: 0 % gives 255, 40 % gives
            // 153, 33 % gives 170 and 100 % gives 0.
            int alpha = (int)((1f - c.Value / 100f) * 255);
            // The window list is copied so that adding MultipleScreen and the camera's window does
            // not change wnds.KoWindows.
            List<AxKoDraw> targets = new List<AxKoDraw>(wnds.KoWindows);
            targets.Add(MultipleScreen);
            if (frame.SelectedCam != null && frame.SelectedCam.KoWnd != null) targets.Add(frame.SelectedCam.KoWnd);
            foreach (AxKoDraw w in targets)
            {
                foreach (int id in new[] { 2, 24, 25, 26, 27, 28 }) w.KoSetParam(id, 2, alpha);
                w.KoSetParam(51, 51, alpha);
            }
            // The value is kept for the screen shown in both the draw and the measure arrays; the
            // index is checked against the draw array's length only.
            int screen = GetDispalyScreensIndex();
            if (screen >= 0 && screen < frame.drawsetTeLineParentVaule.Length)
                frame.drawsetTeLineParentVaule[screen] = frame.MeasuresetTeLineParentVaule[screen] = c.Value;
        }

        private void SyncTrack(TrackEditBarEx te, int value, EventHandler changed)
        {
            // A bar that does not exist yet is skipped.
            if (te == null) return;
            te.TrackValueChaned -= changed;
            te.Value = value;
            te.TrackValueChaned += changed;
        }

        private void measuresetTeLineParent_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineParent_SetValue(sender);
        }
        #endregion

        #region Video page tools
        /// <summary>The drawing surface of the preview: MultipleScreen over a network camera, else the selected camera's own.</summary>
        private AxKoDraw VideoKoDraw
        {
            get
            {
                // IsIPCAM_mode 0 is network-camera mode, where every picture is drawn on
                // MultipleScreen.
                if (IsIPCAM_mode == 0) return MultipleScreen;
                return frame.SelectedCam == null ? null : frame.SelectedCam.KoWnd;
            }
        }

        /// <summary>The preview's drawing surface, made to take the mouse as the draw tools do.</summary>
        private AxKoDraw ArmVideoKoDraw()
        {
            AxKoDraw ko = VideoKoDraw;
            if (ko == null) return null;
            if (IsIPCAM_mode == 0)
            {
                // The network-camera surface is put in video-measure mode only when it is in
                // another mode.
                if (ko.KoGetWorkingMode() != EDrawMode.mdVideoMeasure) ko.KoSetWorkingMode(EDrawMode.mdVideoMeasure);
            }
            else
            {
                // For a USB camera the cursor becomes the drawing control's and the camera's
                // system messages go to the drawing view's window, so mouse input reaches the
                // tools.
                frame.SelectedCam.CursorFunction = CursorFunction.CursorFunc_KodrawMouseIco;
                frame.SelectedCam.HwndSystemMsg = (IntPtr)ko.KoGetViewHWnd();
            }
            return ko;
        }

        /// <summary>
        /// Entity types in the order of the measure bar's buttons: index 0 gives 55 and index 19
        /// gives 87; higher indexes have no entity type.
        /// </summary>
        private static readonly int[] MeasureEntityTypes = { 55, 48, 59, 90, 54, 49, 53, 52, 83, 91, 56, 57, 50, 86, 51, 85, 58, 89, 88, 87 };

        /// <summary>The preview's measuring tools, the same entity types as the document's.</summary>
        private void measure_SelectedIndexChanged(object sender, EventArgs e)
        {
            AxKoDraw ko = ArmVideoKoDraw();
            int i = measure.SelectedIndex;
            // No surface or no selection (-1) does nothing.
            if (ko == null || i < 0) return;
            if (i < MeasureEntityTypes.Length)
            {
                // Index 0 opens the calibration window when none is open, placed at the main
                // window's width and height minus its own; an open one is left where it is.
                if (i == 0 && (cf == null || cf.IsDisposed))
                {
                    cf = new CalibrationForm();
                    CalibrationSetting();
                    cf.Show(this);
                    cf.Location = new Point(Width - cf.Width, Height - cf.Height);
                }
                else if (i > 0) TabPicMes.SelectedIndex = 1;
                // Function mode 0 with the entity type arms drawing of that measurement; indexes
                // past the table set function mode 6 instead.
                ko.KoSetFunctionMode(0);
                ko.KoSetEntityType(MeasureEntityTypes[i]);
            }
            else ko.KoSetFunctionMode(6);
        }

        private void toolEarse_SelectedIndexChanged(object sender, EventArgs e)
        {
            AxKoDraw ko = ArmVideoKoDraw();
            int i = toolEarse.SelectedIndex;
            if (ko == null) return;
            if (i >= 0 && i <= 3)
            {
                // All tool buttons are cleared first, so only the chosen eraser button shows as
                // selected.
                ReSetInitAlltools();
                new[] { toolEarse.Bt0, toolEarse.Bt1, toolEarse.Bt2, toolEarse.Bt3 }[i].Selected = true;
                ko.KoSetFunctionMode(5);
                // Bar indexes 0..3 map to erase types 0, 4, 3 and 2: index 1 gives type 4.
                ko.KoSetEarseType(new[] { 0, 4, 3, 2 }[i]);
            }
            else if (i == 4)
            {
                // Index 4 clears with entity operation 20, resets the control's status and empties
                // the measurement text.
                ko.KoEntityOperate(20, 0);
                ko.KoResetStatus();
                tbResult.Text = "";
            }
        }

        /// <summary>The preview's edit bar: entity copy, cut and paste, recording, entity cut/copy/select-all and the clip window.</summary>
        private void toolEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            AxKoDraw ko = VideoKoDraw;
            if (ko == null) return;
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            switch (ToolEdit.SelectedIndex)
            {
                // Indexes 4, 5 and 6 are the same ones _edit_crop_Click presses for copy, cut and
                // paste; indexes not listed here do nothing.
                case 4: ko.KoEntityOperate((int)KD_OPR_ENTYBT.OB_COPY, 0); break;
                case 5: ko.KoEntityOperate((int)KD_OPR_ENTYBT.OB_CUT, 0); break;
                case 6: ko.KoEntityOperate((int)KD_OPR_ENTYBT.OB_PASTE, 0); break;
                case 8: view_record_Click(ToolEdit, EventArgs.Empty); break;
                // After an entity cut or copy the drawing is stopped, so the next click does not
                // start a new entity.
                case 12: ko.KoEntityOperate((int)KoEntity.KN_CUT, 0); ko.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_STOP); break;
                case 13: ko.KoEntityOperate((int)KoEntity.KN_COPY, 0); ko.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_STOP); break;
                case 14: ko.KoEntityOperate((int)KoEntity.KN_SELECT_ALL, 0); break;
                case 15: BtClip_Click(insertFontPic.BtClip, EventArgs.Empty); break;
            }
        }

        /// <summary>
        /// A menu or tool strip item presses a button of a tool bar of the page shown (the preview
        /// or the picture): that bar takes the index and its handler runs, as for a click on it.
        /// </summary>
        private void PressOnPage(int index, ButtonSelector preview, EventHandler previewHandler, ButtonSelector doc, EventHandler docHandler)
        {
            // Page 0 of tabBar is the preview; any other page uses the document's bar and handler.
            bool onPreview = tabBar.SelectedIndex == 0;
            ButtonSelector bar = onPreview ? preview : doc;
            // The index is set on the bar and its handler is then called with the bar as sender,
            // so the handler reads the index just set.
            bar.SelectedIndex = index;
            (onPreview ? previewHandler : docHandler)(bar, EventArgs.Empty);
        }

        /// <summary>Select mode (the select items) or drag mode: the object tool of the page shown.</summary>
        private void _edit_drag_Click(object sender, EventArgs e)
        {
            // The two select items press index 0 of the object tool; any other sender presses 3.
            int i = sender == _edit_select || sender == t_selcet ? 0 : 3;
            PressOnPage(i, objectTool, objectTool_SelectedIndexChanged, DocobjectTool, DocobjectTool_SelectedIndexChanged);
        }

        /// <summary>Copy, cut (Edit > 剪切) and paste: the edit bar of the page shown.</summary>
        private void _edit_crop_Click(object sender, EventArgs e)
        {
            // t_copy presses 4, t_pase 6 and any other sender 5, matching the edit bar's copy,
            // paste and cut.
            int i = sender == t_copy ? 4 : sender == t_pase ? 6 : 5;
            PressOnPage(i, ToolEdit, toolEdit_SelectedIndexChanged, DoctoolEdit, DoctoolEdit_SelectedIndexChanged);
        }

        private void _edit_delete_Click(object sender, EventArgs e)
        {
            // On the document page the selected document window is used; on the preview a missing
            // surface does nothing.
            AxKoDraw ko = tabBar.SelectedIndex == 0 ? VideoKoDraw : wnds.KoWindows[wnds.SelectedWindowIndex];
            if (ko != null) ko.KoEntityOperate((int)KoEntity.KN_DELETE, 0);
        }

        /// <summary>Back to the preview page, and to preview from a pause through the same ScanOcr action as the pause.</summary>
        private void acquire_Preview_Click(object sender, EventArgs e)
        {
            TabBarSelectedIndex = 0;
            // Only a camera in the pausing state is resumed; otherwise only the page changes.
            if (frame.SelectedCam == null || frame.SelectedCam.VideoStatus != VideoStatus.Pausing) return;
            t_Preview.Checked = true;
            t_StopPreview.Checked = false;
            // Action 2 of ScanOcr is run as a click would, resuming the preview.
            theLowerToolbar.ScanOcr.SelectedIndex = 2;
            scanOcr_SelectedIndexChanged(theLowerToolbar.ScanOcr, EventArgs.Empty);
        }

        /// <summary>View > actual size, fit width and fit to screen, and their tool items: the display scale of the page shown.</summary>
        private void view_aptertoscreen_Click(object sender, EventArgs e)
        {
            // Actual-size senders press 0, fit width 1 and any other sender 2.
            int i = sender == view_zoom100 || sender == t_ActualSize ? 0 : sender == view_zoomfit ? 1 : 2;
            PressOnPage(i, theLowerToolbar.ChangeScreen, BtChangeScreen_SelectedIndexChanged, DoctheLowerToolbar.ChangeScreen, DocChangeScreen_SelectedIndexChanged);
        }

        /// <summary>View > zoom out and zoom in, and their tool items: the zoom of the page shown.</summary>
        private void view_zoomin_Click(object sender, EventArgs e)
        {
            int i = sender == view_zoomin || sender == t_zoomin ? 1 : 0;
            PressOnPage(i, theLowerToolbar.ZoomControl, ZoomControl_SelectedIndexChanged, DoctheLowerToolbar.ZoomControl, DocZoomControl_SelectedIndexChanged);
        }

        /// <summary>View > rotate counter-clockwise and clockwise, and their tool items: a 90° turn of the page shown.</summary>
        private void view_clockwise_Click(object sender, EventArgs e)
        {
            int i = sender == view_clockwise || sender == t_rightRota ? 1 : 0;
            PressOnPage(i, theLowerToolbar.Flip, Flit_SelectedIndexChanged, DoctheLowerToolbar.Flip, DocFlit_SelectedIndexChanged);
        }

        /// <summary>View > horizontal mirror and vertical flip, and their tool items: on the page shown.</summary>
        private void view_mirror_Click(object sender, EventArgs e)
        {
            int i = sender == view_filp || sender == t_filp ? 1 : 0;
            PressOnPage(i, theLowerToolbar.FitMirror, FitMirrow_SelectedIndexChanged, DoctheLowerToolbar.FitMirror, DocFitMirrow_SelectedIndexChanged);
        }

        /// <summary>View > full screen and its tool item: the camera's full screen, or the picture's.</summary>
        private void view_fullscreen_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0) btFullsen_Click(sender, e);
            else DocbtFullsen_Click(sender, e);
        }

        /// <summary>Preview zoom: actual size, fit width, fit view (index 3 is full screen).</summary>
        private void BtChangeScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Network-camera mode has its own zoom handling and ignores the cases below.
            if (IsIPCAM_mode == 0)
            {
                IPCam_BtChangeScreen_SelectedIndexChanged();
                return;
            }
            CamUi ui = frame.SelectedCam;
            if (ui == null) return;
            switch (theLowerToolbar.ChangeScreen.SelectedIndex)
            {
                case 0: ui.WndMode = ZoomMode.Actual; break;
                case 1: ui.WndMode = ZoomMode.FitWidthScale; break;
                case 2: ui.WndMode = ZoomMode.FitSize; break;
                // Index 3 hands over to full screen and returns, so the font is not reapplied for
                // it.
                case 3: btFullsen_Click(theLowerToolbar.BtFullsen, EventArgs.Empty); return;
            }
            // After a zoom change the text font and line widths are given to the drawing window
            // again.
            SetFontSizeAndLineWidth();
        }

        // The preview panel and its screens keep the camera's zoom mode when they change size.
        private void OpenCams_SizeChanged(object sender, EventArgs e)
        {
            foreach (CamUi cam in frame.openCams)
                if (cam.OpenStatus == OpenStatus.Open) cam.WndMode = cam.WndMode;
        }

        private void openCamsScreens0_SizeChanged(object sender, EventArgs e)
        {
            ScreenSizeChanged(0);
        }

        private void openCamsScreens1_SizeChanged(object sender, EventArgs e)
        {
            ScreenSizeChanged(1);
        }

        private void ScreenSizeChanged(int screen)
        {
            foreach (CamUi cam in frame.openCams)
            {
                // Only open cameras whose window sits in this screen are laid out again.
                if (cam.OpenStatus != OpenStatus.Open || cam.ParentWindow != frame.openCams.Screens[screen]) continue;
                // The picture region is updated to the screen's client area before the mode is
                // reapplied, so the layout uses the new size.
                cam.PreRegion = frame.openCams.Screens[screen].ClientRectangle;
                cam.WndMode = cam.WndMode;
            }
        }

        private void Tread_ButtonReset()
        {
            // Layer up and down are one-shot buttons: they do not stay selected.
            Thread.Sleep(200);
            // The button reset runs on the UI thread through BeginInvoke, since this method sleeps
            // and runs apart from it.
            BeginInvoke(new MethodInvoker(delegate
            {
                // bt1 and bt2 are searched anywhere below objectTool; only TipButton controls are
                // deselected.
                foreach (string name in new[] { "bt1", "bt2" })
                    foreach (Control c in objectTool.Controls.Find(name, true))
                        if (c is TipButton) ((TipButton)c).Selected = false;
            }));
        }

        /// <summary>Leaving full screen: the main window is shown again, maximised or not.</summary>
        private void SetMainForm_FullScreen(bool show)
        {
            // Entering full screen (show false) hides the main window; leaving it shows it, brings
            // it forward and restores its maximised or normal size.
            IsFullScreen = !show;
            Visible = show;
            if (show)
            {
                Activate();
                SetMainForm_Max_Min();
            }
        }

        /// <summary>While recording only the recording controls stay usable (the counterpart of Recording_Enabled_True).</summary>
        private void Recording_Enabled_Falsh()
        {
            // Only the preview page is locked; on the document page nothing changes.
            if (tabBar.SelectedIndex != 0) return;
            myToolStrip2.Enabled = myToolStrip3.Enabled = myToolStrip4.Enabled = myToolStrip5.Enabled = false;
            t_Open.Enabled = t_Save.Enabled = t_SaveExcel.Enabled = t_SaveWord.Enabled = t_DelectImage.Enabled = false;
            t_Preview.Enabled = t_StopPreview.Enabled = t_Snapshot.Enabled = t_timerSnapshot.Enabled = false;
            t_record.Enabled = true;
            videoParam.btOneExp.Enabled = videoParam.btOneWB.Enabled = videoParam.btUserWB.Enabled = videoParam.btUserExp.Enabled = false;
            toolStrip1.Enabled = Page0.Enabled = Page3.Enabled = cbVideoDevice.Enabled = false;
            // Tool windows that are not created or already disposed are skipped, and only their
            // direct child controls are disabled.
            foreach (Form f in new Form[] { drawToolform, CrossRulesform, annotationtoolsform, eraserform, Imagefiltersform })
                if (f != null && !f.IsDisposed)
                    foreach (Control c in f.Controls) c.Enabled = false;
        }

        /// <summary>The wireless top-view camera's marker over the preview, while it previews in the window.</summary>
        private void wireeles_top()
        {
            CamUi cam = frame.SelectedCam;
            // The marker is shown only for the top-view flag with a camera that is previewing and
            // not in full screen.
            bool show = Is_WiresssCam_Top_ && cam != null && cam.VideoStatus == VideoStatus.Previewing && cam.ScreenMode != ScreenMode.FullScreen;
            pd_wireeles_top.Visible = show;
            if (show) pd_wireeles_top.BringToFront();
        }

        /// <summary>The stacking window (extended depth of field) with the grabbed preview.</summary>
        private void EDF_Extue()
        {
            // A closed stacking window is created anew, and the grabber thread is started before
            // the window is shown.
            if (fenretroform == null || fenretroform.IsDisposed) fenretroform = new fenretroForm1();
            fenretroInit();
            Open_grabberThread();
            fenretroform.Show();
        }
        #endregion

        #region Document page and album
        /// <summary>The document page: its toolbars, its measurement text and its drawing windows.</summary>
        private void OnRunDocPage(FrameClass frame)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            DoclistThumbnail.Visible = DoctoolEdit.Visible = true;
            tabLowerToolbar.SelectedTab = tabLowerToolbar.TabPages[1];
            // The measurement text is swapped: the preview's is kept in frame and the document's
            // is restored into tbResult.
            frame.VideoSaveMeasuringData = tbResult.Text;
            tbResult.Text = frame.DocSaveMeasuringData;
            // The caret goes to the start with nothing selected.
            tbResult.SelectionStart = tbResult.SelectionLength = 0;
            ReSetInitAlltools();
            t_imagefilters.Enabled = true;
            // The preview's drawing window gets 0 for KoAllowRecvCompasses, and each visible
            // document window gets 1 and is brought to the front.
            if (frame.SelectedCam != null && frame.SelectedCam.KoWnd != null) frame.SelectedCam.KoWnd.KoAllowRecvCompasses(0);
            wnds.BindWindow = true;
            foreach (int i in wnds.VisibleWindowIndex)
            {
                wnds.KoWindows[i].KoAllowRecvCompasses(1);
                wnds.KoWindows[i].BringToFront();
            }
            IsFirstDocPage = false;
        }

        /// <summary>
        /// Filter index i of cbFileTypeFilter, from 1 to 4, names type i - 1 here; index 0 means
        /// every type.
        /// </summary>
        private static readonly string[] AlbumFileTypes = { "Photo", "PDF", "Video", "OCR" };

        /// <summary>The album: every save folder, or only the type the filter names; then the thumbnails.</summary>
        private void Tread_LoadDoc()
        {
            try
            {
                // The folders are in the same order as AlbumFileTypes: filter 2 gives "PDF" with
                // PDFSavePath.
                string[] folders = { frame.PictureSavePath, frame.PDFSavePath, frame.VideoSavePath, frame.OCRSavePath };
                int filter = cbFileTypeFilter.SelectedIndex;
                // No selection (-1), index 0 or an index past the four types loads all four
                // folders.
                if (filter <= 0 || filter > AlbumFileTypes.Length)
                    olv.AddItems2ListView(IntPtr.Zero, folders);
                else
                    olv.AddItems2ListViewType(IntPtr.Zero, AlbumFileTypes[filter - 1], true, folders[filter - 1]);
                olv.LoadDocs2ListView(true);
            }
            catch (Exception) { }
        }

        private void cbFileTypeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            mnRightrefresh_Click(sender, e);
        }

        private void mnRightrefresh_Click(object sender, EventArgs e)
        {
            // Each refresh starts its own background thread, which does not keep the program
            // running at exit; oThread refers to the newest one.
            oThread = new Thread(new ThreadStart(Tread_LoadDoc));
            oThread.IsBackground = true;
            oThread.Start();
        }

        /// <summary>Mails the file picked in the album: it is opened in the document window, then sent.</summary>
        private void mnRightEmail_Click(object sender, EventArgs e)
        {
            if (lvDoc.SelectedItems.Count == 0) return;
            // The file is opened first through the double-click handler, with null event
            // arguments, so SendEmail works on the opened document.
            lvDoc_MouseDoubleClick(lvDoc, null);
            SendEmail();
        }

        private void lvDoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deleting is offered only on the document page with at least one item selected.
            t_DelectImage.Enabled = tabBar.SelectedIndex == 1 && lvDoc.SelectedItems.Count > 0;
        }

        /// <summary>Empties a folder, keeping the folder itself.</summary>
        private void DeleteFolder(string dir)
        {
            // A null, empty or missing folder is left alone.
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) return;
            foreach (string f in Directory.GetFiles(dir))
            {
                // The attributes are reset first, since File.Delete throws for a read-only file.
                File.SetAttributes(f, FileAttributes.Normal);
                File.Delete(f);
            }
            // Subfolders are removed with everything in them.
            foreach (string d in Directory.GetDirectories(dir)) Directory.Delete(d, true);
        }

        /// <summary>24-bit BGR rows from the grabber as a bitmap (the rows stay bottom-up; callers flip).</summary>
        private Image GetImg(byte[] buf, int width, int height, int stride)
        {
            // The buffer must hold height rows of stride bytes; row y of the buffer becomes row y
            // of the bitmap, so the rows stay in the order the grabber gave.
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(buf, y * stride, data.Scan0 + y * data.Stride, Math.Min(stride, width * 3));
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>The character code of the first character (VB Asc).</summary>
        private static int Asc(string s)
        {
            // Null or empty gives 0; "A" gives 65.
            return string.IsNullOrEmpty(s) ? 0 : s[0];
        }

        private static bool Is64Bit()
        {
            // This reports the operating system's bitness, not the process's: a 32-bit process on
            // 64-bit Windows returns true.
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>The serial of the selected G3 camera, read again the way ListCams reads it.</summary>
        private string G3_Get_SN()
        {
            return frame.listCams.G3_Get_SN(frame.SelectedCam);
        }
        #endregion

        #region Tool windows
        private void StyleToolForm(Form f, string text)
        {
            // Owner and TopMost keep the tool window above the main window.
            f.Owner = this;
            f.TopMost = true;
            f.Font = frame.CurFont;
            f.BackColor = measure.BackColor;
            f.ForeColor = ForeColor;
            f.Text = text;
            // Only the form's direct child controls are restyled.
            foreach (Control c in f.Controls)
            {
                c.Font = frame.CurFont;
                c.BackColor = f.BackColor;
                c.ForeColor = ForeColor;
            }
        }

        /// <summary>A floating tool window holding one of the document tools, hidden (not closed) by its close button.</summary>
        private void HostTool(Form f, string text, Control tool, FormClosingEventHandler closing)
        {
            StyleToolForm(f, text);
            f.Controls.Add(tool);
            tool.BackColor = f.BackColor;
            // The tool sits 30 pixels down, and the form ends 2 pixels under it.
            tool.Location = new Point(1, 30);
            f.Height = tool.Bottom + 2;
            // Removing before adding keeps a named handler attached only once however often the
            // window is set up.
            f.FormClosing -= closing;
            f.FormClosing += closing;
        }

        private void DrawToolInit()
        {
            Is_drawToolform_show = true;
            HostTool(drawToolform, Process_drawTools.Text, DocdrawTool, drawToolform_FormClosing);
        }

        private void annotationtoolsFormInit()
        {
            Is_annotationtoolsform_show = true;
            HostTool(annotationtoolsform, process_annotationtools.Text, DocmarkingTools, delegate (object s, FormClosingEventArgs e)
            {
                // Closing is cancelled and the window is hidden, so the tool and its settings stay
                // in place for the next opening.
                Is_annotationtoolsform_show = annotationtoolsform.Visible = false;
                e.Cancel = true;
            });
        }

        private void CrossRulesFormInit()
        {
            Is_CrossRulesform_show = true;
            HostTool(CrossRulesform, m_corss.Text, DoccrossRulesetting, delegate (object s, FormClosingEventArgs e)
            {
                Is_CrossRulesform_show = CrossRulesform.Visible = false;
                e.Cancel = true;
            });
        }

        /// <summary>The stitching or stacking tool has ended: its polling stops and the grabbed preview closes.</summary>
        private void proc_Exited(object sender, EventArgs e)
        {
            // The polling thread is aborted if it is still running.
            if (PinjeoThread != null && PinjeoThread.IsAlive) PinjeoThread.Abort();
            // Exited is raised on a thread-pool thread, so closing the grabber goes through
            // BeginInvoke onto the UI thread.
            BeginInvoke(new MethodInvoker(Close_grabberThread));
        }

        private void tsmnHelp_Click(object sender, EventArgs e)
        {
            // The help file is Help\<product name>.pdf under the program's folder; when it is
            // missing nothing happens.
            string help = Path.Combine(Application.StartupPath, "Help", frame.AppProductName + ".pdf");
            if (File.Exists(help)) Process.Start(help);
        }
        #endregion

        #region Stacking window (fenretroform)
        /// <summary>A preview frame from the grabber, upright.</summary>
        private Bitmap GrabFrame()
        {
            int w = 0, h = 0;
            // The grabber buffer is sized from the preview resolution: 1920 × 1080 needs 1920 × 3
            // × 1080 = 6 220 800 bytes; the caller has to have checked that a camera is selected.
            ReadResToInt(frame.SelectedCam.PreviewRes, ref w, ref h);
            byte[] buf = new byte[w * 3 * h];
            oDshowEx.GrabberImageData(frame.SelectedCam.DevPtr, buf);
            Image img = GetImg(buf, w, h, w * 3);
            // Rotating 180° with an X flip is a vertical flip, turning the bottom-up rows upright.
            img.RotateFlip(RotateFlipType.Rotate180FlipX);
            return (Bitmap)img;
        }

        /// <summary>Takes a frame into the stack folder and its list.</summary>
        private string StackSnapshot()
        {
            if (frame.SelectedCam == null) return null;
            // The counter is incremented before naming, so the first frame is Image1.jpg.
            edfoCount++;
            string path = EDFO_wfile + "\\Image" + edfoCount + ".jpg";
            using (Bitmap b = GrabFrame()) b.Save(path, ImageFormat.Jpeg);
            // Each saved frame is also listed in the stacking window's list.
            EDFOolv.LoadDoc2ListView(path, IntPtr.Zero);
            return path;
        }

        private void fenretroform_btSnapshot_Click(object sender, EventArgs e)
        {
            StackSnapshot();
        }

        /// <summary>Takes a frame and stacks it onto the composite, keeping the sharper pixel of the two.</summary>
        private void fenretroform_btcayonghe_Click(object sender, EventArgs e)
        {
            string path = StackSnapshot();
            if (path == null) return;
            // The frame is read back from the file just saved, so the composite is built from the
            // JPEG as stored.
            Bitmap shot = (Bitmap)Image.FromFile(path);
            // The first frame becomes the composite as a copy, since a bitmap from Image.FromFile
            // keeps its file open until disposed; later frames are merged with StackSharper.
            fenretro_img = fenretro_img == null ? new Bitmap(shot) : StackSharper((Bitmap)fenretro_img, shot);
            shot.Dispose();
            temp_count++;
            // Each composite is saved under a new number in the temporary folder, and its path is
            // recorded.
            string composite = Path.Combine(tmeppath, "fenretro" + temp_count + ".jpg");
            fenretro_img.Save(composite, ImageFormat.Jpeg);
            Savefenretrofeilename.Add(composite);
            fenretroform.pictureBox3.Image = fenretro_img;
        }

        private static Bitmap StackSharper(Bitmap a, Bitmap b)
        {
            // The result has the smaller width and height of the two images.
            int w = Math.Min(a.Width, b.Width), h = Math.Min(a.Height, b.Height);
            byte[] pa = Pixels(a, w, h), pb = Pixels(b, w, h), po = new byte[pa.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int i = (y * w + x) * 3;
                    // At each pixel the frame with the larger Laplacian wins; on a tie the
                    // composite's pixel is kept.
                    bool useB = Sharpness(pb, x, y, w, h) > Sharpness(pa, x, y, w, h);
                    Array.Copy(useB ? pb : pa, i, po, i, 3);
                }
            Bitmap result = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            BitmapData d = result.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            // po holds tightly packed rows of w × 3 bytes, copied into the bitmap row by row since
            // its rows may be longer.
            for (int y = 0; y < h; y++) Marshal.Copy(po, y * w * 3, d.Scan0 + y * d.Stride, w * 3);
            result.UnlockBits(d);
            return result;
        }

        private static byte[] Pixels(Bitmap b, int w, int h)
        {
            byte[] p = new byte[w * h * 3];
            // The bitmap is read as 24-bit pixels whatever its own format, and the rows are packed
            // without padding.
            BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < h; y++) Marshal.Copy(d.Scan0 + y * d.Stride, p, y * w * 3, w * 3);
            b.UnlockBits(d);
            return p;
        }

        /// <summary>The absolute Laplacian of the brightness at (x, y).</summary>
        private static int Sharpness(byte[] p, int x, int y, int w, int h)
        {
            Func<int, int, int> g = (px, py) =>
            {
                // Coordinates are clamped into the image, so at the edges the border pixel stands
                // in for the missing neighbour.
                int i = (Math.Max(0, Math.Min(h - 1, py)) * w + Math.Max(0, Math.Min(w - 1, px))) * 3;
                // Brightness is the sum of the three channels, 0 to 765.
                return p[i] + p[i + 1] + p[i + 2];
            };
            // Example: a centre of 300 with four neighbours of 200 gives |1200 - 800| = 400; an
            // even area gives 0.
            return Math.Abs(4 * g(x, y) - g(x - 1, y) - g(x + 1, y) - g(x, y - 1) - g(x, y + 1));
        }

        /// <summary>Every frame of the stack folder into the picture folder and the album.</summary>
        private void fenretroform_btoutputAllImage_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(EDFO_wfile)) return;
            // Only .jpg files are exported, and a file of the same name in the picture folder is
            // overwritten.
            foreach (string f in Directory.GetFiles(EDFO_wfile, "*.jpg"))
            {
                string target = Path.Combine(frame.PictureSavePath, Path.GetFileName(f));
                File.Copy(f, target, true);
                olv.LoadDoc2ListView(target, IntPtr.Zero);
            }
        }
        #endregion

        #region Designer handlers
        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            // The floating tool windows stay where they are while the window is dragged.
            SetMainForm_Max_Min();
        }

        private void t_zoomdisp_DropDownOpening(object sender, EventArgs e)
        {
            // The document page shows its zoom bar's value; the preview shows the camera's zoom
            // rate, with 99 shown as 100.
            if (tabBar.SelectedIndex != 0)
                t_zoomdisp.Text = DoctheLowerToolbar.Tezoom.Value + "%";
            else if (frame.SelectedCam != null)
                t_zoomdisp.Text = (frame.SelectedCam.GetZoomRateToKodraw == 99 ? 100 : frame.SelectedCam.GetZoomRateToKodraw) + "%";
        }

        // The messages centred on the preview stay centred.
        private void spEx3_Panel1_SizeChanged(object sender, EventArgs e)
        {
            Control p = spEx3.Panel1;
            // Both controls are centred: a 200 × 40 control in an 800 × 600 panel goes to (300,
            // 280).
            foreach (Control c in new Control[] { lbWiFiConond, textProgressBar1 })
                c.Location = new Point(p.Width / 2 - c.Width / 2, p.Height / 2 - c.Height / 2);
        }

        // A network camera's picture keeps its zoom mode in the resized panel.
        private void spEx3_Panel1_Resize(object sender, EventArgs e)
        {
            // Only in network-camera mode with an open channel.
            if (IsIPCAM_mode == 0 && Select_hOpenChannel != IntPtr.Zero) IPCam_BtChangeScreen_SelectedIndexChanged();
        }

        private void pb_SSKDK0_SizeChanged(object sender, EventArgs e)
        {
            IPCam_ActiveVideoDraw();
        }

        private void pb_SSKDK0_LocationChanged(object sender, EventArgs e)
        {
            IPCam_ActiveVideoDraw();
        }

        /// <summary>The drawing layer of a network camera follows the picture panel.</summary>
        private void IPCam_ActiveVideoDraw()
        {
            // Nothing is done outside network-camera mode or before the panel has a window handle.
            if (IsIPCAM_mode != 0 || !pb_SSKDK0.IsHandleCreated) return;
            RECT r = new RECT();
            // GetWindowRect gives the panel's rectangle in screen coordinates; width and height
            // come from its right and bottom minus its left and top.
            GetWindowRect(pb_SSKDK0.Handle, ref r);
            MultipleScreen.KoActiveAnyVideoDrawWnd((int)Handle, r.Left, r.Top, r.Right - r.Left, r.Bottom - r.Top);
        }

        private void IPCam_MultipleScreen_KoInit()
        {
            // After half a second the surface is attached on the UI thread, put in video-measure
            // mode and given the stored zoom of video 0, which IPCamOnInit sets to 100.
            Thread.Sleep(500);
            BeginInvoke(new MethodInvoker(delegate
            {
                IPCam_ActiveVideoDraw();
                if (MultipleScreen.KoGetWorkingMode() != EDrawMode.mdVideoMeasure) MultipleScreen.KoSetWorkingMode(EDrawMode.mdVideoMeasure);
                IPCamZoomValue(videoInfo[0].ZoomValue, 0, pb_SSKDK0);
            }));
        }

        private void panelEx2_SizeChanged(object sender, EventArgs e)
        {
            // A docked TabPicMes is left to its docking; otherwise it fills panelEx2 above
            // panelEx3.
            if (TabPicMes.Dock != DockStyle.None) return;
            TabPicMes.Location = new Point(0, 0);
            TabPicMes.Width = panelEx2.Width;
            // Example: panelEx2 500 high and panelEx3 120 high give TabPicMes 380 pixels, with
            // panelEx3 starting at y 380.
            TabPicMes.Height = panelEx2.Height - panelEx3.Height;
            panelEx3.Location = new Point(0, TabPicMes.Height);
            panelEx3.Width = panelEx2.Width;
        }

        private void cbVideoDevice_DropDown(object sender, EventArgs e)
        {
            // The devices are enumerated again at each opening of the list, so a newly attached
            // camera shows up.
            EnumVideoDevice(frame);
        }

        private void MenuFile_DropDownOpening(object sender, EventArgs e)
        {
            bool doc = tabBar.SelectedIndex != 0;
            // Saving, PDF and printing need the document page; importing and exporting video
            // parameters need the preview page and a selected camera.
            btFileMenu1SavePicture.Enabled = btFileMenu1SaveAs.Enabled = btFileMenu1PDF.Enabled = doc;
            btFileMenu1PrintSetting.Enabled = btFileMenu1PrintPre.Enabled = btFileMenu1Print.Enabled = doc;
            btInputVideoParam.Enabled = btoutputVideoParam.Enabled = !doc && frame.SelectedCam != null;
        }

        // Test button "receive packets": listens for Wi-Fi camera answers.
        private void button3_Click_2(object sender, EventArgs e)
        {
            // Each click starts one asynchronous receive; Received gets the client back as the
            // state object.
            udpServer.BeginReceive(new AsyncCallback(Received), udpServer);
        }

        /// <summary>A calibration picked in the list becomes the one the measurements use.</summary>
        private void cbSelectDiaoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id;
            // The id is the item's text before the first underscore: "3_name" gives 3; an item
            // without a number there is ignored.
            if (cbSelectDiaoding.SelectedItem == null || !int.TryParse(cbSelectDiaoding.SelectedItem.ToString().Split('_')[0], out id)) return;
            // The preview and the document use the same calibration, and the unit's name and the
            // measurements follow it.
            VideoIdflag = DocIdflag = id;
            ChangDemarcateUnitName();
            measurecbMeasureUnit_SelectedIndexChanged(cbMeasureUnit, EventArgs.Empty);
        }
        #endregion

        /// <summary>Messages of the camera's video window: device arrival and removal go to OnDeviceHotPlug.</summary>
        private void UserWndProc(ref Message m)
        {
            OnDeviceHotPlug(m);
        }

        #region Hardware button (outside library of the ProScope camera)
        /// <summary>
        /// The button library's functions use the C calling convention.
        /// </summary>
        [DllImport("ProScopeButton", CallingConvention = CallingConvention.Cdecl)]
        private static extern void RegisterButtonCallback(CallbackDelegate callback);
        [DllImport("ProScopeButton", CallingConvention = CallingConvention.Cdecl)]
        private static extern void StartButtonPressDetection();

        private void RegisterCallbackForButtonPress(CallbackDelegate callback)
        {
            buttonPressCallback = callback;     // held while the library may call it
            RegisterButtonCallback(buttonPressCallback);
        }
        #endregion
    }
}
