// Stand-in for the native device object behind oUvc in the outside DirectShow USB camera library:
// one virtual USB camera whose stream is a generated test picture shown in a child window.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using UvcCam;

namespace Veltetec
{
    internal sealed class VirtualDevice
    {
        // The cameras present: name, VID, PID (an entry of the program's Micro Capture table).
        internal static readonly string[][] Catalog = { new[] { "USB Camera", "04f2", "1601" } };
        internal static readonly string[] PreviewResList = { "1920×1080", "1280×720", "640×480" };
        internal static readonly string[] SnapResList = { "2592×1944", "1920×1080", "1280×720", "640×480" };
        internal static readonly Dictionary<IntPtr, VirtualDevice> Open = new Dictionary<IntPtr, VirtualDevice>();
        static int lastHandle;
        const int FrameMs = 100;

        public readonly IntPtr Handle;
        public readonly string Name, Vid, Pid, DevicePath;

        public VideoStatus Status;
        public OpenStatus OpenStatus;
        public IntPtr HwndParent, HwndSystemMsg, HwndOtherSystemMsg, HwndUserMsg;
        public CallbackDelegateUserWndProc UserWndProc;
        public bool HandleVideoEvent;
        public Rectangle PreRegion, ParentBeforeFullRect;
        public ZoomMode WndMode;
        public ScreenMode ScreenMode;
        public FullScreenForm FullScreenForm;
        public string PreviewRes = "1280×720", SnapRes = "1920×1080", PreviewFormat = "MJPG", SnapFormat = "MJPG";
        public string SnapFileType = ".jpg", SnapDir, RecordFileDir, SnapPath = "", RecordPath = "";
        public Size PreviewSourceRenderSize;
        public PreGraphType PreGraphType;
        public HardwareFunction HardwareFunction;
        public ExternalPipeFunction ExternalPipeFunction;
        public EdgeCheckStatus EdgeCheckStatus;
        public CursorFunction CursorFunction;
        public UserExp_Mode UserExp_Mode;
        public UserWB_Mode UserWB_Mode;
        public UserExp_WB_Draw_Refish_Mode UserExp_WB_Draw_Refish_Mode;
        public SnapShotRegion SnapShotRegion;
        public RecordGraphType RecordGraphType;
        public oUac BindedAudio;
        public int ImageProcId;
        public readonly Dictionary<long, int[]> ExProperties = new Dictionary<long, int[]>();

        // Camera controls (support, min, max, default, flag); the virtual camera has no motor, lens or LED.
        public readonly UvcProperty Pan = new UvcProperty(0, 0, 0, 0, 2), Tilt = new UvcProperty(0, 0, 0, 0, 2),
            Roll = new UvcProperty(0, 0, 0, 0, 2), Zoom = new UvcProperty(0, 0, 0, 0, 2),
            Aperture = new UvcProperty(0, 0, 0, 0, 2), Focus = new UvcProperty(0, 0, 0, 0, 2),
            LedValue = new UvcProperty(0, 0, 0, 0, 2), Exposure = new UvcProperty(1, -13, -1, -6, 1),
            Brightness = new UvcProperty(1, -64, 64, 0, 2), Contrast = new UvcProperty(1, 0, 100, 50, 2),
            Saturation = new UvcProperty(1, 0, 100, 64, 2), Sharpness = new UvcProperty(1, 0, 100, 50, 2),
            Gamma = new UvcProperty(1, 72, 500, 100, 2), Gain = new UvcProperty(1, 0, 100, 0, 2),
            WhiteBalance = new UvcProperty(1, 2800, 6500, 4600, 1), BacklightCompensation = new UvcProperty(1, 0, 2, 1, 2),
            Powerline = new UvcProperty(1, 0, 2, 1, 2);

        readonly Stopwatch clock = Stopwatch.StartNew();
        VideoWindow video;
        Timer timer;
        AviWriter recorder;
        Size recordSize;
        long pausedFrame;
        int zoomRate;

        public VirtualDevice(int index)
        {
            string[] c = Catalog[index];
            Name = c[0]; Vid = c[1]; Pid = c[2];
            DevicePath = @"\\?\usb#vid_" + Vid + "&pid_" + Pid + @"&mi_00#7&1f0c2a4&0&000" + index
                + @"#{65e8773d-8f56-11d0-a3b9-00a0c9119fdb}\global";
            Handle = new IntPtr(++lastHandle);
            Open[Handle] = this;
        }

        public static VirtualDevice Get(IntPtr handle) { return Open[handle]; }

        public long FrameNumber
        {
            get { return Status == VideoStatus.Pausing ? pausedFrame : clock.ElapsedMilliseconds / FrameMs; }
        }

        public static bool ParseRes(string res, out int w, out int h)
        {
            w = h = 0;
            string[] s = (res ?? "").Split('×');
            return s.Length == 2 && int.TryParse(s[0].Trim(), out w) && int.TryParse(s[1].Trim(), out h) && w > 0 && h > 0;
        }

        /// <summary>"W×H" without spaces, or null when res is not a resolution.</summary>
        public static string NormalRes(string res)
        {
            int w, h;
            return ParseRes(res, out w, out h) ? w + "×" + h : null;
        }

        public void SetStatus(VideoStatus v)
        {
            Control parent = Control.FromHandle(HwndParent);
            if (parent != null && parent.InvokeRequired)
            {
                parent.Invoke((MethodInvoker)delegate { SetStatus(v); });
                return;
            }
            if (OpenStatus == OpenStatus.Close && v != VideoStatus.Stoping) return;     // a closed device streams nothing
            if (v != VideoStatus.Recording) StopRecording();
            if (v == VideoStatus.Pausing && Status != VideoStatus.Pausing) pausedFrame = FrameNumber;
            if (v == VideoStatus.Stoping) HideVideo(); else ShowVideo(parent);
            Status = v;
            if (v == VideoStatus.Recording && recorder == null) StartRecording();
        }

