// Stand-in for oDshowEx, the static entry points of the outside DirectShow USB camera library.
// Calls that only configure the real driver or its licence/serial checks are accepted and do nothing.
using System;
using System.Drawing;
using System.Text;

namespace Veltetec
{
    public static class oDshowEx
    {
        public static void LibInit(oCommon.FilterType filter) { }

        /// <summary>Closes every device, finishing any recording.</summary>
        public static void LibRelease()
        {
            foreach (VirtualDevice d in VirtualDevice.Open.Values) d.Close();
        }

        public static void InitHotPlug(IntPtr hwnd, int flags) { }
        public static void EndHotPlug() { }

        /// <summary>Decodes a WM_DEVICECHANGE; the virtual camera is never plugged or unplugged, so it is never about a capture device.</summary>
        public static int OnFilterDeviceChange(IntPtr wParam, IntPtr lParam, StringBuilder path)
        {
            return (int)HotPlugMsg.None;
        }

        /// <summary>Number of video capture devices; oUvc(index) opens one.</summary>
        public static int EnumVideos() { return VirtualDevice.Catalog.Length; }
        /// <summary>Number of audio capture devices; the virtual camera has no microphone.</summary>
        public static int EnumAudios() { return oUac.Devices.Length; }

        public static void SetImageProcId(IntPtr dev, int id) { VirtualDevice.Get(dev).ImageProcId = id; }
        public static int GetImageProcId(IntPtr dev) { return VirtualDevice.Get(dev).ImageProcId; }

        /// <summary>Fills buf with the current frame at PreviewRes: 24-bit BGR rows of width*3 bytes, bottom row first.</summary>
        public static void GrabberImageData(IntPtr dev, byte[] buf)
        {
            VirtualDevice d = VirtualDevice.Get(dev);
            int w, h;
            if (!VirtualDevice.ParseRes(d.PreviewRes, out w, out h)) return;
            byte[] px = TestPattern.Render(w, h, d.FrameNumber, true);
            Buffer.BlockCopy(px, 0, buf, 0, Math.Min(px.Length, buf.Length));
        }

        /// <summary>Path of the last snapshot file ("" before the first).</summary>
        public static void GetSnapFilePath(IntPtr dev, StringBuilder path)
        {
            path.Length = 0;
            path.Append(VirtualDevice.Get(dev).SnapPath);
        }

        /// <summary>Path of the last recording file ("" before the first).</summary>
        public static void GetRecordFilePath(IntPtr dev, StringBuilder path)
        {
            path.Length = 0;
            path.Append(VirtualDevice.Get(dev).RecordPath);
        }

        /// <summary>Finishes the recording file; the stream goes on previewing.</summary>
        public static void StopRecord(IntPtr dev)
        {
            VirtualDevice d = VirtualDevice.Get(dev);
            d.StopRecording();
            if (d.Status == VideoStatus.Recording) d.Status = VideoStatus.Previewing;
        }

        /// <summary>Reads the four values last set on the extended property (set, id); zeros before that.</summary>
        public static void GetDevicePropertyEx(IntPtr dev, int set, int propId, ref int a, ref int b, ref int c, ref int d, string s)
        {
            int[] v;
            if (!VirtualDevice.Get(dev).ExProperties.TryGetValue(((long)set << 32) | (uint)propId, out v)) v = new int[4];
            a = v[0]; b = v[1]; c = v[2]; d = v[3];
        }

        public static void SetDevicePropertyEx(IntPtr dev, int set, int propId, int a, int b, int c, int d, string s)
        {
            VirtualDevice.Get(dev).ExProperties[((long)set << 32) | (uint)propId] = new[] { a, b, c, d };
        }

        /// <summary>Moves the displayed picture to ratePercent of its size.</summary>
        public static void ZoomToAnyRate(IntPtr dev, Point center, int ratePercent)
        {
            VirtualDevice.Get(dev).ZoomRate = Math.Max(1, ratePercent);
        }

        public static void oDSEX_SetExpPoint(IntPtr dev, int index, int x, int y) { }
        public static void oDSEX_SetWBPoint(IntPtr dev, int index, int x, int y) { }
        public static void SetbNoShowZoomRate(IntPtr dev, bool noShow) { }
        public static void SetBadFrameCheckParameters(IntPtr dev, bool on, int frames, float ratio) { }
        public static void SetWin10Sys(IntPtr dev, bool win10) { }
        public static void SetWirelessDriverBindedDevice(IntPtr dev, IntPtr driver, int port, string ip) { }
        public static void SetCheckSN(IntPtr dev, int code, string sn) { }
        public static void SetSnapDpi(IntPtr dev, int mode, Size dpi) { }

        /// <summary>The device's hardware serial number; the virtual camera has none, so sn stays empty.</summary>
        public static void GetReadHardWareSN(IntPtr dev, StringBuilder sn) { sn.Length = 0; }

        /// <summary>Video compressors installed: none, so every index gives IntPtr.Zero.</summary>
        public static IntPtr GetVideoCompressor(int index) { return IntPtr.Zero; }
        public static void SetVideoCompressor(IntPtr dev, IntPtr compressor) { }
    }
}
