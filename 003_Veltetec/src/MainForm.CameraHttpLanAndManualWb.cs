/*
 * Sends one-shot HTTP GET commands to network cameras to change a setting: one method sets the LAN
 * port state on a camera at a fixed port, the other sets one manual white-balance channel through
 * cgi-bin. Each builds a URL, waits up to one second for a reply, reads and discards the body, and
 * reports success as a bool. Any exception, including a timeout or an error status, yields false.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Veltetec
{
    /// <summary>
    /// 메인화면
    /// </summary>
    public partial class MainForm : KoPaLayoutForm
    {
        #region 전용카메라용 세팅변경 함수 HttpSetCA800_LanStat(..)
        //전용카메라용 세팅변경
        private bool HttpSetCA800_LanStat(StringBuilder LanStat)
            {
            try
            {
                //HTTP ACTION
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + WifiCameraIP_selcet + ":8196/netcfg.cgi?action=set&port0=" + LanStat.ToString());
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.KeepAlive = false;
                // HTTP/1.0 without keep-alive means each call opens and closes its own connection.
                request.ProtocolVersion = HttpVersion.Version10;
                request.Timeout = 1000;
                bool responseFromserver = true;
                using (HttpWebResponse Wrespose = (HttpWebResponse)request.GetResponse())
                using (StreamReader stream = new StreamReader(Wrespose.GetResponseStream(), responseFromserver))
                {
                    string temp = stream.ReadToEnd();
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        #endregion


        #region 신규카메라(Httpcgi-bin사용) 용 세팅변경 함수 HttpSetManualWb_Adj(..)
        //신규카메라용 세팅변경
        private bool HttpSetManualWb_Adj(string sIP, AdjWb_Mode adjwb_mode, int wbValue)
        {
            try
            {
                ushort uWb = mAWBIntToUshort(wbValue);

                int timeout = 1000;
                string tempstring = "";
                // Each branch also sends AutoAwb=manual, so adjusting any one channel turns
                // automatic white balance off. A mode other than R, G or B leaves the URL empty,
                // so request creation throws and the method returns false.
                if (adjwb_mode == AdjWb_Mode.WB_R)
                    tempstring = "http://" + sIP + "/cgi-bin/awbparam_cgi?action=set&" + IPCamLogin("IPCamPassword")
                        + "&AutoAwb=manual&AwbRed=" + uWb;
                else if (adjwb_mode == AdjWb_Mode.WB_G)
                    tempstring = "http://" + sIP + "/cgi-bin/awbparam_cgi?action=set&" + IPCamLogin("IPCamPassword")
                        + "&AutoAwb=manual&AwbGreen=" + uWb;
                else if (adjwb_mode == AdjWb_Mode.WB_B)
                    tempstring = "http://" + sIP + "/cgi-bin/awbparam_cgi?action=set&" + IPCamLogin("IPCamPassword")
                        + "&AutoAwb=manual&AwbBlue=" + uWb;

                //URL만들기
                //HTTP ACTION
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(tempstring);
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.KeepAlive = false;
                request.ProtocolVersion = HttpVersion.Version10;
                request.Timeout = timeout;
                bool responseFromserver = true;
                // GetResponse throws on a timeout or an error status, so reaching return true
                // means the camera answered in time.
                using (HttpWebResponse Wrespose = (HttpWebResponse)request.GetResponse())
                using (StreamReader stream = new StreamReader(Wrespose.GetResponseStream(), responseFromserver))
                {
                    string temp = stream.ReadToEnd();
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        #endregion
    }
}
