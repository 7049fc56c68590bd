/*
 * Opens the first IP camera in mIPCamApc and switches the main form over to its live stream.
 * IPCamAutoOpen logs in through OnLoginIn and stores the returned player and server handles on the
 * list entry and in the Select_ fields that the rest of the form reads. It then hides the
 * local-video controls, reads the camera's current image settings with GetVideoParamsAll and loads
 * them into the IPCam_ trackbars and checkboxes. For cameras other than G34K it also reads the
 * color/black state over HTTP through GetIPCam_ColorAndBlack. Each handler is detached before its
 * control's value is set in code and reattached afterwards, so loading values does not run those
 * handlers; doing -= before += also keeps repeated calls from stacking duplicate subscriptions.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Veltetec.oTool;
using Veltetec.oComponent;
using Microsoft.Win32;
using System.Media;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading;
using AxKoDrawLib;
using System.Linq;

namespace Veltetec
{
    public partial class MainForm : Veltetec.KoPaLayoutForm, System.Windows.Forms.IMessageFilter
    {

        /// <summary>
        /// 自動打開可用IPCam設備
        /// </summary>
        private void IPCamAutoOpen()
        {
            // An empty camera list leaves the form completely untouched.
            if (mIPCamApc.Count == 0) return;
            for (int i = 0; i < mIPCamApc.Count; i++)
            {
                // Together with the unconditional break at the end of the body, this limits the
                // loop to index 0. Each call opens at most one camera: with three entries in the
                // list, entries 1 and 2 are not touched.
                if (i >= 1)
                {
                    return;
                }
                cbVideoDevice.Visible = false;
                // When Is_PreviewRes is false, the status label is centred in spEx3.Panel1. For
                // example, with a panel 800 wide and a label 200 wide, X = 800/2 - 200/2 = 300; Y
                // is worked out the same way from the heights.
                if (!Is_PreviewRes)
                {
                    lbWiFiConond.Font = new System.Drawing.Font(frame.CurFont.Name, 30);
                    lbWiFiConond.Location = new System.Drawing.Point(spEx3.Panel1.Width / 2 - lbWiFiConond.Width / 2, spEx3.Panel1.Height / 2 - lbWiFiConond.Height / 2);
                    lbWiFiConond.Visible = true;
                    lbWiFiConond.BringToFront();
                }
                btCameraSetting.Enabled = true;
                IntPtr hPlayer = IntPtr.Zero;
                IntPtr hServer = IntPtr.Zero;
                // The sub channel is reset to 0 before login, so the stream is opened on sub
                // channel 0, and the mode-button branch below sees 0.
                mIPCamApc[i].nSubChannel = 0;
                selectIPCam_IP = mIPCamApc[i].szIp;
                Pttp_DVS_MACHINE_TYPE_select = mIPCamApc[i].DeviceType;
                // OnLoginIn receives the camera's connection fields together with the picture box
                // and panel to draw into, and returns the player and server handles through ref.
                // Both start at IntPtr.Zero, so if login does not set them, the zero check further
                // down ends the setup.
                OnLoginIn(mIPCamApc[i].DeviceType, mIPCamApc[i].szIp, mIPCamApc[i].port.ToString(), mIPCamApc[i].szDeviceName, mIPCamApc[i].szUserName, mIPCamApc[i].szUserPsw, mIPCamApc[i].nSubChannel, 1, ref hPlayer, ref hServer, pb_SSKDK0, spEx3.Panel1);

                // The handles are stored in two places: on the list entry and in the Select_
                // fields that later calls read, such as GetVideoParamsAll.
                mIPCamApc[i].hOpenChannel = Select_hOpenChannel = hPlayer;
                mIPCamApc[i].mServerHandle = Select_mServerHandle = hServer;
                mIPCamApc[i].mVisbleDisplay = true;
                // The list is cleared first so repeated opens do not pile up duplicate entries;
                // index 0 selects ".jpg".
                videoAdj.CbSnapFileType.Items.Clear();
                videoAdj.CbSnapFileType.Items.Add(".jpg");
                videoAdj.CbSnapFileType.Items.Add(".bmp");
                videoAdj.CbSnapFileType.Items.Add(".png");
                videoAdj.CbSnapFileType.SelectedIndex = 0;
                IPCam_Select_Index = i;
                // Both mode buttons are hidden here, even though their images and selection state
                // are still prepared below.
                IPCam_BtSpeedMode.Visible = IPCam_BtHeightMode.Visible = false;
                IPCam_BtSpeedMode.Text = oLang.oReadLangFromIni("MainForm", "Text_IPCam_BtSpeedMode");
                IPCam_BtHeightMode.Text = oLang.oReadLangFromIni("MainForm", "Text_IPCam_BtHeightMode");
                ckHeightSnapShot.Text = oLang.oReadLangFromIni("MainForm", "Text_ckHeightSnapShot");

                // Resource prefix for the mode-button images. Going by the assignments below,
                // suffix 01 is the disabled image, 02 the default, 03 the selected and 04 the
                // hover image.
                string isSvr = "oTool.Resources.ChangeScreen.";
                IPCam_BtSpeedMode.ImageDefault = Rs.GetEmbeddedResourceImage(isSvr + "BtSpeedMode02.png");
                IPCam_BtSpeedMode.ImageOver = Rs.GetEmbeddedResourceImage(isSvr + "BtSpeedMode04.png");
                IPCam_BtSpeedMode.ImageSelect = Rs.GetEmbeddedResourceImage(isSvr + "BtSpeedMode03.png");
                IPCam_BtSpeedMode.ImageDisable = Rs.GetEmbeddedResourceImage(isSvr + "BtSpeedMode01.png");
                IPCam_BtHeightMode.ImageDefault = Rs.GetEmbeddedResourceImage(isSvr + "BtHeightMode02.png");
                IPCam_BtHeightMode.ImageOver = Rs.GetEmbeddedResourceImage(isSvr + "BtHeightMode04.png");
                IPCam_BtHeightMode.ImageSelect = Rs.GetEmbeddedResourceImage(isSvr + "BtHeightMode03.png");
                IPCam_BtHeightMode.ImageDisable = Rs.GetEmbeddedResourceImage(isSvr + "BtHeightMode01.png");
                IPCam_Select_nSubChannel = mIPCamApc[i].nSubChannel;
                // Click handlers stay detached while Selected is changed in code and are
                // reattached after the branch.
                IPCam_BtHeightMode.Click -= IPCam_BtHeightMode_Click;
                IPCam_BtSpeedMode.Click -= IPCam_BtSpeedMode_Click;
                // For G34K cameras the selection state and images are left as they were before
                // this call.
                if (Pttp_DVS_MACHINE_TYPE_select != DVS_MACHINE_TYPE.G34K)
                {
                    // Sub channel 1 selects speed mode and shows the height-snapshot checkbox; any
                    // other value selects height mode. The selected button's default image is
                    // replaced by its 03 (selected) image, so it looks pressed even without hover.
                    // With the sub channel set to 0 above, the height-mode branch runs.
                    if (mIPCamApc[i].nSubChannel == 1)
                    {
                        IPCam_BtSpeedMode.Selected = true;
                        IPCam_BtHeightMode.Selected = false;
                        ckHeightSnapShot.Visible = true;
                        IPCam_BtHeightMode.ImageDefault = Rs.GetEmbeddedResourceImage(isSvr + "BtHeightMode02.png");
                        IPCam_BtSpeedMode.ImageDefault = Rs.GetEmbeddedResourceImage(isSvr + "BtSpeedMode03.png");
                    }
                    else
                    {
                        IPCam_BtSpeedMode.Selected = false;
                        IPCam_BtHeightMode.Selected = true;
                        ckHeightSnapShot.Visible = false;
                        IPCam_BtHeightMode.ImageDefault = Rs.GetEmbeddedResourceImage(isSvr + "BtHeightMode03.png");
                        IPCam_BtSpeedMode.ImageDefault = Rs.GetEmbeddedResourceImage(isSvr + "BtSpeedMode02.png");
                    }

                }

                IPCam_BtHeightMode.Click += IPCam_BtHeightMode_Click;
                IPCam_BtSpeedMode.Click += IPCam_BtSpeedMode_Click;
                // TCPMode 1 waits with DelaySeconds(3) and every other mode with Delay(1). The
                // wait happens before the handle check and before any parameter is read from the
                // camera.
                if (TCPMode == 1)
                {
                    DelaySeconds(3);
                }
                else
                {
                    Delay(1);
                }
                IPCam_lbZoom.Visible = false;
                // A zero player handle ends the method here. The UI changes made above stay in
                // place, but no parameters are loaded, no handlers are rewired and no thread check
                // runs.
                if (Select_hOpenChannel == System.IntPtr.Zero)
                    return;
                IsIPCAM_mode = 0;
                cbVideoDevice.Visible = false;
                videoTool.Bt0.Visible = videoTool.Bt2.Visible = videoTool.Bt3.Visible = videoTool.Bt4.Visible = videoTool.Bt5.Visible = videoTool.Bt6.Visible = videoTool.Bt7.Visible = videoTool.Bt8.Visible = videoTool.Bt9.Visible = videoTool.Bt10.Visible = false;
                videoTool.Lb0.Visible = videoTool.Lb1.Visible = videoTool.Lb2.Visible = videoTool.Lb3.Visible = videoTool.Lb4.Visible = videoTool.Lb5.Visible = videoTool.Lb6.Visible = videoTool.Lb7.Visible = videoTool.Lb8.Visible = videoTool.Lb9.Visible = videoTool.Lb10.Visible = false;
                // The capture-tab controls are reshaped only when the first tab is active.
                if (tabBar.SelectedIndex == 0)
                {
                    t_leftRota.Visible = view_counterclockwise.Visible = false;
                    t_rightRota.Visible = view_clockwise.Visible = false;
                    acquire_Preview.Visible = false;
                    t_StopPreview.Visible = false;
                    acquire_.Visible = false;
                    btInputVideoParam.Visible = false;
                    btoutputVideoParam.Visible = false;
                    acquire_capture.Enabled = true;
                    acquire_timecapture.Enabled = true;
                    // Only IsIPCam1200 shows the preview-resolution selector; the
                    // snapshot-resolution selector is hidden in every case.
                    if (IsIPCam1200)
                    {
                        videoAdj.pllbcbPreviewRes.Visible = true;
                        videoAdj.CbPreviewRes.Visible = true;
                    }
                    else
                    {
                        videoAdj.pllbcbPreviewRes.Visible = false;
                        videoAdj.CbPreviewRes.Visible = false;
                    }
                    videoAdj.CbSnapRes.Visible = false;
                    videoAdj.pllbcbSnapRes.Visible = false;
                    videoAdj.CbSnapFileType.Visible = true;
                    t_Preview.Checked = true;
                }

                objectTool.Enabled = false;
                ToolEdit.Visible = false;
                #region 文本化视频亮度調節界面
                // The IPCam_ parameter controls copy their colors and captions from the matching
                // videoParam controls, so both parameter panels look alike.
                IPCam_ckExp.ForeColor = videoParam.CkExposure.ForeColor;
                IPCam_ckExp.BackColor = videoParam.CkExposure.BackColor;
                IPCam_ckExp.Text = videoParam.CkExposure.Text;
                IPCam_ckAwb.ForeColor = videoParam.CkExposure.ForeColor;
                IPCam_ckAwb.Text = videoParam.CkWb.Text;
                IPCam_lbBrightness.ForeColor = videoParam.CkExposure.ForeColor;
                IPCam_lbBrightness.BackColor = videoParam.CkExposure.BackColor;
                IPCam_lbBrightness.Text = videoParam.LbteBrightness.Text;
                IPCam_lbContrast.ForeColor = videoParam.CkExposure.ForeColor;
                IPCam_lbContrast.BackColor = videoParam.CkExposure.BackColor;
                IPCam_lbContrast.Text = videoParam.LbteContrast.Text;
                IPCam_lbSaturation.ForeColor = videoParam.CkExposure.ForeColor;
                IPCam_lbSaturation.BackColor = videoParam.CkExposure.BackColor;
                IPCam_lbSaturation.Text = videoParam.LbteSaturation.Text;
                IPCam_teExp.BackColor = IPCam_teR.BackColor = IPCam_teG.BackColor = IPCam_teB.BackColor = IPCam_teBrightness.BackColor = IPCam_teContrast.BackColor = IPCam_teSaturation.BackColor = videoParam.CkExposure.BackColor;

                string strSvr = "oTool.Resources.DefaultVideoPrama.";
                IPCam_btDefaultPam.ForeColor = videoParam.CkExposure.ForeColor;
                IPCam_btDefaultPam.BackColor = videoParam.CkExposure.BackColor;
                IPCam_btDefaultPam.Text = videoParam.btDefaultVideoParma.Text;
                // These four images are replaced a few steps later by the images of
                // videoParam.btDefaultVideoParma, and those are what the button ends up showing.
                IPCam_btDefaultPam.ImageDefault = Rs.GetEmbeddedResourceImage(strSvr + "DefPrama_default.png");
                IPCam_btDefaultPam.ImageOver = Rs.GetEmbeddedResourceImage(strSvr + "DefPrama_over.png");
                IPCam_btDefaultPam.ImageSelect = Rs.GetEmbeddedResourceImage(strSvr + "DefPrama_down.png");
                IPCam_btDefaultPam.ImageDisable = Rs.GetEmbeddedResourceImage(strSvr + "DefPrama_disable.png");

                SSHDK_VideoPram.ForeColor = videoParam.ForeColor;
                SSHDK_VideoPram.BackColor = videoParam.BackColor;
                // Every child control of SSHDK_VideoPram gets the current frame font and the
                // TeContrast colors.
                foreach (Control items in SSHDK_VideoPram.Controls)
                {
                    items.Font = frame.CurFont;
                    items.ForeColor = videoParam.TeContrast.ForeColor;
                    items.BackColor = videoParam.TeContrast.BackColor;
                }
                IPCam_btDefaultPam.ImageDefault = videoParam.btDefaultVideoParma.ImageDefault;
                IPCam_btDefaultPam.ImageSelect = videoParam.btDefaultVideoParma.ImageSelect;
                IPCam_btDefaultPam.ImageOver = videoParam.btDefaultVideoParma.ImageOver;
                IPCam_btDefaultPam.ImageDisable = videoParam.btDefaultVideoParma.ImageDisable;
                IPCam_btDefaultPam.Size = videoParam.btDefaultVideoParma.Size;

                SSHDK_VideoPram.Dock = DockStyle.Fill;
                SSHDK_VideoPram.Visible = true;
                #endregion
                #region 初始化視頻工具條
                // The lower-toolbar features that do not apply to the IP camera stream are hidden.
                theLowerToolbar.BtTraf.Visible = false;
                theLowerToolbar.Flip.Visible = false;
                theLowerToolbar.FitMirror.Visible = false;
                theLowerToolbar.ScanOcr.Bt1.Visible = theLowerToolbar.ScanOcr.Bt2.Visible = false;
                theLowerToolbar.Record.Visible = false;
                theLowerToolbar.ZoomControl.Visible = false;
                #endregion
                // GetVideoParamsAll fills these shared fields by ref using the server handle. They
                // are the source of every trackbar and checkbox value set below.
                GetVideoParamsAll(Select_mServerHandle, ref isAec, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION, ref AUTOBLC, ref BLCLEVEL, ref ANTIFOG, ref AGCLEVEL);
                // G34K cameras also fetch parameter limits over HTTP, with one retry after
                // DelaySeconds(1); the result is not checked again after the retry. The G34K1200_
                // limits used below are read after this call.
                if (Pttp_DVS_MACHINE_TYPE_select == Veltetec.DVS_MACHINE_TYPE.G34K)
                {
                    bool HttpResult = HttpGetVideoParameterMaxAndMin(selectIPCam_IP);
                    if (!HttpResult)
                    {
                        DelaySeconds(1);
                        HttpResult = HttpGetVideoParameterMaxAndMin(selectIPCam_IP);
                    }
                }

                // An isAec of 0 checks the box and disables the exposure trackbar; any other value
                // unchecks it and enables manual exposure.
                IPCam_ckExp.CheckedChanged -= new System.EventHandler(this.IPCam_ckExp_CheckedChanged);
                if (isAec == 0)//自動
                {
                    IPCam_ckExp.Checked = true;
                    IPCam_teExp.Enabled = false;
                }
                else//手動
                {
                    IPCam_ckExp.Checked = false;
                    IPCam_teExp.Enabled = true;
                }
                IPCam_ckExp.CheckedChanged += new System.EventHandler(this.IPCam_ckExp_CheckedChanged);
                IPCam_teExp.TrackValueChaned -= new System.EventHandler(this.IPCam_teExp_TrackValueChaned);
                // G34K takes both limits from the G34K1200_ fields. For other cameras only Min is
                // set to 0, and Max keeps whatever value it already had.
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    IPCam_teExp.Min = G34K1200_MinExp;
                    IPCam_teExp.Max = G34K1200_MaxExp;
                }
                else
                {
                    IPCam_teExp.Min = 0;
                }

                // Limits are set before Value, so the exposure read from the camera is assigned
                // against the current range.
                IPCam_teExp.Value = (int)expValue;
                IPCam_teExp.TrackValueChaned += new System.EventHandler(this.IPCam_teExp_TrackValueChaned);
                IPCam_ckAwb.CheckedChanged -= new System.EventHandler(this.IPCam_ckAwb_CheckedChanged);
                // With automatic white balance (isAwb 0), the R, G and B trackbars are disabled;
                // otherwise they are enabled for manual adjustment.
                if (isAwb == 0)
                {
                    IPCam_ckAwb.Checked = true;//自動
                    IPCam_teR.Enabled = IPCam_teG.Enabled = IPCam_teB.Enabled = false;
                }
                else
                {
                    IPCam_ckAwb.Checked = false;
                    IPCam_teR.Enabled = IPCam_teG.Enabled = IPCam_teB.Enabled = true;
                }
                IPCam_ckAwb.CheckedChanged += new System.EventHandler(this.IPCam_ckAwb_CheckedChanged);
                IPCam_teR.TrackValueChaned -= new System.EventHandler(this.IPCam_teR_TrackValueChaned);
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    IPCam_teR.Max = G34K1200_MaxWBR;
                    IPCam_teR.Min = G34K1200_MinWBR;
                }
                else
                {
                    IPCam_teR.Max = 255;
                    IPCam_teR.Min = 0;
                }
                // The red gain from the camera is converted by mAWBUshortToInt before it is
                // assigned, as are green and blue below.
                int int1 = mAWBUshortToInt(wbR);
                IPCam_teR.Value = int1;
                IPCam_teR.TrackValueChaned += new System.EventHandler(this.IPCam_teR_TrackValueChaned);
                // Green is hidden together with its label, but its value is still loaded and its
                // handler rewired.
                IPCam_teG.Visible = IPCam_lbG.Visible = false;
                IPCam_teG.TrackValueChaned -= new System.EventHandler(this.IPCam_teG_TrackValueChaned);

                // For G34K no range is set for green, so it keeps its previous limits.
                if (Pttp_DVS_MACHINE_TYPE_select != DVS_MACHINE_TYPE.G34K)
                {
                    IPCam_teG.Max = 255;
                    IPCam_teG.Min = 0;
                }
                int int2 = mAWBUshortToInt(wbG);
                IPCam_teG.Value = int2;
                IPCam_teG.TrackValueChaned += new System.EventHandler(this.IPCam_teG_TrackValueChaned);
                IPCam_teB.TrackValueChaned -= new System.EventHandler(this.IPCam_teB_TrackValueChaned);
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    IPCam_teB.Max = G34K1200_MaxWBB;
                    IPCam_teB.Min = G34K1200_MinWBB;
                }
                else
                {
                    IPCam_teB.Max = 255;
                    IPCam_teB.Min = 0;
                }
                int int3 = mAWBUshortToInt(wbB);
                IPCam_teB.Value = int3;
                IPCam_teB.TrackValueChaned += new System.EventHandler(this.IPCam_teB_TrackValueChaned);
                // Brightness, contrast, saturation, sharpness and gamma follow the same pattern:
                // detach the handler, use the G34K1200_ limits for G34K and 0..255 otherwise,
                // assign the value cast to int, then reattach.
                IPCam_teBrightness.TrackValueChaned -= new System.EventHandler(this.IPCam_teBrightness_TrackValueChaned);
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    IPCam_teBrightness.Max = G34K1200_MaxBrightness;
                    IPCam_teBrightness.Min = G34K1200_MinBrightness;
                }
                else
                {
                    IPCam_teBrightness.Max = 255;
                    IPCam_teBrightness.Min = 0;
                }
                IPCam_teBrightness.Value = (int)BRIGHTNESS;
                IPCam_teBrightness.TrackValueChaned += new System.EventHandler(this.IPCam_teBrightness_TrackValueChaned);
                IPCam_teContrast.TrackValueChaned -= new System.EventHandler(this.IPCam_teContrast_TrackValueChaned);
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    IPCam_teContrast.Max = G34K1200_MaxContrast;
                    IPCam_teContrast.Min = G34K1200_MinContrast;
                }
                else
                {
                    IPCam_teContrast.Max = 255;
                    IPCam_teContrast.Min = 0;
                }
                IPCam_teContrast.Value = (int)CONTRAST;
                IPCam_teContrast.TrackValueChaned += new System.EventHandler(this.IPCam_teContrast_TrackValueChaned);
                IPCam_teSaturation.TrackValueChaned -= new System.EventHandler(this.IPCam_teSaturation_TrackValueChaned);
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    IPCam_teSaturation.Max = G34K1200_MaxSaturation;
                    IPCam_teSaturation.Min = G34K1200_MinSaturation;
                }
                else
                {
                    IPCam_teSaturation.Max = 255;
                    IPCam_teSaturation.Min = 0;
                }
                IPCam_teSaturation.Value = (int)SATURATION;
                IPCam_teSaturation.TrackValueChaned += new System.EventHandler(this.IPCam_teSaturation_TrackValueChaned);
                teSHARPNESS.TrackValueChaned -= new System.EventHandler(this.videoParam_TeSHARPNESS_TrackValueChaned);
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    teSHARPNESS.Max = G34K1200_MaxSHARPNESS;
                    teSHARPNESS.Min = G34K1200_MinSHARPNESS;
                }
                else
                {
                    teSHARPNESS.Max = 255;
                    teSHARPNESS.Min = 0;
                }
                teSHARPNESS.Value = (int)SHARPNESS;
                teSHARPNESS.TrackValueChaned += new System.EventHandler(this.videoParam_TeSHARPNESS_TrackValueChaned);
                teGAMMA.TrackValueChaned -= new System.EventHandler(this.videoParam_TeGamma_TrackValueChaned);
                if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
                {
                    teGAMMA.Max = G34K1200_MaxGamma;
                    teGAMMA.Min = G34K1200_MinGamma;
                }
                else
                {
                    teGAMMA.Max = 255;
                    teGAMMA.Min = 0;
                }
                teGAMMA.Value = (int)GAMMA;
                teGAMMA.TrackValueChaned += new System.EventHandler(this.videoParam_TeGamma_TrackValueChaned);
                // Backlight compensation gets no limits here for either camera type; only its
                // value is loaded.
                teBLCLEVEL.TrackValueChaned -= new System.EventHandler(this.videoParam_TeBacklightComp_TrackValueChaned);
                teBLCLEVEL.Value = (int)BLCLEVEL;
                teBLCLEVEL.TrackValueChaned += new System.EventHandler(this.videoParam_TeBacklightComp_TrackValueChaned);

                CK_ANTIFOG.CheckedChanged -= new System.EventHandler(this.videoParam_RdANTIFOG_CheckedChanged);
                CK_ANTIFOG.BackColor = teBLCLEVEL.BackColor;
                // An ANTIFOG of 99 hides the checkbox. Any nonzero value checks it, so 99 leaves a
                // hidden box checked; 0 unchecks it.
                if (ANTIFOG == 99)
                    CK_ANTIFOG.Visible = false;
                else
                    CK_ANTIFOG.Visible = true;
                if (ANTIFOG == 0)
                {
                    CK_ANTIFOG.Checked = false;
                }
                else
                {
                    CK_ANTIFOG.Checked = true;
                }

                CK_ANTIFOG.CheckedChanged += new System.EventHandler(this.videoParam_RdANTIFOG_CheckedChanged);

                // Cameras other than G34K are queried over HTTP at the camera's address, with
                // login parameters from IPCamLogin appended, and a 2000 ms timeout. The box is
                // left unchecked only when the reply is "color" in any letter case. Any other
                // reply, including the empty builder left by a failed request, checks it.
                if (Pttp_DVS_MACHINE_TYPE_select != DVS_MACHINE_TYPE.G34K)
                {
                    this.CK_ColorToBlack.CheckedChanged -= new EventHandler(this.CK_ColorToBlack_CheckedChanged);
                    StringBuilder sb = new StringBuilder();
                    StringBuilder rs = new StringBuilder();
                    sb.Length = 0;
                    sb.Append("http://" + selectIPCam_IP + "/cgi-bin/camerasetting_cgi?action=get&" + IPCamLogin("IPCamPassword"));
                    // The returned flag is not used; only the content of rs decides the checkbox.
                    GetIPCam_ColorAndBlack(sb, 2000, ref rs);
                    if (rs.ToString().ToLower() == "color")
                        this.CK_ColorToBlack.Checked = false;
                    else
                        this.CK_ColorToBlack.Checked = true;
                    CK_ColorToBlack.CheckedChanged += new EventHandler(this.CK_ColorToBlack_CheckedChanged);
                }

                // The default-parameters click handler is removed and added again, so it is
                // attached exactly once however often this method runs.
                IPCam_btDefaultPam.Click -= new System.EventHandler(this.IPCam_btDefaultPam_Click);
                IPCam_btDefaultPam.Click += new System.EventHandler(this.IPCam_btDefaultPam_Click);
                // The screen layout is set to index 2 while its handler is detached, so
                // BtChangeScreen_SelectedIndexChanged does not run for this change.
                theLowerToolbar.ChangeScreen.SelectedIndexChanged -= new EventHandler(this.BtChangeScreen_SelectedIndexChanged);
                theLowerToolbar.ChangeScreen.SelectedIndex = 2;
                theLowerToolbar.ChangeScreen.SelectedIndexChanged += new EventHandler(this.BtChangeScreen_SelectedIndexChanged);
                // Both full-screen picture boxes share the same right-click menu.
                pb_FullScreenMain.ContextMenuStrip = mnFullScreenRight;
                pb_FullScreen.ContextMenuStrip = mnFullScreenRight;
                theLowerToolbar.BtFullsen.Click -= new EventHandler(this.btFullsen_Click);
                theLowerToolbar.BtFullsen.Click += new EventHandler(this.btFullsen_Click);
                theLowerToolbar.ScanOcr.SelectedIndexChanged -= new EventHandler(this.scanOcr_SelectedIndexChanged);
                theLowerToolbar.ScanOcr.SelectedIndexChanged += new EventHandler(this.scanOcr_SelectedIndexChanged);
                // Mouse enter and wheel handlers on the video picture box are attached once each,
                // using the same remove-then-add pattern.
                pb_SSKDK0.MouseEnter -= new EventHandler(this.pb_SSKDK0_MouseEnter);
                pb_SSKDK0.MouseEnter += new EventHandler(this.pb_SSKDK0_MouseEnter);
                pb_SSKDK0.MouseWheel -= new MouseEventHandler(this.pb_SSKDK0_MouseWheel);
                pb_SSKDK0.MouseWheel += new MouseEventHandler(this.pb_SSKDK0_MouseWheel);
                SetDiaoDinPix();

                // The thread check runs up to three times, with Delay(1000) before the second try
                // and Delay(2000) before the third.
                bool Chcek = Veltetec_Product_oThread_Chcek();
                if (!Chcek)//第一次监测相机不存在，还需检测2次其是否启动了
                {
                    Delay(1000);
                    Chcek = Veltetec_Product_oThread_Chcek();
                    if (!Chcek)
                    {
                        Delay(2000);
                        Chcek = Veltetec_Product_oThread_Chcek();
                        if (!Chcek)
                        {
                            // After the third failure a message is shown from the ini table. The
                            // first player's decoder context is destroyed only when it is nonzero,
                            // then zeroed and marked not playing, so a later teardown does not
                            // destroy it again.
                            MsgFromIni2(79);
                            if (hw_Players[0].m_pH264DecCtxl != IntPtr.Zero)
                            {
                                Decode_DestroyCtrl(hw_Players[0].m_pH264DecCtxl);
                                hw_Players[0].m_pH264DecCtxl = IntPtr.Zero;
                                hw_Players[0].IsPlaying = false;
                            }
                        }
                    }
                }
                // This exits the loop after the first camera on every path that reaches here.
                break;
            }
        }

        /// <summary>
        /// Sends a GET to picUrl and copies into ColorToBlack the text after the first '=' on any
        /// line containing "ColorToBlack". For example, the line "ColorToBlack=color" yields
        /// "color". Returns true once the body has been read, unless a matching line has no '='.
        /// When no line matches, ColorToBlack keeps its previous content.
        /// </summary>
        public bool GetIPCam_ColorAndBlack(StringBuilder picUrl, int timeOut, ref StringBuilder ColorToBlack)
        {
            bool rs = false;
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(picUrl.ToString());
                httpReq.Method = "GET";
                httpReq.ContentType = "text/html;charset=UTF-8";
                // With KeepAlive off and HTTP/1.0, each call uses a new connection that is closed
                // after the response.
                httpReq.KeepAlive = false;
                httpReq.ProtocolVersion = HttpVersion.Version10;
                // HttpWebRequest.Timeout is in milliseconds; IPCamAutoOpen passes 2000.
                httpReq.Timeout = timeOut;
                bool useUTF8Encoding = true;
                string rcvData;
                // The response and reader are disposed even when reading throws.
                using (HttpWebResponse httpResp = (System.Net.HttpWebResponse)httpReq.GetResponse())
                using (System.IO.StreamReader sr = new StreamReader(httpResp.GetResponseStream(), useUTF8Encoding))
                {
                    rcvData = sr.ReadToEnd();
                }
                // The body is handled line by line by splitting on '\n'.
                string[] getDataString = rcvData.Split('\n');
                rs = true;
                for (int i = 0; i < getDataString.Length; i++)
                {
                    if (getDataString[i].ToString().Contains("ColorToBlack"))
                    {
                        string rcvStr = getDataString[i].ToString();
                        // Only the part between the first and second '=' is kept:
                        // "ColorToBlack=a=b" yields "a". Contains matches the key anywhere in the
                        // line.
                        string[] rcvSubStr = rcvStr.Split('=');
                        if (rcvSubStr.Length >= 2)
                        {
                            // The builder is cleared before each append, so when several lines
                            // match, the last one wins.
                            ColorToBlack.Length = 0;
                            ColorToBlack.Append(rcvSubStr[1].ToString());
                        }
                        else
                        {
                            // The loop keeps going after a malformed line. A later well-formed
                            // line still fills the builder, but rs stays false.
                            rs = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An exception from creating the request, the network, the timeout or reading the
                // body returns rs, which is false if the failure happens before the body has been
                // read.
                return rs;
            }
            return rs;
        }

        /// <summary>
        /// Sends a GET to picUrl with the same settings as GetIPCam_ColorAndBlack, so the query
        /// string carries the request to the camera. Exceptions are caught and not rethrown.
        /// </summary>
        public bool SetIPCam_ColorAndBlack(StringBuilder picUrl, int timeOut)
        {
            bool rs = false;
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(picUrl.ToString());
                httpReq.Method = "GET";
                httpReq.ContentType = "text/html;charset=UTF-8";
                httpReq.KeepAlive = false;
                httpReq.ProtocolVersion = HttpVersion.Version10;
                httpReq.Timeout = timeOut;
                bool useUTF8Encoding = true;
                using (HttpWebResponse httpResp = (System.Net.HttpWebResponse)httpReq.GetResponse())
                using (System.IO.StreamReader sr = new StreamReader(httpResp.GetResponseStream(), useUTF8Encoding))
                {
                    // The reply body is read in full and not used.
                    string rcvData = sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return rs;
            }
            return rs;
        }
    }
}
