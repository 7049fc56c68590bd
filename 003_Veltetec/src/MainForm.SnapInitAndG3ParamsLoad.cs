/*
 * Picks capture settings for a camera, probes a wireless camera over UDP, and loads stored image
 * settings from the application's ini file. InitDeviceSnap sets CamUi.SnapRes, the still-photo
 * resolution. It chooses in order by wireless status, two device ids, the product name, first-run
 * state and the ini file, and lets IsSupSnapResRs decide whether a candidate is taken.
 * InitDeviceRecord sets CamUi.RecordGraphType from the same kind of device checks.
 * Tread_WifiMsgChcek reports its probe result only through the form field IsWifiMsgChcekOK.
 * Get_G3_xw32_Val fills form fields from the G3 and xw32 sections of an ini file whose path is
 * built from Variables.SettingIniFilePath and frame.AppProductName.
 */
using AppSetZentatoId;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region Defined
        #endregion
        #region IsWifiMsgChcekOK
        #endregion

        #region XW32注册表

        //工业相机1---xw32注册表定义

        //工业相机2-神物3----xw32注册表定义

        //工业相机2-神物2----xw32注册表定义

        #endregion
        #region G3注冊表

        //工业相机1---G3注册表定义

        //工业相机2-神物3----G3注册表定义

        //工业相机2-神物2----G3注册表定义


        #endregion
        #region WifiUdp
        //Wifi 获取ip_selcet
        #endregion

        private void InitDeviceSnap(FrameClass frame, CamUi camUi)
        {
            // 最後從註冊表抓取拍照畫質
            if (!camUi.IsDevice("wireless", "cam"))
            {

                // Everything below runs inside one try, so an exception from IsDevice, SN,
                // IsSupSnapResRs or an ini read jumps to the catch. At that point the current
                // branch has not assigned SnapRes yet, so SnapRes keeps the value it had on entry.
                try
                {
                    // The device-id checks come first, so these two devices get the fixed
                    // resolution even on a first run and even when the ini holds a different size.
                    // IsDevice is called with two string ids and may be called twice here; the
                    // second call only runs when the first returns false.
                    if (camUi.IsDevice("04f2", "a003") || camUi.IsDevice("04f2", "a002"))
                    {
                        // This text is stored exactly as written, with spaces around the ×. The
                        // other branches build their text without spaces.
                        camUi.SnapRes = "2592 × 1944";
                    }
                    else if (Application.ProductName == "GlassQM")
                    {
                        // Only reached for devices that failed both id checks. A matching
                        // Application.ProductName forces the same fixed resolution without asking
                        // IsSupSnapResRs.
                        camUi.SnapRes = "2592 × 1944";
                    }
                    else if (Variables.IsFirstRunSoft)
                    {
                        // A first run takes the serial-number rule. Later runs go to the ini
                        // branch at the bottom instead.
                        string sn = camUi.SN;
                        // Each test is a plain substring match anywhere in the serial number. For
                        // example, SN "AXW512" contains "XW5" and gets 1920×1080, while SN "XW21"
                        // matches none of the five and falls through to the 2592×1944 support
                        // check.
                        if (sn.Contains("XW3") || sn.Contains("XW4") || sn.Contains("XW5") || sn.Contains("XW6") || sn.Contains("XW7"))
                            camUi.SnapRes = "1920×1080";
                        else
                        {
                            // The resolution held on entry is saved before the support check, so
                            // the else branch below restores it when IsSupSnapResRs reports
                            // 2592×1944 unsupported.
                            string prevSnapRes = camUi.SnapRes;
                            // The candidate is only accepted when IsSupSnapResRs returns true.
                            // Otherwise the next line puts back the value held on entry.
                            bool isSupSnapResRs = IsSupSnapResRs("2592×1944");
                            if (isSupSnapResRs)
                                camUi.SnapRes = "2592×1944";
                            else
                                camUi.SnapRes = prevSnapRes;
                        }
                    }
                    else
                    {
                        // Not the first run: width and height are read as separate strings from
                        // the DefaultCam section of the per-product ini file. For example, a
                        // SettingIniFilePath of C:\Data and an AppProductName of Cam give the path
                        // C:\Data\setting\app\Cam.ini.
                        string h = oLang.oReadStringFromIni("DefaultCam", "DefaultCamSnapResH",
                  Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                        string w = oLang.oReadStringFromIni("DefaultCam", "DefaultCamSnapResW",
                                     Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

                        // The candidate is built as width, ×, height with no spaces. For example,
                        // W "1280" and H "720" give "1280×720". That text is what IsSupSnapResRs
                        // checks and what SnapRes receives when it passes. When the check fails,
                        // SnapRes keeps its current value.
                        bool isSupSnapResRs = IsSupSnapResRs(w + "×" + h);
                        if (isSupSnapResRs)
                            camUi.SnapRes = w + "×" + h;
                        else
                            camUi.SnapRes = camUi.SnapRes;
                    }


                }
                catch (Exception ex)
                {
                    // An exception from any branch above leaves SnapRes at whatever it held before
                    // the failing step.
                    camUi.SnapRes = camUi.SnapRes;

                }
            }
            else//wifi的不会用到，直接赋值预览值
            {
                // Wireless devices skip the whole snap-resolution decision. Their snap resolution
                // simply mirrors PreviewRes, so PreviewRes should already be set when this runs.
                camUi.SnapRes = camUi.PreviewRes;
            }

        }

        /// <summary>
        /// Meant to run on its own thread. It sends one UDP datagram to WifiCameraIP_selcet and
        /// marks the camera online only if some reply arrives within the poll window.
        /// </summary>
        public void Tread_WifiMsgChcek()//WIfi相机在线检测
        {
            // The flag is cleared before any network work, so a true left over from an earlier
            // check cannot survive a probe that gets no reply or throws.
            IsWifiMsgChcekOK = false;

            // A new unbound UdpClient is made for each check. The first Send binds it to a local
            // port, and the reply is read from that same socket.
            UdpClient client = new UdpClient();
            // IPAddress.Parse throws FormatException when WifiCameraIP_selcet is not a valid IP
            // address text. In that case nothing is sent and the flag stays false.
            IPAddress bIP = IPAddress.Parse(WifiCameraIP_selcet);
            // The camera's address and port form the destination. The same endpoint variable is
            // later overwritten by Receive with the sender's address.
            IPEndPoint ipEndPoint = new IPEndPoint(bIP, 8196);
            string sde = "led";
            byte[] buff = System.Text.ASCIIEncoding.ASCII.GetBytes(sde);
            // The probe payload is the three ASCII bytes of "led". The byte count Send returns is
            // kept in a but not checked.
            int a = client.Send(buff, buff.Length, ipEndPoint);
            // A fixed 100 ms pause comes before polling. With the 400 ms poll that follows, the
            // check takes about 500 ms at most.
            Thread.Sleep(100);
            // A reply is waited for up to 400 ms, inside the 500 ms the caller gives this check,
            // so IsWifiMsgChcekOK turns true only after some reply is received. If the camera
            // does not answer, the flag stays false and the thread ends.
            if (client.Client.Poll(400000, SelectMode.SelectRead))
            {
                // Receive is only reached after Poll reports readable data, so it does not block
                // waiting. It returns one whole datagram and sets ipEndPoint to the address that
                // sent it, which may differ from the probed camera.
                byte[] data = client.Receive(ref ipEndPoint);
                // Any datagram counts as success. The flag is set without comparing the reply's
                // content or sender to anything.
                IsWifiMsgChcekOK = true;
                string dm = System.Text.ASCIIEncoding.ASCII.GetString(data);
            }
            // An exception thrown by Send or Receive leaves this method before this line runs.
            client.Close();
        }

        /// <summary>
        /// Chooses the recording graph type from the camera identity. The first matching branch
        /// wins, so a wireless device gets AviNoCom even if it would also match the id checks.
        /// </summary>
        private void InitDeviceRecord(FrameClass frame, CamUi camUi)
        {
            // Same wireless test InitDeviceSnap uses, so the two methods treat a wireless camera
            // alike.
            if (camUi.IsDevice("wireless", "cam"))
            {
                camUi.RecordGraphType = RecordGraphType.AviNoCom;
            }
            else if (camUi.IsDevice("04f2", "a003") || camUi.IsDevice("04f2", "a002"))
            {
                // The same two device ids that get the fixed 2592 × 1944 snap size also get AviF1
                // here.
                camUi.RecordGraphType = RecordGraphType.AviF1;
            }
            else
            {
                // Every other device, wired and not matching either id, records with the plain Avi
                // type.
                camUi.RecordGraphType = RecordGraphType.Avi;
            }
        }

        // 工业相机
        public void Get_G3_xw32_Val()
        {
            //Brightness
            string G3_GongYe_Brightness_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_Brightness_Val",
              Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Each setting below follows one pattern: read a string from the per-product ini file,
            // then parse it only when it is not empty. An empty string leaves the field at its
            // current value. A non-numeric string makes int.Parse throw, which ends this method,
            // so the settings listed after it are not loaded. This method uses the form's frame
            // field, not a parameter, to build the path.
            if (G3_GongYe_Brightness_Val_str != "") G3_GongYe_Brightness_Val = int.Parse(G3_GongYe_Brightness_Val_str);

            //Contrast
            string G3_GongYe_Contrast_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_Contrast_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_GongYe_Contrast_Val_str != "") G3_GongYe_Contrast_Val = int.Parse(G3_GongYe_Contrast_Val_str);

            //Saturation
            string G3_GongYe_Saturation_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_Saturation_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_GongYe_Saturation_Val_str != "") G3_GongYe_Saturation_Val = int.Parse(G3_GongYe_Saturation_Val_str);

            //Sharpness
            string G3_GongYe_Sharpness_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_Sharpness_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_GongYe_Sharpness_Val_str != "") G3_GongYe_Sharpness_Val = int.Parse(G3_GongYe_Sharpness_Val_str);

            //Gamma
            string G3_GongYe_Gamma_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_Gamma_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_GongYe_Gamma_Val_str != "") G3_GongYe_Gamma_Val = int.Parse(G3_GongYe_Gamma_Val_str);

            //Gain
            string G3_GongYe_Gain_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_Gain_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_GongYe_Gain_Val_str != "") G3_GongYe_Gain_Val = int.Parse(G3_GongYe_Gain_Val_str);

            //AutoWhitebalance
            string G3_GongYe_autoWhiteBalance_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_autoWhiteBalance_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // The flags follow a different rule from the integers. Only the text false, in any
            // letter case, gives false; anything else, including an empty string or text such as
            // "0", gives true.
            if (G3_GongYe_autoWhiteBalance_Val_str.ToLower() != "false") G3_GongYe_autoWhiteBalance_Val = true;
            else G3_GongYe_autoWhiteBalance_Val = false;

            //B
            string G3_GongYe_B_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_B_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // B and R are read like the other integers, with the same empty-skip and parse rules.
            if (G3_GongYe_B_Val_str != "") G3_GongYe_B_Val = int.Parse(G3_GongYe_B_Val_str);

            //R
            string G3_GongYe_R_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_R_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_GongYe_R_Val_str != "") G3_GongYe_R_Val = int.Parse(G3_GongYe_R_Val_str);

            //AutoExposure
            string G3_GongYe_autoExposure_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_autoExposure_Val",
              Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // The auto-exposure flag uses the same case-insensitive false-only rule, so a value
            // such as "no" still turns it on.
            if (G3_GongYe_autoExposure_Val_str.ToLower() != "false") G3_GongYe_autoExposure_Val = true; else G3_GongYe_autoExposure_Val = false;

            //Exposure
            string G3_GongYe_Exposure_Val_str = oLang.oReadStringFromIni("G3", "G3_GongYe_Exposure_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_GongYe_Exposure_Val_str != "") G3_GongYe_Exposure_Val = int.Parse(G3_GongYe_Exposure_Val_str);


            //Brightness
            string G3_ShenWu_Brightness_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_Brightness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Second group in the G3 section: the same eleven settings under the ShenWu key
            // prefix, read in the same order and filling their own fields.
            if (G3_ShenWu_Brightness_Val_str != "") G3_ShenWu_Brightness_Val = int.Parse(G3_ShenWu_Brightness_Val_str);

            //Contrast
            string G3_ShenWu_Contrast_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_Contrast_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_Contrast_Val_str != "") G3_ShenWu_Contrast_Val = int.Parse(G3_ShenWu_Contrast_Val_str);

            //Saturation
            string G3_ShenWu_Saturation_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_Saturation_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_Saturation_Val_str != "") G3_ShenWu_Saturation_Val = int.Parse(G3_ShenWu_Saturation_Val_str);

            //Sharpness
            string G3_ShenWu_Sharpness_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_Sharpness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_Sharpness_Val_str != "") G3_ShenWu_Sharpness_Val = int.Parse(G3_ShenWu_Sharpness_Val_str);

            //Gamma
            string G3_ShenWu_Gamma_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_Gamma_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_Gamma_Val_str != "") G3_ShenWu_Gamma_Val = int.Parse(G3_ShenWu_Gamma_Val_str);

            //Gain
            string G3_ShenWu_Gain_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_Gain_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_Gain_Val_str != "") G3_ShenWu_Gain_Val = int.Parse(G3_ShenWu_Gain_Val_str);

            //AutoWhitebalance
            string G3_ShenWu_autoWhiteBalance_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_autoWhiteBalance_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same flag rule as the first group: only false, ignoring case, turns it off.
            if (G3_ShenWu_autoWhiteBalance_Val_str.ToLower() != "false") G3_ShenWu_autoWhiteBalance_Val = true;
            else G3_ShenWu_autoWhiteBalance_Val = false;

            //B
            string G3_ShenWu_B_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_B_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_B_Val_str != "") G3_ShenWu_B_Val = int.Parse(G3_ShenWu_B_Val_str);

            //R
            string G3_ShenWu_R_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_R_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_R_Val_str != "") G3_ShenWu_R_Val = int.Parse(G3_ShenWu_R_Val_str);

            //AutoExposure
            string G3_ShenWu_autoExposure_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_autoExposure_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_autoExposure_Val_str.ToLower() != "false") G3_ShenWu_autoExposure_Val = true; else G3_ShenWu_autoExposure_Val = false;

            //Exposure
            string G3_ShenWu_Exposure_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_Exposure_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_Exposure_Val_str != "") G3_ShenWu_Exposure_Val = int.Parse(G3_ShenWu_Exposure_Val_str);

            //2
            //Brightness
            string G3_ShenWu_2_Brightness_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_Brightness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Third G3 group: keys carry the ShenWu_2 prefix and fill the ShenWu_2 fields. The
            // parse rules are unchanged.
            if (G3_ShenWu_2_Brightness_Val_str != "") G3_ShenWu_2_Brightness_Val = int.Parse(G3_ShenWu_2_Brightness_Val_str);

            //Contrast
            string G3_ShenWu_2_Contrast_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_Contrast_Val",
              Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_Contrast_Val_str != "") G3_ShenWu_2_Contrast_Val = int.Parse(G3_ShenWu_2_Contrast_Val_str);

            //Saturation
            string G3_ShenWu_2_Saturation_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_Saturation_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_Saturation_Val_str != "") G3_ShenWu_2_Saturation_Val = int.Parse(G3_ShenWu_2_Saturation_Val_str);

            //Sharpness
            string G3_ShenWu_2_Sharpness_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_Sharpness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_Sharpness_Val_str != "") G3_ShenWu_2_Sharpness_Val = int.Parse(G3_ShenWu_2_Sharpness_Val_str);

            //Gamma
            string G3_ShenWu_2_Gamma_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_Gamma_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_Gamma_Val_str != "") G3_ShenWu_2_Gamma_Val = int.Parse(G3_ShenWu_2_Gamma_Val_str);

            //Gain
            string G3_ShenWu_2_Gain_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_Gain_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_Gain_Val_str != "") G3_ShenWu_2_Gain_Val = int.Parse(G3_ShenWu_2_Gain_Val_str);

            //AutoWhitebalance
            string G3_ShenWu_2_autoWhiteBalance_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_autoWhiteBalance_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same case-insensitive false-only rule for this group's white-balance flag.
            if (G3_ShenWu_2_autoWhiteBalance_Val_str.ToLower() != "false") G3_ShenWu_2_autoWhiteBalance_Val = true;
            else G3_ShenWu_2_autoWhiteBalance_Val = false;

            //B
            string G3_ShenWu_2_B_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_B_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_B_Val_str != "") G3_ShenWu_2_B_Val = int.Parse(G3_ShenWu_2_B_Val_str);

            //R
            string G3_ShenWu_2_R_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_R_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_R_Val_str != "") G3_ShenWu_2_R_Val = int.Parse(G3_ShenWu_2_R_Val_str);

            //AutoExposure
            string G3_ShenWu_2_autoExposure_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_autoExposure_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (G3_ShenWu_2_autoExposure_Val_str.ToLower() != "false") G3_ShenWu_2_autoExposure_Val = true; else G3_ShenWu_2_autoExposure_Val = false;

            //Exposure
            string G3_ShenWu_2_Exposure_Val_str = oLang.oReadStringFromIni("G3", "G3_ShenWu_2_Exposure_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Last G3 key. A parse failure at any earlier G3 key also stops the method before the
            // xw32 section below is read.
            if (G3_ShenWu_2_Exposure_Val_str != "") G3_ShenWu_2_Exposure_Val = int.Parse(G3_ShenWu_2_Exposure_Val_str);


            //------------------------xw32---------------
            //Brightness
            string xw32_GongYe_Brightness_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_Brightness_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // The xw32 section repeats the whole G3 layout: the same three groups and eleven
            // settings each, with key and field names starting with xw32 instead of G3.
            if (xw32_GongYe_Brightness_Val_str != "") xw32_GongYe_Brightness_Val = int.Parse(xw32_GongYe_Brightness_Val_str);

            //Contrast
            string xw32_GongYe_Contrast_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_Contrast_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_Contrast_Val_str != "") xw32_GongYe_Contrast_Val = int.Parse(xw32_GongYe_Contrast_Val_str);

            //Saturation
            string xw32_GongYe_Saturation_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_Saturation_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_Saturation_Val_str != "") xw32_GongYe_Saturation_Val = int.Parse(xw32_GongYe_Saturation_Val_str);

            //Sharpness
            string xw32_GongYe_Sharpness_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_Sharpness_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_Sharpness_Val_str != "") xw32_GongYe_Sharpness_Val = int.Parse(xw32_GongYe_Sharpness_Val_str);

            //Gamma
            string xw32_GongYe_Gamma_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_Gamma_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_Gamma_Val_str != "") xw32_GongYe_Gamma_Val = int.Parse(xw32_GongYe_Gamma_Val_str);

            //Gain
            string xw32_GongYe_Gain_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_Gain_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_Gain_Val_str != "") xw32_GongYe_Gain_Val = int.Parse(xw32_GongYe_Gain_Val_str);

            //AutoWhitebalance
            string xw32_GongYe_autoWhiteBalance_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_autoWhiteBalance_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same flag rule as in the G3 section: any value but false turns automatic white
            // balance on.
            if (xw32_GongYe_autoWhiteBalance_Val_str.ToLower() != "false") xw32_GongYe_autoWhiteBalance_Val = true;
            else xw32_GongYe_autoWhiteBalance_Val = false;

            //B
            string xw32_GongYe_B_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_B_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_B_Val_str != "") xw32_GongYe_B_Val = int.Parse(xw32_GongYe_B_Val_str);

            //R
            string xw32_GongYe_R_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_R_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_R_Val_str != "") xw32_GongYe_R_Val = int.Parse(xw32_GongYe_R_Val_str);

            //AutoExposure
            string xw32_GongYe_autoExposure_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_autoExposure_Val",
              Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same false-only rule for the auto-exposure flag.
            if (xw32_GongYe_autoExposure_Val_str.ToLower() != "false") xw32_GongYe_autoExposure_Val = true; else xw32_GongYe_autoExposure_Val = false;

            //Exposure
            string xw32_GongYe_Exposure_Val_str = oLang.oReadStringFromIni("xw32", "xw32_GongYe_Exposure_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_GongYe_Exposure_Val_str != "") xw32_GongYe_Exposure_Val = int.Parse(xw32_GongYe_Exposure_Val_str);


            //Brightness
            string xw32_ShenWu_Brightness_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_Brightness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Second xw32 group, ShenWu, read in the same order as its G3 counterpart.
            if (xw32_ShenWu_Brightness_Val_str != "") xw32_ShenWu_Brightness_Val = int.Parse(xw32_ShenWu_Brightness_Val_str);

            //Contrast
            string xw32_ShenWu_Contrast_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_Contrast_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_Contrast_Val_str != "") xw32_ShenWu_Contrast_Val = int.Parse(xw32_ShenWu_Contrast_Val_str);

            //Saturation
            string xw32_ShenWu_Saturation_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_Saturation_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_Saturation_Val_str != "") xw32_ShenWu_Saturation_Val = int.Parse(xw32_ShenWu_Saturation_Val_str);

            //Sharpness
            string xw32_ShenWu_Sharpness_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_Sharpness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_Sharpness_Val_str != "") xw32_ShenWu_Sharpness_Val = int.Parse(xw32_ShenWu_Sharpness_Val_str);

            //Gamma
            string xw32_ShenWu_Gamma_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_Gamma_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_Gamma_Val_str != "") xw32_ShenWu_Gamma_Val = int.Parse(xw32_ShenWu_Gamma_Val_str);

            //Gain
            string xw32_ShenWu_Gain_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_Gain_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_Gain_Val_str != "") xw32_ShenWu_Gain_Val = int.Parse(xw32_ShenWu_Gain_Val_str);

            //AutoWhitebalance
            string xw32_ShenWu_autoWhiteBalance_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_autoWhiteBalance_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same case-insensitive false-only rule for this group's white-balance flag.
            if (xw32_ShenWu_autoWhiteBalance_Val_str.ToLower() != "false") xw32_ShenWu_autoWhiteBalance_Val = true;
            else xw32_ShenWu_autoWhiteBalance_Val = false;

            //B
            string xw32_ShenWu_B_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_B_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_B_Val_str != "") xw32_ShenWu_B_Val = int.Parse(xw32_ShenWu_B_Val_str);

            //R
            string xw32_ShenWu_R_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_R_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_R_Val_str != "") xw32_ShenWu_R_Val = int.Parse(xw32_ShenWu_R_Val_str);

            //AutoExposure
            string xw32_ShenWu_autoExposure_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_autoExposure_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_autoExposure_Val_str.ToLower() != "false") xw32_ShenWu_autoExposure_Val = true; else xw32_ShenWu_autoExposure_Val = false;

            //Exposure
            string xw32_ShenWu_Exposure_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_Exposure_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_Exposure_Val_str != "") xw32_ShenWu_Exposure_Val = int.Parse(xw32_ShenWu_Exposure_Val_str);

            //2
            //Brightness
            string xw32_ShenWu_2_Brightness_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_Brightness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Third xw32 group, ShenWu_2. Its keys and fields are separate from the G3 ShenWu_2
            // ones.
            if (xw32_ShenWu_2_Brightness_Val_str != "") xw32_ShenWu_2_Brightness_Val = int.Parse(xw32_ShenWu_2_Brightness_Val_str);

            //Contrast
            string xw32_ShenWu_2_Contrast_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_Contrast_Val",
              Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_2_Contrast_Val_str != "") xw32_ShenWu_2_Contrast_Val = int.Parse(xw32_ShenWu_2_Contrast_Val_str);

            //Saturation
            string xw32_ShenWu_2_Saturation_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_Saturation_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_2_Saturation_Val_str != "") xw32_ShenWu_2_Saturation_Val = int.Parse(xw32_ShenWu_2_Saturation_Val_str);

            //Sharpness
            string xw32_ShenWu_2_Sharpness_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_Sharpness_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_2_Sharpness_Val_str != "") xw32_ShenWu_2_Sharpness_Val = int.Parse(xw32_ShenWu_2_Sharpness_Val_str);

            //Gamma
            string xw32_ShenWu_2_Gamma_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_Gamma_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_2_Gamma_Val_str != "") xw32_ShenWu_2_Gamma_Val = int.Parse(xw32_ShenWu_2_Gamma_Val_str);

            //Gain
            string xw32_ShenWu_2_Gain_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_Gain_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_2_Gain_Val_str != "") xw32_ShenWu_2_Gain_Val = int.Parse(xw32_ShenWu_2_Gain_Val_str);

            //AutoWhitebalance
            string xw32_ShenWu_2_autoWhiteBalance_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same false-only rule, so an empty string here still gives true.
            if (xw32_ShenWu_2_autoWhiteBalance_Val_str.ToLower() != "false") xw32_ShenWu_2_autoWhiteBalance_Val = true;
            else xw32_ShenWu_2_autoWhiteBalance_Val = false;

            //B
            string xw32_ShenWu_2_B_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_B_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_2_B_Val_str != "") xw32_ShenWu_2_B_Val = int.Parse(xw32_ShenWu_2_B_Val_str);

            //R
            string xw32_ShenWu_2_R_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_R_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (xw32_ShenWu_2_R_Val_str != "") xw32_ShenWu_2_R_Val = int.Parse(xw32_ShenWu_2_R_Val_str);

            //AutoExposure
            string xw32_ShenWu_2_autoExposure_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_autoExposure_Val",
               Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same false-only rule for the last auto-exposure flag.
            if (xw32_ShenWu_2_autoExposure_Val_str.ToLower() != "false") xw32_ShenWu_2_autoExposure_Val = true; else xw32_ShenWu_2_autoExposure_Val = false;

            //Exposure
            string xw32_ShenWu_2_Exposure_Val_str = oLang.oReadStringFromIni("xw32", "xw32_ShenWu_2_Exposure_Val",
                Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Final key read. When every earlier key is empty or parses cleanly, all sixty-six
            // fields have been updated or left unchanged by the time the method returns.
            if (xw32_ShenWu_2_Exposure_Val_str != "") xw32_ShenWu_2_Exposure_Val = int.Parse(xw32_ShenWu_2_Exposure_Val_str);


        }

    }

}
