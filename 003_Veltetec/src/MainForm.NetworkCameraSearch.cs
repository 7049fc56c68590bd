using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Veltetec
{
    /// <summary>
    /// MainForm's network and Wi-Fi camera path: the device search and reconnection, the
    /// program's posted messages, and the cameras' CGI and SDK helpers.
    /// </summary>
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region Device search
        private void IPCamOnInit()
        {
            lock (mIPCamApc) mIPCamApc.Clear();
            mLostIPCam.Clear();
            for (int i = 0; i < videoInfo.Length; i++)
            {
                videoInfo[i].ZoomMode = IPCamZoomMode.FitSize;
                videoInfo[i].ZoomValue = 100;
            }
        }

        /// <summary>
        /// Searches for network cameras while no USB camera is in use and opens the first found;
        /// a camera whose logon failed (mLostIPCam) is opened again.
        /// </summary>
        private void AutoApcConinte()
        {
            while (true)
            {
                try
                {
                    if (IsIPCAM_mode != 0 && frame.SelectedCam == null && mIPCamApc.Count == 0)
                    {
                        HHSDK.EnumDevices2(3000, mEnumCallback);
                        if (mIPCamApc.Count > 0) Invoke(new MethodInvoker(IPCamAutoOpen));
                    }
                    else if (IsIPCAM_mode == 0 && mLostIPCam.Count > 0 && !Is_PreviewRes)
                    {
                        mLostIPCam.Clear();
                        Invoke(new MethodInvoker(IPCamAutoOpen));
                    }
                }
                catch (Exception) { }
                Thread.Sleep(3000);
            }
        }

        /// <summary>One camera reported by the search; each address is kept once.</summary>
        private void EnumCallback(string szIp, int port, string szDeviceName, int dwDeviceID, int nDeviceType)
        {
            lock (mIPCamApc)
            {
                if (mIPCamApc.Exists(c => c.szIp == szIp)) return;
                mIPCamApc.Add(new IPCam
                {
                    DeviceType = Enum.IsDefined(typeof(DVS_MACHINE_TYPE), nDeviceType) ? (DVS_MACHINE_TYPE)nDeviceType : DVS_MACHINE_TYPE.HH5001C,
                    szIp = szIp,
                    port = port,
                    szDeviceName = szDeviceName,
                    dwDeviceID = dwDeviceID,
                    szUserName = NetSetting("IPCamUser", ""),
                    szUserPsw = NetSetting("IPCamPassword", ""),
                    DisplayUserName = szDeviceName,
                    ScreenNo = 1,
                });
            }
        }

        /// <summary>
        /// Stream data of an SDK channel. The decoder pulls the camera's RTSP stream itself
        /// (OnLoginIn), so no channel data is used here.
        /// </summary>
        private void ChannelStreamCB(IntPtr hChannel, IntPtr pData, int nLength, IntPtr pUser)
        {
        }

        /// <summary>True while the decoder of the first player plays a picture of known size.</summary>
        private bool Veltetec_Product_oThread_Chcek()
        {
            if (hw_Players[0].m_pH264DecCtxl == IntPtr.Zero || !hw_Players[0].IsPlaying) return false;
            int w = 0, h = 0;
            Decode_GetSize(hw_Players[0].m_pH264DecCtxl, ref w, ref h);
            return w > 0 && h > 0;
        }
        #endregion

        #region Program messages (posted to the main window)
        /// <summary>The Wi-Fi camera search found a camera: it becomes the one the wireless driver uses.</summary>
        private void OnFindWiFiCamera()
        {
            if (WiFiCameraIPList.Count == 0) return;
            WifiCameraIP_selcet = WiFiCameraIPList[0];
            CamUi cam = frame.SelectedCam;
            if (cam != null && cam.IsDevice("wireless", "cam"))
                oDshowEx.SetWirelessDriverBindedDevice(cam.DevPtr, IntPtr.Zero, 0, WifiCameraIP_selcet);
        }

        /// <summary>
        /// Another station changed the network camera's preview resolution: the stream is closed,
        /// the camera given the same time to restart as IPCam1200_CbPreviewRes_SelectedIndexChanged
        /// gives it, and opened again.
        /// </summary>
        private void OnIPCamPreRs()
        {
            if (Is_PreviewRes || Is_MuetPreviewRes) return;
            Is_PreviewRes = true;
            if (hw_Players[0].m_pH264DecCtxl != IntPtr.Zero)
            {
                Decode_DestroyCtrl(hw_Players[0].m_pH264DecCtxl);
                hw_Players[0].m_pH264DecCtxl = IntPtr.Zero;
                hw_Players[0].IsPlaying = false;
            }
            DelaySeconds(35);
            IPCamAutoOpen();
            Is_PreviewRes = false;
        }
        #endregion

        #region Wi-Fi camera (CGI on port 8196 of WifiCameraIP_selcet)
        private static string HttpGetText(string url, int timeout)
        {
            SetAllowUnsafeHeaderParsing20(true);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            req.ContentType = "text/html;charset=UTF-8";
            req.KeepAlive = false;
            req.ProtocolVersion = HttpVersion.Version10;
            req.Timeout = timeout;
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
            using (StreamReader sr = new StreamReader(res.GetResponseStream(), true))
                return sr.ReadToEnd();
        }

        /// <summary>
        /// Reads every control of the Wi-Fi camera into wifiCameraVideoParm[0]. The reply has one
        /// "Name=value" line per field of hwVideoParam (Brightness, BrightnessMax, ..., Pan, Tilt);
        /// Pan and Tilt answer what the last Aperture value asked for.
        /// </summary>
        private void WifiCamreaGetVideoPaam()
        {
            try
            {
                string reply = HttpGetText("http://" + WifiCameraIP_selcet + ":8196/videoparam.cgi?action=get", 1500);
                foreach (string line in reply.Split('\n'))
                {
                    string[] kv = line.Trim().Split('=');
                    int value;
                    FieldInfo field = kv.Length == 2 ? typeof(hwVideoParam).GetField(kv[0].Trim()) : null;
                    if (field != null && int.TryParse(kv[1].Trim(), out value)) field.SetValue(wifiCameraVideoParm[0], value);
                }
            }
            catch (Exception) { }
        }

        /// <summary>Sets one control of the Wi-Fi camera; the id is the control's VideoParamid (V4L2 id).</summary>
        private void WifiCameraSetVideoParam(uint controlId, int value)
        {
            try
            {
                HttpGetText("http://" + WifiCameraIP_selcet + ":8196/videoparam.cgi?action=set&id=0x" + controlId.ToString("x") + "&value=" + value, 1500);
            }
            catch (Exception) { }
        }
        #endregion

        #region Network camera CGI and SDK
        /// <summary>
        /// Exposure of the camera: "AutoExp=auto|manual" gives isAEC 0 (auto) or 1, "ExpTime=" the
        /// exposure time (wExpTimeMax) and its slider step (expValue).
        /// </summary>
        private bool HttpGetExp(string sIP, ref byte isAEC, ref uint expValue, ref uint wExpTimeMax)
        {
            try
            {
                string reply = HttpGetText("http://" + sIP + "/cgi-bin/expparam_cgi?action=get&" + IPCamLogin("IPCamPassword"), 5000);
                foreach (string line in reply.Split('\n'))
                {
                    string[] kv = line.Trim().Split('=');
                    if (kv.Length != 2) continue;
                    ushort time;
                    if (kv[0] == "AutoExp") isAEC = (byte)(kv[1].ToLower() == "auto" ? 0 : 1);
                    else if (kv[0] == "ExpTime" && ushort.TryParse(kv[1], out time))
                    {
                        wExpTimeMax = time;
                        expValue = (uint)aExpShortToInt(time);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Puts every parameter of the camera back to its default and reads the values back.</summary>
        private bool HttpSetAppCameraParamsAll_To_Defulat(string sIP, DVS_MACHINE_TYPE type, ref byte isAec, ref uint expValue, ref uint wExpTimeMax,
            ref byte isAwb, ref ushort wbR, ref ushort wbG, ref ushort wbB, ref byte BRIGHTNESS, ref byte HUE, ref byte CONTRAST,
            ref byte SHARPNESS, ref byte GAMMA, ref byte SATURATION, ref byte AUTOBLC, ref byte BLCLEVEL, ref byte ANTIFOG, ref byte AGCLEVEL)
        {
            if (!HttpSetVideoParamsAll_To_Defulat(sIP)) return false;
            return HttpGetVideoParamsALl(sIP, ref isAec, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, ref BRIGHTNESS, ref HUE,
                ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION, ref AUTOBLC, ref BLCLEVEL, ref ANTIFOG, ref AGCLEVEL);
        }

        /// <summary>
        /// White balance through the SDK: validBit is the VIDEO_IN_SENSOR_E bit (6 = VCT_WB), isAwb
        /// 0 auto / 1 manual, and a gain of 7777 keeps the camera's gain.
        /// </summary>
        private bool SetVideoParamsAWB(int validBit, int isAwb, int wbR, int wbG, int wbB)
        {
            if (Select_mServerHandle == IntPtr.Zero) return false;
            HHSDK.VIDEO_IN_SENSOR_S cfg = new HHSDK.VIDEO_IN_SENSOR_S();
            int size = Marshal.SizeOf(cfg);
            byte encodeId;
            if (HHSDK.GetServerConfig(Select_mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR, ref cfg, out size, out encodeId) != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                return false;
            cfg.eValidSetting = (HHSDK.VIDEO_IN_SENSOR_E)(1u << validBit);
            cfg.byAutoAwb = (byte)isAwb;
            if (wbR != 7777) cfg.byAwbRed = (byte)wbR;
            if (wbG != 7777) cfg.byAwbGreen = (byte)wbG;
            if (wbB != 7777) cfg.byAwBblue = (byte)wbB;
            return HHSDK.SetServerConfig(Select_mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref cfg, size, encodeId) == HHSDK.HHERR_CODE.HHERR_SUCCESS;
        }
        #endregion
    }
}