        void ShowVideo(Control parent)
        {
            if (video != null && video.Parent != parent) HideVideo();
            if (video == null && parent != null)
            {
                video = new VideoWindow(this);
                parent.Controls.Add(video);
                parent.Resize += ParentResized;
                LayoutVideo();
            }
            if (timer == null)
            {
                timer = new Timer { Interval = FrameMs };
                timer.Tick += delegate { Tick(); };
                timer.Start();
            }
        }

        public void HideVideo()
        {
            if (timer != null) { timer.Dispose(); timer = null; }
            if (video == null) return;
            if (video.Parent != null)
            {
                video.Parent.Resize -= ParentResized;
                video.Parent.Controls.Remove(video);
            }
            video.Dispose();
            video = null;
        }

        public IntPtr VideoHandle { get { return video != null ? video.Handle : IntPtr.Zero; } }

        void ParentResized(object sender, EventArgs e) { LayoutVideo(); }

        /// <summary>Places the video window centred in its parent at the current zoom rate.</summary>
        public void LayoutVideo()
        {
            int w, h;
            if (video == null || video.Parent == null || !ParseRes(PreviewRes, out w, out h)) return;
            int rate = ZoomRate;
            Size ps = video.Parent.ClientSize;
            int cw = (int)((long)w * rate / 100), ch = (int)((long)h * rate / 100);
            video.Bounds = new Rectangle((ps.Width - cw) / 2, (ps.Height - ch) / 2, cw, ch);
            video.Invalidate();
        }

        /// <summary>Display size in percent of the picture: the rate set by ZoomToAnyRate, else the one WndMode gives.</summary>
        public int ZoomRate
        {
            get
            {
                if (zoomRate > 0) return zoomRate;
                int w, h;
                Control p = video != null ? video.Parent : Control.FromHandle(HwndParent);
                if (WndMode == ZoomMode.Actual || p == null || !ParseRes(PreviewRes, out w, out h)) return 100;
                double sx = (double)p.ClientSize.Width / w, sy = (double)p.ClientSize.Height / h;
                return Math.Max(1, (int)((WndMode == ZoomMode.FitWidthScale ? sx : Math.Min(sx, sy)) * 100));
            }
            set { zoomRate = value; LayoutVideo(); }
        }

        void Tick()
        {
            if (video != null) video.Invalidate();
            if (recorder != null && Status == VideoStatus.Recording)
                using (Bitmap b = TestPattern.ToBitmap(recordSize.Width, recordSize.Height, FrameNumber))
                    recorder.AddFrame(TestPattern.Jpeg(b));
        }

        void StartRecording()
        {
            int w, h;
            if (!ParseRes(PreviewRes, out w, out h)) return;
            string path = Path.Combine(RecordFileDir ?? "", Stamp() + ".avi");
            try
            {
                recorder = new AviWriter(path, w, h);
            }
            catch (Exception)
            {
                return;     // the folder can't be written: nothing is recorded and no path is reported
            }
            recordSize = new Size(w, h);
            RecordPath = path;
        }

        public void StopRecording()
        {
            if (recorder == null) return;
            recorder.Dispose();
            recorder = null;
        }

        /// <summary>Writes the current frame at SnapRes into SnapDir as SnapFileType; false when it can't or the device is closed.</summary>
        public bool SnapShot()
        {
            int w, h;
            if (OpenStatus == OpenStatus.Close || !ParseRes(SnapRes, out w, out h)) return false;
            string ext = string.IsNullOrEmpty(SnapFileType) ? ".jpg" : SnapFileType.StartsWith(".") ? SnapFileType : "." + SnapFileType;
            string path = Path.Combine(SnapDir ?? "", Stamp() + ext);
            try
            {
                using (Bitmap b = TestPattern.ToBitmap(w, h, FrameNumber))
                    TestPattern.Save(b, path);
            }
            catch (Exception)
            {
                return false;
            }
            SnapPath = path;
            return true;
        }

        static string Stamp() { return DateTime.Now.ToString("yyyyMMddHHmmssfff"); }

        /// <summary>Stops the stream and closes the device; its handle stays valid for later calls.</summary>
        public void Close()
        {
            SetStatus(VideoStatus.Stoping);
            OpenStatus = OpenStatus.Close;
        }

        /// <summary>The child window the stream is drawn into (HwndVideo).</summary>
        sealed class VideoWindow : Control
        {
            readonly VirtualDevice dev;
            Bitmap frame;
            long frameNo = -1;

            public VideoWindow(VirtualDevice d)
            {
                dev = d;
                DoubleBuffered = true;
                BackColor = Color.Black;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                int w, h;
                if (!ParseRes(dev.PreviewRes, out w, out h)) return;
                long n = dev.FrameNumber;
                if (frame == null || n != frameNo || frame.Width != w || frame.Height != h)
                {
                    if (frame != null) frame.Dispose();
                    frame = TestPattern.ToBitmap(w, h, n);
                    frameNo = n;
                }
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.DrawImage(frame, ClientRectangle);
            }

            protected override void WndProc(ref Message m)
            {
                CallbackDelegateUserWndProc cb = dev.UserWndProc;
                if (cb != null) cb(ref m);
                base.WndProc(ref m);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && frame != null) frame.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
