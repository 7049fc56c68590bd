/*
 * Opens the About dialog and the image-resize dialog for the image in the selected window, and
 * declares camera, video-parameter, Win32 interop and native decoder types. In the resize flow,
 * ImageSizesetting fills the shared dialog `iss` with localized texts and fonts, reads the current
 * file's pixel size into InitialSizeH and InitialSizeV, and attaches the dialog handlers. The two
 * TextChanged handlers keep the height and width boxes in step, in either pixel mode with aspect
 * ratio or percent mode. The OK handler writes a resized copy beside the file, moves it over the
 * original path, reloads it into the selected Ko window and starts a background document-loading
 * thread. The types below carry per-camera state, device-tree node data, decoder imports and a UDP
 * client/endpoint pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using HHSDK;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm
    {
        /// <summary>About: the product name and version the title shows, and the two links.</summary>
        private void btAbort_Click(object sender, EventArgs e)
        {
            // A new AboutSetForm is built on every click, so the handlers attached below belong to
            // this instance only and never pile up; the extra label shows the main window title at
            // (14,84), and the 30-pixel height increase makes room for it.
            fmAboutSet = new AboutSetForm();
            fmAboutSet.Controls.Add(new Label { Text = Text, Location = new Point(14, 84), AutoSize = true });
            fmAboutSet.Height += 30;
            StyleToolForm(fmAboutSet, btAbort.Text);
            fmAboutSet.lklbWebSite.LinkClicked += lklbWebSite_LinkClicked;
            fmAboutSet.DIGIPHOT7.LinkClicked += DIGIPHOT7_LinkClicked;
            fmAboutSet.ShowDialog();
        }

        private void lklbWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fmAboutSet.lklbWebSite.LinkVisited = true;
            // The link label's own text is what gets opened through the shell, so the label must
            // hold a launchable target such as a URL.
            System.Diagnostics.Process.Start(fmAboutSet.lklbWebSite.Text);
        }

        private void DIGIPHOT7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fmAboutSet.DIGIPHOT7.LinkVisited = true;
            System.Diagnostics.Process.Start(fmAboutSet.DIGIPHOT7.Text);
        }    

        /// <summary>
        /// Prepares the shared dialog `iss` without showing it; the caller must call this before
        /// displaying the dialog, because the stored initial size and the event wiring are set
        /// here.
        /// </summary>
        public void ImageSizesetting()//画像の解像度を変更 20180321
        {
            iss.Owner = this;
            iss.BackColor = measure.BackColor;
            iss.ForeColor = this.ForeColor;
            iss.TopMost = true;
            foreach (Control c in iss.Controls)
            {
                c.Font = frame.CurFont;
            }
            iss.Font = frame.CurFont;

            iss.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_Formtext");
            iss.GroupBoxEx1.Font = frame.CurFont;
            iss.GroupBoxEx1.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_GroupBoxEx1");
            iss.RbPre.Font = frame.CurFont;
            iss.RbPre.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_RbPre");
            iss.RbPix.Font = frame.CurFont;
            iss.RbPix.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_RbPix");
            iss.LbH.Font = frame.CurFont;
            iss.LbH.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_LbH");
            iss.LbV.Font = frame.CurFont;
            iss.LbV.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_LbV");
            iss.cbKeepAspectRatio.Font = frame.CurFont;
            iss.cbKeepAspectRatio.Text =oLang.oReadLangFromIni("ImageSizeSet", "Text_cbKeepAspectRatio");
            iss.BtOk.Font = frame.CurFont;
            iss.BtOk.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_BtOk");
            iss.BtCencel.Font = frame.CurFont;
            iss.BtCencel.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_BtCencel");
            iss.LbB.Font = frame.CurFont;
            iss.LbB.Text = oLang.oReadLangFromIni("ImageSizeSet", "Text_lbB");


            // Image.FromFile keeps the file locked until the image is disposed, which is why it is
            // released right after the dimensions are read.
            Image igs = System.Drawing.Image.FromFile(frame.CurFilePath[wnds.SelectedWindowIndex]);

            iss.TxVV.Text = igs.Height.ToString();
            iss.TxHH.Text = igs.Width.ToString();

            // InitialSizeH receives the height and InitialSizeV the width; the percent and
            // aspect-ratio math in the handlers below depends on exactly this pairing.
            InitialSizeH = igs.Height;
            InitialSizeV = igs.Width;

            igs.Dispose();

            //サイズ変更のイベント

            iss.RbPre.Click -= new EventHandler(RbPre_Click);
            // Detaching before attaching keeps exactly one subscription even when this method runs
            // many times, since removing a handler that is not attached does nothing.
            iss.RbPre.Click += new EventHandler(RbPre_Click);

            iss.RbPix.Click -= new EventHandler(RbPix_Click);
            iss.RbPix.Click += new EventHandler(RbPix_Click);

            iss.BtOk.Click -= new EventHandler(BtImageSizeSetOk_Click);
            iss.BtOk.Click += new EventHandler(BtImageSizeSetOk_Click);

            //縦サイズ
            iss.txV.KeyPress -= new KeyPressEventHandler(txV_KeyPress);
            iss.txV.KeyPress += new KeyPressEventHandler(txV_KeyPress);


            //横サイズ
            iss.txH.KeyPress -= new KeyPressEventHandler(txH_KeyPress);
            iss.txH.KeyPress += new KeyPressEventHandler(txH_KeyPress);

            //サイズを表示
            iss.TxVV.TextChanged-=new EventHandler(txVV_TextChanged);
            iss.TxVV.TextChanged += new EventHandler(txVV_TextChanged);

            //サイズを表示
            iss.TxHH.TextChanged -= new EventHandler(txHH_TextChanged);
            iss.TxHH.TextChanged += new EventHandler(txHH_TextChanged);
        }

        private void RbPix_Click(object sender, EventArgs e)
        {
            // Reloads the real pixel size when switching back from percent mode; the TextChanged
            // handlers stay attached here, so each assignment may also rewrite the other box.
            Image igs = System.Drawing.Image.FromFile(frame.CurFilePath[wnds.SelectedWindowIndex]);

            iss.TxVV.Text = igs.Height.ToString();
            iss.TxHH.Text = igs.Width.ToString();

            igs.Dispose();
        }

        private void RbPre_Click(object sender, EventArgs e)
        {
            iss.TxVV.TextChanged -= new EventHandler(txVV_TextChanged);
            // The handler is detached while "100" is written so the percent range check and the
            // mirroring into the other box do not run for this reset.
            iss.TxVV.Text = "100";
            iss.TxVV.TextChanged += new EventHandler(txVV_TextChanged);

            iss.TxHH.TextChanged -= new EventHandler(txHH_TextChanged);
            iss.TxHH.Text = "100";
            iss.TxHH.TextChanged += new EventHandler(txHH_TextChanged);
        }

        private void BtImageSizeSetOk_Click(object sender, EventArgs e)
        {
            // Empty boxes silently abort; the KeyPress handlers restrict typed input to digits and
            // backspace before this conversion.
            if (iss.TxVV.Text == null || iss.TxVV.Text == "") return;
            if (iss.TxHH.Text == null || iss.TxHH.Text == "") return;

            int height = Convert.ToInt32(iss.TxVV.Text);
            int width = Convert.ToInt32(iss.TxHH.Text);

            string filename = frame.CurFilePath[wnds.SelectedWindowIndex];
            
                // The temporary output keeps folder and extension with "_1" appended to the base
                // name, e.g. C:\img\a.jpg becomes C:\img\a_1.jpg.
                string newpath = Path.GetDirectoryName(filename) + "\\" + Path.GetFileNameWithoutExtension(filename) + "_1";
                string extpath = Path.GetExtension(filename);
                newpath = newpath + extpath;

                if (iss.RbPre.Checked)
                {
                    // In percent mode each box is a percentage of the initial size: 50 against an
                    // InitialSizeH of 800 gives 0.5 * 800 = 400; Convert.ToInt32 rounds halves to
                    // even, so 400.5 becomes 400.
                    float per = height / 100.0f;
                    float perInitial = InitialSizeH * per;

                    float per2 = width / 100.0f;
                    float perInitial2 = InitialSizeV * per2;

                    height = Convert.ToInt32(perInitial);
                    width = Convert.ToInt32(perInitial2);
                }

                // This Bitmap also locks the source file, so it is disposed before the original
                // path is replaced.
                Bitmap image = new Bitmap(filename);

                Bitmap image2;
                try
                {
                    // The Bitmap(Image, int, int) constructor scales the source to the target
                    // size; it throws on sizes such as zero, and then message 62 is shown, the
                    // source is released and nothing on disk changes.
                    image2 = new Bitmap(image, width, height);
                }
                catch
                {
                    MsgFromIni2(62);
                    image.Dispose();
                    return;

                }

                image2.Save(newpath);
                image.Dispose();
                image2.Dispose();

                //画像一覧から削除
                if (!String.IsNullOrEmpty(filename))
                {
                    // The original is removed from the image list before its path is reused for
                    // the resized file.
                    olv.DelteFilesFromFilePath(filename);
                }

                // File.Move does not overwrite, so this succeeds only if nothing remains at the
                // original path after the previous step.
                File.Move(newpath, filename);

                if (Application.ProductName == "JCAM")
                {
                    // Both branches set the ruler unit of the selected window to pixels before the
                    // new document is loaded.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)koParamID.KP_RULER_UNIT, 0,(uint)koUnits.KU_PIX);
                }
                else
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)koParamID.KP_RULER_UNIT, 0, (uint)koUnits.KU_PIX);
                }

                // Reloads the resized file into the selected Ko window, then zooms and centers the
                // canvas so the new size is displayed.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(filename, -1);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, (int)koZoomMode.KZM_ZOOM);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);

                frame.CurFilePath[wnds.SelectedWindowIndex] = filename;

                tbResult.Text = null;

                PictureRefreshValueReset();

                // Measurements are refreshed into igeWidth/igeHeigh first, then Tread_LoadDoc runs
                // on a background thread, which will not keep the process alive on exit.
                SetKoaxMesure(filename, ref igeWidth, ref igeHeigh);
                oThread = new Thread(new ThreadStart(this.Tread_LoadDoc));
                oThread.IsBackground = true;
                oThread.Start();

                // The dialog closes only after every step above succeeded; an early return leaves
                // it open.
                iss.Close();
           
        }

        /// <summary>
        /// With "keep aspect ratio" in pixel mode, a new width sets the height: if InitialSizeV is
        /// 1600, InitialSizeH is 1200 and 800 is typed, then per = 0.5 and the height box gets 600.
        /// The other box's handler is detached while writing so the two handlers do not call each
        /// other endlessly.
        /// </summary>
        private void txHH_TextChanged(object sender, EventArgs e)
        {
            if (iss.CbKeepAspectRatio.Checked)
            {
                if (iss.RbPix.Checked)
                {
                    if (iss.TxHH.Text == "") return;
                    float per;
                    int hh;
                    int vv = Convert.ToInt32(iss.TxHH.Text);
                    per = (float)vv / (float)InitialSizeV;
                    hh = Convert.ToInt32(InitialSizeH * per);
                    iss.TxVV.TextChanged -= new EventHandler(txVV_TextChanged);
                    iss.TxVV.Text = hh.ToString();
                    iss.TxVV.TextChanged += new EventHandler(txVV_TextChanged);
                }
            }

            // In percent mode the value must lie between 1 and 200; message 61 only warns, the
            // value is kept, and it is copied into the height box whether or not the aspect-ratio
            // box is checked.
            if (iss.RbPre.Checked)
            {
                if (iss.TxHH.Text == "") return;

                // The height box is range-checked only when it holds text, because it may still be
                // empty while the width is being typed.
                if (iss.TxVV.Text != "" && (
                Convert.ToInt32(iss.TxVV.Text) < 1
                || Convert.ToInt32(iss.TxVV.Text) > 200
                ))
                {
                    MsgFromIni2(61);
                }

                if (
                Convert.ToInt32(iss.TxHH.Text) < 1
                || Convert.ToInt32(iss.TxHH.Text) > 200
                )
                {
                    MsgFromIni2(61);
                }

                iss.TxVV.TextChanged -= new EventHandler(txVV_TextChanged);
                iss.TxVV.Text = iss.TxHH.Text;
                iss.TxVV.TextChanged += new EventHandler(txVV_TextChanged);
            }
        }

        /// <summary>
        /// Mirror of the width handler: if InitialSizeH is 1200, InitialSizeV is 1600 and 600 is
        /// typed as the height, then per = 0.5 and the width box gets 800.
        /// </summary>
        private void txVV_TextChanged(object sender, EventArgs e)
        {
            if (iss.CbKeepAspectRatio.Checked)
            {
                if (iss.RbPix.Checked)
                {
                    if (iss.TxVV.Text == "") return;
                    float per;
                    int vv = Convert.ToInt32(iss.TxVV.Text);
                    per = (float)vv / (float)InitialSizeH;
                    int hh = Convert.ToInt32(InitialSizeV * per);
                    iss.TxHH.TextChanged -= new EventHandler(txHH_TextChanged);
                    iss.TxHH.Text = hh.ToString();
                    iss.TxHH.TextChanged += new EventHandler(txHH_TextChanged);
                }
            }

            // As in the width handler, percent mode warns outside 1 to 200 and copies the height
            // percentage into the width box.
            if (iss.RbPre.Checked)
            {
                if (iss.TxVV.Text == "") return;

                if (
                Convert.ToInt32(iss.TxVV.Text) < 1
                || Convert.ToInt32(iss.TxVV.Text) > 200
                )
                {
                    MsgFromIni2(61);
                }

                if (iss.TxHH.Text != "" && (
                Convert.ToInt32(iss.TxHH.Text) < 1
                || Convert.ToInt32(iss.TxHH.Text) > 200
                ))
                {
                    MsgFromIni2(61);
                }

                iss.TxHH.TextChanged -= new EventHandler(txHH_TextChanged);
                iss.TxHH.Text = iss.TxVV.Text;
                iss.TxHH.TextChanged += new EventHandler(txHH_TextChanged);
            }
        }


        /// <summary>
        /// Rejects every key except numeric characters and backspace (char 8) by marking the key
        /// press as handled.
        /// </summary>
        private void txH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void txV_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// State kept for one camera: a native pointer, its screen position and kodraw index, its
        /// addresses and URLs, playback flags and frame size. The device type defaults to HH5001C
        /// and the URL and name strings default to empty.
        /// </summary>
        public class hw
        {
            public IntPtr m_pH264DecCtxl;

            public int DisplayScreenNo;//このカメラの、画面上の「表示位置」
            public int KodrawNo;//対応するkodraw; なんか順序がおかしいな。
            public string IP;
            public bool IsPlaying = false;
            public int Maliu;
            public bool mDisplay = false;

            public string Pull_url = "";
            public string Push_url = "";
            public string Play_url = "";	// 播放URL
            public int nwidth;
            public int nheight;
            
            public string userDisplayName = "";
            public DVS_MACHINE_TYPE nDeviceType = DVS_MACHINE_TYPE.HH5001C;

        }
        /// <summary>
        /// Holds, for each adjustable camera image property, its current value together with the
        /// allowed maximum and minimum.
        /// </summary>
        public class hwVideoParam
        {
            public int Brightness;
            public int BrightnessMax;
            public int BrightnessMin;

            public int Contrast;
            public int ContrastMax;
            public int ContrastMin;

            public int Saturation;
            public int SaturationMax;
            public int SaturationMin;


            public int Hue;
            public int HueMax;
            public int HueMin;


            public int WhiteBalanceTemperature;
            public int WhiteBalanceTemperatureMax;
            public int WhiteBalanceTemperatureMin;


            public int Gamma;
            public int GammaMax;
            public int GammaMin;

            public int Gain;
            public int GainMax;
            public int GainMin;

            public int PowerLineFrequency;
            public int PowerLineFrequencyMax;
            public int PowerLineFrequencyMin;


            public int Sharpness;
            public int SharpnessMax;
            public int SharpnessMin;


            public int BacklightCompensation;
            public int BacklightCompensationMax;
            public int BacklightCompensationMin;


            public int Exposure;
            public int ExposureMax;
            public int ExposureMin;


            public int Pan;
            public int PanMax;
            public int PanMin;


            public int Tilt;
            public int TiltMax;
            public int TiltMin;

            public int Iris;
            public int IrisMax;
            public int IrisMin;

            public int Roll;
            public int RollMax;
            public int RollMin;
        }

        /// <summary>
        /// Sequential layout mirrors the Win32 WINDOWPLACEMENT structure; by Win32 rules, length
        /// must be set to the structure size before a native call reads or fills it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct WINDOWPLACEMENT
        {
            public uint length;
            public uint flags;
            public uint showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;
        }

        /// <summary>
        /// Field order matches the Win32 RECT and POINT layouts, which C# structs keep sequential
        /// by default.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public struct POINT
        {
            public int X;
            public int Y;
        }
        public static bool Is_WiresssCam_Top_ = false;

        /// <summary>
        /// The values match the Win32 mouse_event flag bits and can be OR-combined, e.g. LeftDown |
        /// LeftUp for a click.
        /// </summary>
        public enum MouseEventFlags
        {
            Move = 0x00000001,
            LeftDown = 0x00000002,
            LeftUp = 0x00000004,
            RightDown = 0x00000008,
            RightUp = 0x00000010,
            MiddleDown = 0x00000020,
            MiddleUp = 0x00000040,
            Wheel = 0x00000800,
            Absolute = 0x00008000,
        }

        /// <summary>
        /// Static lists shared by all form instances; network card names and WiFi camera IPs stay
        /// in memory for the whole process.
        /// </summary>
        public static List<string> listNetCards = new List<string>();
		public static List<string> WiFiCameraIPList = new List<string>();
        /// <summary>
        /// Default address used when no camera has been chosen ([AdsetForm] WifiCameraIP of the settings).
        /// </summary>
        public static string WifiCameraIP_selcet = NetSetting("WifiCameraIP", "10.10.1.1");

        /// <summary>
        /// The camera property IDs are kept as strings, so they can be inserted directly into
        /// request text without conversion.
        /// </summary>
        public static string WHITE_BALANCE_RED_ID = "1011"; //对应网站白平衡红色属性值
        public static string WHITE_BALANCE_BLUE_ID = "1013";//对应网站白平衡蓝色属性值
        public static string WHITE_BALANCE_GREEN_ID = "1012";//对应网站白平衡绿色属性值
        public static string BRIGHTNESS_ID = "1001";		//亮度
        public static string CONTRAST_ID = "1002";			//对比度
        public static string SATURATION_ID = "1004";		//饱和度
        public static string ACUTANCE_ID = "1005";			//锐度
        public static string CHROMA_ID = "1003";			//色度
        public static string GAMMA_ID = "1009";				//伽马度
        public static string STRONGLIGHT_ID = "1017";	//强光抑制
        /// <summary>
        /// Values count up from FitSize = 0, so Actual is 2 and FitHeightScale is 6; any stored or
        /// exchanged numbers depend on this order.
        /// </summary>
        public enum IPCamZoomMode
        {
            FitSize = 0,
            FitSizeScale,
            Actual,
            FitWidth,
            FitWidthScale,
            FitHeight,
            FitHeightScale,
        }

        /// <summary>
        /// Bundles a channel handle with its SDK channel and AV info, the window index it draws
        /// into and its current zoom state.
        /// </summary>
        private struct VideoInfo
        {
            public IntPtr handleChannel;
            public HH_CHANNEL_INFO_SIMPLE chInfo;
            public HHAV_INFO avInfo;
            public int wndIndex;
            public int ZoomValue;
            public IPCamZoomMode ZoomMode;
        }

		/// <summary>
		/// Each member has an explicit value, so listing Hue before Saturation does not change any
		/// number.
		/// </summary>
		public enum VideoParamid
        {
            Brightness = 0x00980900,//亮度
            Contrast = 0x00980901,//对比度
            Hue = 0x00980903,//色度
            Saturation = 0x00980902,//饱和度
            Gamma = 0x00980910,//伽马度
            Gain = 0x00980913,//增益值
            Sharpness = 0x0098091B,//锐度
            BacklightCompensation = 0x0098091C,//强光抑制

            Pan = 0x009A0908,//横向倾斜
            Tilt = 0x009A0909,//纵向倾斜
        }
        /// <summary>
        /// Per-node data for the device tree: it holds connection details, credentials and native
        /// handles for recording, listening and opening a channel. protocolType is qualified with
        /// HHSDK so it uses the SDK's enum rather than the nested one below.
        /// </summary>
        private class NodeProperty
        {
            public DVS_MACHINE_TYPE DeviceType;//设备类型
            public bool bDecodeDevice;			//是否是解码的通道
            public bool bChannel;				//这是DVS包含通道结点 buddy
            public TreeNode hSelf;				//迁移删除
            public string szIp;					//ip
            public int port;					//端口
            public string szDeviceName;			//设备名称 上一次选择的 buddy 设备号 
            public int dwChannelNum;			//通道号 
            public int dwDeviceID;				//设备ID
            public int dwChannelNo;				//通道号
            public HHSDK.NET_PROTOCOL_TYPE protocolType; //网络类型
            public int dwPlayWndNo;				//播放窗口
            public bool bDDNS;					//是否是DDNS设备
            public string szUserName;			//用户名
            public string szUserPsw;			//用户密码
            public IntPtr hRecord;				//用于保存该通道的录像时的录像句柄
            public bool bFirst;					//这个是为了判断播放实时码流成功标志
            public bool bListen;				//监听标志
            public IntPtr hCaptrue;				//监视时的声音句柄
            public string szRecordFile;			//用于保存录像文件名
            public IntPtr hRecordFile;			//录像文件句柄
            public IntPtr hOpen;
            public IntPtr pParentProperty;
            public string DisplayUserName;//显示的择机用户名
            public int ScreenNo;//所在的播放窗口
        }
        /// <summary>
        /// Carries only the screen number, IP and display name, which are a subset of the
        /// NodeProperty fields.
        /// </summary>
        private class NNNproe
        {
            public int ScreenNo;
            public string Ip;
            public string DisplayUserName;//显示的择机用户名
        }
        #region Prototype API

        public delegate void CallbackDelegate();
        /// <summary>
        /// The Cdecl attribute must match how the native library calls back; a delegate passed to
        /// native code must stay referenced from managed code, or the garbage collector may collect
        /// it while native code still calls it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackDelegateVideoSizeCB(int width, int height, IntPtr context);

        // The network camera stream decoder: a context per player, drawing into a window handle.
        [DllImport("hwDecodeSDK", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Decode_CreateCtrl();
        /// <summary>
        /// Frees a context returned by Decode_CreateCtrl; the pointer must not be used again
        /// afterwards.
        /// </summary>
        [DllImport("hwDecodeSDK", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decode_DestroyCtrl(IntPtr ctx);
        [DllImport("hwDecodeSDK", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decode_SetVideoSizeCallBack(IntPtr ctx, CallbackDelegateVideoSizeCB callback, IntPtr user);
        /// <summary>Returns 0 when playback of the url starts.</summary>
        [DllImport("hwDecodeSDK", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Decode_StartVideo(IntPtr ctx, int mode, IntPtr hwnd, string url);
        [DllImport("hwDecodeSDK", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decode_GetSize(IntPtr ctx, ref int width, ref int height);
        [DllImport("hwDecodeSDK", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decode_StartRecorder(IntPtr ctx, string path);
        [DllImport("hwDecodeSDK", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decode_StopRecorder(IntPtr ctx);

        /// <summary>
        /// Values 0 to 2 in order: BLC, AntiFog, ColorToBlack.
        /// </summary>
        public enum AdjCameraSetting
        {
            BLC   = 0,          
            AntiFog,              
            ColorToBlack   
        };

        /// <summary>
        /// Explicit values from 0 to 5, separate from the VideoParamid codes and the string IDs
        /// above.
        /// </summary>
        public enum Adjvideoparameter
        {
            Brightness = 0,
            Contrast = 1,
            Saturation = 2,
            Gamma = 3,
            Chroma = 4,
            Acutance = 5
        };

        [StructLayout(LayoutKind.Sequential)]
        public struct POINTAPI
        {
            public int x;
            public int y;
        }
      
        /// <summary>
        /// Nested enum with TCP = 0, UDP = 1 and MULTI = 2; it shares its name with
        /// HHSDK.NET_PROTOCOL_TYPE, so an unqualified use inside this class resolves to this one.
        /// </summary>
        public enum NET_PROTOCOL_TYPE
        {
            NET_PROTOCOL_TCP = 0,
            NET_PROTOCOL_UDP,
            NET_PROTOCOL_MULTI
        }

        /// <summary>
        /// Red, green and blue white-balance channels numbered 0, 1 and 2.
        /// </summary>
        public enum AdjWb_Mode
        {
            WB_R = 0,
            WB_G,
            WB_B
        };
        #endregion
        /// <summary>
        /// Pairs a UdpClient with an endpoint. Both are fixed at construction and exposed
        /// read-only, so a single object can pass them together.
        /// </summary>
        public class UdpState
        {
            private System.Net.IPEndPoint ip;
            public System.Net.Sockets.UdpClient UdpClient
            {
                get { return udpclient; }
            }
            public System.Net.IPEndPoint IP
            {
                get { return ip; }
            }
            System.Net.Sockets.UdpClient udpclient = null;
			public UdpState(System.Net.Sockets.UdpClient udpclient, System.Net.IPEndPoint ip)
            {
                this.udpclient = udpclient;
                this.ip = ip;
            }
        }

    }
}
