/*
 * Reads and writes a network camera's image parameters over HTTP GET to its CGI endpoints. Every
 * request puts the IPCamLogin fragment into the query, and every request uses the same settings:
 * HTTP 1.0, no keep-alive and a 5 s timeout. The getters split the reply into lines of key=value.
 * HttpGetWB hands its values back through ref parameters. HttpGetVideoParameterMaxAndMin stores
 * the camera's reported limits in the form's G34K1200_ fields, where the rest of MainForm reads
 * them. The two setters send either all parameters in one request or one parameter per request,
 * and they only report whether a success reply came back.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing.Imaging;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 讀取 Camera WB值
        /// <summary>
        /// Reads the white-balance mode and the red, green and blue gains into the caller's refs.
        /// isAwb becomes 0 when AutoAwb is "auto" in any letter case, and 1 for any other text. A
        /// gain whose key is missing keeps the caller's value.
        /// </summary>
        private bool HttpGetWB(string sIP, ref byte isAwb, ref UInt16 wbR, ref UInt16 wbG, ref UInt16 wbB)
        {
            try
            {
                // This timeout bounds GetResponse, so a silent camera blocks the calling thread
                // for up to 5 s before false is returned.
                int TimeOut = 5000; //Time Out設定
                string url = "";
                //讀取白平衡參數的REST API語法: http://127.0.0.1/cgi-bin/awbparam_cgi?action=get&user=admin&pwd=CAMERA_PASSWORD
                url = "http://" + sIP + "/cgi-bin/awbparam_cgi?action=get&" + IPCamLogin("IPCamPassword");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.KeepAlive = false;
                request.ProtocolVersion = HttpVersion.Version10;
                request.Timeout = TimeOut;

                //建立message字串,預設使用的編碼方式是UTF8
                Boolean bVerifyCert = true;

                string s;
                // The true argument turns on StreamReader's byte-order-mark encoding detection.
                // Despite the variable name, it has nothing to do with certificates.
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                //建立StreamReader物件
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), bVerifyCert))
                {
                    s = reader.ReadToEnd();
                }

                string res = s;
                //回傳的字串格式String[]{
                //"AutoAwb=Auto",
                //“AwbRed=256”,
                //“AwbGreen=256”,
                // “AwbBlue=256”}
                string[] allLine;
                allLine = res.Split('\n');
                for (int i = 0; i < allLine.Length; i++)
                {
                    // Every key tested includes its '=', so Split always yields at least two parts
                    // and index 1 exists.
                    if (allLine[i].Contains("AutoAwb="))
                    {
                        string[] strValueAwb = allLine[i].Split('=');

                        if (strValueAwb[1].ToLower() == "auto")
                            isAwb = 0;
                        else
                            isAwb = 1;
                    }
                    else if (allLine[i].Contains("AwbRed="))
                    {
                        string[] strValueRed = allLine[i].Split('=');
                        // If the value is not an integer from 0 to 65535, such as "-1" or "70000",
                        // TryParse writes 0 to wbR. The same holds for green and blue below.
                        UInt16.TryParse(strValueRed[1], out wbR);
                    }
                    else if (allLine[i].Contains("AwbGreen="))
                    {
                        string[] strValueGreen = allLine[i].Split('=');
                        UInt16.TryParse(strValueGreen[1], out wbG);
                    }
                    else if (allLine[i].Contains("AwbBlue="))
                    {
                        string[] strValueBlue = allLine[i].Split('=');
                        UInt16.TryParse(strValueBlue[1], out wbB);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Timeouts, connection errors and non-success statuses all end here. Refs are
                // untouched when the request itself fails, because parsing only starts after the
                // body has been read.
                return false;
            }
        }
        #endregion

        #region 設定 Camera Video參數
        /// <summary>
        /// Sends every video setting in one request. Nothing is range-checked here: any int passed,
        /// including values outside the ranges noted on the parameters, goes out as its decimal
        /// text. The booleans go out as "true" or "false". No green gain and no channel are part of
        /// the query.
        /// </summary>
        private bool HttpOneSetAllVideoParameter(string sIP,
            bool AutoExp,      // Automatic exposure time setting.( 0: manual, 1: auto )
            int ExpTime,      // Display Exposure Time.
                              // 換算公式於K1200，
                              // [31:20]整數位數 [19:0]小數位數，1小數代表2^20
                              // IntegerPart = Exposure Time Display >> 20; --->(取12bit，實作中Max = 0xFFF)
                              // DecimalPart = Exposure Time Display & 0xFFFFF; --->(取20bit，實作中Max = 0xFFFFF)
            bool AutoAwb,      //Automatic white balance setting.( 0: manual, 1: auto )
            int AwbRed,         //Awb Red setting value.(Range:1024 ~ 4095)
            int AwbBlue,        //Awb Blue setting value.(Range:1024 ~ 4095)
            int Brightness,      //Brightness (Range:0 ~ 255)
            int Saturation,        //color Saturation (Range:0 ~ 255)
            int Contrast,        //Contrast (Range:0 ~ 255)
            int Gamma,      //Gamma (Range:0 ~ 255)
            int Chroma,     //Chroma (Range:0 ~ 255) *Note: It Use Anti-Fog Setting *
            bool AntiFog,      //Auto Anti-Fog setting. (0: manual, 1:auto)
            int Acutance       //Anti Fog setting value.((Range:0 ~ 255)

            )
        {
            try
            {
                // ExpTime example: 1572864 is 0x180000. IntegerPart = 0x180000 >> 20 = 1, and
                // DecimalPart = 0x80000, which is 2^19 out of 2^20, or 0.5, giving an exposure of
                // 1.5. The sample URL's 1048576 is exactly 1.0.
                int TimeOut = 5000; //Time Out設定
                string url = "";
                //字串的語法
                //http://127.0.0.1/cgi-bin/allvideoparam_cgi?action=set&user=admin&pwd=CAMERA_PASSWORD&AutoExp=false&ExpTime=1048576&AutoAwb=false&AwbRed=1024&AwbBlue=4095&Brightness=211&Saturation=53&Contrast=188&Gamma=127&Chroma=0&AntiFog=false&Acutance=149

                url = "http://" + sIP + "/cgi-bin/allvideoparam_cgi?action=set" +
                "&" + IPCamLogin("IPCamPassword") +
                "&AutoExp=" + AutoExp.ToString().ToLower() +
                "&ExpTime=" + ExpTime.ToString() +
                "&AutoAwb=" + AutoAwb.ToString().ToLower() +
                "&AwbRed=" + AwbRed.ToString() +
                "&AwbBlue=" + AwbBlue.ToString() +
                "&Brightness=" + Brightness.ToString() +
                "&Saturation=" + Saturation.ToString() +
                "&Contrast=" + Contrast.ToString() +
                "&Gamma=" + Gamma.ToString() +
                "&Chroma=" + Chroma.ToString() +
                "&AntiFog=" + AntiFog.ToString().ToLower() +
                "&Acutance=" + Acutance.ToString() +
                "";

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.KeepAlive = false;
                request.ProtocolVersion = HttpVersion.Version10;
                request.Timeout = TimeOut;

                //建立message字串,預設使用的編碼方式是UTF8
                Boolean bVerifyCert = true;

                // Any success reply returns true. The body in s is read to finish the exchange,
                // but it is not checked for an error message from the camera.
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                //建立StreamReader物件
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), bVerifyCert))
                {
                    string s = reader.ReadToEnd();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 設定單一項目 Camera Video參數
        /// <summary>
        /// Sets one video parameter on channel 0. The enum member's name is used as the query key
        /// exactly as spelled, and SetValue is sent as decimal text from 0 to 255. Renaming an
        /// Adjvideoparameter member therefore changes what the camera receives.
        /// </summary>
        private bool HttpSetVideoParameter(string sIP, Adjvideoparameter adjparam, byte SetValue)
        {
            try
            {
                int TimeOut = 5000; //Time Out設定
                string url = "";
                url = "http://" + sIP + "/cgi-bin/videoparameter_cgi?action=set" +
                    "&channel=0" +
                    "&" + IPCamLogin("IPCamPassword") + "&" + adjparam.ToString() + "=" + SetValue.ToString();

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.KeepAlive = false;
                request.ProtocolVersion = HttpVersion.Version10;
                request.Timeout = TimeOut;

                //建立message字串,預設使用的編碼方式是UTF8
                Boolean bVerifyCert = true;

                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                //建立StreamReader物件
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), bVerifyCert))
                {
                    string s = reader.ReadToEnd();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 設定單一項目 Get 最大與最小值
        /// <summary>
        /// Reads channel 0's full parameter reply and stores the reported minimum and maximum
        /// values in the form's G34K1200_ fields instead of returning them. A missing key leaves
        /// its field unchanged, and a value that fails to parse sets its field to 0. When the
        /// request throws, no field changes and false is returned.
        /// </summary>
        private bool HttpGetVideoParameterMaxAndMin(string sIP)
        {
            try
            {
                // As in the other calls, the calling thread can block for up to 5 s here.
                int TimeOut = 5000; //Time Out設定
                string url = "";
                url = "http://" + sIP + "/cgi-bin/allvideoparam_cgi?action=get" +
                   "&channel=0" +
                   "&" + IPCamLogin("IPCamPassword");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.KeepAlive = false;
                request.ProtocolVersion = HttpVersion.Version10;
                request.Timeout = TimeOut;

                //建立message字串,預設使用的編碼方式是UTF8
                Boolean bVerifyCert = true;

                string s;
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                //建立StreamReader物件
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), bVerifyCert))
                {
                    s = reader.ReadToEnd();
                }

                string res = s;
                string[] allLine;
                allLine = res.Split('\n');

                for (int i = 0; i < allLine.Length; i++)
                {
                    // StartsWith with the '=' included means a key matches only at the start of a
                    // line. It also means Split always gives an index 1.
                    if (allLine[i].StartsWith("MinGamma="))
                    {
                        string[] strValueMinGamma = allLine[i].Split('=');
                        Int32.TryParse(strValueMinGamma[1], out G34K1200_MinGamma);
                    }
                    else if (allLine[i].StartsWith("MaxGamma="))
                    {
                        string[] strValueMaxGamma = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxGamma[1], out G34K1200_MaxGamma);
                    }
                    else if (allLine[i].StartsWith("MaxBrightness="))
                    {
                        string[] strValueMaxBrightness = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxBrightness[1], out G34K1200_MaxBrightness);
                    }
                    else if (allLine[i].StartsWith("MinBrightness="))
                    {
                        string[] strValueMinBrightness = allLine[i].Split('=');
                        Int32.TryParse(strValueMinBrightness[1], out G34K1200_MinBrightness);
                    }
                    else if (allLine[i].StartsWith("MaxChroma="))
                    {
                        // The camera's key names differ from the field names. Chroma fills the Hue
                        // fields, Acutance fills the SHARPNESS fields, and Red and Blue fill the
                        // WBR and WBB fields.
                        string[] strValueMaxHue = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxHue[1], out G34K1200_MaxHue);
                    }
                    else if (allLine[i].StartsWith("MinChroma="))
                    {
                        string[] strValueMinHue = allLine[i].Split('=');
                        Int32.TryParse(strValueMinHue[1], out G34K1200_MinHue);
                    }
                    else if (allLine[i].StartsWith("MaxAcutance="))
                    {
                        string[] strValueMaxSHARPNESS = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxSHARPNESS[1], out G34K1200_MaxSHARPNESS);
                    }
                    else if (allLine[i].StartsWith("MinAcutance="))
                    {
                        string[] strValueMinSHARPNESS = allLine[i].Split('=');
                        Int32.TryParse(strValueMinSHARPNESS[1], out G34K1200_MinSHARPNESS);
                    }
                    else if (allLine[i].StartsWith("MaxContrast="))
                    {
                        string[] strValueMaxContrast = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxContrast[1], out G34K1200_MaxContrast);
                    }
                    else if (allLine[i].StartsWith("MinContrast="))
                    {
                        string[] strValueMinContrast = allLine[i].Split('=');
                        Int32.TryParse(strValueMinContrast[1], out G34K1200_MinContrast);

                    }
                    else if (allLine[i].StartsWith("MaxSaturation="))
                    {
                        string[] strValueMaxSaturation = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxSaturation[1], out G34K1200_MaxSaturation);
                    }
                    else if (allLine[i].StartsWith("MinSaturation="))
                    {
                        string[] strValueMinSaturation = allLine[i].Split('=');
                        Int32.TryParse(strValueMinSaturation[1], out G34K1200_MinSaturation);
                    }
                    else if (allLine[i].StartsWith("MaxRed="))
                    {
                        string[] strValueMaxWBR = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxWBR[1], out G34K1200_MaxWBR);
                    }
                    else if (allLine[i].StartsWith("MinRed="))
                    {
                        string[] strValueMinWBR = allLine[i].Split('=');
                        Int32.TryParse(strValueMinWBR[1], out G34K1200_MinWBR);
                    }
                    else if (allLine[i].StartsWith("MaxBlue="))
                    {
                        string[] strValueMaxWBB = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxWBB[1], out G34K1200_MaxWBB);
                    }
                    else if (allLine[i].StartsWith("MinBlue="))
                    {
                        string[] strValueMinWBB = allLine[i].Split('=');
                        Int32.TryParse(strValueMinWBB[1], out G34K1200_MinWBB);
                    }
                    else if (allLine[i].StartsWith("MaxExpTime="))
                    {
                        string[] strValueMaxExp = allLine[i].Split('=');
                        Int32.TryParse(strValueMaxExp[1], out G34K1200_MaxExp);
                    }
                    else if (allLine[i].StartsWith("MinExpTime="))
                    {
                        string[] strValueMinExp = allLine[i].Split('=');
                        Int32.TryParse(strValueMinExp[1], out G34K1200_MinExp);
                    }
                }

                // The exposure and white-balance limits are converted only after the loop, once
                // every raw value has been read. Each (ushort) cast keeps only the low 16 bits, so
                // 65537 becomes 1. A field whose key was missing still holds its earlier, already
                // converted value and goes through the conversion again here.
                G34K1200_MaxExp = aExpShortToInt((ushort)G34K1200_MaxExp);
                G34K1200_MinExp = aExpShortToInt((ushort)G34K1200_MinExp);
                G34K1200_MaxWBR = mAWBUshortToInt((ushort)G34K1200_MaxWBR);
                G34K1200_MinWBR = mAWBUshortToInt((ushort)G34K1200_MinWBR);
                G34K1200_MaxWBB = mAWBUshortToInt((ushort)G34K1200_MaxWBB);
                G34K1200_MinWBB = mAWBUshortToInt((ushort)G34K1200_MinWBB);

                // True means the request succeeded and every reply line was examined. It does not
                // mean that every expected key was present.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
