/*
 * Sends single camera settings and reads back the backlight and anti-fog values over HTTP GET to
 * the camera's camerasetting_cgi endpoint. Each request puts the IPCamLogin fragment into the
 * query. HttpGetVideoParamsALl fills a caller's full set of refs by calling four readers in turn:
 * exposure, white balance, video parameters and HttpGetCameraSetting. Each reader that returns
 * false is retried once. The setters only report whether the camera answered with a success
 * status; they never parse the reply.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Net;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Sets one camera setting on channel 0. The enum member's name becomes the query key and
        /// SetValue becomes its decimal text, so a value of 7 is sent as "=7". Returns true once a
        /// success reply has been read; the body is not examined.
        /// </summary>
        private bool HttpSetCameraSetting(string sIP, AdjCameraSetting AdjcameraSetting, byte SetValue)
        {
           
            try
            {

                int nTimeout = 5000;//timeout 시간 = 5초
                string sUrl = "";
                sUrl = "http://" + sIP + "/cgi-bin/camerasetting_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&" + AdjcameraSetting.ToString() + "=" + SetValue.ToString();

                // For AntiFog the URL built above is replaced. A value of 0 sends "AntiFog=close",
                // and any other byte from 1 to 255 sends "AntiFog=open".
                if (AdjcameraSetting == AdjCameraSetting.AntiFog)
                {
                    if (SetValue == 0)
                        sUrl = "http://" + sIP + "/cgi-bin/camerasetting_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&" + AdjcameraSetting.ToString() + "=close";
                    else
                        sUrl = "http://" + sIP + "/cgi-bin/camerasetting_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&" + AdjcameraSetting.ToString() + "=open";


                }

                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(sUrl);

                objRequest.Method = "GET";
                objRequest.ContentType = "text/html;charset=UTF-8";
                objRequest.KeepAlive = false;
                // HTTP 1.0 with KeepAlive off makes every call open and close its own connection.
                objRequest.ProtocolVersion = HttpVersion.Version10; // 1.1 대신 1.0 사용
                // Timeout bounds GetResponse, so a camera that does not answer blocks the calling
                // thread for up to 5 s before the catch returns false.
                objRequest.Timeout = nTimeout;

                bool autoDetect = true;
                // GetResponse throws WebException for non-success status codes as well as for
                // network failures, so reaching return true means the camera sent a success reply.
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                using (StreamReader sr = new StreamReader(objResponse.GetResponseStream(), autoDetect))
                {
                    string result = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception e)
            {
                return false;

            }

        }
        /// <summary>
        /// Unlike the overload above, sccomd is appended after the login fragment exactly as given,
        /// and no channel is added. The caller must pass complete key=value pairs, already
        /// URL-ready and joined by '&amp;'.
        /// </summary>
        private bool HttpSetCameraSetting(string sip, string sccomd)
        {

            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create("http://"+ sip + "/cgi-bin/camerasetting_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&" + sccomd);

                objRequest.Method = "GET";
                objRequest.ContentType = "text/html;charset=UTF-8";
                objRequest.KeepAlive = false;
                objRequest.ProtocolVersion = HttpVersion.Version10; // 1.1 대신 1.0 사용
                objRequest.Timeout = 5000;

                bool autoDetect = true;
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                using (StreamReader sr = new StreamReader(objResponse.GetResponseStream(), autoDetect))
                {
                    string result = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception e)
            {
                return false;

            }

        }


        /// <summary>
        /// Reads channel 0's camera settings into the caller's BLCLEVEL and ANTIFOG. If a key is
        /// absent from the reply, that ref keeps the value the caller passed in.
        /// </summary>
        private bool HttpGetCameraSetting(string sIP, ref byte BLCLEVEL, ref byte ANTIFOG)
        {

            try
            {
                
                int nTimeout = 5000;//timeout 시간 = 5초
                string sUrl = "";
                sUrl = "http://" + sIP + "/cgi-bin/camerasetting_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword");

                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(sUrl);

                objRequest.Method = "GET";
                objRequest.ContentType = "text/html;charset=UTF-8";
                objRequest.KeepAlive = false;
                objRequest.ProtocolVersion = HttpVersion.Version10; // 1.1 대신 1.0 사용
                objRequest.Timeout = nTimeout;

                bool autoDetect = true;
                string result;
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                using (StreamReader sr = new StreamReader(objResponse.GetResponseStream(), autoDetect))
                {
                    result = sr.ReadToEnd();
                }

                // Lines are tested in else-if order with Contains, so a line is taken by the first
                // key text it contains anywhere in the line, not only at its start.
                string[] slist = result.Split('\n');
                for(int n = 0; n < slist.Length; n++)
                {
                    if (slist[n].Contains("BLC="))
                    {
                        string[] tem = slist[n].Split('=');
                        // The text between the first '=' and any second '=' is parsed. If it is
                        // not a number from 0 to 255, TryParse writes 0 to BLCLEVEL and the
                        // caller's earlier value is lost.
                        Byte.TryParse(tem[1], out BLCLEVEL);
                    }
                    else if (slist[n].Contains("AntiFog="))
                    {
                        string[] tem = slist[n].Split('=');
                        // The comparisons ignore case but must match exactly. "null" gives 0x63,
                        // "close" gives 0, and any other text gives 1.
                        if(tem[1].ToLower() == "null") ANTIFOG = 0x63;
                        else if (tem[1].ToLower() == "close") ANTIFOG = 0x0;
                        else ANTIFOG = 0x1;
                    }
                    else if (slist[n].Contains("ColorToBlack="))
                    {
                    }

                  }
                return true;
            }
            catch (Exception e)
            {
                return false;

            }

        }

        /// <summary>
        /// Only the outcome of the last reader is returned. A true result therefore means the
        /// camera-setting read succeeded, even if an earlier reader failed both attempts and left
        /// its refs as they were.
        /// </summary>
        private bool HttpGetVideoParamsALl(string sIP, ref byte isAEC, ref UInt32 expValue, ref UInt32 wExpTimeMax,
                                     ref byte isAwb, ref UInt16 wbR, ref UInt16 wbG, ref UInt16 wbB, ref byte BRIGHTNESS, ref byte HUE,
                                     ref byte CONTRAST, ref byte SHARPNESS, ref byte GAMMA, ref byte SATURATION,
                                     ref byte AUTOBLC, ref byte BLCLEVEL, ref byte ANTIFOG, ref byte AGCLEVEL)
        {

            bool val = false;
            try
            {
                val = HttpGetExp(sIP, ref isAEC, ref expValue, ref wExpTimeMax);
                if (!val)
                    val = HttpGetExp(sIP, ref isAEC, ref expValue, ref wExpTimeMax);

                val = HttpGetWB(sIP, ref isAwb, ref wbR, ref wbG, ref wbB);
                if (!val)
                    val = HttpGetWB(sIP, ref isAwb, ref wbR, ref wbG, ref wbB);

                val = HttpGetVideoParameter(sIP, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION);
                if (!val)
                    val = HttpGetVideoParameter(sIP, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION);

                // HttpGetCameraSetting waits up to 5 s per attempt, so this step alone can block
                // for about 10 s.
                val = HttpGetCameraSetting(sIP, ref BLCLEVEL, ref ANTIFOG);
                if (!val)
                    val = HttpGetCameraSetting(sIP, ref BLCLEVEL, ref ANTIFOG);
                
                return val;
               
            }
            catch (Exception e)
            {
                return val;

            }

        }
    }                        

}
