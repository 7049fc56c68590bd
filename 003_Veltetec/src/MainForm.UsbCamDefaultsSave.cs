/*
 * Turns the default picture settings reported by the selected USB camera into stored defaults for
 * three setting groups, and saves them to the product's INI file. The camera's six numeric
 * defaults are brightness, contrast, saturation, sharpness, gamma and gain. They are copied into
 * the GongYe, ShenWu and ShenWu_2 fields, while auto white balance and auto exposure are forced on
 * and B, R and exposure are set to zero; when is_wx32 is set, the values are also mirrored into
 * xw32_ fields. The eighteen numbers are then compared with the copy stored in the VideoParam
 * section of the INI file. If any differ, the G3 or xw32 section is rewritten and the VideoParam
 * copy is refreshed. All of this depends on IsG3_FW: when it is false, only the Delay calls run
 * and neither the fields nor the file change.
 */
namespace Veltetec
{
    using AppSetZentatoId;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NPOI.HPSF;
    using NPOI.HSSF.UserModel;
    using NPOI.POIFS.FileSystem;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO.Ports;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using System.Xml.Serialization;



    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Real work happens only when IsG3_FW is true, and is_wx32 then picks one of two branches
        /// at each stage. Without is_wx32, the G3_ fields are updated and the G3 INI section may be
        /// written. With it, the G3_ fields are still set in memory, but only the xw32_ keys are
        /// compared and only the xw32 section is written. frame and frame.SelectedCam must be
        /// non-null whenever IsG3_FW is true, because every camera read dereferences them and would
        /// otherwise throw NullReferenceException. The method returns nothing; its effects are the
        /// fields and the INI file.
        /// </summary>
        private void Red1200UsbCameraVideoPam_writeINI()
        {
            // Delay runs unconditionally here and again before each of the next two groups. A call
            // with IsG3_FW false therefore still makes three Delay(1) calls, even though none of
            // the assignments or file operations run.
            Delay(1);
            // Plain G3 case: the six numeric defaults come straight from the camera and the other
            // five settings are fixed constants. The group therefore does not depend on anything
            // stored earlier. These fields are later turned into text with ToString and compared
            // with the VideoParam copy.
            if (IsG3_FW && !is_wx32)
            {
                //工业
                G3_GongYe_Brightness_DefalutVal = (frame.SelectedCam.Brightness.DefalutVal);
                // Each numeric field reads its own camera property. The same six properties feed
                // all three groups, so the GongYe, ShenWu and ShenWu_2 numbers are rebuilt from
                // one camera on every call.
                G3_GongYe_Contrast_DefalutVal = (frame.SelectedCam.Contrast.DefalutVal);
                G3_GongYe_Saturation_DefalutVal = (frame.SelectedCam.Saturation.DefalutVal);
                G3_GongYe_Sharpness_DefalutVal = (frame.SelectedCam.Sharpness.DefalutVal);
                G3_GongYe_Gamma_DefalutVal = (frame.SelectedCam.Gamma.DefalutVal);
                G3_GongYe_Gain_DefalutVal = (frame.SelectedCam.Gain.DefalutVal);
                // Auto white balance is forced on and the manual B and R channels are reset to 0,
                // whatever the camera reports. These fixed settings are not part of the later
                // change check.
                G3_GongYe_autoWhiteBalance_DefalutVal = true;
                G3_GongYe_B_DefalutVal = 0;
                G3_GongYe_R_DefalutVal = 0;

                // Auto exposure is switched on and the exposure value cleared to 0, matching the
                // white balance reset. Any manual exposure held in this field is discarded each
                // time the defaults are rebuilt.
                G3_GongYe_autoExposure_DefalutVal = true;
                G3_GongYe_Exposure_DefalutVal = 0;
            }
            else if (IsG3_FW && is_wx32)
            {
                //工业
                G3_GongYe_Brightness_DefalutVal = xw32_GongYe_Brightness_DefalutVal = (frame.SelectedCam.Brightness.DefalutVal);
                // Chained assignment: the camera value is first stored in the xw32_ field, and
                // that result is then stored in the G3_ field, so both fields hold the same
                // number. For example, a camera contrast default of 50 leaves both
                // xw32_GongYe_Contrast_DefalutVal and G3_GongYe_Contrast_DefalutVal at 50. Only
                // the xw32_ copy is compared with the INI later in this branch.
                G3_GongYe_Contrast_DefalutVal = xw32_GongYe_Contrast_DefalutVal = (frame.SelectedCam.Contrast.DefalutVal);
                G3_GongYe_Saturation_DefalutVal = xw32_GongYe_Saturation_DefalutVal = (frame.SelectedCam.Saturation.DefalutVal);
                G3_GongYe_Sharpness_DefalutVal = xw32_GongYe_Sharpness_DefalutVal = (frame.SelectedCam.Sharpness.DefalutVal);
                G3_GongYe_Gamma_DefalutVal = xw32_GongYe_Gamma_DefalutVal = (frame.SelectedCam.Gamma.DefalutVal);
                G3_GongYe_Gain_DefalutVal = xw32_GongYe_Gain_DefalutVal = (frame.SelectedCam.Gain.DefalutVal);
                // The fixed settings are chained the same way, so the xw32_ white balance and B
                // and R fields start at true and 0, like the G3_ ones.
                G3_GongYe_autoWhiteBalance_DefalutVal = xw32_GongYe_autoWhiteBalance_DefalutVal = true;
                G3_GongYe_B_DefalutVal = xw32_GongYe_B_DefalutVal = 0;
                G3_GongYe_R_DefalutVal = xw32_GongYe_R_DefalutVal = 0;

                G3_GongYe_autoExposure_DefalutVal = xw32_GongYe_autoWhiteBalance_DefalutVal = true;
                // Exposure 0 is chained into both the G3_ and xw32_ GongYe fields.
                G3_GongYe_Exposure_DefalutVal = xw32_GongYe_Exposure_DefalutVal = 0;
            }

            // Second Delay, before the ShenWu group is built.
            Delay(1);
            // The ShenWu group uses the same branch test as the GongYe group, so both always take
            // the same branch within one call.
            if (IsG3_FW && !is_wx32)
            {
                // The six camera properties are read again here rather than copied from the GongYe
                // fields; the ShenWu fields take whatever the camera returns at this point.
                G3_ShenWu_Brightness_DefalutVal = (frame.SelectedCam.Brightness.DefalutVal);
                G3_ShenWu_Contrast_DefalutVal = (frame.SelectedCam.Contrast.DefalutVal);
                G3_ShenWu_Saturation_DefalutVal = (frame.SelectedCam.Saturation.DefalutVal);
                G3_ShenWu_Sharpness_DefalutVal = (frame.SelectedCam.Sharpness.DefalutVal);
                G3_ShenWu_Gamma_DefalutVal = (frame.SelectedCam.Gamma.DefalutVal);
                G3_ShenWu_Gain_DefalutVal = (frame.SelectedCam.Gain.DefalutVal);
                // Same fixed white balance and channel reset as the GongYe group.
                G3_ShenWu_autoWhiteBalance_DefalutVal = true;
                G3_ShenWu_B_DefalutVal = 0;
                G3_ShenWu_R_DefalutVal = 0;

                G3_ShenWu_autoExposure_DefalutVal = true;
                G3_ShenWu_Exposure_DefalutVal = 0;
            }
            else if (IsG3_FW && is_wx32)
            {
                // wx32 variant of the ShenWu group: the G3_ and xw32_ ShenWu fields receive the
                // same camera values through chained assignment.
                G3_ShenWu_Brightness_DefalutVal = xw32_ShenWu_Brightness_DefalutVal = (frame.SelectedCam.Brightness.DefalutVal);
                G3_ShenWu_Contrast_DefalutVal = xw32_ShenWu_Contrast_DefalutVal = (frame.SelectedCam.Contrast.DefalutVal);
                G3_ShenWu_Saturation_DefalutVal = xw32_ShenWu_Saturation_DefalutVal = (frame.SelectedCam.Saturation.DefalutVal);
                G3_ShenWu_Sharpness_DefalutVal = xw32_ShenWu_Sharpness_DefalutVal = (frame.SelectedCam.Sharpness.DefalutVal);
                G3_ShenWu_Gamma_DefalutVal = xw32_ShenWu_Gamma_DefalutVal = (frame.SelectedCam.Gamma.DefalutVal);
                G3_ShenWu_Gain_DefalutVal = xw32_ShenWu_Gain_DefalutVal = (frame.SelectedCam.Gain.DefalutVal);
                // The fixed white balance and channel values are chained into both ShenWu field
                // sets.
                G3_ShenWu_autoWhiteBalance_DefalutVal = xw32_ShenWu_autoWhiteBalance_DefalutVal = true;
                G3_ShenWu_B_DefalutVal = xw32_ShenWu_B_DefalutVal = 0;
                G3_ShenWu_R_DefalutVal = xw32_ShenWu_R_DefalutVal = 0;

                // Auto exposure on and exposure 0 go to both the G3_ and xw32_ ShenWu fields.
                G3_ShenWu_autoExposure_DefalutVal = xw32_ShenWu_autoExposure_DefalutVal = true;
                G3_ShenWu_Exposure_DefalutVal = xw32_ShenWu_Exposure_DefalutVal = 0;
            }


            // Third Delay, before the ShenWu_2 group is built from the same six camera properties.
            Delay(1);
            // The branch test is repeated once more, so all three groups in one call are built in
            // the same mode.
            if (IsG3_FW && !is_wx32)
            {
                // The ShenWu_2 numbers set here are the last six of the eighteen values later
                // compared, one-to-one, with the VideoParam copy.
                G3_ShenWu_2_Brightness_DefalutVal = (frame.SelectedCam.Brightness.DefalutVal);
                G3_ShenWu_2_Contrast_DefalutVal = (frame.SelectedCam.Contrast.DefalutVal);
                G3_ShenWu_2_Saturation_DefalutVal = (frame.SelectedCam.Saturation.DefalutVal);
                G3_ShenWu_2_Sharpness_DefalutVal = (frame.SelectedCam.Sharpness.DefalutVal);
                G3_ShenWu_2_Gamma_DefalutVal = (frame.SelectedCam.Gamma.DefalutVal);
                G3_ShenWu_2_Gain_DefalutVal = (frame.SelectedCam.Gain.DefalutVal);
                G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                G3_ShenWu_2_B_DefalutVal = 0;
                G3_ShenWu_2_R_DefalutVal = 0;

                G3_ShenWu_2_autoExposure_DefalutVal = true;
                G3_ShenWu_2_Exposure_DefalutVal = 0;
            }
            else if (IsG3_FW && is_wx32)
            {
                // In the wx32 variant, each numeric ShenWu_2 value is chained into both field
                // sets. The xw32_ShenWu_2 numbers compared below therefore equal the G3_ ones.
                G3_ShenWu_2_Brightness_DefalutVal = xw32_ShenWu_2_Brightness_DefalutVal = (frame.SelectedCam.Brightness.DefalutVal);
                G3_ShenWu_2_Contrast_DefalutVal = xw32_ShenWu_2_Contrast_DefalutVal = (frame.SelectedCam.Contrast.DefalutVal);
                G3_ShenWu_2_Saturation_DefalutVal = xw32_ShenWu_2_Saturation_DefalutVal = (frame.SelectedCam.Saturation.DefalutVal);
                G3_ShenWu_2_Sharpness_DefalutVal = xw32_ShenWu_2_Sharpness_DefalutVal = (frame.SelectedCam.Sharpness.DefalutVal);
                G3_ShenWu_2_Gamma_DefalutVal = xw32_ShenWu_2_Gamma_DefalutVal = (frame.SelectedCam.Gamma.DefalutVal);
                G3_ShenWu_2_Gain_DefalutVal = xw32_ShenWu_2_Gain_DefalutVal = (frame.SelectedCam.Gain.DefalutVal);
                // Auto white balance is chained into both ShenWu_2 field sets.
                G3_ShenWu_2_autoWhiteBalance_DefalutVal = xw32_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                G3_ShenWu_2_B_DefalutVal = 0;
                G3_ShenWu_2_R_DefalutVal = 0;

                G3_ShenWu_2_autoExposure_DefalutVal = xw32_ShenWu_2_autoExposure_DefalutVal = true;
                G3_ShenWu_2_Exposure_DefalutVal = 0;
            }


            // isChange starts false and is set only by a failed comparison in whichever branch
            // runs. It alone decides whether anything is written, so when the stored copy already
            // matches, the INI file is left untouched.
            bool isChange = false;
            // Plain G3 saving: the G3_ fields are compared with their copy under VideoParam. Both
            // the G3 section and that copy are written only when at least one value differs.
            if (IsG3_FW && !is_wx32)
            {
                // Each read takes section VideoParam, a key named after the field, and the product
                // INI path. The path is SettingIniFilePath, then \setting\app\, then
                // frame.AppProductName, then .ini; for a product name X the file is
                // \setting\app\X.ini under that folder. The path is rebuilt on every call rather
                // than kept in a variable.
                string str_v1 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v2 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v3 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v4 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v5 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v6 = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                // str_v7 to str_v12 hold the stored ShenWu values. The numbering runs on across
                // groups, so the comparison below pairs each string with its field by position.
                string str_v7 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v8 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v9 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v10 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v11 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v12 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                // str_v13 to str_v18 hold the stored ShenWu_2 values. Together that makes eighteen
                // reads: six numeric settings times three groups. All eighteen are read before any
                // comparison, so a mismatch in the first key does not skip the later reads.
                string str_v13 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v14 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v15 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v16 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v17 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v18 = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");




                // Each check is a plain string comparison between the stored text and the field's
                // ToString, so a value counts as unchanged only if the text matches exactly.
                // Example: the stored value is 30 and the camera now reports 32; "32" != "30", so
                // the condition is true. Stored text in any other form, such as with leading zeros
                // or spaces, also counts as changed. The || chain stops at the first mismatch.
                if (str_v1 != G3_GongYe_Brightness_DefalutVal.ToString() ||
                 str_v2 != G3_GongYe_Contrast_DefalutVal.ToString() ||
                 str_v3 != G3_GongYe_Saturation_DefalutVal.ToString() ||
                 str_v4 != G3_GongYe_Sharpness_DefalutVal.ToString() ||
                 str_v5 != G3_GongYe_Gamma_DefalutVal.ToString() ||
                 str_v6 != G3_GongYe_Gain_DefalutVal.ToString() ||
                  str_v7 != G3_ShenWu_Brightness_DefalutVal.ToString() ||
                 str_v8 != G3_ShenWu_Contrast_DefalutVal.ToString() ||
                 str_v9 != G3_ShenWu_Saturation_DefalutVal.ToString() ||
                 str_v10 != G3_ShenWu_Sharpness_DefalutVal.ToString() ||
                 str_v11 != G3_ShenWu_Gamma_DefalutVal.ToString() ||
                 str_v12 != G3_ShenWu_Gain_DefalutVal.ToString() ||
                  str_v13 != G3_ShenWu_2_Brightness_DefalutVal.ToString() ||
                 str_v14 != G3_ShenWu_2_Contrast_DefalutVal.ToString() ||
                 str_v15 != G3_ShenWu_2_Saturation_DefalutVal.ToString() ||
                 str_v16 != G3_ShenWu_2_Sharpness_DefalutVal.ToString() ||
                 str_v17 != G3_ShenWu_2_Gamma_DefalutVal.ToString() ||
                 str_v18 != G3_ShenWu_2_Gain_DefalutVal.ToString()
                 )

                {
                    // One mismatch among the eighteen is enough. The writes below do not track
                    // which group changed and rewrite all three groups.
                    isChange = true;
                }




                // Writing happens in two passes: first the live values in section G3, then the
                // VideoParam copy. The copy is written last, from the same field values, with the
                // same path string used for the reads. A later call with unchanged camera defaults
                // therefore finds every string equal and writes nothing, provided the reads return
                // what was written.
                if (isChange)
                {
                    // GongYe live values: the six numbers copied from the camera, each stored
                    // under a key ending in _Val rather than _DefalutVal.
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Brightness_Val", G3_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Contrast_Val", G3_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Saturation_Val", G3_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Sharpness_Val", G3_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Gamma_Val", G3_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Gain_Val", G3_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // The fixed settings are written as literal text, not from the fields. "true"
                    // is lowercase here, whereas bool.ToString would give "True", and "0" is
                    // written for B, R and exposure. Calling ToString on a string literal returns
                    // that same string, so these calls change nothing.
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_GongYe_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // ShenWu live values follow the same eleven-key pattern: six numbers from the
                    // fields, then the five fixed texts.
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Brightness_Val", G3_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Contrast_Val", G3_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Saturation_Val", G3_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Sharpness_Val", G3_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gamma_Val", G3_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gain_Val", G3_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // ShenWu_2 live values complete the G3 section: 33 keys in all, eleven per
                    // group.
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Brightness_Val", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Contrast_Val", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Saturation_Val", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Sharpness_Val", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gamma_Val", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gain_Val", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");

                    // The stored copy is refreshed to match what was just written. These are
                    // exactly the eighteen keys read above, so the next comparison sees the new
                    // numbers. Only the numeric defaults are stored here; the five fixed settings
                    // have no stored copy and are never compared.
                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Brightness_DefalutVal", G3_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Contrast_DefalutVal", G3_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Saturation_DefalutVal", G3_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Sharpness_DefalutVal", G3_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Gamma_DefalutVal", G3_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Gain_DefalutVal", G3_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    // ShenWu keys of the stored copy, written in the same order in which they were
                    // read.
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Brightness_DefalutVal", G3_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Contrast_DefalutVal", G3_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Saturation_DefalutVal", G3_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", G3_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gamma_DefalutVal", G3_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gain_DefalutVal", G3_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                    // ShenWu_2 keys; once these are written, all eighteen keys that were read hold
                    // the current field text.
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", G3_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", G3_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", G3_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", G3_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", G3_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", G3_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                }
            }
            else if (IsG3_FW && is_wx32)
            {
                // The wx32 branch reads its stored copy under xw32_ key names in the same
                // VideoParam section. The G3 and wx32 copies can therefore sit side by side in one
                // file without overwriting each other.
                string str_v1 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v2 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v3 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v4 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v5 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v6 = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                // str_v7 to str_v12 hold the stored xw32 ShenWu values.
                string str_v7 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v8 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v9 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v10 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v11 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v12 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                // str_v13 to str_v18 hold the stored xw32 ShenWu_2 values, completing the eighteen
                // reads for this branch.
                string str_v13 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v14 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v15 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v16 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v17 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                string str_v18 = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");





                // The comparison uses the xw32_ fields, not the G3_ ones, so the xw32_ copies set
                // earlier decide whether the xw32 section is rewritten. The G3_ fields changed in
                // memory in this mode are not compared or written anywhere in this method. The
                // same exact-text rule applies: for example, a stored "30" against a field of 32
                // counts as a change.
                if (str_v1 != xw32_GongYe_Brightness_DefalutVal.ToString() ||
                 str_v2 != xw32_GongYe_Contrast_DefalutVal.ToString() ||
                 str_v3 != xw32_GongYe_Saturation_DefalutVal.ToString() ||
                 str_v4 != xw32_GongYe_Sharpness_DefalutVal.ToString() ||
                 str_v5 != xw32_GongYe_Gamma_DefalutVal.ToString() ||
                 str_v6 != xw32_GongYe_Gain_DefalutVal.ToString() ||
                  str_v7 != xw32_ShenWu_Brightness_DefalutVal.ToString() ||
                 str_v8 != xw32_ShenWu_Contrast_DefalutVal.ToString() ||
                 str_v9 != xw32_ShenWu_Saturation_DefalutVal.ToString() ||
                 str_v10 != xw32_ShenWu_Sharpness_DefalutVal.ToString() ||
                 str_v11 != xw32_ShenWu_Gamma_DefalutVal.ToString() ||
                 str_v12 != xw32_ShenWu_Gain_DefalutVal.ToString() ||
                  str_v13 != xw32_ShenWu_2_Brightness_DefalutVal.ToString() ||
                 str_v14 != xw32_ShenWu_2_Contrast_DefalutVal.ToString() ||
                 str_v15 != xw32_ShenWu_2_Saturation_DefalutVal.ToString() ||
                 str_v16 != xw32_ShenWu_2_Sharpness_DefalutVal.ToString() ||
                 str_v17 != xw32_ShenWu_2_Gamma_DefalutVal.ToString() ||
                 str_v18 != xw32_ShenWu_2_Gain_DefalutVal.ToString()
                 )

                {
                    // As in the G3 branch, a single mismatch triggers a rewrite of all three xw32
                    // groups.
                    isChange = true;
                }


                // Same two-pass order as the G3 branch: live values go into section xw32 first,
                // then the xw32_ keys of the stored copy are refreshed. A repeated call with the
                // same camera defaults therefore writes nothing.
                if (isChange)
                {
                    // xw32 GongYe live values, written from the xw32_ fields under keys ending in
                    // _Val.
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Brightness_Val", xw32_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Contrast_Val", xw32_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Saturation_Val", xw32_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Sharpness_Val", xw32_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gamma_Val", xw32_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gain_Val", xw32_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // The fixed settings are again written as the literal texts "true" and "0",
                    // not from the xw32_ fields, so the file gets these values whatever those
                    // fields contain.
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // xw32 ShenWu live values, with the same eleven-key layout.
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Brightness_Val", xw32_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Contrast_Val", xw32_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Saturation_Val", xw32_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Sharpness_Val", xw32_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gamma_Val", xw32_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gain_Val", xw32_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    // xw32 ShenWu_2 live values; the xw32 section ends up with 33 keys, like the
                    // G3 section.
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Brightness_Val", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Contrast_Val", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Saturation_Val", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Sharpness_Val", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gamma_Val", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gain_Val", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_B_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_R_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoExposure_Val", "true".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Exposure_Val", "0".ToString(), AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini");



                    // The xw32_ stored copy under VideoParam is refreshed with the values just
                    // written, matching the eighteen keys read at the start of this branch and
                    // using the same path string.
                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Brightness_DefalutVal", xw32_GongYe_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Contrast_DefalutVal", xw32_GongYe_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Saturation_DefalutVal", xw32_GongYe_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Sharpness_DefalutVal", xw32_GongYe_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Gamma_DefalutVal", xw32_GongYe_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Gain_DefalutVal", xw32_GongYe_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    // ShenWu keys of the xw32_ stored copy.
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", xw32_ShenWu_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", xw32_ShenWu_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", xw32_ShenWu_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", xw32_ShenWu_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", xw32_ShenWu_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gain_DefalutVal", xw32_ShenWu_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    // ShenWu_2 keys; once written, all eighteen xw32_ stored keys agree with the
                    // fields, so the next comparison finds no change unless the camera defaults
                    // differ.
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", xw32_ShenWu_2_Brightness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", xw32_ShenWu_2_Contrast_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", xw32_ShenWu_2_Saturation_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", xw32_ShenWu_2_Gamma_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", xw32_ShenWu_2_Gain_DefalutVal.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                }
            }
        }





    }
}
