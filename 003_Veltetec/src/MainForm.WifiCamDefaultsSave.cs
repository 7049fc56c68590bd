using System.Net.NetworkInformation;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Json;
using System.Windows.Forms.Layout;
using AxKoDrawLib;
using Veltetec;
using Veltetec.Properties;
using System.Net.Sockets;
using System.Security.Cryptography;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using System.Runtime.InteropServices.ComTypes;
using System.Net.Mail;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, IMessageFilter
	{

		#region　ddd_wifi_get
          /// <summary>
          /// Pulls the live picture settings from the selected camera and, for G3 firmware, makes
          /// them the stored defaults for the current working mode. The stored values are rewritten
          /// only when the camera's values differ from what the settings file already holds.
          /// </summary>
          private void ddd_wifi_get()
	       {
               CamUi c = frame.SelectedCam;
               // With no camera selected there is nothing to read, so the method returns before
               // the final Get_G3_xw32_Val call.
               if (c == null) return;
               // USB cameras use their own read-and-save routine and skip all of the wifi mode
               // handling below.
               if (Is_1200UsbCamera)
               {
                           Red1200UsbCameraVideoPam_writeINI();
               }
               else
               {
                   //测试刷新读取视频参数
                   frame.SelectedCam.Aperture.Val = 327770;
                   WifiCamreaGetVideoPaam();
                   // The working mode is taken from the Pan field of the first parameter record.
                   // It decides which of the three blocks below runs: 0, 1 or 2.
                   workmod_Val = wifiCameraVideoParm[0].Pan;

                    // The parameters are read a second time before the mode is written back to the
                    // camera.
                    WifiCamreaGetVideoPaam();
                  //拍照模式
                    if (workmod_Val == 1 || workmod_Val == 2)
                    {
                        frame.SelectedCam.Aperture.Val = 90;
                        frame.SelectedCam.Pan.Val =0;              
                    }
                    //拍照模式
                    else if (workmod_Val == 0)//工业模式
                    {
                        frame.SelectedCam.Aperture.Val = 90;
                        frame.SelectedCam.Pan.Val =1;
                    }
                    // This write always runs last, whatever the mode. The value the camera keeps
                    // in Pan is therefore workmod_Val itself, not the 0 or 1 set just above.
                    frame.SelectedCam.Aperture.Val = 90;
                    frame.SelectedCam.Pan.Val = workmod_Val;

                    // The parameters are read again after the mode write so that the stored
                    // defaults come from the camera in that mode.
                    WifiCamreaGetVideoPaam();//获取相机参数 
                     //工业模式
                    if (workmod_Val == 0)//工业模式
                    {
                        Delay(1);
                        // Only G3 firmware is handled. When IsG3_FW is false, no defaults change
                        // and nothing is written to the settings file.
                        if (IsG3_FW == true && is_wx32 == false)
                        {
                            // These six values come straight from the camera. White balance and
                            // exposure are fixed to auto, and B, R and Exposure are fixed to 0,
                            // whatever the camera reports.
                            G3_GongYe_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;                                
                            G3_GongYe_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;                                
                            G3_GongYe_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;                                
                            G3_GongYe_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;                                
                            G3_GongYe_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;                                
                            G3_GongYe_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;                                
                            G3_GongYe_autoWhiteBalance_DefalutVal = true;                                
                            G3_GongYe_B_DefalutVal = 0;                                
                            G3_GongYe_R_DefalutVal = 0;
                            G3_GongYe_autoExposure_DefalutVal = true;                                
                            G3_GongYe_Exposure_DefalutVal = 0;
                        }
                        else if(IsG3_FW == true && is_wx32 == true)
                        {
                            // On xw32 the G3 fields are set to the same values as well. Code that
                            // reads the G3 names then sees the same defaults as the xw32 names.
                            xw32_GongYe_Brightness_DefalutVal = G3_GongYe_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;

                            xw32_GongYe_Contrast_DefalutVal = G3_GongYe_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;

                            xw32_GongYe_Saturation_DefalutVal = G3_GongYe_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;

                            xw32_GongYe_Sharpness_DefalutVal = G3_GongYe_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;

                            xw32_GongYe_Gamma_DefalutVal = G3_GongYe_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;

                            xw32_GongYe_Gain_DefalutVal = G3_GongYe_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;

                            xw32_GongYe_autoWhiteBalance_DefalutVal = G3_GongYe_autoWhiteBalance_DefalutVal = true;

                            xw32_GongYe_B_DefalutVal = G3_GongYe_B_DefalutVal = 0;

                            xw32_GongYe_R_DefalutVal = G3_GongYe_R_DefalutVal = 0;

                            xw32_GongYe_autoWhiteBalance_DefalutVal = G3_GongYe_autoExposure_DefalutVal = true;

                            xw32_GongYe_Exposure_DefalutVal = G3_GongYe_Exposure_DefalutVal = 0;
                        }
                        // The pause comes between updating the fields and reading the settings
                        // file.
                        Delay(100);
                        if (IsG3_FW == true && is_wx32 == false)
                        {
                            bool t_tmp = false;
                            // Stored defaults are read from the VideoParam section of the
                            // product's settings file. The path is built from the settings folder
                            // and the product name.
                            string G3_GongYe_Brightness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_GongYe_Contrast_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_GongYe_Saturation_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_GongYe_Sharpness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_GongYe_Gamma_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_GongYe_Gain_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_GongYe_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                              
                            // The comparison is done as text against ToString of the camera value.
                            // Any text that is not identical, such as a missing entry or different
                            // formatting, counts as a change. Only the six read values are
                            // compared; the fixed auto, B, R and Exposure values never trigger a
                            // write.
                            if (G3_GongYe_Brightness_INI_DefalutVal != G3_GongYe_Brightness_DefalutVal.ToString() || G3_GongYe_Contrast_INI_DefalutVal != G3_GongYe_Contrast_DefalutVal.ToString() ||
                                G3_GongYe_Saturation_INI_DefalutVal != G3_GongYe_Saturation_DefalutVal.ToString() || G3_GongYe_Sharpness_INI_DefalutVal != G3_GongYe_Sharpness_DefalutVal.ToString() ||
                                G3_GongYe_Gamma_INI_DefalutVal != G3_GongYe_Gamma_DefalutVal.ToString() || G3_GongYe_Gain_INI_DefalutVal != G3_GongYe_Gain_DefalutVal.ToString() )
                            {
                                t_tmp = true;
                            }


                            // A write happens only on a change, so repeated calls with an
                            // unchanged camera leave the file alone.
                            if (t_tmp == true)
                            {
                                // The current values go into the G3 section, together with auto
                                // white balance, auto exposure, and B, R and Exposure set to 0.
                                oLang.WritePrivateProfileString("G3", "G3_GongYe_Brightness_Val", G3_GongYe_Brightness_DefalutVal.ToString(),
                                 AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_Contrast_Val", G3_GongYe_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_Saturation_Val", G3_GongYe_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_Sharpness_Val", G3_GongYe_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_Gamma_Val", G3_GongYe_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_Gain_Val", G3_GongYe_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_autoWhiteBalance_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_B_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_R_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_autoExposure_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_GongYe_Exposure_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");



                                // Storing the new defaults in VideoParam makes the next call
                                // compare equal and skip the rewrite.
                                oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Brightness_DefalutVal", G3_GongYe_Brightness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Contrast_DefalutVal", G3_GongYe_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Saturation_DefalutVal", G3_GongYe_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Sharpness_DefalutVal", G3_GongYe_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Gamma_DefalutVal", G3_GongYe_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_GongYe_Gain_DefalutVal", G3_GongYe_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");




                            }
                        }
                        else if (IsG3_FW == true && is_wx32 == true)
                        {
                            // This is the xw32 counterpart of the G3 check. It uses xw32-prefixed
                            // keys in VideoParam and writes to the xw32 section.
                            bool t_tmp = false;
                            string xw32_GongYe_Brightness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_GongYe_Contrast_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_GongYe_Saturation_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_GongYe_Sharpness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_GongYe_Gamma_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_GongYe_Gain_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_GongYe_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                            // Any one of the six values differing triggers the whole rewrite
                            // below.
                            if (xw32_GongYe_Brightness_INI_DefalutVal != xw32_GongYe_Brightness_DefalutVal.ToString() || xw32_GongYe_Contrast_INI_DefalutVal != xw32_GongYe_Contrast_DefalutVal.ToString() ||
                                xw32_GongYe_Saturation_INI_DefalutVal != xw32_GongYe_Saturation_DefalutVal.ToString() || xw32_GongYe_Sharpness_INI_DefalutVal != xw32_GongYe_Sharpness_DefalutVal.ToString() ||
                                xw32_GongYe_Gamma_INI_DefalutVal != xw32_GongYe_Gamma_DefalutVal.ToString() || xw32_GongYe_Gain_INI_DefalutVal != xw32_GongYe_Gain_DefalutVal.ToString())
                            {
                                t_tmp = true;
                            }


                            if (t_tmp == true)
                            {
                                // The current values are written to the xw32 section with the same
                                // fixed auto, B, R and Exposure entries as on G3.
                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Brightness_Val", xw32_GongYe_Brightness_DefalutVal.ToString(),
                                 AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Contrast_Val", xw32_GongYe_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Saturation_Val", xw32_GongYe_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Sharpness_Val", xw32_GongYe_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gamma_Val", xw32_GongYe_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Gain_Val", xw32_GongYe_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoWhiteBalance_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_B_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_R_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoExposure_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_Exposure_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");


                                // The compared values are recorded as the new xw32 defaults so
                                // that an unchanged camera causes no further writes.
                                oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Brightness_DefalutVal", xw32_GongYe_Brightness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Contrast_DefalutVal", xw32_GongYe_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Saturation_DefalutVal", xw32_GongYe_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Sharpness_DefalutVal", xw32_GongYe_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Gamma_DefalutVal", xw32_GongYe_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_GongYe_Gain_DefalutVal", xw32_GongYe_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");


                            }
                        }


                    }

                 //视频模式：静物
                    if (workmod_Val == 1)//静物
                    {
                        // Mode 1 block. It has the same steps as mode 0, using the ShenWu fields
                        // and keys.
                        Delay(1);
                        if (IsG3_FW == true && is_wx32 == false)
                        {
                            // Six values come from the camera; the auto flags and the B, R and
                            // Exposure values are fixed.
                            G3_ShenWu_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                            G3_ShenWu_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;
                            G3_ShenWu_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;
                            G3_ShenWu_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                            G3_ShenWu_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                            G3_ShenWu_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;
                            G3_ShenWu_autoWhiteBalance_DefalutVal = true;
                            G3_ShenWu_B_DefalutVal = 0;
                            G3_ShenWu_R_DefalutVal = 0;
                            G3_ShenWu_autoExposure_DefalutVal = true;
                            G3_ShenWu_Exposure_DefalutVal = 0;
                        }
                        else if(IsG3_FW == true && is_wx32 == true)
                        {
                            // On xw32 the matching G3 ShenWu fields are kept equal to the xw32
                            // ones.
                            xw32_ShenWu_Brightness_DefalutVal = G3_ShenWu_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;

                            xw32_ShenWu_Contrast_DefalutVal = G3_ShenWu_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;

                            xw32_ShenWu_Saturation_DefalutVal = G3_ShenWu_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;

                            xw32_ShenWu_Sharpness_DefalutVal = G3_ShenWu_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;

                            xw32_ShenWu_Gamma_DefalutVal = G3_ShenWu_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;

                            xw32_ShenWu_Gain_DefalutVal = G3_ShenWu_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;

                            xw32_ShenWu_autoWhiteBalance_DefalutVal = G3_ShenWu_autoWhiteBalance_DefalutVal = true;

                            xw32_ShenWu_B_DefalutVal = G3_ShenWu_B_DefalutVal = 0;

                            xw32_ShenWu_R_DefalutVal = G3_ShenWu_R_DefalutVal = 0;

                            xw32_ShenWu_autoExposure_DefalutVal = G3_ShenWu_autoExposure_DefalutVal = true;

                            xw32_ShenWu_Exposure_DefalutVal = G3_ShenWu_Exposure_DefalutVal = 0;

                        }
                        Delay(100);
                        if (IsG3_FW == true && is_wx32 == false)
                        {
                            bool t_tmp = false;
                            // The stored ShenWu defaults are read as text for comparison.
                            string G3_ShenWu_Brightness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_Contrast_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_Saturation_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_Sharpness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_Gamma_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_Gain_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                               
                            // A difference in any of the six values causes both the current values
                            // and the defaults to be rewritten.
                            if (G3_ShenWu_Brightness_INI_DefalutVal != G3_ShenWu_Brightness_DefalutVal.ToString() || G3_ShenWu_Contrast_INI_DefalutVal != G3_ShenWu_Contrast_DefalutVal.ToString() ||
                                G3_ShenWu_Saturation_INI_DefalutVal != G3_ShenWu_Saturation_DefalutVal.ToString() || G3_ShenWu_Sharpness_INI_DefalutVal != G3_ShenWu_Sharpness_DefalutVal.ToString() ||
                                G3_ShenWu_Gamma_INI_DefalutVal != G3_ShenWu_Gamma_DefalutVal.ToString() || G3_ShenWu_Gain_INI_DefalutVal != G3_ShenWu_Gain_DefalutVal.ToString() )
                            {
                                t_tmp = true;
                            }


                            if (t_tmp == true)
                            {
                                // Mode 1 current values are written to the G3 section.
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Brightness_Val", G3_ShenWu_Brightness_DefalutVal.ToString(),
                                 AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Contrast_Val", G3_ShenWu_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Saturation_Val", G3_ShenWu_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Sharpness_Val", G3_ShenWu_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gamma_Val", G3_ShenWu_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Gain_Val", G3_ShenWu_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_B_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_R_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoExposure_Val", "true".ToString(),
                                    AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_Exposure_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");



                                // The stored defaults are updated to match what was just written.
                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Brightness_DefalutVal", G3_ShenWu_Brightness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Contrast_DefalutVal", G3_ShenWu_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Saturation_DefalutVal", G3_ShenWu_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Sharpness_DefalutVal", G3_ShenWu_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gamma_DefalutVal", G3_ShenWu_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_Gain_DefalutVal", G3_ShenWu_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");



                            }
                        }
                        else if (IsG3_FW == true && is_wx32 == true)
                        {
                            bool t_tmp = false;
                            // These are the xw32 stored defaults for mode 1.
                            string xw32_ShenWu_Brightness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_Contrast_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_Saturation_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_Sharpness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_Gamma_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_Gain_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                            // A textual mismatch on any of the six values triggers the rewrite.
                            if (xw32_ShenWu_Brightness_INI_DefalutVal != xw32_ShenWu_Brightness_DefalutVal.ToString() || xw32_ShenWu_Contrast_INI_DefalutVal != xw32_ShenWu_Contrast_DefalutVal.ToString() ||
                                xw32_ShenWu_Saturation_INI_DefalutVal != xw32_ShenWu_Saturation_DefalutVal.ToString() || xw32_ShenWu_Sharpness_INI_DefalutVal != xw32_ShenWu_Sharpness_DefalutVal.ToString() ||
                                xw32_ShenWu_Gamma_INI_DefalutVal != xw32_ShenWu_Gamma_DefalutVal.ToString() || xw32_ShenWu_Gain_INI_DefalutVal != xw32_ShenWu_Gain_DefalutVal.ToString())
                            {
                                t_tmp = true;
                            }


                            if (t_tmp == true)
                            {
                                // Mode 1 current values are written to the xw32 section.
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Brightness_Val", xw32_ShenWu_Brightness_DefalutVal.ToString(),
                                 AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Contrast_Val", xw32_ShenWu_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Saturation_Val", xw32_ShenWu_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Sharpness_Val", xw32_ShenWu_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gamma_Val", xw32_ShenWu_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Gain_Val", xw32_ShenWu_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoWhiteBalance_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_B_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_R_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoExposure_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_Exposure_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");


                                // The stored xw32 defaults for mode 1 are updated.
                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Brightness_DefalutVal", xw32_ShenWu_Brightness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Contrast_DefalutVal", xw32_ShenWu_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Saturation_DefalutVal", xw32_ShenWu_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Sharpness_DefalutVal", xw32_ShenWu_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gamma_DefalutVal", xw32_ShenWu_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_Gain_DefalutVal", xw32_ShenWu_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");


                            }
                        }

                    }

                    //视频模式：动物
                    if (workmod_Val == 2)//动物
                    {

                        // Mode 2 block. It has the same steps again, using the ShenWu_2 fields and
                        // keys.
                        Delay(1);
                        if (IsG3_FW == true && is_wx32 == false)
                        {
                            G3_ShenWu_2_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;
                            G3_ShenWu_2_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;
                            G3_ShenWu_2_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;
                            G3_ShenWu_2_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;
                            G3_ShenWu_2_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;
                            G3_ShenWu_2_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;
                            G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                            G3_ShenWu_2_B_DefalutVal = 0;
                            G3_ShenWu_2_R_DefalutVal = 0;
                            G3_ShenWu_2_autoExposure_DefalutVal = true;
                            G3_ShenWu_2_Exposure_DefalutVal = 0;
                        }
                        else if (IsG3_FW == true && is_wx32 == true)
                        {
                            // On xw32 the six camera values go to both the xw32 and the G3
                            // ShenWu_2 fields. Below, the fixed auto, B, R and Exposure values are
                            // set on the G3 fields only.
                            xw32_ShenWu_2_Brightness_DefalutVal = G3_ShenWu_2_Brightness_DefalutVal = wifiCameraVideoParm[0].Brightness;

                            xw32_ShenWu_2_Contrast_DefalutVal = G3_ShenWu_2_Contrast_DefalutVal = wifiCameraVideoParm[0].Contrast;

                            xw32_ShenWu_2_Saturation_DefalutVal = G3_ShenWu_2_Saturation_DefalutVal = wifiCameraVideoParm[0].Saturation;

                            xw32_ShenWu_2_Sharpness_DefalutVal = G3_ShenWu_2_Sharpness_DefalutVal = wifiCameraVideoParm[0].Sharpness;

                            xw32_ShenWu_2_Gamma_DefalutVal = G3_ShenWu_2_Gamma_DefalutVal = wifiCameraVideoParm[0].Gamma;

                            xw32_ShenWu_2_Gain_DefalutVal = G3_ShenWu_2_Gain_DefalutVal = wifiCameraVideoParm[0].Gain;

                            G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;

                            G3_ShenWu_2_B_DefalutVal = 0;

                            G3_ShenWu_2_R_DefalutVal = 0;

                            G3_ShenWu_2_autoExposure_DefalutVal = true;

                            G3_ShenWu_2_Exposure_DefalutVal = 0;
                        }
                        Delay(100);
                        if (IsG3_FW == true && is_wx32 == false)
                        {
                            bool t_tmp = false;
                            // The stored G3 defaults for mode 2 are read as text for comparison.
                            string G3_ShenWu_2_Brightness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_2_Contrast_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_2_Saturation_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_2_Sharpness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_2_Gamma_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string G3_ShenWu_2_Gain_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");


                            // Any single mismatch causes the full rewrite for mode 2.
                            if (G3_ShenWu_2_Brightness_INI_DefalutVal != G3_ShenWu_2_Brightness_DefalutVal.ToString() || G3_ShenWu_2_Contrast_INI_DefalutVal != G3_ShenWu_2_Contrast_DefalutVal.ToString() ||
                                G3_ShenWu_2_Saturation_INI_DefalutVal != G3_ShenWu_2_Saturation_DefalutVal.ToString() || G3_ShenWu_2_Sharpness_INI_DefalutVal != G3_ShenWu_2_Sharpness_DefalutVal.ToString() ||
                                G3_ShenWu_2_Gamma_INI_DefalutVal != G3_ShenWu_2_Gamma_DefalutVal.ToString() || G3_ShenWu_2_Gain_INI_DefalutVal != G3_ShenWu_2_Gain_DefalutVal.ToString())
                            {
                                t_tmp = true;
                            }


                            if (t_tmp == true)
                            {
                                // Mode 2 current values are written to the G3 section.
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Brightness_Val", G3_ShenWu_2_Brightness_DefalutVal.ToString(),
                                 AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Contrast_Val", G3_ShenWu_2_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Saturation_Val", G3_ShenWu_2_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Sharpness_Val", G3_ShenWu_2_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gamma_Val", G3_ShenWu_2_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Gain_Val", G3_ShenWu_2_Gain_DefalutVal.ToString(),
                                    AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_B_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_R_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoExposure_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_Exposure_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");



                                // The G3 defaults for mode 2 are updated so that the next
                                // comparison matches.
                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Brightness_DefalutVal", G3_ShenWu_2_Brightness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Contrast_DefalutVal", G3_ShenWu_2_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Saturation_DefalutVal", G3_ShenWu_2_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Sharpness_DefalutVal", G3_ShenWu_2_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gamma_DefalutVal", G3_ShenWu_2_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "G3_ShenWu_2_Gain_DefalutVal", G3_ShenWu_2_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");



                            }
                        }

                        else if (IsG3_FW == true && is_wx32 == true)
                        {
                            bool t_tmp = false;
                            // These are the xw32 stored defaults for mode 2.
                            string xw32_ShenWu_2_Brightness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_2_Contrast_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_2_Saturation_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_2_Sharpness_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_2_Gamma_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");
                            string xw32_ShenWu_2_Gain_INI_DefalutVal = oLang.oReadStringFromIni("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");


                            // A textual mismatch on any of the six values triggers the rewrite.
                            if (xw32_ShenWu_2_Brightness_INI_DefalutVal != xw32_ShenWu_2_Brightness_DefalutVal.ToString() || xw32_ShenWu_2_Contrast_INI_DefalutVal != xw32_ShenWu_2_Contrast_DefalutVal.ToString() ||
                                xw32_ShenWu_2_Saturation_INI_DefalutVal != xw32_ShenWu_2_Saturation_DefalutVal.ToString() || xw32_ShenWu_2_Sharpness_INI_DefalutVal != xw32_ShenWu_2_Sharpness_DefalutVal.ToString() ||
                                xw32_ShenWu_2_Gamma_INI_DefalutVal != xw32_ShenWu_2_Gamma_DefalutVal.ToString() || xw32_ShenWu_2_Gain_INI_DefalutVal != xw32_ShenWu_2_Gain_DefalutVal.ToString())
                            {
                                t_tmp = true;
                            }


                            if (t_tmp == true)
                            {
                                // Mode 2 current values are written to the xw32 section.
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Brightness_Val", xw32_ShenWu_2_Brightness_DefalutVal.ToString(),
                                 AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Contrast_Val", xw32_ShenWu_2_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Saturation_Val", xw32_ShenWu_2_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Sharpness_Val", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gamma_Val", xw32_ShenWu_2_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Gain_Val", xw32_ShenWu_2_Gain_DefalutVal.ToString(),
                                    AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_B_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_R_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoExposure_Val", "true".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_Exposure_Val", "0".ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + (frame.AppProductName) + ".ini");



                                // The xw32 defaults for mode 2 are updated.
                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Brightness_DefalutVal", xw32_ShenWu_2_Brightness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Contrast_DefalutVal", xw32_ShenWu_2_Contrast_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Saturation_DefalutVal", xw32_ShenWu_2_Saturation_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Sharpness_DefalutVal", xw32_ShenWu_2_Sharpness_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gamma_DefalutVal", xw32_ShenWu_2_Gamma_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");

                                oLang.WritePrivateProfileString("VideoParam", "xw32_ShenWu_2_Gain_DefalutVal", xw32_ShenWu_2_Gain_DefalutVal.ToString(),
                                AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + (frame.AppProductName) + ".ini");


                            }
                        }
                    }
                }
               // This runs after both the USB and the wifi path, once any settings file updates
               // are complete.
               Get_G3_xw32_Val();//g3 获取视频参数
	       }
         #endregion
	}
}
