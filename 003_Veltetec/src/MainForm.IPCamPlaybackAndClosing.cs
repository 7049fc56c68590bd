/*
 * Handles the IP camera side of the main form: changing a network camera's preview resolution,
 * reacting when a decoder reports a new frame size, fitting the preview box into its screen
 * window, taking a snapshot from a button callback, and closing the application. A resolution
 * change broadcasts a UDP payload to two subnets, destroys the first player's decoder, sends HTTP
 * CGI settings, and waits about 34 seconds with a progress bar before reopening the camera through
 * IPCamAutoOpen. VideoSizeCallback matches the reporting decoder context to a player, recomputes
 * display size and zoom, and probes the camera's coding page to set IsIPCam1200 and refill the
 * resolution combo. It then starts multi-screen initialisation on a background thread. These paths
 * share hw_Players, mIPCamApc, videoInfo and ddMainWidth/ddMainHeight. OnClosing asks about
 * saving, then releases devices, hot keys, helper processes and SDK channels, and ends its own
 * process.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using Microsoft.Win32;
using AxKoDrawLib;
using Veltetec.oTool;
using Newtonsoft.Json.Linq;
namespace Veltetec
{
    public partial class MainForm : Veltetec.KoPaLayoutForm
    {

        // For IPCam
        #region IPCam

        #region IPCam Code From 1200

        private void IPCam1200_CbPreviewRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets the multi-screen drawing state and empties both pairs of measurement output
            // and deleted-measurement lists before the stream is reconfigured, so no measurement
            // from the old stream stays listed.
            MultipleScreen.KoEntityOperate(20, 0);
            MultipleScreen.KoResetStatus();

            tbResult.Text = "";
            VideoMeasured_output1.Clear();
            VideoMeasured_delSave1.Clear();

            VideoMeasured_output2.Clear();
            VideoMeasured_delSave2.Clear();

            MultipleScreen.KoExitAnyVideoDraw();

            // Is_MuetPreviewRes is cleared only at the very end of this method, so it stays set
            // for the whole change, including the long wait.
            Is_MuetPreviewRes = true;

            // 掃描並改變預覽分辨率 192.168.30.0
            udpClient_IPCam = new UdpClient();
            // Each broadcast round uses a fresh UdpClient with 7-second timeouts and closes it
            // after ten sends spaced by Delay(100). UDP gives no delivery guarantee, so the
            // repeats make it less likely that every copy is lost.
            udpClient_IPCam.Client.SendTimeout = 7000;
            udpClient_IPCam.Client.ReceiveTimeout = 7000;

            IPAddress sendip = IPAddress.Parse(NetSetting("IPCamBroadcastIP1", "192.168.30.255"));
            ipEndPoint_IPCam = new IPEndPoint(sendip, 8299);
            byte[] data = new byte[200];

            data = Encoding.ASCII.GetBytes("veltetec998855");
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            udpClient_IPCam.Close();

            udpClient_IPCam = new UdpClient();
            udpClient_IPCam.Client.SendTimeout = 7000;
            udpClient_IPCam.Client.ReceiveTimeout = 7000;

            sendip = IPAddress.Parse(NetSetting("IPCamBroadcastIP2", "192.168.1.255"));
            ipEndPoint_IPCam = new IPEndPoint(sendip, 8299);
            data = new byte[200];

            data = Encoding.ASCII.GetBytes("veltetec998855");
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);
            Delay(100);
            udpClient_IPCam.Send(data, data.Length, ipEndPoint_IPCam);

            udpClient_IPCam.Close();

            // Destroys the first player's H.264 decoder context and marks it as not playing.
            // Zeroing the pointer matters because this block and the closing code both test it
            // against IntPtr.Zero, so neither acts on a destroyed context.
            if (hw_Players[0].m_pH264DecCtxl != IntPtr.Zero)
            {
                Decode_DestroyCtrl(hw_Players[0].m_pH264DecCtxl);
                hw_Players[0].m_pH264DecCtxl = IntPtr.Zero;
                hw_Players[0].IsPlaying = false;
            }

             

            // waittime is both the progress bar maximum and the loop bound. The loop runs i from 1
            // to 34 with one DelaySeconds(1) per step, so it waits about 34 seconds and the bar
            // stops at 34 of 35.
            int waittime = 35;
            textProgressBar1.Maximum = waittime;
            textProgressBar1.Minimum = 0;
            textProgressBar1.Value = 0;
            // Centres the bar in spEx3.Panel1. For example, a panel of 800×600 and a bar of 300×30
            // give a location of (250, 285).
            textProgressBar1.Location = new Point(spEx3.Panel1.Width / 2 - textProgressBar1.Width / 2, spEx3.Panel1.Height / 2 - textProgressBar1.Height / 2);
            textProgressBar1.BringToFront();
            textProgressBar1.Visible = true;
            pb_SSKDK0.Refresh();


            G3_Hdr_sanpshot_Msg.Font = new Font(frame.CurFont.Name, 20);
            G3_Hdr_sanpshot_Msg.BackColor = this.BackColor;
            G3_Hdr_sanpshot_Msg.ForeColor = Color.Black;
            G3_Hdr_sanpshot_Msg.Text = oLang.oReadLangFromIni("MainForm", "Text_IPCam1200_CbPreviewRes1");
            // Centres the message label horizontally and places it 5 pixels below the bar. Its
            // text comes from the language ini, under section MainForm.
            G3_Hdr_sanpshot_Msg.Location = new Point(spEx3.Panel1.Width / 2 - G3_Hdr_sanpshot_Msg.Width / 2, textProgressBar1.Location.Y + textProgressBar1.Height + 5);
            G3_Hdr_sanpshot_Msg.BringToFront();
            G3_Hdr_sanpshot_Msg.Visible = true;
            G3_Hdr_sanpshot_Msg.Refresh();
            spEx3.Refresh();


            
            string url = "";
            // Maps the combo index to a resolution string in the CGI request: 0 gives 4000*3000, 1
            // gives 3840*2160 and 2 gives 2592*1944. Any other index, including -1 for no
            // selection, leaves url empty. Credentials are added by IPCamLogin("IPCamPassword").
            if (videoAdj.CbPreviewRes.SelectedIndex == 0)
                url = "http://" + hw_Players[0].IP.ToString() + "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&Resolution1=4000*3000";
            else if (videoAdj.CbPreviewRes.SelectedIndex == 1)
                url = "http://" + hw_Players[0].IP.ToString() + "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&Resolution1=3840*2160";
            else if (videoAdj.CbPreviewRes.SelectedIndex == 2)
                url = "http://" + hw_Players[0].IP.ToString() + "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&Resolution1=2592*1944";

            // Clears mServerHandle and raises Is_PreviewRes before the request. Is_PreviewRes is
            // cleared again at the end together with Is_MuetPreviewRes.
            mServerHandle = System.IntPtr.Zero;
            Is_PreviewRes = true;
            // SetVideSize gets a 2000 timeout and is retried once if it returns false. The second
            // message appears only when one of the two attempts succeeds, but the wait and the
            // reopen below run either way.
            bool ret = SetVideSize(url, 2000);

            if (!ret)
                ret = SetVideSize(url, 2000);

            if (ret)
            {
                G3_Hdr_sanpshot_Msg.Text = oLang.oReadLangFromIni("MainForm", "Text_IPCam1200_CbPreviewRes2");
                G3_Hdr_sanpshot_Msg.Location = new Point(spEx3.Panel1.Width / 2 - G3_Hdr_sanpshot_Msg.Width / 2, textProgressBar1.Location.Y + textProgressBar1.Height + 5);
                G3_Hdr_sanpshot_Msg.BringToFront();
                G3_Hdr_sanpshot_Msg.Visible = true;
                G3_Hdr_sanpshot_Msg.Refresh();
            }

            for (int i = 1; i < waittime; i++)
            {
                DelaySeconds(1);
                textProgressBar1.Value = i;
            }

            // After the wait, sends coding parameters for the same index. Index 0 gets bitrate
            // 8192 at 15 fps with key interval 15, index 1 gets 8192 at 25/25, and index 2 gets
            // 16384 at 25/25. The result is not checked and there is no retry.
            if (videoAdj.CbPreviewRes.SelectedIndex == 0)
            {
                url = "http://" + hw_Players[0].IP.ToString() + "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&NormalBitrate1=8192&FrameRate1=15&KeyInterval1=15";
                 SetVideSize(url, 2000);
            }
            else if (videoAdj.CbPreviewRes.SelectedIndex == 1)
            {
                url = "http://" + hw_Players[0].IP.ToString() + "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&NormalBitrate1=8192&FrameRate1=25&KeyInterval1=25";
                 SetVideSize(url, 2000);
            }
            else if (videoAdj.CbPreviewRes.SelectedIndex == 2)
            {
                url = "http://" + hw_Players[0].IP.ToString() + "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&NormalBitrate1=16384&FrameRate1=25&KeyInterval1=25";
                 SetVideSize(url, 2000);
            }

            // Hides the message and the bar before IPCamAutoOpen reopens the camera. Both flags
            // are lowered only after the reopen call returns.
            G3_Hdr_sanpshot_Msg.Visible = false;
            G3_Hdr_sanpshot_Msg.Refresh();

            textProgressBar1.Visible = false;
            textProgressBar1.Refresh();

            IPCamAutoOpen();

            Is_PreviewRes = false;
            Is_MuetPreviewRes = false;
        }

        /// <summary>
        /// Finds the player whose decoder context equals context, skipping null entries. It does
        /// work only when the reported width or height differs from the stored nwidth/nheight, so
        /// repeated callbacks with an unchanged size do nothing.
        /// </summary>
        private void VideoSizeCallback(int width, int height, IntPtr context)
        {
            // Hides lbWiFiConond on every call, whether or not a player matches.
            lbWiFiConond.Visible = false;
            bool isFind = false;
            for (int i = 0; i < hw_Players.Length; i++)
            {
                if (hw_Players[i] == null)
                {

                }
                else
                {
                    if (context == hw_Players[i].m_pH264DecCtxl)
                    {
                        isFind = true;
                        if (hw_Players[i].nwidth != width || hw_Players[i].nheight != height)
                        {
                            hw_Players[i].nwidth = width;
                            hw_Players[i].nheight = height;

                            // _avInfo starts with the reported frame size, which may be replaced
                            // below by 960×750 or 960×540 for display.
                            HHSDK.HH_CHANNEL_INFO_SIMPLE _chInfo = new HHSDK.HH_CHANNEL_INFO_SIMPLE();
                            HHSDK.HHAV_INFO _avInfo = new HHSDK.HHAV_INFO();
                            _avInfo.nVideoWidth = width;
                            _avInfo.nVideoHeight = height;

                            
                            // For G34K devices, the combo's G34K handler is detached while
                            // GetUSB1200CameraAllVideSize runs, so any selection change during the
                            // query does not run that handler. The query is retried once, after
                            // one second, when its result is not 1.
                            if (hw_Players[i].nDeviceType == DVS_MACHINE_TYPE.G34K)
                            {         
                                _avInfo.nVideoWidth = width;
                                _avInfo.nVideoHeight = height;

                                videoAdj.CbPreviewRes.SelectedIndexChanged -= IPCam_G34K_CbPreviewRes_SelectedIndexChanged;
                                int g34kRet = GetUSB1200CameraAllVideSize("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                                if (g34kRet != 1)
                                {
                                    DelaySeconds(1);
                                    g34kRet = GetUSB1200CameraAllVideSize("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                                }
                                videoAdj.CbPreviewRes.SelectedIndexChanged += IPCam_G34K_CbPreviewRes_SelectedIndexChanged;
                            }
                            else
                            {
                                // For other devices, a zero reported size triggers a CGI query
                                // into ddMainWidth/ddMainHeight. It tries the IPCamPassword
                                // credentials first and then IPCamPassword2. A nonzero reported
                                // size is stored directly instead.
                                if (width == 0 || height == 0)
                                {
                                    string sizeUrl = "http://" + hw_Players[i].IP.ToString() + "/cgi-bin/videocoding_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword");
                                    bool sizeRet = GetVideSize(0, sizeUrl, 1000, ref ddMainWidth, ref ddMainHeight);
                                    if (!sizeRet)
                                    {
                                        sizeUrl = "http://" + hw_Players[i].IP.ToString() + "/cgi-bin/videocoding_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword2");
                                        sizeRet = GetVideSize(0, sizeUrl, 1000, ref ddMainWidth, ref ddMainHeight);
                                    }
                                }
                                else
                                {
                                    ddMainWidth = width;
                                    ddMainHeight = height;
                                }

                                if (ddMainWidth != width && ddMainWidth != height)
                                {
                                    // A zero main size falls back to 960×540, which keeps the main
                                    // ratio from dividing by zero.
                                    if (ddMainWidth == 0 || ddMainHeight == 0)
                                    {
                                        ddMainWidth = 960;
                                        ddMainHeight = 540;
                                    }

                                    double mainRatio = (double)ddMainWidth / (double)ddMainHeight;
                                    double videoRatio = (double)width / (double)height;
                                    // When the main and decoded aspect ratios differ, the display
                                    // size is forced. An exact 4/3 main ratio, such as 4000/3000,
                                    // gives 960×750; any other ratio gives 960×540. Equal ratios,
                                    // such as a 3840×2160 main stream decoded at 1280×720, keep
                                    // the decoded size.
                                    if (mainRatio != videoRatio)
                                    {
                                        if (mainRatio == 4.0 / 3.0)
                                        {
                                            _avInfo.nVideoWidth = 960;
                                            _avInfo.nVideoHeight = 750;
                                        }
                                        else
                                        {
                                            _avInfo.nVideoWidth = 960;
                                            _avInfo.nVideoHeight = 540;
                                        }
                                    }
                                }
                            }
                            

                                // The zoom value comes from the window-fitting overload. Only in
                                // single-screen mode is the toolbar slider updated, with
                                // DocTezoom_ValueChaned detached so that setting Value does not
                                // feed back into the zoom handler.
                                this.videoInfo[i].ZoomValue = SetWindowMode(this.videoInfo[i + 1].ZoomMode, _avInfo.nVideoWidth, _avInfo.nVideoHeight, (this.pb_SSKDK0), spEx3.Panel1);
                                if (this.wnds.ScreenNumber == 1)
                                {
                                DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                                DoctheLowerToolbar.Tezoom.Value = this.videoInfo[i].ZoomValue;
                                DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;

                                videoInfo[i].avInfo = _avInfo;
                            }

                            // Keeps the zoom as old_IPCam_ZoomValue and shows it in both labels as
                            // a percentage; for example, 125 becomes "125%".
                            old_IPCam_ZoomValue = videoInfo[i].ZoomValue;

                            IPCam_lbZoom.Text = videoInfo[i].ZoomValue.ToString() + "%";
                            t_zoomdisp.Text = videoInfo[i].ZoomValue.ToString() + "%";

                            // Records the display size, an empty channel info, a zero channel
                            // handle and the player index in this player's videoInfo entry.
                            this.videoInfo[i].avInfo = _avInfo;
                            this.videoInfo[i].chInfo = _chInfo;
                            this.videoInfo[i].handleChannel = IntPtr.Zero;
                            this.videoInfo[i].wndIndex = i;


                            // Probes the coding page, retrying up to five more times one second
                            // apart while the result is 3, so there are at most six attempts. Only
                            // a result of 1 sets IsIPCam1200; any other final value clears it.
                            int uret = GetALLVideSizeFFFF("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                            if (uret == 3)
                            {
                                DelaySeconds(1);
                                uret = GetALLVideSizeFFFF("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                            }
                            if (uret == 3)
                            {
                                DelaySeconds(1);
                                uret = GetALLVideSizeFFFF("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                            }
                            if (uret == 3)
                            {
                                DelaySeconds(1);
                                uret = GetALLVideSizeFFFF("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                            }
                            if (uret == 3)
                            {
                                DelaySeconds(1);
                                uret = GetALLVideSizeFFFF("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                            }
                            if (uret == 3)
                            {
                                DelaySeconds(1);
                                uret = GetALLVideSizeFFFF("http://" + mIPCamApc[i].szIp.ToString() + "/videocoding.asp", 2000);
                            }

                            if (uret == 1)
                                this.IsIPCam1200 = true;
                            else
                                this.IsIPCam1200 = false;

                            if (IsIPCam1200)
                            {
                                // The IPCam1200 handler is detached while the combo is cleared and
                                // refilled, so Clear, Add and the preselection do not start the
                                // broadcast-and-wait sequence. 4000×3000 selects index 0 and
                                // 3840×2160 selects index 1. Any other size, including 2592×1944,
                                // leaves the cleared combo with no selection.
                                videoAdj.CbPreviewRes.SelectedIndexChanged -= IPCam1200_CbPreviewRes_SelectedIndexChanged;
                                videoAdj.CbPreviewRes.Items.Clear();
                                videoAdj.CbPreviewRes.Items.Add("4000×3000");
                                videoAdj.CbPreviewRes.Items.Add("3840×2160");

                                if (ddMainWidth == 4000 && ddMainHeight == 3000)
                                {
                                    videoAdj.CbPreviewRes.SelectedIndex = 0;
                                }
                                else if (ddMainWidth == 3840 && ddMainHeight == 2160)
                                {
                                    videoAdj.CbPreviewRes.SelectedIndex = 1;
                                }
                                else if (ddMainWidth == 2592 && ddMainHeight == 1944)
                                {

                                 }
                                videoAdj.CbPreviewRes.SelectedIndexChanged += IPCam1200_CbPreviewRes_SelectedIndexChanged;

                                videoAdj.pllbcbPreviewRes.Visible = true;
                                videoAdj.CbPreviewRes.Visible = true;
                            }
                            // Runs IPCam_MultipleScreen_KoInit on a background thread so the
                            // callback can return. IsBackground means this thread does not keep
                            // the process alive.
                            ThreadStart ts = new ThreadStart(IPCam_MultipleScreen_KoInit);
                            Thread multiThread = new Thread(ts);
                            multiThread.IsBackground = true;
                            multiThread.Start();

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fits pb_SSKDK0 inside screen window ScreenNo and returns the resulting zoom rate.
        /// ScreenNo is 1-based, since it indexes KoWindows[ScreenNo - 1]. A zero width or height
        /// returns 0 without moving anything.
        /// </summary>
        private int SetWindowMode(IPCamZoomMode mode, int videoWidth, int videoHeight, int ScreenNo, ref Point VideoSourPlayerLocation, ref Size VideoSourPlayerSize)
        {
            if (videoWidth == 0 || videoHeight == 0)
                return 0;

            SizeF playerRect = new SizeF(videoWidth, videoHeight);
            Rectangle windowRect = new Rectangle(pb_SSKDK0.Location, pb_SSKDK0.Size);


            Point ptScreen = wnds.KoWindows[ScreenNo - 1].Location;
            Rectangle stView = new Rectangle(ptScreen, wnds.KoWindows[ScreenNo - 1].Size);

            // SetRectZoomMode computes the box's bounds for the chosen mode from the screen
            // window, the current box and the source size.
            RectangleF pbPlayerRect = SetRectZoomMode(mode, stView, windowRect, playerRect);

            pb_SSKDK0.Refresh();

            pb_SSKDK0.Location = new Point((int)GetMaxInt(pbPlayerRect.Location.X), (int)GetMaxInt(pbPlayerRect.Location.Y)); //設定影像暫存區位置
            pb_SSKDK0.Size = pbPlayerRect.Size.ToSize();    //設定影像暫存區大小

            // Pins the top edge 2 pixels below the window top and trims 2 pixels of height. The
            // next step centres the box vertically. For example, with the window at y=100 and
            // height 600, and a box 400 high, the new y is 102 + 300 − 200 = 202.
            pb_SSKDK0.Location = new Point(pb_SSKDK0.Location.X, ptScreen.Y + 2);  //設定影像顯示區上方位置
            pb_SSKDK0.Height = pb_SSKDK0.Size.Height - 2;  //設定影像顯示區高度

            pb_SSKDK0.Location = new Point(pb_SSKDK0.Location.X, pb_SSKDK0.Location.Y + wnds.KoWindows[ScreenNo - 1].Height / 2 - pb_SSKDK0.Height / 2);

            int sWidth = pb_SSKDK0.Width;

            // A box as wide as the window or wider is narrowed to the window width minus 10. If
            // its left edge lies left of the window's X + 2, it is re-centred with that 2-pixel
            // offset. For example, a window at x=0 with width 1000 and a box 990 wide gives x = 0
            // + 2 + 5 = 7.
            if (sWidth >= wnds.KoWindows[ScreenNo - 1].Width)
            {
                pb_SSKDK0.Width = wnds.KoWindows[ScreenNo - 1].Width - 10;
            }

            if (pb_SSKDK0.Location.X < wnds.KoWindows[ScreenNo - 1].Location.X + 2)
            {
                int tmp = wnds.KoWindows[ScreenNo - 1].Width / 2 - pb_SSKDK0.Width / 2;
                pb_SSKDK0.Location = new Point(wnds.KoWindows[ScreenNo - 1].Location.X + 2 + tmp, pb_SSKDK0.Location.Y);
            }

            if (pb_SSKDK0.Height >= pb_SSKDK0.Height)
                pb_SSKDK0.Height = pb_SSKDK0.Height - 2;

            Delay(2);

            // The returned zoom rate compares the fitted rectangle with the source size, not with
            // the final clamped box.
            int nZoomRate = GetCurrentZoomRate(pbPlayerRect, playerRect);
            return nZoomRate;
        }

        private void InitForm()
        {

        }
        /// <summary>
        /// Switches the tabs to flat buttons. Outside the designer, it clips the control's Region
        /// to the first page's bounds, so only that area is painted and hit-tested. With no pages,
        /// the region is left unchanged.
        /// </summary>
        private void SetTabControlStyle(TabControl tab)
        {
            tab.Appearance = TabAppearance.FlatButtons;
            if (!DesignMode)
            {
                if (tab.TabPages.Count > 0)
                {
                    tab.Region = new Region(new RectangleF(tab.TabPages[0].Left, tab.TabPages[0].Top, tab.TabPages[0].Width, tab.TabPages[0].Height));
                }
            }
        }
        #endregion

        /// <summary>
        /// Closing follows the prompt choice. With unsaved drawings, choices 0 and 3 cancel, 2 closes
        /// without saving, and 1 saves each window that has a file path, matched by index in
        /// CurFilePath. With nothing unsaved, choices 0 and 2 cancel and 1 closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // A window counts as unsaved when KoCheckModify returns 1. The scan stops at the first
            // such window.
            bool wndmodify = false;

            foreach (AxKoDraw wnd in this.wnds.KoWindows)
            {
                if (wnd.KoCheckModify() == 1)
                {
                    wndmodify = true;
                    break;
                }
            }
            if (wndmodify)
            {
                // A prompt result not listed in either switch leaves e.Cancel as it came in.
                switch (MsgFromIni2(17))
                {
                    case 0:
                    case 3:
                        e.Cancel = true;
                        break;
                    case 2:
                        break;
                    case 1:
                        // i walks in step with KoWindows, so CurFilePath needs at least as many
                        // entries as there are windows. A window with an empty path is skipped
                        // without saving, and closing still continues.
                        int i = 0;
                        foreach (AxKoDraw wnd in this.wnds.KoWindows)
                        {
                            if (!string.IsNullOrEmpty(frame.CurFilePath[i]))
                            {
                                wnd.KoSaveFile(frame.CurFilePath[i], 0);
                            }
                            i++;
                        }

                        break;
                }
            }
            else
            {
                switch (MsgFromIni2(24))
                {
                    case 0:
                        e.Cancel = true;
                        break;
                    case 2:
                        e.Cancel = true;
                        break;
                    case 1:
                        e.Cancel = false;
                        break;
                }
            }

            // Everything from here on runs only when the close is not cancelled, and it ends by
            // killing this process.
            if (!e.Cancel)
            {
                #region Close

                #region Close Light

                if (frame.SelectedCam != null)
                {
                    // For the camera matched by IsDevice("04f2", "300a") with a nonzero LED
                    // slider, LedValue is written as 1 and then 0.
                    if (frame.SelectedCam.IsDevice(@"04f2", @"300a"))
                    {
                        if (videoParam.TeLed.Value != 0)
                        {
                            frame.SelectedCam.LedValue.Val = 1;
                            frame.SelectedCam.LedValue.Val = 0;

                        }
                    }
                }
                #endregion

                // Releases hot-key ids 999, 888 and 777888 from this window's handle.
                UnregisterHotKey(this.Handle, 999);
                UnregisterHotKey(this.Handle, 888);
                UnregisterHotKey(this.Handle, 777888);
                

                // Any exception from CloseSoftDiaoDinSetNoPix is swallowed, so the rest of the
                // teardown still runs.
                try
                {
                    CloseSoftDiaoDinSetNoPix();
                }
                catch (Exception ex)
                {
                    ;
                }

                // CloseFormSaveVideoParameters is called once for each open camera; with two
                // cameras open, it runs twice.
                foreach (CamUi cam in frame.openCams)
                {
                    if (cam.OpenStatus == OpenStatus.Open)
                    {
                        CloseFormSaveVideoParameters();
                    }
                }

                // Hides each tool window that still exists before the main form is hidden. Several
                // of them are hidden again after the parameters are saved.
                if ((drawToolform != null) && (!drawToolform.IsDisposed)) drawToolform.Visible = false;
                if ((CrossRulesform != null) && (!CrossRulesform.IsDisposed)) CrossRulesform.Visible = false;
                if ((annotationtoolsform != null) && (!annotationtoolsform.IsDisposed)) annotationtoolsform.Visible = false;
                if ((eraserform != null) && (!eraserform.IsDisposed)) eraserform.Visible = false;
                if ((Imagefiltersform != null) && (!Imagefiltersform.IsDisposed)) Imagefiltersform.Visible = false;
                if ((cf != null) && (!cf.IsDisposed)) cf.Visible = false;
                if ((grabberform != null) && (!grabberform.IsDisposed)) grabberform.Visible = false;

                this.MultipleScreen.KoExitAnyScreenDraw();

                this.Visible = false;


                // 關閉Stitch Exe (by name, as at the start: Mono's name of a process that ended since a listing throws)
                foreach (Process p in Process.GetProcessesByName("stitch")) p.Kill();
                // Kills every running process named stitch or EDOF, together with the stitch
                // processes above.
                foreach (Process p in Process.GetProcessesByName("EDOF")) p.Kill();


                // Saves the measurement and drawing-tool parameters after the helper processes
                // have been stopped.
                CloseFormSaveMeasureParameters();
                CloseFormSaveDrawToolParameters();

                if ((annotationtoolsform != null) && (!annotationtoolsform.IsDisposed)) annotationtoolsform.Visible = false;
                if ((CrossRulesform != null) && (!CrossRulesform.IsDisposed)) CrossRulesform.Visible = false;
                if ((drawToolform != null) && (!drawToolform.IsDisposed)) drawToolform.Visible = false;
                if ((eraserform != null) && (!eraserform.IsDisposed)) eraserform.Visible = false;
                if ((m_meaureSettingform != null) && (!m_meaureSettingform.IsDisposed)) m_meaureSettingform.Visible = false;

                if (IsIPCAM_mode == 0)
                {
                    if (hw_Players[0].m_pH264DecCtxl != IntPtr.Zero)
                    {
                        try
                        {                            
                        }
                        catch (Exception ex)
                        {
                            ;
                        }

                    }

                }
                

                #region Ask2Local

                // Closes drawing tools on the selected camera's window first, then on every screen
                // window.
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.KoWnd != null)
                    {
                        frame.SelectedCam.KoWnd.KoCloseAllTools();
                    }
                }

                #endregion

                foreach (AxKoDraw wnd in this.wnds.KoWindows)
                {
                    wnd.KoCloseAllTools();
                }

                this.olv.Dispose();

                // Aborts the worker thread when one exists.
                if (oThread != null)
                {
                    oThread.Abort();
                }

                // In IP camera mode 0, each opened channel is closed and then its server is logged
                // off when a handle exists. Logoff status codes are not acted on, and Delay(200)
                // follows each closed channel. The full-screen channel and handle follow, and
                // HHSDK.Cleanup comes last, after every channel and server has been released.
                if(IsIPCAM_mode == 0)
                {
                    for (int i = 0; i < mIPCamApc.Count; i++)
                    {
                        if (mIPCamApc[i].hOpenChannel != IntPtr.Zero)
                        {
                            HHSDK.CloseChannel(mIPCamApc[i].hOpenChannel);
                            if (mIPCamApc[i].mServerHandle != IntPtr.Zero)
                            {
                                HHSDK.HHERR_CODE statusCode = HHSDK.LogoffServer(mIPCamApc[i].mServerHandle);
                                if (statusCode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                                {
                                }
                            }
                            Delay(200);
                        }
                    }

                    if (SelectFullScreenIPCam_hOpenChannel != IntPtr.Zero)
                    {
                        HHSDK.CloseChannel(SelectFullScreenIPCam_hOpenChannel);
                    }
                    if (SelectFullScreenIPCam_mServerHandle != IntPtr.Zero)
                    {
                        HHSDK.HHERR_CODE statusCode = HHSDK.LogoffServer(SelectFullScreenIPCam_mServerHandle);
                    }

                    HHSDK.Cleanup();
                }

                // Killing its own process ends the application at once. Form disposal and the base
                // OnClosing call below are never reached on this path.
                int id = Process.GetCurrentProcess().Id;
                Process.GetProcessById(id).Kill();

                #endregion
            }
            // Reached only when the close was cancelled, so base handlers see e.Cancel set to
            // true.
            base.OnClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Base loading runs first. Outside the designer, assembly information is loaded and
            // then the interface language and font are applied.
            base.OnLoad(e);
            if (!DesignMode)
            {
                InitAsemblyInformation();
                SoftwareUiLangueAndFont();
            }
        }

        /// <summary>
        /// Returns quietly when there is no frame or no selected camera. Every exception is
        /// swallowed, so a failed snapshot gives no message.
        /// </summary>
        private void ProScopeButtonCallback()
        {
            try
            {
                if (frame == null)
                    return;

                CamUi cam = frame.SelectedCam;
                if (cam == null)
                    return;

                // Snapshots go to PDFSavePath when the chosen file type is ".pdf" and to
                // PictureSavePath otherwise. A null SelectedItem throws here and ends in the empty
                // catch without a snapshot.
                if (videoAdj.CbSnapFileType.SelectedItem.ToString() == ".pdf")
                {
                    cam.SnapDir = frame.PDFSavePath;
                }
                else
                {
                    cam.SnapDir = frame.PictureSavePath;
                }

                // At any resolution other than 3200×2400, the shutter sound plays synchronously,
                // blocking until it finishes, before SnapShot runs. A missing sound file throws,
                // so no snapshot is taken. At 3200×2400 there is no sound; instead, the thread
                // sleeps one second after the snapshot.
                if ((cam.SnapRes != "3200×2400"))
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(Application.StartupPath + @"\Res\SnapVoice.wav");
                    player.PlaySync();
                }
                cam.SnapShot();
                if(cam.SnapRes == "3200×2400")
                {
                    Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
