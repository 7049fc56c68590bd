// Stand-in for oUvc, the camera class of the outside DirectShow USB camera library (base of the
// program's CamUi). It drives the virtual camera of VirtualDevice.
using System;
using System.Drawing;
using System.Windows.Forms;
using UvcCam;

namespace Veltetec
{
    public class oUvc : IDisposable
    {
        readonly VirtualDevice d;
        readonly bool owner;

        /// <summary>Opens the device number index (0 .. oDshowEx.EnumVideos()-1).</summary>
        public oUvc(int index)
        {
            d = new VirtualDevice(index);
            owner = true;
        }

        /// <summary>A second object on the device already opened under devPtr; both share its state.</summary>
        public oUvc(IntPtr devPtr)
        {
            d = VirtualDevice.Get(devPtr);
        }

        /// <summary>Releases the device when this object opened it.</summary>
        public void Dispose()
        {
            if (owner) d.Close();
        }

        public IntPtr DevPtr { get { return d.Handle; } }
        public string DeviceName { get { return d.Name; } }
        public string DisplayName { get { return "@device:pnp:" + d.DevicePath; } }
        public string DevicePath { get { return d.DevicePath; } }

        /// <summary>True when the device has this VID and PID (lower-case hex, compared without case).</summary>
        public bool IsDevice(string vid, string pid)
        {
            return string.Equals(vid, d.Vid, StringComparison.OrdinalIgnoreCase) && string.Equals(pid, d.Pid, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when name is the device's display name or path, or a part of its path.</summary>
        public bool IsDevice(string name)
        {
            return !string.IsNullOrEmpty(name) && (string.Equals(name, DisplayName, StringComparison.OrdinalIgnoreCase)
                || DevicePath.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public bool IsDevice(oUvc other) { return other != null && other.DisplayName == DisplayName; }
        public bool IsDevice(IntPtr id) { return id == d.Handle; }
        /// <summary>True when the (lower-case) system path of a hot-plug message names this device.</summary>
        public bool IsDeviceEx(string sysPath) { return IsDevice(sysPath); }
        public bool IsDevice_DM210(string vid) { return string.Equals(vid, d.Vid, StringComparison.OrdinalIgnoreCase); }

        public bool IsDM200_DM500_DM800(oUvc cam)
        {
            return cam.IsDevice("1bcf", "8101") || cam.IsDevice("04f2", "300d") || cam.IsDevice("04f2", "4002");
        }

        /// <summary>The device was unplugged: its stream stops and it closes.</summary>
        public void RemoveDevice() { d.Close(); }

        /// <summary>Previewing shows the stream in HwndParent, Recording also writes it to RecordFileDir, Pausing freezes it, Stoping removes it; a closed device stays stopped.</summary>
        public virtual VideoStatus VideoStatus
        {
            get { return d.Status; }
            set { d.SetStatus(value); }
        }

        /// <summary>Close also stops the stream.</summary>
        public OpenStatus OpenStatus
        {
            get { return d.OpenStatus; }
            set { if (value == OpenStatus.Close) d.SetStatus(VideoStatus.Stoping); d.OpenStatus = value; }
        }

        public IntPtr HwndParent { get { return d.HwndParent; } set { d.HwndParent = value; } }
        public IntPtr HwndVideo { get { return d.VideoHandle; } }
        public IntPtr HwndSystemMsg { get { return d.HwndSystemMsg; } set { d.HwndSystemMsg = value; } }
        public IntPtr HwndOtherSystemMsg { get { return d.HwndOtherSystemMsg; } set { d.HwndOtherSystemMsg = value; } }
        public IntPtr HwndUserMsg { get { return d.HwndUserMsg; } set { d.HwndUserMsg = value; } }
        /// <summary>Called with every message of the video window before it handles it.</summary>
        public CallbackDelegateUserWndProc CallbackUserWndProc { get { return d.UserWndProc; } set { d.UserWndProc = value; } }
        public bool HandleVideoEvent { get { return d.HandleVideoEvent; } set { d.HandleVideoEvent = value; } }
        public Rectangle PreRegion { get { return d.PreRegion; } set { d.PreRegion = value; } }
        /// <summary>Bounds of the video parent's container when ScreenMode last became FullScreen.</summary>
        public Rectangle ParentBeforeFullRect { get { return d.ParentBeforeFullRect; } }

        /// <summary>Setting it (even to the same value) drops any ZoomToAnyRate rate and lays the video out again.</summary>
        public ZoomMode WndMode
        {
            get { return d.WndMode; }
            set { d.WndMode = value; d.ZoomRate = 0; }
        }

        public ScreenMode ScreenMode
        {
            get { return d.ScreenMode; }
            set
            {
                if (value == ScreenMode.FullScreen && d.ScreenMode != ScreenMode.FullScreen)
                {
                    Control p = Control.FromHandle(d.HwndParent);
                    if (p != null) d.ParentBeforeFullRect = (p.Parent ?? p).Bounds;
                }
                d.ScreenMode = value;
            }
        }

        public FullScreenForm FullScreenForm { get { return d.FullScreenForm; } set { d.FullScreenForm = value; } }
        /// <summary>Displayed size of the picture in percent.</summary>
        public int GetZoomRateToKodraw { get { return d.ZoomRate; } }

        /// <summary>"W×H"; a value that is no resolution is ignored.</summary>
        public string PreviewRes
        {
            get { return d.PreviewRes; }
            set { d.PreviewRes = VirtualDevice.NormalRes(value) ?? d.PreviewRes; d.LayoutVideo(); }
        }

        public string PreviewFormat { get { return d.PreviewFormat; } set { d.PreviewFormat = value; } }
        public Size PreviewSourceRenderSize { get { return d.PreviewSourceRenderSize; } set { d.PreviewSourceRenderSize = value; } }
        public void SetPreviewSourceRenderSize(int w, int h) { d.PreviewSourceRenderSize = new Size(w, h); }

        public void EnumPreviewMediaTypeToComBox(ComboBox format, ComboBox res) { Fill(format, res, VirtualDevice.PreviewResList, d.PreviewRes); }
        public void EnumSnapMediaTypeToComBox(ComboBox format, ComboBox res) { Fill(format, res, VirtualDevice.SnapResList, d.SnapRes); }

        // Lists the formats and resolutions offered and selects the current one (or the first).
        static void Fill(ComboBox format, ComboBox res, string[] list, string current)
        {
            if (format != null)
            {
                format.Items.Clear();
                format.Items.Add("MJPG");
                format.SelectedIndex = 0;
            }
            if (res == null) return;
            res.Items.Clear();
            res.Items.AddRange(list);
            int i = Array.IndexOf(list, current);
            res.SelectedIndex = i >= 0 ? i : 0;
        }

        /// <summary>Releases the stream's window and clock.</summary>
        public void TearDownGraph() { d.HideVideo(); }

        public PreGraphType PreGraphType { get { return d.PreGraphType; } set { d.PreGraphType = value; } }
        public HardwareFunction HardwareFunction { get { return d.HardwareFunction; } set { d.HardwareFunction = value; } }
        public ExternalPipeFunction ExternalPipeFunction { get { return d.ExternalPipeFunction; } set { d.ExternalPipeFunction = value; } }
        public EdgeCheckStatus EdgeCheckStatus { get { return d.EdgeCheckStatus; } set { d.EdgeCheckStatus = value; } }
        public CursorFunction CursorFunction { get { return d.CursorFunction; } set { d.CursorFunction = value; } }
        public UserExp_Mode UserExp_Mode { get { return d.UserExp_Mode; } set { d.UserExp_Mode = value; } }
        public UserWB_Mode UserWB_Mode { get { return d.UserWB_Mode; } set { d.UserWB_Mode = value; } }
        public UserExp_WB_Draw_Refish_Mode UserExp_WB_Draw_Refish_Mode { get { return d.UserExp_WB_Draw_Refish_Mode; } set { d.UserExp_WB_Draw_Refish_Mode = value; } }

        /// <summary>Writes the current frame to SnapDir; oDshowEx.GetSnapFilePath gives the file.</summary>
        public bool SnapShot() { return d.SnapShot(); }
        public string SnapDir { get { return d.SnapDir; } set { d.SnapDir = value; } }

        /// <summary>"W×H"; a value that is no resolution is ignored.</summary>
        public string SnapRes { get { return d.SnapRes; } set { d.SnapRes = VirtualDevice.NormalRes(value) ?? d.SnapRes; } }
        public string SnapFormat { get { return d.SnapFormat; } set { d.SnapFormat = value; } }
        /// <summary>File extension of snapshots: .jpg, .bmp, .png, .tif/.tiff or .pdf.</summary>
        public string SnapFileType { get { return d.SnapFileType; } set { d.SnapFileType = value; } }
        public SnapShotRegion SnapShotRegion { get { return d.SnapShotRegion; } set { d.SnapShotRegion = value; } }
        public string RecordFileDir { get { return d.RecordFileDir; } set { d.RecordFileDir = value; } }
        public RecordGraphType RecordGraphType { get { return d.RecordGraphType; } set { d.RecordGraphType = value; } }
        public oUac BindedAudio { get { return d.BindedAudio; } set { d.BindedAudio = value; } }
        /// <summary>One-shot autofocus; the virtual camera has a fixed lens.</summary>
        public void TrigAF() { }

        public UvcProperty Pan { get { return d.Pan; } }
        public UvcProperty Tilt { get { return d.Tilt; } }
        public UvcProperty Roll { get { return d.Roll; } }
        public UvcProperty Zoom { get { return d.Zoom; } }
        public UvcProperty Exposure { get { return d.Exposure; } }
        public UvcProperty Aperture { get { return d.Aperture; } }
        public UvcProperty Focus { get { return d.Focus; } }
        public UvcProperty Brightness { get { return d.Brightness; } }
        public UvcProperty Contrast { get { return d.Contrast; } }
        public UvcProperty Saturation { get { return d.Saturation; } }
        public UvcProperty Sharpness { get { return d.Sharpness; } }
        public UvcProperty Gamma { get { return d.Gamma; } }
        public UvcProperty Gain { get { return d.Gain; } }
        public UvcProperty WhiteBalance { get { return d.WhiteBalance; } }
        public UvcProperty BacklightCompensation { get { return d.BacklightCompensation; } }
        public UvcProperty Powerline { get { return d.Powerline; } }
        public UvcProperty LedValue { get { return d.LedValue; } }
    }
}
