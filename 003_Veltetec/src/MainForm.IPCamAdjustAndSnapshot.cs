/*
 * Pushes image settings from the form's controls to the selected IP camera, zooms the live video
 * panel, and takes annotated snapshots. When Is_LogonServer is false, settings go to
 * selectIPCam_IP through the HTTP helpers, with one retry after a false result. Otherwise the
 * HHSDK sensor block is read, one field is changed, and the block is written back. A snapshot
 * downloads a camera frame and saves the drawing layer, then draws both onto one white canvas and
 * saves the result under a timestamp name. The SanpPath, Kodraw_tempPath and Kodraw_newPath
 * builders are shared with shohtexe_Exited. The fit and actual zoom methods keep their results in
 * videoInfo[0] for the embedded view and in videoInfo[1] for full screen.
 */
namespace Veltetec
{
    using AxKoDrawLib;
    using Veltetec.oComponent;
    using Veltetec.oTool.TheUpperToolbar;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.IO.Ports;
    using System.Media;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Assumes sender is a CheckBox. Checked sends ColorToBlack=Black and unchecked sends
        /// ColorToBlack=Color. Both go in a camerasetting CGI URL that ends with the login query
        /// built by IPCamLogin, and SetIPCam_ColorAndBlack receives that URL with the value 5000.
        /// </summary>
        private void CK_ColorToBlack_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb_IPCam_ColorBlack = sender as CheckBox;
            StringBuilder sb_httpurl;
            if (cb_IPCam_ColorBlack.Checked)
            {
                sb_httpurl = new StringBuilder();
                sb_httpurl.Length = 0;
                sb_httpurl.Append("http://" + selectIPCam_IP + "/cgi-bin/camerasetting_cgi?action=set&ColorToBlack=Black&" + IPCamLogin("IPCamPassword"));
                SetIPCam_ColorAndBlack(sb_httpurl, 5000);
            }
            else
            {
                sb_httpurl = new StringBuilder();
                sb_httpurl.Length = 0;
                sb_httpurl.Append("http://" + selectIPCam_IP + "/cgi-bin/camerasetting_cgi?action=set&ColorToBlack=Color&" + IPCamLogin("IPCamPassword"));
                SetIPCam_ColorAndBlack(sb_httpurl, 5000);
            }
        }

        /// <summary>
        /// Maps the checkbox state to a byte: checked sends 1 and unchecked sends 0. The bool
        /// result of SetVideoParamsANTIFOG is discarded.
        /// </summary>
        private void videoParam_RdANTIFOG_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox videoParam_RdANTIFOG = sender as CheckBox;
            if (videoParam_RdANTIFOG.Checked)
            {
                SetVideoParamsANTIFOG(Select_mServerHandle, 1);
            }
            else
            {
                SetVideoParamsANTIFOG(Select_mServerHandle, 0);
            }
        }

        /// <summary>
        /// Without a server logon, the HTTP call is tried twice at most and the second result is
        /// not checked, so this path returns true. With a logon it returns false for a zero handle
        /// or any SDK error code. It returns true when the stored value already matches or the
        /// write succeeds.
        /// </summary>
        private bool SetVideoParamsANTIFOG(IntPtr mServerHandle, byte ANTIFOG)
        {
            if (this.Is_LogonServer == false)
            {
                bool result = this.HttpSetCameraSetting(this.selectIPCam_IP, AdjCameraSetting.AntiFog, ANTIFOG);
                if (result == false)
                {
                    this.HttpSetCameraSetting(this.selectIPCam_IP, AdjCameraSetting.AntiFog, ANTIFOG);
                }
            }
            else
            {
                if (mServerHandle == IntPtr.Zero)
                    return false;
                HHSDK.VIDEO_IN_SENSOR_S videoInSensor = new HHSDK.VIDEO_IN_SENSOR_S();
                // size starts as the marshalled struct size, but GetServerConfig replaces it
                // through its out parameter. That returned size and encodeid are then handed back
                // to SetServerConfig unchanged.
                int size = Marshal.SizeOf(videoInSensor);
                byte encodeid = 0;
                HHSDK.HHERR_CODE errcode = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR,
                    ref videoInSensor, out size, out encodeid);
                if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                {
                    return false;
                }
                // Tags the struct with the anti-fog selector before the compare and write. Every
                // other sensor field keeps the value just read, so only the byAntiFog change is
                // sent.
                videoInSensor.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_ANTIFOG;
                // Skips the SetServerConfig round trip when the camera already holds the value.
                // For example, a requested 1 against a stored 1 returns true with no write.
                if (videoInSensor.byAntiFog == ANTIFOG)
                    return true;
                videoInSensor.byAntiFog = ANTIFOG;
                errcode = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref videoInSensor, size, encodeid);
                if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The cast to byte keeps only the low 8 bits, so a track value of 256 would be sent as 0.
        /// The SDK path returns early on a zero Select_mServerHandle and ignores the bool result.
        /// The HTTP path sends the value as Acutance.
        /// </summary>
        private void videoParam_TeSHARPNESS_TrackValueChaned(object sender, EventArgs e)
        {
            TrackEditBarEx videoParam_TeSHARPNESS;
            if (this.Is_LogonServer == false)
            {
                videoParam_TeSHARPNESS = sender as TrackEditBarEx;
                bool result = this.HttpSetVideoParameter(this.selectIPCam_IP, Adjvideoparameter.Acutance, (byte)(videoParam_TeSHARPNESS.Value));
                if (result == false)
                {
                    this.HttpSetVideoParameter(this.selectIPCam_IP, Adjvideoparameter.Acutance, (byte)(videoParam_TeSHARPNESS.Value));
                }
            }
            else
            {
                if (Select_mServerHandle == IntPtr.Zero)
                    return;
                videoParam_TeSHARPNESS = sender as TrackEditBarEx;
                SetVideoParamsSHARPNESS(Select_mServerHandle, (byte)(videoParam_TeSHARPNESS.Value));
            }
        }

        /// <summary>
        /// Uses the same read, compare, write sequence as SetVideoParamsANTIFOG, applied to
        /// bySharpness. There is no zero-handle check here; its caller checks Select_mServerHandle
        /// before calling.
        /// </summary>
        private bool SetVideoParamsSHARPNESS(IntPtr mServerHandle, byte SHARPNESS)
        {
            HHSDK.VIDEO_IN_SENSOR_S videoInSensor = new HHSDK.VIDEO_IN_SENSOR_S();
            int size = Marshal.SizeOf(videoInSensor);
            byte encodeid = 0;
            HHSDK.HHERR_CODE errcode = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR,
                ref videoInSensor, out size, out encodeid);

            if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
            {
                return false;
            }
            else
            {
                // The sharpness selector must be set before SetServerConfig so the block is
                // written as a sharpness change. The fields read from the camera are sent back
                // untouched.
                videoInSensor.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_SHARPNESS;
                if (videoInSensor.bySharpness == SHARPNESS)
                    return true;
                videoInSensor.bySharpness = SHARPNESS;
                errcode = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref videoInSensor, size, encodeid);
                if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                {
                    return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Takes the same two routes as the sharpness handler. The HTTP route sends the Gamma video
        /// parameter, and the SDK route hands the byte to SetVideoParamsGamma after the handle
        /// check.
        /// </summary>
        private void videoParam_TeGamma_TrackValueChaned(object sender, EventArgs e)
        {
            TrackEditBarEx videoParam_TeGamma;
            if (this.Is_LogonServer == false)
            {
                videoParam_TeGamma = sender as TrackEditBarEx;
                bool result = this.HttpSetVideoParameter(this.selectIPCam_IP, Adjvideoparameter.Gamma, (byte)(videoParam_TeGamma.Value));
                if (result == false)
                {
                    this.HttpSetVideoParameter(this.selectIPCam_IP, Adjvideoparameter.Gamma, (byte)(videoParam_TeGamma.Value));
                }
            }
            else
            {
                if (Select_mServerHandle == IntPtr.Zero)
                    return;
                videoParam_TeGamma = sender as TrackEditBarEx;
                SetVideoParamsGamma(Select_mServerHandle, (byte)(videoParam_TeGamma.Value));
            }
        }

        /// <summary>
        /// Reads the sensor block, returns true without writing if byGamma already equals the
        /// request, and otherwise writes it back with the gamma selector. Any SDK error code gives
        /// false.
        /// </summary>
        private bool SetVideoParamsGamma(IntPtr mServerHandle, byte Gamma)
        {
            HHSDK.VIDEO_IN_SENSOR_S videoInSensor = new HHSDK.VIDEO_IN_SENSOR_S();
            int size = Marshal.SizeOf(videoInSensor);
            byte encodeid = 0;
            HHSDK.HHERR_CODE errcode = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR,
                ref videoInSensor, out size, out encodeid);

            if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
            {
                return false;
            }
            else
            {
                videoInSensor.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_GAMMA;
                if (videoInSensor.byGamma == Gamma)
                    return true;
                videoInSensor.byGamma = Gamma;
                errcode = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref videoInSensor, size, encodeid);
                if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                {
                    return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Backlight-compensation counterpart of the sharpness and gamma setters, working on
        /// byBlcLevel. Its only caller is videoParam_TeBacklightComp_TrackValueChaned, which rules
        /// out a zero handle first.
        /// </summary>
        private bool SetVideoParamsBLCLEVEL(IntPtr mServerHandle, byte BLCLEVEL)
        {
            HHSDK.VIDEO_IN_SENSOR_S videoInSensor = new HHSDK.VIDEO_IN_SENSOR_S();
            int size = Marshal.SizeOf(videoInSensor);
            byte encodeid = 0;
            HHSDK.HHERR_CODE errcode = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR,
                ref videoInSensor, out size, out encodeid);
            if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
            {
                return false;
            }
            else
            {
                videoInSensor.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_BLCLEVEL;
                if (videoInSensor.byBlcLevel == BLCLEVEL)
                    return true;
                videoInSensor.byBlcLevel = BLCLEVEL;
                errcode = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref videoInSensor, size, encodeid);
                if (errcode != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                {
                    return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Unlike sharpness and gamma, the HTTP route here goes through HttpSetCameraSetting with
        /// the BLC setting, the same helper anti-fog uses. The value is retried once after a false
        /// result.
        /// </summary>
        private void videoParam_TeBacklightComp_TrackValueChaned(object sender, EventArgs e)
        {
            TrackEditBarEx videoParam_TeBacklightComp;
            if (this.Is_LogonServer == false)
            {
                videoParam_TeBacklightComp = sender as TrackEditBarEx;
                bool result = this.HttpSetCameraSetting(this.selectIPCam_IP, AdjCameraSetting.BLC, (byte)(videoParam_TeBacklightComp.Value));
                if (result == false)
                {
                    this.HttpSetCameraSetting(this.selectIPCam_IP, AdjCameraSetting.BLC, (byte)(videoParam_TeBacklightComp.Value));
                }
            }
            else
            {
                if (Select_mServerHandle == IntPtr.Zero)
                    return;
                videoParam_TeBacklightComp = sender as TrackEditBarEx;
                SetVideoParamsBLCLEVEL(Select_mServerHandle, (byte)(videoParam_TeBacklightComp.Value));
            }
        }

        #region 調整影像(Call back函式)-20200618
        /// <summary>
        /// Gives focus to the panel under the mouse so the Windows Forms wheel messages, which go
        /// to the focused control, reach the wheel handler. Hidden panels are skipped.
        /// </summary>
        private void pb_SSKDK0_MouseEnter(object sender, EventArgs e)
        {
            Panel pb_SSKDK3 = sender as Panel;
            if (pb_SSKDK3.Visible == false)
                return;
            pb_SSKDK3.Focus();
        }

        /// <summary>
        /// Each wheel step with positive Delta adds 5 and clamps at 100. Each step with negative
        /// Delta subtracts 5 and clamps at 5. For example, 97 becomes 102 and then 100, while 8
        /// becomes 3 and then 5. A zero Delta leaves the value as it is but still re-applies it,
        /// and the zoom always targets pb_SSKDK0 at window index 0, whichever panel raised the
        /// event.
        /// </summary>
        private void pb_SSKDK0_MouseWheel(object sender, MouseEventArgs e)
        {
            Panel pb_SSKDK8 = sender as Panel;
            if (pb_SSKDK8.Visible == false)
                return;
            // MousePosition is in screen coordinates, so the splitter panel's client rectangle is
            // converted to screen coordinates before the Contains test. Wheel turns outside
            // spEx3.Panel1 are ignored.
            Point pt = new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
            Rectangle panel1 = spEx3.Panel1.RectangleToScreen(spEx3.Panel1.ClientRectangle);
            if (panel1.Contains(pt) == false)
                return;
            int currentPer = videoInfo[0].ZoomValue;

            if (e.Delta > 0)
            {
                videoInfo[0].ZoomValue = videoInfo[0].ZoomValue + 5;
                if (videoInfo[0].ZoomValue > 100) { videoInfo[0].ZoomValue = 100; }
            }
            else if (e.Delta < 0)
            {
                videoInfo[0].ZoomValue = videoInfo[0].ZoomValue - 5;
                if (videoInfo[0].ZoomValue < 5) { videoInfo[0].ZoomValue = 5; }
            }
            int windex = 0;
            IPCamZoomValue(videoInfo[0].ZoomValue, windex, pb_SSKDK0);
            // Keeps the applied percentage in old_IPCam_ZoomValue for code elsewhere in the form
            // that reads it.
            old_IPCam_ZoomValue = videoInfo[0].ZoomValue;
            // Adding the label to Panel1 moves it back there from any other parent. It stays
            // hidden while its text and font change and is shown on top afterwards. A new 35-point
            // Font in the current frame font family is created on every wheel step.
            spEx3.Panel1.Controls.Add(IPCam_lbZoom);
            IPCam_lbZoom.Visible = false;
            IPCam_lbZoom.Text = videoInfo[0].ZoomValue.ToString() + "%";
            IPCam_lbZoom.Font = new Font(frame.CurFont.Name, 35f);
            IPCam_lbZoom.BringToFront();
            t_zoomdisp.Text = videoInfo[0].ZoomValue.ToString() + "%";
            IPCam_lbZoom.Visible = true;

            // Forces an immediate repaint of the video panel and both splitter halves so the new
            // zoom shows without waiting for the next paint cycle.
            pb_SSKDK0.Refresh();
            spEx3.Panel2.Refresh();
            spEx3.Refresh();
        }

        private void pb_FullScreenMain_MouseWheel(object sender, MouseEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Best-effort cleanup after the watched process exits. It deletes the temporary camera
        /// frame and overlay named by the shared path builders, then lists the composed snapshot if
        /// it exists. Any exception is swallowed.
        /// </summary>
        private void shohtexe_Exited(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(SanpPath.ToString().Trim()))
                    File.Delete(SanpPath.ToString());
                if (File.Exists(Kodraw_tempPath.ToString().Trim()))
                    File.Delete(Kodraw_tempPath.ToString());
                if (File.Exists(Kodraw_newPath.ToString().Trim()))
                    olv.LoadDoc2ListView(Kodraw_newPath.ToString(), IntPtr.Zero);
            }
            catch (Exception ee)
            { }
        }

        /// <summary>
        /// Walks the GDI+ codec list returned by GetImageDecoders and returns the first entry whose
        /// FormatID equals the format's Guid. Returns null when nothing matches.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Plays the shutter sound to completion before anything else, which blocks the UI thread
        /// while it plays. It then disables the capture buttons, fetches a frame and the drawing
        /// overlay into temporary files, and composes them. The result is saved under a timestamp
        /// name, the temporary files are removed and the new file is added to the list view.
        /// </summary>
        private void IPCam_SanpShot(int ScreenNo)
        {
            try
            {
                SoundPlayer wav = new SoundPlayer(Application.StartupPath + @"\Res\SnapVoice.wav");
                wav.PlaySync();

                // Chained assignment: t_Snapshot.Enabled is set to false and that value is also
                // assigned to acquire_capture.Enabled. Every exit below, including the catch,
                // turns both back on.
                this.acquire_capture.Enabled = (this.t_Snapshot.Enabled = false);
                StringBuilder sb_httpurl = new StringBuilder(260);
                StringBuilder sb_changeTo = new StringBuilder(260);
                StringBuilder sb = new StringBuilder(260);
                StringBuilder sb_tempSanpName = new StringBuilder(260);
                // The shared path builders are emptied first because they are appended to, not
                // replaced. Stale text from a previous snapshot would otherwise produce a wrong
                // path here and in shohtexe_Exited.
                SanpPath.Length = 0;
                Kodraw_tempPath.Length = 0;
                Kodraw_newPath.Length = 0;
                #region--先進行搶拍--
                sb_httpurl.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword"));
                sb_changeTo.Append(frame.PictureSavePath);
                if (!Directory.Exists(sb_changeTo.ToString().Trim()))
                    Directory.CreateDirectory(sb_changeTo.ToString());

                // The temporary frame is named a1 plus the extension chosen in CbSnapFileType,
                // with an empty selection falling back to .jpg. For example, a selection of .png
                // gives PictureSavePath\a1.png. A null SelectedItem throws and ends in the catch
                // block.
                sb.Append("a1");
                sb_tempSanpName.Append(videoAdj.CbSnapFileType.SelectedItem.ToString());
                if (sb_tempSanpName.ToString() == "")
                {
                    sb_tempSanpName.Length = 0;
                    sb_tempSanpName.Append(".jpg");
                }
                SanpPath.Append(sb_changeTo.ToString() + "\\" + sb.ToString() + sb_tempSanpName.ToString());
                // A false download result leads to one retry with the IPCamPassword2 login. The
                // retry's result is not checked; the File.Exists test below decides whether the
                // snapshot continues.
                bool flag = DownloadPicture(sb_httpurl.ToString(), SanpPath.ToString(), 12000);
                if (!flag)
                {
                    sb_httpurl.Length = 0;
                    sb_httpurl.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword2"));
                    DownloadPicture(sb_httpurl.ToString(), SanpPath.ToString(), 12000);
                }
                Kodraw_tempPath.Length = 0;
                // The drawing layer is written to a2.png in the same folder by
                // KoSaveAnyScreenDrawImage, called with the argument 0. Both temporary files must
                // exist before composition can start.
                Kodraw_tempPath.Append(sb_changeTo + "\\" + "a2.png");
                MultipleScreen.KoSaveAnyScreenDrawImage(Kodraw_tempPath.ToString(), 0);
                #endregion
                if (!File.Exists(SanpPath.ToString().Trim()))
                {
                    this.acquire_capture.Enabled = (this.t_Snapshot.Enabled = true);
                    return;
                }

                if (!File.Exists(Kodraw_tempPath.ToString().Trim()))
                {
                    this.acquire_capture.Enabled = (this.t_Snapshot.Enabled = true);
                    return;
                }

                #region--圖層的合併--
                // Copies the loaded image into a new Bitmap and disposes the original, because
                // Image.FromFile keeps its file locked until disposal. The temporary file is
                // deleted further down.
                Image sourceSnapPath = Image.FromFile(SanpPath.ToString());
                Bitmap ImgOriginal = new Bitmap(sourceSnapPath);
                sourceSnapPath.Dispose();
                ClearMemory();
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                rect.X = 0;
                rect.Y = 0;
                rect.Width = ImgOriginal.Width;
                rect.Height = ImgOriginal.Height;
                // The canvas matches the camera frame's size in 32-bit ARGB and is filled white
                // first. Any transparent pixels in the frame or overlay therefore end up white
                // rather than black in a JPEG.
                Bitmap img_actual = new Bitmap(ImgOriginal.Width, ImgOriginal.Height, PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(img_actual);
                SolidBrush brush = new SolidBrush(Color.White);
                g.FillRectangle(brush, rect);
                g.DrawImage(ImgOriginal, 0, 0, ImgOriginal.Width, ImgOriginal.Height);
                ClearMemory();
                // The overlay is loaded by the same copy-then-dispose step and stretched to the
                // frame's size. For example, a 1280x720 overlay drawn over a 1920x1080 frame is
                // scaled to 1920x1080 so the annotations line up.
                Image sourceKodrawPath = Image.FromFile(Kodraw_tempPath.ToString());
                Bitmap imgKodraw = new Bitmap(sourceKodrawPath);
                sourceKodrawPath.Dispose();
                g.DrawImage(imgKodraw, 0, 0, ImgOriginal.Width, ImgOriginal.Height);
                #endregion

                // The final name is the local time as 14 digits down to the second, plus the
                // selected extension. Two snapshots taken within the same second therefore get the
                // same path.
                sb.Length = 0;
                sb.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));
                sb_tempSanpName.Length = 0;
                sb_tempSanpName.Append(videoAdj.CbSnapFileType.SelectedItem.ToString());
                if (sb_tempSanpName.ToString() == "")
                {
                    sb_tempSanpName.Length = 0;
                    sb_tempSanpName.Append(".jpg");
                }
                Kodraw_newPath.Length = 0;
                Kodraw_newPath.Append(sb_changeTo.ToString() + "\\" + sb.ToString() + sb_tempSanpName.ToString());
                StringBuilder sb_filetype = new StringBuilder(260);
                sb_filetype.Length = 0;
                sb_filetype.Append(Path.GetExtension(Kodraw_newPath.ToString()));
                // Any extension other than .bmp, compared case-insensitively, is saved through the
                // codec from GetEncoder(ImageFormat.Jpeg) at quality 100. A .bmp extension uses
                // the plain Save overload.
                if (sb_filetype.ToString().ToLower() != ".bmp")
                {
                    ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                    System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, 100L);
                    myEncoderParameters.Param[0] = myEncoderParameter;
                    img_actual.Save(Kodraw_newPath.ToString(), myImageCodecInfo, myEncoderParameters);
                }
                else
                {
                    img_actual.Save(Kodraw_newPath.ToString());
                }

                // The three bitmaps are disposed before the temporary files are deleted and the
                // result is listed.
                ImgOriginal.Dispose(); ImgOriginal = null;
                imgKodraw.Dispose(); imgKodraw = null;
                img_actual.Dispose(); img_actual = null;
                #region--刪除暫存檔及狀態列檢視Load缷載--
                if (File.Exists(SanpPath.ToString().Trim()))
                    File.Delete(SanpPath.ToString());
                if (File.Exists(Kodraw_tempPath.ToString().Trim()))
                    File.Delete(Kodraw_tempPath.ToString());

                // Only a final file that is actually on disk is handed to the list view, with
                // IntPtr.Zero as the second argument.
                if (File.Exists(Kodraw_newPath.ToString().Trim()))
                    olv.LoadDoc2ListView(Kodraw_newPath.ToString(), IntPtr.Zero);
                #endregion

                this.acquire_capture.Enabled = (this.t_Snapshot.Enabled = true);
            }
            catch (Exception ex)
            {
                // On any failure the buttons come back first. The temporary files are then removed
                // with their own errors ignored, so a cleanup failure cannot hide the original
                // exception's message.
                this.acquire_capture.Enabled = (this.t_Snapshot.Enabled = true);
                try
                {
                    if (File.Exists(SanpPath.ToString().Trim()))
                        File.Delete(SanpPath.ToString());
                    if (File.Exists(Kodraw_tempPath.ToString().Trim()))
                        File.Delete(Kodraw_tempPath.ToString());
                }
                catch (Exception)
                { }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves with the first encoder whose FormatDescription is exactly "JPEG", using the given
        /// Quality value. For example, 75 is passed as 75L. The parameterless EncoderParameters
        /// holds one slot, which par fills. Any exception during the search or the save makes the
        /// method return false instead of throwing.
        /// </summary>
        public bool SaveImageForSpecifiedQuality(Image sourceImage, string savePath, int imageQualityValue)
        {
            EncoderParameters pars = new EncoderParameters();
            System.Drawing.Imaging.EncoderParameter par = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)imageQualityValue);
            pars.Param[0] = par;
            try
            {
                //得到抓取圖片的格式
                ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo imgCodecInfo = null;
                for (int i = 0; i < imageEncoders.Length; i++)
                {
                    if (imageEncoders[i].FormatDescription.Equals("JPEG"))
                    {
                        imgCodecInfo = imageEncoders[i];
                        break;
                    }
                }
                //以指定品質儲存圖片
                sourceImage.Save(savePath, imgCodecInfo, pars);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Index 0 takes a single snapshot, and index 1 builds a ContinueSnapForm, runs
        /// InitContinueSnap on it and shows it modally. Index 2 and any other index do nothing.
        /// Exceptions from any branch are swallowed.
        /// </summary>
        private void IPCam_scanOcr_SelectedIndexChanged()
        {
            try
            {
                switch (this.theLowerToolbar.ScanOcr.SelectedIndex)
                {
                    case 0: IPCam_SanpShot(0); break;
                    case 1: csf = new ContinueSnapForm(); InitContinueSnap(); csf.ShowDialog(); break;
                    case 2: break;
                }
            }
            catch (Exception eEE)
            { }
        }

        /// <summary>
        /// Moves the video into the full-screen panel. The form is switched to full screen,
        /// pb_FullScreen is sized to the form, the drawing tools are reset and pb_SSKDK0 is
        /// reparented into pb_FullScreen. The fit-size view is then applied.
        /// </summary>
        private void IPCam_btFullsen()//取得全螢幕視圖
        {
            if (base.WindowStage != WindowStage.FullScreen)
                base.WindowStage = WindowStage.FullScreen;

            pb_FullScreenMain.BackColor = pb_FullScreen.BackColor = pb_SSKDK0.BackColor;
            // Removing a delegate that is not attached does nothing, so each -= then += pair
            // leaves exactly one subscription however many times full screen is entered.
            this.pb_FullScreenMain.MouseEnter -= new System.EventHandler(this.pb_SSKDK0_MouseEnter);
            this.pb_FullScreenMain.MouseEnter += new System.EventHandler(this.pb_SSKDK0_MouseEnter);
            this.pb_FullScreenMain.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.pb_FullScreenMain_MouseWheel);
            this.pb_FullScreenMain.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pb_FullScreenMain_MouseWheel);
            pb_FullScreen.Location = new Point(0, 0);
            pb_FullScreen.Size = Size;
            pb_FullScreen.Visible = true;
            pb_FullScreen.BringToFront();
            ReSetInitAlltools();
            this.tbResult.Text = "";
            // These MultipleScreen calls reset the drawing component's state before the view
            // moves. Their numeric arguments are passed exactly as shown.
            MultipleScreen.KoEntityOperate(20, 0);
            MultipleScreen.KoResetStatus();
            MultipleScreen.KoSetMouseState(1);
            MultipleScreen.KoSetFunctionMode(10);
            //有作子Container的切換，被切換出去的Control會離開本來呼叫它的容器
            pb_FullScreen.Controls.Add(pb_SSKDK0);
            // pb_SSKDK0 stays inside pb_FullScreen until RightIPCamFullScreenExit adds it back to
            // spEx3.Panel1.
            pb_FullScreenMain.Visible = false;
            pb_SSKDK0.BringToFront();
            this.mnRightFullScreenFitWidthScale.Click -= new System.EventHandler(this.mnRightFullScreenFitWidthScale_Click);
            this.mnRightFullScreenFitWidthScale.Click += new System.EventHandler(this.mnRightFullScreenFitWidthScale_Click);
            this.mnRightFullScreenActual.Click -= new System.EventHandler(this.mnRightFullScreenActual_Click);
            this.mnRightFullScreenActual.Click += new System.EventHandler(this.mnRightFullScreenActual_Click);
            this.mnRightFullScreenFitSizeScale.Click -= new System.EventHandler(this.mnRightFullScreenFitSizeScale_Click);
            this.mnRightFullScreenFitSizeScale.Click += new System.EventHandler(this.mnRightFullScreenFitSizeScale_Click);
            this.mnRightFullScreenQuit.Click -= new System.EventHandler(this.mnRightFullScreenQuit_Click);
            this.mnRightFullScreenQuit.Click += new System.EventHandler(this.mnRightFullScreenQuit_Click);

            mnRightFullScreenFitSizeScale_Click(null, null); //-- 取得Resize要等畫面切換
        }
        #region 影像調整(包含了影像調整後，影像倍率的改變)-20200618
        /// <summary>
        /// FindControl runs over the three containers before the switch. Index 0 sets actual size,
        /// 1 fits the width and 2 fits the whole window. Index 3 only rewires the full-screen
        /// context-menu handlers and does not enter full screen.
        /// </summary>
        private void IPCam_BtChangeScreen_SelectedIndexChanged()
        {
            //--先用尋遍容器方式將以下兩個Form找到-刷新
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            switch (theLowerToolbar.ChangeScreen.SelectedIndex)
            {
                case 0: IPCam_SetActual(); break;
                case 1: IPCam_SetFitWidth(); break;
                case 2: IPCam_SetFitSize(); break;
                case 3:
                    {
                        this.mnRightFullScreenFitWidthScale.Click -= new System.EventHandler(this.mnRightFullScreenFitWidthScale_Click);
                        this.mnRightFullScreenFitWidthScale.Click += new System.EventHandler(this.mnRightFullScreenFitWidthScale_Click);
                        this.mnRightFullScreenActual.Click -= new System.EventHandler(this.mnRightFullScreenActual_Click);
                        this.mnRightFullScreenActual.Click += new System.EventHandler(this.mnRightFullScreenActual_Click);
                        this.mnRightFullScreenFitSizeScale.Click -= new System.EventHandler(this.mnRightFullScreenFitSizeScale_Click);
                        this.mnRightFullScreenFitSizeScale.Click += new System.EventHandler(this.mnRightFullScreenFitSizeScale_Click);
                        this.mnRightFullScreenQuit.Click -= new System.EventHandler(this.mnRightFullScreenQuit_Click);
                        this.mnRightFullScreenQuit.Click += new System.EventHandler(this.mnRightFullScreenQuit_Click);
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Asks the decoder for the current video size of Select_hOpenChannel. SetWindowMode works
        /// out the percentage that fits pb_SSKDK0 inside spEx3.Panel1, and that percentage is
        /// shown, re-applied through IPCamZoomValue and stored in videoInfo[0] with the mode, size,
        /// a fresh chInfo, the channel handle and window index 0.
        /// </summary>
        private void IPCam_SetFitSize()
        {
            HHSDK.HH_CHANNEL_INFO_SIMPLE chInfo = new HHSDK.HH_CHANNEL_INFO_SIMPLE();
            HHSDK.HHAV_INFO avInfo = new HHSDK.HHAV_INFO();
            Decode_GetSize(Select_hOpenChannel, ref avInfo.nVideoWidth, ref avInfo.nVideoHeight);
            videoInfo[0].ZoomValue = SetWindowMode(IPCamZoomMode.FitSize, avInfo.nVideoWidth, avInfo.nVideoHeight, pb_SSKDK0, spEx3.Panel1);
            videoInfo[0].ZoomMode = IPCamZoomMode.FitSize;
            // Appending the char '%' to the int's string gives text such as "85%".
            t_zoomdisp.Text = videoInfo[0].ZoomValue.ToString() + '%';
            IPCamZoomValue(videoInfo[0].ZoomValue, 0, pb_SSKDK0);
            videoInfo[0].avInfo = avInfo;
            videoInfo[0].chInfo = chInfo;
            videoInfo[0].handleChannel = Select_hOpenChannel;
            videoInfo[0].wndIndex = 0;
        }

        /// <summary>
        /// Identical to IPCam_SetFitSize except for the FitWidth mode, which SetWindowMode uses to
        /// work out the percentage.
        /// </summary>
        private void IPCam_SetFitWidth()
        {
            HHSDK.HH_CHANNEL_INFO_SIMPLE chInfo = new HHSDK.HH_CHANNEL_INFO_SIMPLE();
            HHSDK.HHAV_INFO avInfo = new HHSDK.HHAV_INFO();
            Decode_GetSize(Select_hOpenChannel, ref avInfo.nVideoWidth, ref avInfo.nVideoHeight);
            videoInfo[0].ZoomValue = SetWindowMode(IPCamZoomMode.FitWidth, avInfo.nVideoWidth, avInfo.nVideoHeight, pb_SSKDK0, spEx3.Panel1);
            videoInfo[0].ZoomMode = IPCamZoomMode.FitWidth;
            t_zoomdisp.Text = videoInfo[0].ZoomValue.ToString() + '%';
            IPCamZoomValue(videoInfo[0].ZoomValue, 0, pb_SSKDK0);
            videoInfo[0].avInfo = avInfo;
            videoInfo[0].chInfo = chInfo;
            videoInfo[0].handleChannel = Select_hOpenChannel; ;
            videoInfo[0].wndIndex = 0; ;
        }

        /// <summary>
        /// The full-screen variants size against pb_FullScreen and read the video size from
        /// hw_Players[0].m_pH264DecCtxl. Their results go into videoInfo[1]. They do not update
        /// t_zoomdisp or call IPCamZoomValue.
        /// </summary>
        private void RightIPCamFullScreenFitWidthScale()
        {
            HHSDK.HH_CHANNEL_INFO_SIMPLE chInfo = new HHSDK.HH_CHANNEL_INFO_SIMPLE();
            HHSDK.HHAV_INFO avInfo = new HHSDK.HHAV_INFO();
            Decode_GetSize(hw_Players[0].m_pH264DecCtxl, ref avInfo.nVideoWidth, ref avInfo.nVideoHeight);
            videoInfo[1].ZoomValue = SetWindowMode(IPCamZoomMode.FitWidthScale, avInfo.nVideoWidth, avInfo.nVideoHeight, pb_SSKDK0, pb_FullScreen);
            videoInfo[1].ZoomMode = IPCamZoomMode.FitWidthScale;
            videoInfo[1].avInfo = avInfo;
            videoInfo[1].chInfo = chInfo;
            videoInfo[1].handleChannel = hw_Players[0].m_pH264DecCtxl;
            videoInfo[1].wndIndex = 0;
        }

        /// <summary>
        /// Full-screen counterpart using the Actual mode. The percentage still comes from
        /// SetWindowMode, unlike IPCam_SetActual, which sets 100 directly.
        /// </summary>
        private void RightIPCamFullScreenActual()
        {
            HHSDK.HH_CHANNEL_INFO_SIMPLE chInfo = new HHSDK.HH_CHANNEL_INFO_SIMPLE();
            HHSDK.HHAV_INFO avInfo = new HHSDK.HHAV_INFO();
            Decode_GetSize(hw_Players[0].m_pH264DecCtxl, ref avInfo.nVideoWidth, ref avInfo.nVideoHeight);
            videoInfo[1].ZoomValue = SetWindowMode(IPCamZoomMode.Actual, avInfo.nVideoWidth, avInfo.nVideoHeight, pb_SSKDK0, pb_FullScreen);
            videoInfo[1].ZoomMode = IPCamZoomMode.Actual;
            videoInfo[1].avInfo = avInfo;
            videoInfo[1].chInfo = chInfo;
            videoInfo[1].handleChannel = hw_Players[0].m_pH264DecCtxl;
            videoInfo[1].wndIndex = 0;
        }

        /// <summary>
        /// Full-screen counterpart using the FitSize mode; the fit-size menu handler that
        /// IPCam_btFullsen calls on entry reaches this method.
        /// </summary>
        private void RightIPCamFullScreenFitSize()
        {
            HHSDK.HH_CHANNEL_INFO_SIMPLE chInfo = new HHSDK.HH_CHANNEL_INFO_SIMPLE();
            HHSDK.HHAV_INFO avInfo = new HHSDK.HHAV_INFO();
            Decode_GetSize(hw_Players[0].m_pH264DecCtxl, ref avInfo.nVideoWidth, ref avInfo.nVideoHeight);
            videoInfo[1].ZoomValue = SetWindowMode(IPCamZoomMode.FitSize, avInfo.nVideoWidth, avInfo.nVideoHeight, pb_SSKDK0, pb_FullScreen);
            videoInfo[1].ZoomMode = IPCamZoomMode.FitSize;
            videoInfo[1].avInfo = avInfo;
            videoInfo[1].chInfo = chInfo;
            videoInfo[1].handleChannel = hw_Players[0].m_pH264DecCtxl;
            videoInfo[1].wndIndex = 0;
        }

        /// <summary>
        /// Reverses IPCam_btFullsen. It hides and shrinks the full-screen panel and moves the video
        /// and zoom label back into spEx3.Panel1. It then re-fits through the adapt-size handler,
        /// raises any open tool windows, calls SetMainForm_FullScreen(true) and selects the drag
        /// tool.
        /// </summary>
        private void RightIPCamFullScreenExit()
        {
            pb_FullScreen.Visible = false;
            pb_FullScreen.Size = new Size(10, 10);
            spEx3.Panel1.Controls.Add(pb_SSKDK0);
            pb_SSKDK0.BringToFront();
            spEx3.Panel1.Controls.Add(IPCam_lbZoom);
            IPCam_lbZoom.BringToFront();
            view_aptertoscreen_Click(t_AdaptSize, null);
            ClearMemory();
            #region---工具條--
            // Each tool window is checked for null and for disposal before TopMost is set, so only
            // forms that still exist are touched.
            if (drawToolform != null)
                if (drawToolform.IsDisposed != true)
                {
                    drawToolform.TopMost = true;
                }
            if (CrossRulesform != null)
                if (CrossRulesform.IsDisposed != true)
                {
                    CrossRulesform.TopMost = true;
                }
            if (annotationtoolsform != null)
                if (annotationtoolsform.IsDisposed != true)
                {
                    annotationtoolsform.TopMost = true;
                }
            if (eraserform != null)
                if (eraserform.IsDisposed != true)
                {
                    eraserform.TopMost = true;
                }
            if (Imagefiltersform != null)
                if (Imagefiltersform.IsDisposed != true)
                {
                    Imagefiltersform.TopMost = true;
                }
            #endregion
            SetMainForm_FullScreen(true);
            _edit_drag_Click(t_draw, null);
        }

        /// <summary>
        /// Sets 100 percent directly, with no decoder size query or SetWindowMode call.
        /// videoInfo[0].ZoomMode keeps whatever mode was set before.
        /// </summary>
        private void IPCam_SetActual()
        {
            videoInfo[0].ZoomValue = 100;
            t_zoomdisp.Text = videoInfo[0].ZoomValue.ToString() + '%';
            IPCamZoomValue(videoInfo[0].ZoomValue, 0, pb_SSKDK0);
        }
        #endregion
    }
}
