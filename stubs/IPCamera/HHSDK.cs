// Stand-in for the network camera SDK (the static class HHSDK and its nested types), an outside SDK
// for IP cameras that can't be had here. Only the members the program calls. It sends nothing to any
// network address: no camera answers a logon, the device search finds none, and the one network card
// it reports is the loopback one. Sensor settings given to SetServerConfig are kept per server handle
// and handed back by GetServerConfig.
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace Veltetec
{
    public static class HHSDK
    {
        public enum HHERR_CODE { HHERR_SUCCESS = 0, HHERR_FAILURE = -1 }

        public enum HHCMD_NET { NETCMD_GET_VI_SENSOR, NETCMD_SET_VI_SENSOR }

        /// <summary>Which groups of VIDEO_IN_SENSOR_S a write applies (EXPTIME | EX_AEC is 67239936).</summary>
        [Flags]
        public enum VIDEO_IN_SENSOR_E : uint
        {
            VCT_BRIGHTNESS = 0x1, VCT_CONTRAST = 0x2, VCT_HUE = 0x4, VCT_SATURATION = 0x8, VCT_SHARPNESS = 0x10,
            VCT_GAMMA = 0x20, VCT_WB = 0x40, VCT_EXPOSURE = 0x80, VCT_BACKLIGHT_COMP = 0x100, VCT_AUTOBLC = 0x200,
            VCT_BLCLEVEL = 0x400, VCT_ANTIFOG = 0x800,
            VIDEO_IN_SENSOR_EXPTIME = 0x20000, VIDEO_IN_NOISE_CUT_ON = 0x40000, VIDEO_IN_SENSOR_EX_AEC = 0x4000000,
            VIS_ALL = 0xFFFFFFFF
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VIDEO_IN_SENSOR_S
        {
            public VIDEO_IN_SENSOR_E eValidSetting;
            public byte byBrightness, byContrast, byHue, bySaturation, bySharpness, byGamma;
            public byte byBrightnessDefault, byContrastDefault, byHueDefault, bySaturationDefault, bySharpnessDefault, byGammaDefault;
            public byte byAutoAwb, byAwbRed, byAwbGreen, byAwBblue;
            public byte byAutoExposureEx, byAgcLevel;
            public uint wExpTimeMax;
            public byte byAutoBlc, byBlcLevel, byBlcLevelDefault, byAntiFog;
        }

        public struct HH_CHANNEL_INFO_SIMPLE { }

        public struct HHAV_INFO
        {
            public int nVideoWidth;
            public int nVideoHeight;
        }

        public enum NET_PROTOCOL_TYPE { }

        public delegate int CallbackDelegateMessageCB(int wParam, int lParam);
        /// <summary>Called once for each camera the device search finds.</summary>
        public delegate void CallbackDelegateEnumCB(string szIp, int port, string szDeviceName, int dwDeviceID, int nDeviceType);
        /// <summary>Called with each block of stream data of an open channel.</summary>
        public delegate void CallbackDelegateChannelStreamCB(IntPtr hChannel, IntPtr pData, int nLength, IntPtr pUser);

        private static readonly Dictionary<IntPtr, VIDEO_IN_SENSOR_S> sensors = new Dictionary<IntPtr, VIDEO_IN_SENSOR_S>();
        private static readonly string[] netCards = { IPAddress.Loopback.ToString() };
        private static CallbackDelegateMessageCB messageCallback;

        /// <summary>Logs on to the camera server at ip:port. No camera is reachable here, so it fails.</summary>
        public static HHERR_CODE LogonServer(string ip, int port, string devName, string user, string pwd, int protocol, out IntPtr hServer, IntPtr reserved)
        {
            hServer = IntPtr.Zero;
            return HHERR_CODE.HHERR_FAILURE;
        }

        public static HHERR_CODE LogoffServer(IntPtr hServer)
        {
            lock (sensors) sensors.Remove(hServer);
            return HHERR_CODE.HHERR_SUCCESS;
        }

        public static HHERR_CODE CloseChannel(IntPtr hChannel) { return HHERR_CODE.HHERR_SUCCESS; }

        public static void Cleanup()
        {
            lock (sensors) sensors.Clear();
            messageCallback = null;
        }

        /// <summary>Searches for cameras for up to timeout ms, calling back for each; it finds none here.</summary>
        public static HHERR_CODE EnumDevices2(int timeout, CallbackDelegateEnumCB callback) { return HHERR_CODE.HHERR_SUCCESS; }

        /// <summary>Registers the callback for channel messages (e.g. a lost channel); no channel is open here.</summary>
        public static HHERR_CODE MessageCallback(CallbackDelegateMessageCB callback)
        {
            messageCallback = callback;
            return HHERR_CODE.HHERR_SUCCESS;
        }

        public static HHERR_CODE GetServerConfig(IntPtr hServer, HHCMD_NET cmd, ref VIDEO_IN_SENSOR_S config, out int size, out byte encodeId)
        {
            VIDEO_IN_SENSOR_S kept;
            lock (sensors) if (sensors.TryGetValue(hServer, out kept)) config = kept; else config = new VIDEO_IN_SENSOR_S();
            size = Marshal.SizeOf(typeof(VIDEO_IN_SENSOR_S));
            encodeId = 0;
            return HHERR_CODE.HHERR_SUCCESS;
        }

        public static HHERR_CODE SetServerConfig(IntPtr hServer, HHCMD_NET cmd, ref VIDEO_IN_SENSOR_S config, int size, byte encodeId)
        {
            lock (sensors) sensors[hServer] = config;
            return HHERR_CODE.HHERR_SUCCESS;
        }

        public static int GetNetCardNo() { return netCards.Length; }

        /// <summary>Writes the IPv4 address of network card index into ip.</summary>
        public static void GetLocalIPFromCardIndex(long index, StringBuilder ip)
        {
            ip.Length = 0;
            ip.Append(netCards[index]);
        }
    }
}
