/*
 * Finds network cameras by UDP broadcast and listens for their replies, reads calibration values,
 * registers COM components, and handles the main window's keyboard, mouse, resize and toolbar
 * drawing events. WiFiCamera_UDP_ broadcasts "echo" on each local subnet while Received collects
 * the addresses that answer into WiFiCameraIPList. Once that list has an entry, WM_FindWiFiCamera
 * is posted to the main window. receiveUdpMsg and IPCamPreRS_EndReceive watch for the preview
 * reply and raise WM_IPCamPreRs in the same way. PreFilterMessage takes both messages out of the
 * message loop before its key and mouse handling, and MainForm_Resize lays out the panels,
 * toolbars and external window again on each size change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Veltetec.oComponent.Controls;
using Veltetec.oComponent;
using Veltetec.oComponent.Utility.Enum;
using Veltetec.oTool;
using System.Resources;
using AxKoDrawLib;
using System.Diagnostics;
using Microsoft.Win32;
using NPOI.XSSF.UserModel;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Threading;
using System.Drawing.Printing;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region WiFi IPCAmera UDP
     
        /// <summary>
        /// Callback for an asynchronous UdpClient receive. The client arrives in AsyncState. Each
        /// reply that passes the filter adds its sender's IPv4 address to WiFiCameraIPList, the
        /// list that WiFiCamera_UDP_ polls to end its search.
        /// </summary>
        private void Received(IAsyncResult iar)
        {
            UdpClient uc = iar.AsyncState as UdpClient;
            // Placeholder endpoint; EndReceive overwrites it with the sender's address and port.
            IPEndPoint ep = new IPEndPoint(0, 0);
            byte[] buffer;
            try
            {
                buffer = uc.EndReceive(iar, ref ep);
            }
            catch (ObjectDisposedException)
            {
                // A disposed client means listening has ended, so no new receive is queued and the
                // chain of callbacks stops here.
                return;
            }
            catch (SocketException)
            {
                // A socket error loses only this packet; queuing a fresh receive keeps the
                // listener running.
                uc.BeginReceive(Received, uc);
                return;
            }
            string data = Encoding.UTF8.GetString(buffer).Trim();
            // Only the reply "veltetec" counts, and any sender whose endpoint text contains ".254"
            // is ignored. The check is on the whole "ip:port" string, so a port containing ".254"
            // cannot match, but an address such as 10.254.x.x is also skipped.
            if (data == "veltetec" && !ep.ToString().Contains(".254"))
            {
                string[] IP = ep.ToString().Split(':');
                // An address is added only when no listed entry contains its text, so repeated
                // replies from one camera leave a single entry in the list.
                bool have = false;
                for (int i = 0; i < WiFiCameraIPList.Count; i++)
                {
                    if (WiFiCameraIPList[i].Contains(IP[0].ToString()))
                        have = true;
                }
                if (!have)
                { 
                    WiFiCameraIPList.Add(IP[0].ToString()); 
                } 
            }
            // The next receive is queued only after this packet is handled, so one receive is
            // pending at a time. A socket error re-queues the receive; a closed client stops
            // listening.
            uc.BeginReceive(Received, uc);
        }
   
        /// <summary>
        /// WiFi摄像头 UDP
        /// </summary>
        private void WiFiCamera_UDP_()
        {
            // Broadcasts "echo" to port 8196 on the subnet of every local network card, then
            // checks whether Received has recorded a reply. It makes at most 15 rounds with five
            // probes per card in each, so two cards mean up to 150 probes before it gives up
            // without posting anything. The first probe after which WiFiCameraIPList is non-empty
            // ends the search. Any exception ends it silently.
            try
            {
                int x = 0;
                // When the card count is zero or negative, nothing is sent and the method returns
                // at once.
                int Card = HHSDK.GetNetCardNo();
              
                if (Card > 0)
                {
                    
                    while (true)
                    {
                        x++;
                        // The sixteenth pass ends the search with no message posted.
                        if (x > 15)
                            return;
                        for (int i = 0; i < Card; i++)
                        {
                            StringBuilder IP = new StringBuilder(50);
                            HHSDK.GetLocalIPFromCardIndex(i, IP);
                            string[] ip = IP.ToString().Split('.');
                            StringBuilder uswStr = new StringBuilder(260);
                            uswStr.Length = 0;
                            uswStr.Append(ip[0].ToString() + "." + ip[1].ToString() + "." +ip[2].ToString()+".255");
                            IPAddress SendIPAddress = IPAddress.Parse(uswStr.ToString());
                            IPEndPoint ep = new IPEndPoint(SendIPAddress, 8196);
                            for (int j = 0; j < 5; j++)
                            {
                                byte[] buffer = Encoding.ASCII.GetBytes("echo");
                                // Sent from udpServer. Replies are not read here; they reach the
                                // Received callback, which fills WiFiCameraIPList.
                                udpServer.Send(buffer, buffer.Length, ep);
                                Delay(100);
                                // The list is filled on the receive callback, so this test sees
                                // any reply that arrived during the Delay call above.
                                if (WiFiCameraIPList.Count>0)
                                {
                                    // Posted, not sent, so the search returns without waiting for
                                    // the window. PreFilterMessage turns WM_FindWiFiCamera into a
                                    // call to OnFindWiFiCamera.
                                    PostMessage(AppSetZentatoId.Variables.MaFormHandle, WM_FindWiFiCamera, 0, 0);
                             
                                    return ;
                                }
                            }
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region WiFiCamera
        /// <summary>
        /// WiFiCamera
        /// </summary>
        /// <param name="obj"></param>
        private void receiveUdpMsg(object obj)
        {
            // Blocking listener that takes its UdpClient as the object argument, the shape of a
            // parameterised thread start. The endpoint starts as the client's own bound address
            // with port 0. Each Receive replaces it with the sender of that datagram.
            UdpClient u = obj as UdpClient;
            string[] a = u.Client.LocalEndPoint.ToString().Split(':');
            IPAddress ip = IPAddress.Parse(a[0].ToString());
            IPEndPoint endPoint = new IPEndPoint(ip, 0);
            // This loop never ends, so it has to run on its own thread. Each datagram is echoed
            // to the console and tested for the preview reply.
            while (true)
            {
                //同步接收
                string recvStr = Encoding.UTF8.GetString(u.Receive(ref endPoint));
                Console.WriteLine(recvStr);

                // The reply raises WM_IPCamPreRs only while both Is_MuetPreviewRes and
                // Is_PreviewRes are false. Any other datagram is only echoed to the console.
                if (!Is_MuetPreviewRes)
                {
                    if (recvStr == "veltetec998855"&&!Is_PreviewRes)
                    {
                        // PostMessage queues the notice and does not wait, so this thread goes
                        // straight back to Receive.
                        PostMessage(AppSetZentatoId.Variables.MaFormHandle, WM_IPCamPreRs, 0, 0);
                    }
                }
                
                Delay(1);
            }
        }

        /// <summary>
        /// 预览响应
        /// </summary>
        /// <param name="ar"></param>
        private static void IPCamPreRS_EndReceive(IAsyncResult ar)
        {
            // Callback for an asynchronous receive whose state is a UdpState carrying the client
            // and endpoint. It handles one datagram and queues no further receive, so each
            // BeginReceive gives at most one notification. Any exception from EndReceive or the
            // message call is caught and dropped, and then no notification is sent.
            try
            {
                UdpState s = ar.AsyncState as UdpState;
                if (s != null)
                {
                    UdpClient u = s.UdpClient;

                    IPEndPoint e = s.IP;
                    byte[] receiveBytes = u.EndReceive(ar, ref e);//获取数据
                    string receiveString = Encoding.UTF8.GetString(receiveBytes);//存储数据
                    if (receiveString == "veltetec998855")
                    {
                        // Unlike receiveUdpMsg, this uses SendMessage, which holds the callback
                        // until the window has handled WM_IPCamPreRs. It also ignores both preview
                        // flags.
                        SendMessage(AppSetZentatoId.Variables.MaFormHandle, WM_IPCamPreRs, 0, 0);
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        ///  校正预览响应函数
        /// </summary>
        private void SetCallibrationPreRs()
        {
        }
        #endregion

        #region  标定数据

        /// <summary>
        /// 读取标定数据
        /// </summary>
        private void GetCalibrationData()
        {
            // Reads calibration text from the first drawing window. The first line holds a pixel
            // count and a real length. Each later line is a comma-separated frame row with at
            // least nine fields. An empty string leaves every stored value unchanged.
            string calibrationData = wnds.KoWindows[0].KoGetDemarcate();
            if (calibrationData != "")
            {
                string[] fileStr = calibrationData.Split('\n');
                string[] strLineOne = fileStr[0].Split(',');
                int CCDYpix = int.Parse(strLineOne[0]);
                string CCDYLenghtYZ = strLineOne[1];
                string[] arr;
                float CCDYLenghtYZ_F;
                //将字符串CCD成零件y方向的实际长度转换为Float类型
                if (!CCDYLenghtYZ.Contains("."))
                {
                    CCDYLenghtYZ_F = int.Parse(strLineOne[1]);
                }
                else
                {
                    // Splits on the dot and rebuilds the fraction from its digit count, e.g.
                    // "12.05" gives x=12, y=5, k=2, so 12 + 5/100 = 12.05. A value without a dot
                    // takes the integer branch above.
                    arr = CCDYLenghtYZ.Split('.');
                    int k = arr[1].Length;
                    int x = int.Parse(arr[0].ToString());
                    int y = int.Parse(arr[1].ToString());
                    CCDYLenghtYZ_F = x + y / (float)Math.Pow(10, k);
                }

                // The last piece from the split, the text after the final newline, is skipped.
                // Every row writes the same four SaveGlassQM fields, so only the last row read
                // counts: field 1 as the pixel value, field 2 as the length, fields 6 and 7 as
                // width and height. For "a,b\nr1\nr2\n", rows r1 and r2 are read and r2's values
                // remain.
                for (int i = 1; i < (fileStr.Length - 1); i++)
                {
                    string[] strRectangleFrame = fileStr[i].Split(',');
                    string toplfft = strRectangleFrame[0];
                    string number = i.ToString();
                    string Cl1 = strRectangleFrame[1];
                    string Cl2 = strRectangleFrame[2];
                    string CarL1 = strRectangleFrame[3];
                    string CarL2 = strRectangleFrame[4];
                    string toplfbt = strRectangleFrame[5];
                    SaveGlassQM_PerRs_Width = strRectangleFrame[6];
                    SaveGlassQM_PerRs_Height = strRectangleFrame[7];
                    string scaling = strRectangleFrame[8];
                    SaveGlassQM_cfleangth = Cl2.ToString();
                    SaveGlassQM_cfPix = Cl1.ToString();
                }
            }
        }

        #endregion

        #region  检测是否已经注册组件

        /// <summary>
        /// 检测是否已经注册组件
        /// </summary>
        /// <param name="clsid"></param>
        /// <returns></returns>
        public static bool IsRegistered(string clsid)
        {
            // Looks for HKEY_CLASSES_ROOT\CLSID\{clsid}. The doubled braces in the format string
            // add the braces, so clsid is passed without them, e.g. "ABC" becomes CLSID\{ABC}. The
            // existence of the key is the whole test; its contents are not read. Debug.Assert runs
            // only in debug builds.
            Debug.Assert(!String.IsNullOrEmpty(clsid), "clsid 不应该为空");
            bool rs = false;
            string clsidPath = String.Format(@"CLSID\{{{0}}}", clsid);
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsidPath);
            if (key != null)
            {
                rs = true;
            }
            return rs;
        }

        #endregion


        #region 注册组件
        /// <summary>
        /// 注册组件
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool Register(string file)
        {
            // Runs regsvr32 silently (/s) on the file and blocks until it exits. The result is
            // true only for exit code 0. Quotes around the path are stripped and added back once,
            // so a quoted or unquoted path is passed as a single quoted argument. The assertion is
            // compiled out of release builds, where an empty name still reaches regsvr32.
            Debug.Assert(!String.IsNullOrEmpty(file), "file 不应该为空");
            bool rs = false;
            string suffix = file;
            Process p = Process.Start("regsvr32", "\"" + (suffix ?? string.Empty).Trim('"') + "\" /s");
            if (p != null)
            {
                p.WaitForExit();
                if (p.HasExited)
                {
                    int exitCode = p.ExitCode;
                    if (exitCode == 0)
                    {
                        rs = true;
                    }
                }
            }
            return rs;
        }
        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void videoAdj_Load(object sender, EventArgs e)
        {
        } 

        #region 标定画线


        /// <summary>
        /// 标定画线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axKoDraw3_OnCreateDemarcate(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
         
        } 
        #endregion

        #region 捕获与删除键盘快捷键

        /// <summary>
        /// 捕获与删除键盘快捷键
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // The program's own messages, posted to its window by the camera searches.
            if (m.Msg == WM_FindWiFiCamera) { OnFindWiFiCamera(); return true; }
            // Returning true consumes these two messages so they are not dispatched further. Every
            // other message falls through to the final return false, so keys and clicks handled
            // below still reach their controls as well.
            if (m.Msg == WM_IPCamPreRs) { OnIPCamPreRs(); return true; }
            IntPtr msgIndex = m.WParam;
            string strmsgIndex = msgIndex.ToString();
            // frame is used here for every message other than the two custom ones, so it must be
            // set before the filter starts receiving messages.
            AppMode curAppMode = frame.AppMode;

            switch (strmsgIndex)
            {
                case "999":
                    break;
                case "888":
                    break;
                case "777888":
                    break;
            }
            if (m.Msg == WM_KEYDOWN)
            {
                // The C, X and Delete shortcuts are ignored while txtInsertText is visible. The
                // Escape check below runs either way.
                if (!txtInsertText.Visible)
                {
                    // Virtual key 67 is C, which captures an image, and only in preview mode. An
                    // open, undisposed cf window blocks it. In camera mode 0, full screen means
                    // pb_FullScreen is visible; otherwise it means IsFullScreen or the selected
                    // camera's ScreenMode.
                    if ((Int32)m.WParam==67)
                    {
                        if (cf != null)
                            if (!cf.IsDisposed)
                                return false;

                        if (IsIPCAM_mode == 0)
                        {
                            if (curAppMode == AppMode.Preview && !pb_FullScreen.Visible)
                            {
                                acquire_capture_Click(acquire_capture, null);
                            }
                        }
                        else
                        {
                            if (curAppMode == AppMode.Preview &&!IsFullScreen)
                            {
                                if (frame.SelectedCam != null)
                                {
                                    if (frame.SelectedCam.ScreenMode != ScreenMode.FullScreen)
                                        acquire_capture_Click(acquire_capture, null);
                                }
                            }
                        }
                    }
                    // Virtual key 88 is X, which runs the edit-delete action. The cf window and
                    // full-screen rules are the same as for C, but no preview mode is required.
                    if ((Int32)m.WParam == 88)
                    {
                        if (cf != null)
                            if (!cf.IsDisposed)
                                return false;

                        if (IsIPCAM_mode == 0)
                        {
                            if (!pb_FullScreen.Visible)
                            {
                                _edit_delete_Click(_edit_delete, null);
                            }
                        }
                        else
                        {
                             if (!IsFullScreen)
                            {
                                if (frame.SelectedCam != null)
                                    //如果是全屏，按键无响应
                                    if (frame.SelectedCam.ScreenMode == ScreenMode.FullScreen)
                                        return false;
                                _edit_delete_Click(_edit_delete, null);
                            }
                        }
                    }
                    // Virtual key 46 is the Delete key, which deletes the image.
                    if ((Int32)m.WParam == 46)
                    {
                        // As with C and X, an open cf window returns false before any action, and
                        // the key then passes on to normal dispatch.
                        if (cf != null)
                            if (!cf.IsDisposed)
                                return false;

                        if (IsIPCAM_mode == 0)
                        {
                            if (!pb_FullScreen.Visible)
                            {
                                t_DelectImage_Click(t_DelectImage, null);
                            }
                        }
                        else
                        {
                            if (!IsFullScreen)
                            {
                                if (frame.SelectedCam != null)
                                    //如果是全屏，按键无响应
                                    if (frame.SelectedCam.ScreenMode == ScreenMode.FullScreen)
                                        return false;
                                t_DelectImage_Click(t_DelectImage, null);
                            }
                        }
                    }
                }
                //退出全屏
                if ((Int32)m.WParam == VK_ESCAPE)
                {
                    // Escape leaves full screen in two cases. In camera mode 0 during preview it
                    // quits through the preview full-screen handler when pb_FullScreen is visible.
                    // In every other case it acts only in document mode with IsFullScreen set.
                    if (frame != null)
                    {
                        if (IsIPCAM_mode == 0 && frame.AppMode == AppMode.Preview)
                        {
                            if (pb_FullScreen.Visible)
                            {
                                mnRightFullScreenQuit_Click(mnRightFullScreenQuit, null);
                            }
                        }
                        else
                        {
                            if (frame.AppMode == AppMode.Doc)
                            {
                                if (IsFullScreen)
                                {
                                    DocmnRightFullScreenQuit_Click(mnRightFullScreenQuit,null);
                                }
                            }
                        }
                    }
                }
            }
            // A right-click on a full-screen camera in a split preview shows mnFullScreenRight at
            // the cursor. The click itself still passes on.
            if (m.Msg == WM_RBUTTONDOWN)
            {
                if (curAppMode == AppMode.Preview)
                {
                    if (frame.CamMode != SplitMode.One)
                    {
                        if (frame.SelectedCam != null && frame.SelectedCam.ScreenMode == ScreenMode.FullScreen)
                            mnFullScreenRight.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    }
                }
            }
            // Closes the measuring-tool settings form as soon as the cursor leaves its screen
            // bounds, tested one edge at a time. With the form at X 500 and width 200, for
            // example, a cursor X below 500 or above 700 closes it.
            if (m.Msg == WM_MOUSEMOVE)
            {
                if (OneMeasuringToolSettingsform != null)
                {
                    if (!OneMeasuringToolSettingsform.IsDisposed)
                    {
                        if (Control.MousePosition.X < OneMeasuringToolSettingsform.Location.X)
                            OneMeasuringToolSettingsform.Close();
                        else if (Control.MousePosition.Y < OneMeasuringToolSettingsform.Location.Y)
                            OneMeasuringToolSettingsform.Close();
                        else if (Control.MousePosition.X > OneMeasuringToolSettingsform.Location.X + OneMeasuringToolSettingsform.Width)
                            OneMeasuringToolSettingsform.Close();
                        else if (Control.MousePosition.Y > OneMeasuringToolSettingsform.Location.Y + OneMeasuringToolSettingsform.Height)
                            OneMeasuringToolSettingsform.Close();
                    }
                }
            }
            // Wheel messages refresh the preview panel on the first tab when a camera is selected.
            // In camera mode 0 they also move focus to whichever preview box is visible, so the
            // wheel goes to that box.
            if(m.Msg== WM_MOUSEWHEEL)
            { 
                //鼠标滚轮放大缩小图片
                if (tabBar.SelectedIndex == 0)
                {
                    if (frame.SelectedCam != null)
                    {
                        spEx3.Panel1.Refresh();
                    }
                }

                if (IsIPCAM_mode ==0)
                {
                    if (pb_SSKDK0.Visible && !pb_FullScreenMain.Visible)
                    {
                        pb_SSKDK0.Focus();
                    }
                    else if (pb_FullScreenMain.Visible)
                    {
                        pb_FullScreenMain.Focus();
                    }
                }
            }
           
            return false;
        } 
        #endregion

        #region 跳出畸变校正窗口
        /// <summary>
        /// 跳出畸变校正窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            distortionDialog.ShowDialog();
        }
        #endregion

        #region 标定画线新控件

        /// <summary>
        ///  标定画线新控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axKoDraw3_OnCreateDemarcate_1(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
        }
        #endregion

        #region  窗体重绘事件
        /// <summary>
        /// 窗体重绘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            //设置窗体最大化与还原时的大小
            SetMainForm_Max_Min();
            if (WindowStage == WindowStage.Max)
            {
                foreach (AxKoDraw Kodraw in wnds.KoWindows)
                {
                    Kodraw.KoShowAllTools(0);
                }
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.KoWnd != null)
                    {
                        frame.SelectedCam.KoWnd.KoShowAllTools(0);
                    }
                }
            }


            if (WindowStage == WindowStage.Min)
            {
                //初始化显示完成,预览预览区域动态适应
                if (!IsfirstStartPreview)
                {
                    #region   改变大视图的位置和大小，也会改变VideoDrawWnd 控件
                    // In single-camera view the one screen is stretched over the whole openCams
                    // area, and that client rectangle becomes the camera's preview region. This
                    // runs only in the min state and only once IsfirstStartPreview is false.
                    if (frame.SelectedCam != null)
                    {
                        if (frame.CamMode == SplitMode.One)
                        {
                            frame.openCams.SelectedScreens[0].Width = frame.openCams.Size.Width;
                            frame.openCams.SelectedScreens[0].Height = frame.openCams.Size.Height;
                            frame.SelectedCam.PreRegion = frame.openCams.SelectedScreens[0].ClientRectangle;
                        }
                    }
                    #endregion
                }
                
            }

            // pb_SSKDK0's visibility is saved and the box is hidden during the layout work below.
            // It is restored at the end under the same condition: camera mode 0 on the first tab.
            bool bIPCamVisible = pb_SSKDK0.Visible;
            if (IsIPCAM_mode == 0 && tabBar.SelectedIndex == 0)
            {
                pb_SSKDK0.Visible = false;
            }
            //高度=窗体高度-状态栏高度-标题区域高度
            spEx1.Height = this.Height - this.spEx1.Location.Y - 1 - 25;
            //底部栏定位
            int location_spEx1 = this.spEx1.Location.Y + this.spEx1.Height;
            // The bottom bar sits directly below spEx1, whose height is the form height less
            // spEx1's top and 26 pixels. A form 900 high with spEx1 at Y 100 gives a height of 774
            // and puts the bottom bar at Y 874.
            this.plBottom.Location = new Point(0, location_spEx1);
            this.plBottom.Width = this.Width;
            tabBar.Focus();
            //设置显示的高宽
            this.videoParam.Height = this.tabPage.Height
                = this.Height - this.spEx1.Location.Y - this.spEx2.Location.Y + 20; 
            // videoParam and tabPage share the height computed just above from both splitter
            // offsets, and spEx2 and Page1 take the same value. A form 900 high with spEx1 at Y
            // 100 and spEx2 at Y 30 gives 790.
            this.spEx2.Height = this.videoParam.Height;
            Page1.Height = this.videoParam.Height;
            Refresh();
            // The width is fixed at 188 after the refresh, whatever the form size.
            videoParam.Width = 188;

            //顶部工具栏显示
            if (this.Width > 1300)
            {
                // Forms wider than 1300 pixels stretch the toolbar panel to the form width minus
                // 200. Narrower forms undock it and fix it at 810. This width also picks the clip
                // in the toolbar Paint handlers, which switch at 1000.
                toolStripPanel1.Locked = false;
                toolStripPanel1.Width = this.Width-200;
                toolStripPanel1.SendToBack();
                toolStripPanel1.Refresh();
            }
            else
            {
                toolStripPanel1.Locked = false;
                toolStripPanel1.Dock = DockStyle.None;
                toolStripPanel1.Width = 810;
                toolStripPanel1.SendToBack();
                toolStripPanel1.Refresh();
            }
            #region  设置当前激活的视频格
            if (IsIPCAM_mode==0)
            {
                // The video library gets the preview panel's screen rectangle as left, top, width
                // and height. A rect from (100,80) to (1100,680), for example, gives width 1000
                // and height 600.
                RECT pRec = new RECT();
                GetWindowRect(this.spEx3.Panel1.Handle, ref pRec);

                MultipleScreen.KoActiveAnyVideoDrawWnd((Int32)this.Handle, pRec.Left, pRec.Top, pRec.Right - pRec.Left, pRec.Bottom - pRec.Top);
            }
            #endregion
            #region 刷新文档区域
            //文档区域刷新
            if (frame.AppMode == AppMode.Doc && Visible)
            {
                // Only visible document windows are refitted, and only while the form is shown in
                // document mode.
                foreach (int index in wnds.VisibleWindowIndex)
                {
                    // 1: 画布适应窗口大小并居中
                    wnds.KoWindows[index].KoCanvasZoom(-1, 100);
                    wnds.KoWindows[index].KoCenterCanvas(0);
                    Delay(1);
                }
            }
            #endregion

            #region pixit_Pro_A
            if (Application.ProductName == "Pixit Pro.A" || Application.ProductName == "Pixit Pro.A4")
            {
                // For these two product names the left logo sits just above the bottom bar. In the
                // min state the panel heights lose the logo's height so the logo fits below them.
                if (WindowStage == WindowStage.Min)
                {
                    Page1.Height = videoParam.Height = videoParam.Height - symerix_pro_A_leftlogo.Height;
                }
                symerix_pro_A_leftlogo.Image = Properties.Resources.Pixi_Pro_A1_leftLogo;
                symerix_pro_A_leftlogo.Size = new System.Drawing.Size(Properties.Resources.Pixi_Pro_A1_leftLogo.Width, Properties.Resources.Pixi_Pro_A1_leftLogo.Height);
                symerix_pro_A_leftlogo.Location = new Point(plBottom.Location.X, plBottom.Location.Y - symerix_pro_A_leftlogo.Height);
                symerix_pro_A_leftlogo.Visible = true;
            }
            #endregion
            #region 外置窗口
            // sss_haaah is a separate window's handle, and IntPtr.Zero means there is none. It is
            // minimised with the main form (show command 2). When the main form is not minimised,
            // it is restored with command 1 if its placement reports the minimised state.
            if (sss_haaah != IntPtr.Zero)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    //最小化时显示外置窗口

                    ShowWindow(sss_haaah, 2);
                }
                else
                {
                    WINDOWPLACEMENT lpwndpl = new WINDOWPLACEMENT();
                    lpwndpl.flags = 0;
                    lpwndpl.length = 0;
                    lpwndpl.showCmd = 99;
                    lpwndpl.ptMaxPosition = new POINT();
                    lpwndpl.ptMinPosition = new POINT();
                    lpwndpl.rcNormalPosition = new RECT();
                    //拿到该窗口的信息
                    Int32 ISMaxIFForeignRectangle = GetWindowPlacement(sss_haaah, ref lpwndpl);

                    // GetWindowPlacement fills lpwndpl. Only a return of 1 counts as success
                    // before showCmd is read.
                    if (ISMaxIFForeignRectangle == 1)
                    {
                        if (lpwndpl.showCmd == 2)
                        {
                            ShowWindow(sss_haaah, 1);
                        }
                    }
                }
            }
            #endregion
            if (IsIPCAM_mode == 0 && tabBar.SelectedIndex == 0)
            {
                pb_SSKDK0.Visible = bIPCamVisible;
            }
        }
        #endregion

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
        }

       
        #region FullScreenWiFi摄像头操作
        private void pb_SSKDK0_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // Records where the left button went down, in the panel's own coordinates. MouseUp
                // uses it to move the panel; MouseMove does nothing with it.
                tempX = e.X;
                tempY = e.Y;
            }
        }

        private void pb_SSKDK0_MouseMove(object sender, MouseEventArgs e)
        {
            Panel p = sender as Panel;
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        private void pb_SSKDK0_MouseUp(object sender, MouseEventArgs e)
        {
            Panel p = sender as Panel;
            if (e.Button == MouseButtons.Left)
            {
                // The panel moves by the offset between press and release. Pressed at (10,10) and
                // released at (40,25), it moves 30 right and 15 down. A release at the press point
                // leaves it in place.
                if ((tempX != e.X) || (tempY != e.Y))
                {
                    p.Left = e.X - tempX + p.Left;
                    p.Top = e.Y - tempY + p.Top;
                    if (pb_FullScreen.Visible)
                        pb_FullScreen.Refresh();
                    Delay(100);
                    pb_SSKDK0.Update();
                    spEx3.Panel1.Update();
                }
            }
        }
        #endregion
  

        /// <summary>
        /// 倍数提示是否显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IPCam_lbZoom_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the label becomes visible, any running timer thread is aborted and a new
            // one started, so the label hides one second after its latest appearance. Hiding it
            // raises this event again, but Visible is then false and no thread starts.
            Label kdvx = sender as Label;
            if (kdvx.Visible)
            {
                if (oThreadIPCam_LbZoomTimer != null)
                    oThreadIPCam_LbZoomTimer.Abort();
                oThreadIPCam_LbZoomTimer = new Thread(IPCam_LbZoomTimer);
                oThreadIPCam_LbZoomTimer.IsBackground = true;
                oThreadIPCam_LbZoomTimer.Start();
            }
        }
      
        /// <summary>
        /// 倍数提示是否显示(异步定位中心了)
        /// </summary>
        private void IPCam_LbZoomTimer()
        {
            // This runs on a background thread and passes control changes to the UI thread. It
            // centres the zoom label on whichever preview is showing, then hides it after one
            // second.
            this.Invoke((MethodInvoker)delegate
            {
                // Invoke runs the block on the UI thread and waits for it, so the label is placed
                // before the one-second wait begins. An 800x600 panel and a 100x30 label give
                // (350, 285).
                if (pb_SSKDK0.Visible &&!pb_FullScreenMain.Visible)
                {
                    IPCam_lbZoom.Location = new Point(spEx3.Panel1.Width / 2 - IPCam_lbZoom.Width / 2, spEx3.Panel1.Height / 2 - IPCam_lbZoom.Height / 2);
                }
                else if (pb_FullScreenMain.Visible)
                {
                    IPCam_lbZoom.Location = new Point(pb_FullScreen.Width / 2 - IPCam_lbZoom.Width / 2, pb_FullScreen.Height / 2 - IPCam_lbZoom.Height / 2);
                }
            });
            DelaySeconds(1);
            this.Invoke((MethodInvoker)delegate
            {
                IPCam_lbZoom.Visible = false;
                pb_SSKDK0.Refresh();
            });
        }

        private void pb_SSKDK0_Paint(object sender, PaintEventArgs e)
        {
        }

        private void button3_TextChanged(object sender, EventArgs e)
        {
          
        }
        private void toolStrip2_Paint(object sender, PaintEventArgs e)
        {
        }
          void myToolStrip1_Paint(object sender, PaintEventArgs e)
        {
            // Clips drawing to the strip less a 2-pixel left margin and a 2-pixel bottom trim. On
            // the right it trims 2 pixels while toolStripPanel1 is under 1000 wide and 11
            // otherwise, so a 300x40 strip clips to (2,0,298,38) or to (2,0,289,38).
            if (toolStripPanel1.Width<1000)
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 2, toolStrip.Height-2);
                e.Graphics.SetClip(rectangle);
            }
            else
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 11, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
        }

         void myToolStrip2_Paint(object sender, PaintEventArgs e)
        {
            if (toolStripPanel1.Width < 1000)
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                // On the narrow panel, a strip below 60 pixels shows its tool's icon zoomed as its
                // background. The icon stays until the panel reaches 1000 or more, when the
                // background is cleared; a strip of 60 or more on the narrow panel keeps whatever
                // background it had.
                if (toolStrip.Width<60)
                {
                    toolStrip.BackgroundImage = t_zoomin.Image;
                    toolStrip.BackgroundImageLayout = ImageLayout.Zoom;              
                }
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 2, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
            else
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                toolStrip.BackgroundImage = null;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 11, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
        }

        void myToolStrip3_Paint(object sender, PaintEventArgs e)
        {
            if (toolStripPanel1.Width < 1000)
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                if (toolStrip.Width < 60)
                {
                    // Same rule as strip 2, using the left-rotate button's image.
                    toolStrip.BackgroundImage = t_leftRota.Image;
                    toolStrip.BackgroundImageLayout = ImageLayout.Zoom;
                }
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 2, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
            else
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                toolStrip.BackgroundImage = null;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 11, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
        }

         void myToolStrip4_Paint(object sender, PaintEventArgs e)
        {
            if (toolStripPanel1.Width < 1000)
            {

                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                if (toolStrip.Width < 60)
                {
                    // Same rule again, using the one-screen button's image.
                    toolStrip.BackgroundImage = t_oneScreen.Image;
                    toolStrip.BackgroundImageLayout = ImageLayout.Zoom;
                }
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 2, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
            else
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                toolStrip.BackgroundImage = null;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 11, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
        }

        void myToolStrip5_Paint(object sender, PaintEventArgs e)
        {
            if (toolStripPanel1.Width < 1000)
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                if (toolStrip.Width < 60)
                {
                    // Strips 5 and 6 both use t_imagefilters' image as their narrow background.
                    toolStrip.BackgroundImage = t_imagefilters.Image;
                    toolStrip.BackgroundImageLayout = ImageLayout.Zoom;
                }
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 2, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
            else
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                toolStrip.BackgroundImage = null;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 11, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
        }

         void myToolStrip6_Paint(object sender, PaintEventArgs e)
        {
            if (toolStripPanel1.Width < 1000)
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                if (toolStrip.Width < 60)
                {
                    toolStrip.BackgroundImage = t_imagefilters.Image;
                    toolStrip.BackgroundImageLayout = ImageLayout.Zoom;

                }
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 2, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
            else
            {
                FloatingToolStrip.MyToolStrip toolStrip = sender as FloatingToolStrip.MyToolStrip;
                toolStrip.BackgroundImage = null;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(2, 0, toolStrip.Width - 11, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
        }

        private void tabPixitPro_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints every tab on each call instead of only e.Index. Each tab gets an
            // m_Color_TopTools background, its caption centred in the fixed colour (217,54,26),
            // and btm_tools.ImageDefault centred on top.
            TabControl tabControl = sender as TabControl;
            System.Drawing.Rectangle rectangle = tabControl.ClientRectangle;
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush bushs = new SolidBrush(m_Color_TopTools);
            SolidBrush bushes = new SolidBrush(Color.FromArgb(217, 54, 26));
            Font FontPixitPro = new Font("微软雅黑", 12);
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                System.Drawing.Rectangle tabRec = tabControl.GetTabRect(i);
                e.Graphics.FillRectangle(bushs, tabRec);
                e.Graphics.DrawString(tabControl.TabPages[i].Text,FontPixitPro, bushes, tabRec, stringFormat);
                System.Drawing.Image itemImg = btm_tools.ImageDefault;
                // The image position assumes tabs of ItemSize laid side by side from x 0. An item
                // width of 100 and an image width of 32 put the image at x 34 in tab 0 and at x
                // 234 in tab 2.
                int x = tabControl.ItemSize.Width / 2 - imageList1.ImageSize.Width / 2;
                int y = tabControl.ItemSize.Height / 2 - imageList1.ImageSize.Height / 2;
                e.Graphics.DrawImage(itemImg, i * tabControl.ItemSize.Width + x, y, imageList1.ImageSize.Width, imageList1.ImageSize.Height);
            }
        }

        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
          
        }
        #region 提示工具栏的自定义绘制
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            ToolTip toolTip = sender as ToolTip;
        }


        private void LineColor_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over LineColor gives it keyboard focus.
            LineColor.Focus();
        }

        private void myToolStrip6_toolimage_MouseLeave(object sender, EventArgs e)
        {
            ToolStripDropDownButton tsbtn = sender as ToolStripDropDownButton;
            // Leaving a drop-down button keeps its text as the tooltip title but sets an empty tip
            // text on myToolStrip6. The enter handler below sets the button's ToolTipText instead.
            // Both then focus the strip.
            toolTip1.ToolTipTitle = tsbtn.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip6, "");
            myToolStrip6.Focus();
        }

        private void myToolStrip6_toolimage_MouseEnter(object sender, EventArgs e)
        {
            ToolStripDropDownButton tsbtn = sender as ToolStripDropDownButton;
            toolTip1.ToolTipTitle = tsbtn.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip6, tsbtn.ToolTipText.ToString());
            myToolStrip6.Focus();
        }

        private void myToolStrip6_MouseLeave(object sender, EventArgs e)
        {
            // This pair casts the sender to ToolStripButton, while the pair above expects
            // drop-down buttons, so each must be wired to the matching kind of item.
            ToolStripButton tsbtn = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tsbtn.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip6, "");
            myToolStrip6.Focus();
        }

        private void myToolStrip6_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tsbtn = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tsbtn.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip6, tsbtn.ToolTipText.ToString());
            myToolStrip6.Focus();
        }

        private void t_Open_MouseLeave(object sender, EventArgs e)
        {
            // Same enter and leave pattern, applied to myToolStrip1.
            ToolStripButton tsbtn = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tsbtn.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip1, "");
            myToolStrip1.Focus();
        }

        private void T_Open_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tsbtn = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tsbtn.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip1, tsbtn.ToolTipText.ToString());
            myToolStrip1.Focus();

        }
        #endregion
    }
}
