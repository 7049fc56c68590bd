/*
 * Runs the form's long-lived polling loops and a set of UI handlers. Tread_Pinje polls the INI
 * file pinje_Configefile for flags set elsewhere. Depending on the flag, it takes a snapshot from
 * the selected camera, loads a named document into the list view, or copies captured JPEGs to the
 * picture folder, then writes results and reset values back into the same file. QscanDataThread
 * repaints grabbed frames onto grabberform until Is_Open_grabberThread goes false, and
 * plBottom_timeer refreshes the status bar and toolbar states on every pass. Every frame grab
 * follows the same sequence: read the preview resolution, size a 3-bytes-per-pixel buffer, fill it
 * through oDshowEx, build an Image with GetImg, and flip it vertically.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Veltetec.oComponent;
using Veltetec.oTool;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Never returns, so the caller must run it on a thread of its own. Each pass handles three
        /// INI flags in a fixed order (snapshot, pinjeStat, OutPutAllImage), and any exception is
        /// swallowed so that polling continues on the next pass.
        /// </summary>
        public void Tread_Pinje()
        {
            while (true)
            {
                try
                {
                    // Paces the polling; the INI file is read again on every pass, so a flag
                    // written elsewhere is picked up on the next pass.
                    Delay(100);
                    string number_ok2 = oLang.oReadStringFromIni("pinje", "snapshot", pinje_Configefile);
                    // With no camera selected, a snapshot request waits and the rest of the
                    // polling goes on.
                    if (number_ok2 == "1" && frame.SelectedCam != null)
                    {
                        // edfoCount rises on each snapshot attempt, giving default names
                        // Image1.jpg, Image2.jpg and so on inside pinze_wfile.
                        edfoCount++;
                        string aa = "Image" + edfoCount.ToString() + ".jpg";
                        string aaString2 = pinze_wfile + "\\" + aa;
                        // A non-empty snapshot_filename overrides the default path. A successful
                        // save writes its path back into that key, so later requests reuse the
                        // same path unless the key is changed in between.
                        string aa1 = oLang.oReadStringFromIni("pinje", "snapshot_filename", pinje_Configefile);
                        if (aa1 != "")
                            aaString2 = aa1;
                        int iwidth = 0;
                        int iheight = 0;
                        // Here the first value from ReadResToInt lands in iheight and the second
                        // in iwidth, the reverse of the other grab sites. The stride and the
                        // GetImg call use the same order, so the first value is still treated as
                        // the row length. With 640 and 480, the stride is 1920 bytes and the
                        // buffer 921,600 bytes.
                        ReadResToInt(frame.SelectedCam.PreviewRes, ref iheight, ref iwidth);

                        // Three bytes per pixel, with no row padding added.
                        int iStride = iheight * 3;
                        long iBufLen = iStride * iwidth;
                        byte[] buf;
                        buf = new byte[iBufLen];
                        oDshowEx.GrabberImageData(frame.SelectedCam.DevPtr, buf);
                        Image img = GetImg(buf, iheight, iwidth, iStride);
                        // Rotate180FlipX is the same transform as RotateNoneFlipY, so the image is
                        // only flipped top to bottom before it is saved.
                        img.RotateFlip(RotateFlipType.Rotate180FlipX);
                        img.Save(aaString2, ImageFormat.Jpeg);
                        img.Dispose();
                        // Success is judged by the file existing: the flag becomes 3 and the
                        // actual path is published. If the file is absent, the flag stays 1 and
                        // the next pass tries again.
                        if (System.IO.File.Exists(aaString2.Trim()))
                        {
                            oLang.WritePrivateProfileString("pinje", "snapshot", "3".ToString(), pinje_Configefile);
                            oLang.WritePrivateProfileString("pinje", "snapshot_filename", aaString2.ToString(), pinje_Configefile);
                        }

                        // The sound plays after every save that did not throw, whether or not the
                        // existence check passed, and PlaySync holds this loop until playback
                        // ends.
                        System.Media.SoundPlayer sp = new System.Media.SoundPlayer(Application.StartupPath + "\\Res\\SnapVoice.wav");
                        sp.PlaySync();
                        // Forces a full collection and waits for finalizers after each snapshot,
                        // which also delays the rest of this pass.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    string number_ok3 = oLang.oReadStringFromIni("pinje", "pinjeStat", pinje_Configefile);
                    if (number_ok3 == "1")
                    {
                        // The flag is cleared before the path is read, so each request is handled
                        // once even when the file is missing; in that case the path key is left as
                        // it was.
                        oLang.WritePrivateProfileString("pinje", "pinjeStat", "0".ToString(), pinje_Configefile);
                        string aa2 = oLang.oReadStringFromIni("pinje", "pinjeStatFilePathName", pinje_Configefile);
                        if (aa2 != "")
                        {
                            if (System.IO.File.Exists(aa2.Trim()))
                            {
                                // The path key is emptied only after a load that did not throw.
                                this.olv.LoadDoc2ListView(aa2.ToString(), IntPtr.Zero);
                                oLang.WritePrivateProfileString("pinje", "pinjeStatFilePathName", "".ToString(), pinje_Configefile);
                            }
                        }
                    }

                    string number_ok4 = oLang.oReadStringFromIni("pinje", "OutPutAllImage", pinje_Configefile);
                    if (number_ok4 == "1")
                    {
                        {
                            // Cleared first, so each request gets a single export pass however
                            // that pass ends.
                            oLang.WritePrivateProfileString("pinje", "OutPutAllImage", "0".ToString(), pinje_Configefile);
                            DirectoryInfo OrgDir = new DirectoryInfo(pinze_wfile);
                            int count = 0;
                            foreach (FileInfo F in OrgDir.GetFiles())
                            {
                                // The extension test compares the last three characters
                                // case-sensitively, so names ending in "JPG" are not exported.
                                if (F.Name.Substring(F.Name.Length - 3, 3) == "jpg")
                                {
                                    // testimage.jpg is never copied, but it still adds to count,
                                    // so a folder holding only that file still triggers the
                                    // refresh.
                                    if (F.Name.ToString() != "testimage.jpg")
                                    {
                                        string A = pinze_wfile + "\\" + F.Name.ToString();
                                        if (System.IO.File.Exists(A.Trim())) 
                                        {
                                            string B = frame.PictureSavePath + "\\" + F.Name.ToString();
                                            // The true argument lets a copy overwrite a same-named
                                            // file already in frame.PictureSavePath.
                                            File.Copy(A, B, true);
                                        }
                                    }
                                    count++;
                                }
                            }
                            if (count > 0)
                            {
                                // Refreshes through the menu handler, with null sender and args,
                                // once any jpg name was seen.
                                mnRightrefresh_Click(null, null);
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Runs until Is_Open_grabberThread becomes false, then closes grabberform if it is still
        /// alive and returns. While IsGetImage is true and the form is alive, each pass grabs one
        /// frame and paints it scaled into pb_Main; otherwise the pass only sleeps. Any exception
        /// ends the loop and is shown in a message box, so unlike the other loops a single failure
        /// stops the display.
        /// </summary>
        public void QscanDataThread()
        {
            try
            {
                CamUi cur = frame.SelectedCam;

                while (true)
                {
                    if (Is_Open_grabberThread == false)
                    {
                        if (grabberform != null) 
                            if (!grabberform.IsDisposed)
                                grabberform.Close();
                        break;
                    }
                    if (IsGetImage) 
                    {
                        if (grabberform != null)
                        {
                            if (!grabberform.IsDisposed)
                            {
                                ClearMemory();
                                int iheight = 0;
                                int iwidth = 0;
                                // Unlike Tread_Pinje, the first value from ReadResToInt goes into
                                // iwidth here.
                                ReadResToInt(frame.SelectedCam.PreviewRes, ref iwidth, ref iheight);

                                // Lays pb_ out below the title bar with a 2-pixel margin on every
                                // side, redone each frame so a resized grabberform is followed at
                                // the next pass. For an 800×600 form with a 30-pixel title bar,
                                // pb_ sits at (2, 32) and is 796 by 566.
                                this.grabberform.pb_.Location = new Point(2, this.grabberform.TitleBarRectangle.Height + 2);
                                this.grabberform.pb_.Width = this.grabberform.Width - 2 - 2;
                                this.grabberform.pb_.Height = this.grabberform.Height - (this.grabberform.TitleBarRectangle.Height + 2) - 2;
                                SetWindowMode(MainForm.IPCamZoomMode.FitWidthScale, iwidth, iheight, this.grabberform.pb_Main, this.grabberform.pb_);

                                int iStride = iwidth * 3;
                                long iBufLen = iStride * iheight;
                                byte[] buf;
                                buf = new byte[iBufLen];
                                oDshowEx.GrabberImageData(frame.SelectedCam.DevPtr, buf);
                                Image img = GetImg(buf, iwidth, iheight, iStride);

                                // Same vertical flip as in the snapshot path.
                                img.RotateFlip(RotateFlipType.Rotate180FlipX);
                                Rectangle srcRect = new Rectangle(0, 0, img.Width, img.Height);

                                // Draws straight onto pb_Main's window handle instead of setting
                                // an image on the control, so the control keeps nothing and the
                                // next frame simply draws over it. The whole image is stretched
                                // into the client rectangle.
                                Graphics gs = Graphics.FromHwnd(this.grabberform.pb_Main.Handle);
                                try
                                {
                                    gs.DrawImage(img, this.grabberform.pb_Main.ClientRectangle, srcRect, GraphicsUnit.Pixel);
                                }
                                finally
                                {
                                    // The finally block disposes the Graphics even when DrawImage
                                    // throws.
                                    if (gs != null)
                                        gs.Dispose();
                                }
                                img.Dispose();
                            }
                        }
                    }
                    // The 2 ms sleep keeps the loop from spinning at full speed while no frame is
                    // wanted.
                    System.Threading.Thread.Sleep(2);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// USB1200参数读取
        /// </summary>
        public int GetUSB1200CameraAllVideSize(string picUrl, int timeOut)
        {
            // Uses the same result codes as GetALLVideSizeFFFF. Any exception, such as a refused
            // connection or a timeout, returns 3; otherwise the result is 1 or 0 depending on
            // whether CbPreviewRes ends up holding items.
            int showno = 3;
            try
            {
                string url = picUrl;//访问URL
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=UTF-8";
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = System.Net.HttpVersion.Version10;//这里一定要写，否则会报错
                // HttpWebRequest.Timeout is in milliseconds and bounds the wait for the response.
                httpWebRequest.Timeout = timeOut;
                // Passed to StreamReader as detectEncodingFromByteOrderMarks, so a byte order mark
                // in the reply chooses the decoding and UTF-8 is used otherwise.
                bool deal_HtmlCode = true;

                string body;
                //得到的页面响应信息
                using (System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse())
                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), deal_HtmlCode))
                {
                    //读取对方返回信息
                    body = streamReader.ReadToEnd();
                }

                // The first comma-separated entry becomes the selection and the rest become the
                // items. For "1280x720,640x480,1280x720" the combo gets 640x480 and 1280x720 and
                // selects 1280x720. A reply with no comma leaves the combo untouched, so the
                // result then reflects whatever items it already held.
                string[] body1 = body.Split(new Char[] { ',' });
                if (body1.Length > 1)
                {
                    videoAdj.CbPreviewRes.Items.Clear();
                    for (int i = 1; i < body1.Length; i++)
                    {
                        videoAdj.CbPreviewRes.Items.Add(body1[i]);
                    }
                    videoAdj.CbPreviewRes.SelectedItem = body1[0];
                    videoAdj.CbPreviewRes.Visible = true;
                }
                if (videoAdj.CbPreviewRes.Items.Count > 0)
                    showno = 1;//有支持项
                else
                    showno = 0;//无支持
            }
            catch (Exception)
            {
                showno = 3;
                return showno;
            }
            return showno;
        }
        /// <summary>
        /// Sends the same request as GetUSB1200CameraAllVideSize, but support is decided only by
        /// whether the reply contains the exact text "4000 * 3000", spaces included; the combo box
        /// is not touched.
        /// </summary>
        public int GetALLVideSizeFFFF(string picUrl, int timeOut)
        {
            int showno = 3;//3连接不上 0不支持 1支持
            try
            {
                string url = picUrl;//访问URL
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=UTF-8";
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = System.Net.HttpVersion.Version10;//这里一定要写，否则会报错
                httpWebRequest.Timeout = timeOut;
                bool deal_HtmlCode = true;

                string body;
                //得到的页面响应信息
                using (System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse())
                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), deal_HtmlCode))
                {
                    //读取对方返回信息
                    body = streamReader.ReadToEnd();
                }
                if (body.Contains("4000 * 3000"))
                    showno = 1;//有支持项
                else
                    showno = 0;//无支持
            }
            catch (Exception)
            {
                showno = 3;
                return showno;
            }
            return showno;

        }


        /// <summary>
        /// 视频格式选择
        /// </summary>
        private void Cb_FriendlyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compressor numbers passed to oDshowEx are one higher than the combo index, so the
            // first entry maps to 1, and no selection (index -1) passes 0.
            IntPtr hwnd = oDshowEx.GetVideoCompressor(Cb_FriendlyName.SelectedIndex + 1);
            oDshowEx.SetVideoCompressor(frame.SelectedCam.DevPtr, hwnd);
        }

        /// <summary>
        /// Grabs one frame the same way QscanDataThread does and writes it to a fixed file path;
        /// with no selected camera, reading PreviewRes throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int iheight = 0;
            int iwidth = 0;
            ReadResToInt(frame.SelectedCam.PreviewRes, ref iwidth, ref iheight);

            int iStride = iwidth * 3;
            long iBufLen = iStride * iheight;
            byte[] buf;
            buf = new byte[iBufLen];
            oDshowEx.GrabberImageData(frame.SelectedCam.DevPtr, buf);
            Image img = GetImg(buf, iwidth, iheight, iStride);
            img.RotateFlip(RotateFlipType.Rotate180FlipX);
            img.Save("d:\\test11119999.jpg");
            img.Dispose();
        }

        /// <summary>
        /// Pins ip so its character buffer cannot move, shows that buffer's address both as a
        /// 10-wide right-aligned string and as the int parsed back from it, and returns true in
        /// every case.
        /// </summary>
        private unsafe bool SetWirelessIP(int index, string ip, int flags)
        {
            int address = 0;
            fixed (char* pIp = ip)
            {
                string text = string.Format("{0,10:G}", (int)pIp);
                address = int.Parse(text);
                MessageBox.Show(text + "\r\n" + address.ToString());
            }
            return true;
        }

        /// <summary>
        /// Reads the MessageBox entry numbered indexMsgIni and splits it on '/'; the entry needs at
        /// least five parts or indexing throws. Part 0 is a font name, parts 1 to 3 may be the
        /// literal "null" to mean absent, and part 4 is the message text. The form's own Text is
        /// the caption, and the dialog's return value is passed through.
        /// </summary>
        public int MsgFromIni2(int indexMsgIni)
        {
            string strTemp = oLang.oReadLangFromIni("MessageBox", indexMsgIni.ToString());
            string[] strGroup = strTemp.Split('/');
            string strFontName = strGroup[0];
            string strFontName2 = (strGroup[1] == "null") ? null : strGroup[1];
            string strFontName3 = (strGroup[2] == "null") ? null : strGroup[2];
            string strButton = (strGroup[3] == "null") ? null : strGroup[3];
            string strText = strGroup[4];

            Font dFont = new Font(strFontName,
                frame.CurFont.Size, frame.CurFont.Style);
            // The overload is chosen by which of parts 1 and 2 are absent. If both are absent, the
            // shortest call is used. If only part 2 is present, it is added. If part 1 is present,
            // both are passed, even when part 2 is null. For "Arial/null/X/OK/Hello" the middle
            // call runs with X, button OK and text Hello.
            if (strFontName3 == null && strFontName2 == null)
            {
                return Veltetec.oComponent.FormEx.MsgBox.Show(this, Text, strText, strButton,
                    frame.CurFont);
            }
            else if (strFontName2 == null)
            {
                return Veltetec.oComponent.FormEx.MsgBox.Show(this, Text, strText, strFontName3, strButton,
                    frame.CurFont);
            }
            else
                return Veltetec.oComponent.FormEx.MsgBox.Show(this, Text, strText, strFontName2, strFontName3, strButton,
                    frame.CurFont);
        }

        private void videoParam_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the resolution list with six fixed sizes written with the × sign, then tries to
        /// select the camera's current PreviewRes among them; with no selected camera it throws.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CamUi cur = frame.SelectedCam;
            videoAdj.CbPreviewRes.Items.Clear();
            videoAdj.CbPreviewRes.Items.Add("640×480");
            videoAdj.CbPreviewRes.Items.Add("800×600");
            videoAdj.CbPreviewRes.Items.Add("1024×768");
            videoAdj.CbPreviewRes.Items.Add("1280×720");
            videoAdj.CbPreviewRes.Items.Add("1280×960");
            videoAdj.CbPreviewRes.Items.Add("2592×1944");
            videoAdj.CbPreviewRes.SelectedItem = cur.PreviewRes;
        }

        private void pbOCRwait_Click(object sender, EventArgs e)
        {
        }

        private void tbResult_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes the left, top, right and bottom edges in that order. Only the
            // bottom edge is Solid, so the panel shows a single 1-pixel gray line along its lower
            // edge.
            ControlPaint.DrawBorder(e.Graphics, panelEx1.ClientRectangle,
                Color.Gray, 1, ButtonBorderStyle.None,
                Color.Gray, 1, ButtonBorderStyle.None,
                Color.Gray, 1, ButtonBorderStyle.None,
                Color.Gray, 1, ButtonBorderStyle.Solid);
        }

        private void DocCkRemoveBackground_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void TabPicMes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 shows the export tools, hides the file-type filter and marks Bttable2; any
            // other index does the reverse and marks Bttable1.
            if (TabPicMes.SelectedIndex == 1)
            {
                ExportTool.Visible = true;
                cbFileTypeFilter.Visible = false;
                // Each Click handler is removed before Selected is set and added back after, so it
                // is not attached while Selected changes. Doing -= before += also leaves a handler
                // that was attached once attached exactly once.
                tabMacpic.Bttable1.Click -= new EventHandler(tabMacpictable1_Click);
                tabMacpic.Bttable1.Selected = false;
                tabMacpic.Bttable1.Click += new EventHandler(tabMacpictable1_Click);
                tabMacpic.Bttable2.Click -= new EventHandler(tabMacpictable2_Click);
                tabMacpic.Bttable2.Selected = true;
                tabMacpic.Bttable2.Click += new EventHandler(tabMacpictable2_Click);
            }
            else
            {
                ExportTool.Visible = false;
                cbFileTypeFilter.Visible = true;
                tabMacpic.Bttable1.Click -= new EventHandler(tabMacpictable1_Click);
                tabMacpic.Bttable1.Selected = true;
                tabMacpic.Bttable1.Click += new EventHandler(tabMacpictable1_Click);
                tabMacpic.Bttable2.Click -= new EventHandler(tabMacpictable2_Click);
                tabMacpic.Bttable2.Selected = false;
                tabMacpic.Bttable2.Click += new EventHandler(tabMacpictable2_Click);
            }
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {
            // Clips later drawing in this paint pass to a rectangle that starts 6 pixels in and
            // stops 2 pixels short of the right and bottom edges; a 300×25 strip gets (6, 0, 292,
            // 23).
            Rectangle clip = new Rectangle(6, 0, toolStrip1.Width - 8, toolStrip1.Height - 2);
            e.Graphics.SetClip(clip);
        }

        public void btWorkingMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Both indexes are set, then the handler is called directly with a null args
                // object so its work runs even if setting the index raised no change event.
                TabBarSelectedIndex = 0;
                frame.VideoTool.SelectedIndex = 0;
                VideoTool_SelectedIndexChanged(frame.VideoTool, null);
            }
            catch (Exception) { }
        }

        public void btCameraSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // For products other than the two named ones, videoParam and tabPage get the same
                // height: the form height minus the Y positions of spEx1 and spEx2, plus 20. An
                // 800-pixel form with those at 100 and 50 gives 670.
                if (Application.ProductName != "Pixit Pro.A" && Application.ProductName != "Pixit Pro.A4")
                    videoParam.Height = this.tabPage.Height = this.Height - this.spEx1.Location.Y - this.spEx2.Location.Y + 20;
                videoParam.Width = 188;
                // As in btWorkingMode_Click, the handler is called directly after the index is
                // set.
                frame.VideoTool.SelectedIndex = 1;
                VideoTool_SelectedIndexChanged(frame.VideoTool, null);
            }
            catch (Exception) { }
        }

        public void btm_tools_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern, with index 3.
                frame.VideoTool.SelectedIndex = 3;
                VideoTool_SelectedIndexChanged(frame.VideoTool, null);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds up the Location of c and of each ancestor except the topmost one, whose Parent is
        /// null, giving c's position in that top-level control's client area. A button at (10, 5)
        /// in a panel at (20, 30) on a form yields (30, 35); a control with no parent yields (0,
        /// 0).
        /// </summary>
        public static Point LocationOnClient(Control c)
        {
            var result = new Point(0, 0);

            while (c.Parent != null)
            {
                result.Offset(c.Location);
                c = c.Parent;
            }

            return result;
        }

        /// <summary>
        /// Never returns, so it needs a thread of its own. Each pass rewrites the bottom status
        /// labels and the toolbar enable and check states from the current tab, camera and document
        /// window, and exceptions are swallowed so the loop keeps going. IsIPCAM_mode 0 and every
        /// other value take separate branches of the same shape, differing in where the resolution,
        /// mouse position and button states come from.
        /// </summary>
        public void plBottom_timeer()
        {
            while (true)
            {
                try
                {
                    if (IsIPCAM_mode == 0)
                    {
                        #region 显示各个状态信息
                        // On tab 0 the resolution comes from the first videoInfo entry; on other
                        // tabs it comes from igeWidth and igeHeigh.
                        if (tabBar.SelectedIndex == 0)
                        {
                            plBottom_Pre_Rs.Visible = true;
                            plBottom_Pre_Rs.Text =
                                oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_Pre_Rs")
                                + ":" + videoInfo[0].avInfo.nVideoWidth.ToString()
                                + "×" + videoInfo[0].avInfo.nVideoHeight.ToString();
                        }
                        else
                        {
                            plBottom_Pre_Rs.Visible = true;
                            plBottom_Pre_Rs.Text =
                                oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_Pre_Rs")
                                + ":" + igeWidth.ToString()
                                + "×" + igeHeigh.ToString();
                        }
                        plBottom_Mouse.Visible = true;
                        if (tabBar.SelectedIndex == 0)
                        {
                            // The pointer and the window corner are both converted into pb_SSKDK0
                            // client coordinates and subtracted, so the label shows the pointer
                            // relative to that corner. The value can be negative, or larger than
                            // the box, when the pointer is outside it.
                            IntPtr activeBoxPtr = pb_SSKDK0.Handle;
                            var r = new Rectangle(0, 0, 0, 0);
                            GetWindowRect(activeBoxPtr, ref r);
                            Point p = pb_SSKDK0.PointToClient(r.Location);
                            int x2 = pb_SSKDK0.PointToClient(Control.MousePosition).X - p.X;
                            int y2 = pb_SSKDK0.PointToClient(Control.MousePosition).Y - p.Y;
                            p.X = x2;
                            p.Y = y2;

                            plBottom_Mouse.Text =
                                oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_Mouse")
                                      + ":" + p.ToString();
                        }

                        if (tabBar.SelectedIndex == 0)
                        {
                            plBottom_fileName.Visible = false;
                        }
                        else
                        {
                            plBottom_fileName.Visible = true;
                            // The name comes from the CurFilePath slot of the selected document
                            // window.
                            plBottom_fileName.Text =
                                oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_fileName")
                                + ":" + Path.GetFileName(frame.CurFilePath[wnds.SelectedWindowIndex]);
                        }

                        // On tab 0 the editing tools are disabled. On other tabs they are enabled
                        // only when none of DoclistThumbnail's Bt0, Bt1 and Bt2 is selected, and
                        // are otherwise left as they were.
                        if (tabBar.SelectedIndex == 0)
                        {
                            t_DelectImage.Enabled = myToolStrip4.Enabled
                           = t_Save.Enabled = false;


                            _edit_crop.Enabled = t_cut.Enabled =
                           false;
                        }
                        else
                        {
                            if (!DoclistThumbnail.Bt1.Selected
                                && !DoclistThumbnail.Bt0.Selected
                                && !DoclistThumbnail.Bt2.Selected)
                            {
                                t_StopPreview.Enabled =
                                    t_Snapshot.Enabled =
                                    t_timerSnapshot.Enabled =
                                    t_record.Enabled = false;
                                t_DelectImage.Enabled = myToolStrip4.Enabled
                               = t_Save.Enabled = true;


                                _edit_crop.Enabled = t_cut.Enabled =
                               true;
                            }
                        }
                        // The screen-count checks follow wnds.ScreenNumber for 1, 2 and 4, and any
                        // other count leaves them unchanged; tab 0 clears all three.
                        if (tabBar.SelectedIndex != 0)
                        {
                            if (wnds.ScreenNumber == 1)
                            {
                                t_oneScreen.Checked = true;
                                t_twoScreen.Checked = false;
                                t_fourScreen.Checked = false;
                            }
                            else if (wnds.ScreenNumber == 2)
                            {
                                t_oneScreen.Checked = false;
                                t_twoScreen.Checked = true;
                                t_fourScreen.Checked = false;
                            }
                            else if (wnds.ScreenNumber == 4)
                            {
                                t_oneScreen.Checked = false;
                                t_twoScreen.Checked = false;
                                t_fourScreen.Checked = true;
                            }
                        }
                        else
                        {
                            t_oneScreen.Checked = false;
                            t_twoScreen.Checked = false;
                            t_fourScreen.Checked = false;
                        }
                        #endregion
                    }
                    else //IPCAM
                    {
                        #region 显示各个状态信息
                        if (tabBar.SelectedIndex == 0)
                        {
                            // With an empty resolution list the label is hidden; otherwise it
                            // shows the selected item's text.
                            if (videoAdj.CbPreviewRes.Items.Count == 0)
                                plBottom_Pre_Rs.Visible = false;
                            else
                            {
                                plBottom_Pre_Rs.Visible = true;
                                plBottom_Pre_Rs.Text =
                                    oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_Pre_Rs")
                                    + ":" + Convert.ToString(videoAdj.CbPreviewRes.SelectedItem);
                            }
                        }
                        else
                        {
                            plBottom_Pre_Rs.Visible = true;
                            plBottom_Pre_Rs.Text =
                                oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_Pre_Rs")
                                + ":" + igeWidth.ToString()
                                + "×" + igeHeigh.ToString();
                        }
                        plBottom_Mouse.Visible = true;

                        if (tabBar.SelectedIndex == 0)
                        {
                            // Without a selected camera the mouse label keeps its last text. The
                            // window corner comes from the camera's HwndVideo mapped through the
                            // first selected screen, while the pointer is mapped through
                            // spEx3.Panel1.
                            if (frame.SelectedCam != null)
                            {
                                IntPtr activeBoxPtr = frame.SelectedCam.HwndVideo;
                                var r = new Rectangle(0, 0, 0, 0);
                                GetWindowRect(activeBoxPtr, ref r);
                                Point p = frame.openCams.SelectedScreens[0].PointToClient(r.Location);
                                int x2 = this.spEx3.Panel1.PointToClient(Control.MousePosition).X - p.X;
                                int y2 = this.spEx3.Panel1.PointToClient(Control.MousePosition).Y - p.Y;
                                p.X = x2;
                                p.Y = y2;

                                plBottom_Mouse.Text =
                                    oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_Mouse")
                                          + ":" + p.ToString();
                            }
                        }

                        if (tabBar.SelectedIndex == 0)
                        {
                            plBottom_fileName.Visible = false;
                        }
                        else
                        {
                            plBottom_fileName.Visible = true;
                            plBottom_fileName.Text =
                                oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_fileName")
                                + ":" + Path.GetFileName(frame.CurFilePath[wnds.SelectedWindowIndex]);
                        }




                        if (tabBar.SelectedIndex == 0)
                        {
                            if (frame.SelectedCam != null)
                            {
                                // A rate of 99 is shown as 100%; other values are shown unchanged,
                                // so 150 shows "150%".
                                int r = frame.SelectedCam.GetZoomRateToKodraw;
                                if (r == 99)
                                    r = 100;
                                t_zoomdisp.Text = r.ToString() + "%";
                            }
                        }
                        else
                        {
                            // On document tabs the zoom text follows the lower toolbar's Tezoom
                            // value.
                            t_zoomdisp.Text = DoctheLowerToolbar.Tezoom.Value.ToString() + "%";
                        }
                        if (tabBar.SelectedIndex == 0)
                        {
                            t_DelectImage.Enabled = myToolStrip4.Enabled
                            = t_Save.Enabled =
                            false;

                            _edit_crop.Enabled = t_cut.Enabled =
                           false;

                            if (frame.SelectedCam != null)
                            {
                                // Recording disables the preview, snapshot and capture commands.
                                // Previewing enables them along with recording, except that
                                // recording stays disabled while Is_Open_grabberThread is true.
                                // Any other status leaves these buttons as they were, and having
                                // no camera disables them all.
                                if (frame.SelectedCam.VideoStatus == VideoStatus.Recording)
                                {
                                    t_Preview.Enabled = t_StopPreview.Enabled = t_Snapshot.Enabled =
                                        acquire_Preview.Enabled = acquire_.Enabled =
                                        acquire_capture.Enabled = acquire_timecapture.Enabled = false;
                                    t_timerSnapshot.Enabled = false;
                                }
                                else if (frame.SelectedCam.VideoStatus == VideoStatus.Previewing)
                                {
                                    t_timerSnapshot.Enabled =
                                        t_record.Enabled =
                                        t_Preview.Enabled = t_StopPreview.Enabled = t_Snapshot.Enabled =
                                        acquire_Preview.Enabled = acquire_.Enabled =
                                        acquire_capture.Enabled = acquire_timecapture.Enabled = true;

                                    if (Is_Open_grabberThread)
                                    {
                                        t_record.Enabled = view_record.Enabled = false;
                                    }
                                }
                            }
                            else
                            {
                                t_timerSnapshot.Enabled =
                                    t_record.Enabled =
                                    t_Preview.Enabled = t_StopPreview.Enabled = t_Snapshot.Enabled =
                                    acquire_Preview.Enabled = acquire_.Enabled =
                                    acquire_capture.Enabled = acquire_timecapture.Enabled = false;
                            }
                        }
                        else
                        {
                            // Same rule as the other branch: the document editing tools are
                            // enabled, and the preview commands disabled, only when no
                            // DoclistThumbnail button is selected.
                            if (!DoclistThumbnail.Bt1.Selected
                                && !DoclistThumbnail.Bt0.Selected
                                && !DoclistThumbnail.Bt2.Selected)
                            {
                                t_StopPreview.Enabled =
                                    t_Snapshot.Enabled = t_timerSnapshot.Enabled =
                                    t_record.Enabled =
                                    false;

                                t_DelectImage.Enabled = myToolStrip4.Enabled
                               = t_Save.Enabled =
                               true;

                                _edit_crop.Enabled = t_cut.Enabled =
                               true;
                            }
                        }

                        if (tabBar.SelectedIndex != 0)
                        {
                            if (wnds.ScreenNumber == 1)
                            {
                                t_oneScreen.Checked = true;
                                t_twoScreen.Checked = false;
                                t_fourScreen.Checked = false;
                            }
                            else if (wnds.ScreenNumber == 2)
                            {
                                t_oneScreen.Checked = false;
                                t_twoScreen.Checked = true;
                                t_fourScreen.Checked = false;
                            }
                            else if (wnds.ScreenNumber == 4)
                            {
                                t_oneScreen.Checked = false;
                                t_twoScreen.Checked = false;
                                t_fourScreen.Checked = true;
                            }
                        }
                        else
                        {
                            t_oneScreen.Checked = false;
                            t_twoScreen.Checked = false;
                            t_fourScreen.Checked = false;
                        }
                        #endregion
                    }

                    // An exception skips this delay, so a pass that keeps failing is retried at
                    // once.
                    Delay(100);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Applies frame.CurFont to the form's direct children and to plBottom's direct children;
        /// controls nested deeper get it only through WinForms font inheritance, when they have no
        /// Font of their own.
        /// </summary>
        public void font_setup()
        {

            foreach (Control c in this.Controls)
            {
                c.Font = frame.CurFont;
            }
            foreach (Control c in plBottom.Controls)
            {
                c.Font = frame.CurFont;
            }
        }
    }
}
