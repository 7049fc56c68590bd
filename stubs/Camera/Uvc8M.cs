// Stand-in for the 8M USB camera SDK (Uvc8M.M8) of the outside camera library. No such camera is
// present here: opening one fails and the other calls do nothing.
using System;
using System.Drawing;

namespace Uvc8M
{
    public static class M8
    {
        public enum PHOTO_FORMAT { PHOTO_FORMAT_JPG, Photo_Format_JPG = PHOTO_FORMAT_JPG }
        public enum PHOTO_TYPE { PHOTO_TYPE_MJPG }
        public enum VIEW_MODE { ViewImageMode_Adapt }

        /// <summary>False: no camera with this VID/PID is connected.</summary>
        public static bool OpenDeviceByID(int vid, int pid, int index) { return false; }
        public static void CloseDevice() { }
        public static void StartPreview() { }
        public static void StopPrevew() { }
        public static void InitRecordParam() { }
        public static void InitPreviewMediaType(int photoType, int w, int h) { }
        public static void InitSnapMediaType(int photoType, int w, int h) { }
        public static void InitVideoWindow(IntPtr hwnd, VIEW_MODE mode, Rectangle rect) { }
        public static void InitSnapFileParams(PHOTO_FORMAT format, int quality, string dir, string prefix, IntPtr notifyHwnd) { }
        public static void InitFrameParam(bool on, int value) { }
    }

    public static class EnumUSBInfos
    {
        public enum VID { USBVID_VELTETEC }
        public enum PID { USBPID_M8_Camera }
    }
}
