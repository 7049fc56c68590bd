/*
 * Manages the floating tool windows around the main form and connects IP cameras to decoder slots.
 * The tool-window code keeps the drawing, ruler, annotation, eraser, filter and grabber windows in
 * step with the main window. Closing one of these windows only hides it, and the Is_*_show flags
 * remember what to show again after the main window is restored. OnLoginIn and FullScreenOnLoginIn
 * each replace the decoder in hw_Players[ScreenNO-1], start the RTSP stream and then try a HHSDK
 * logon. FullScreenOnLoginIn also reads the stream size over HTTP. The remaining helpers send
 * camera CGI requests, download files and convert exposure values.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

using System.Media;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Win32;

using Veltetec.oComponent;
using Veltetec.oComponent.FormEx;
using Veltetec.oTool;


using System.Net.Sockets;



using System.Net.NetworkInformation;


using System.Runtime.InteropServices.ComTypes;
using System.Timers;
using System.Linq;
using System.Security.Policy;
using System.Drawing.Drawing2D;

using Veltetec.oTool;

using System.Threading;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, IMessageFilter
	{
		// 顯隱 DocTools
		private void docVideoTool_bt1_MouseEnter(object sender, EventArgs e)
		{
			// Focus goes to DocdrawTool only while its host window exists and is not disposed.
			// Calling Focus on a control of a disposed form would throw.
			if (drawToolform != null) {
				if (!drawToolform.IsDisposed) {
					DocdrawTool.Focus();
				}
			}
		}

		private void SetMainForm_Max_Min() {
			// When minimized, every tool window that exists and is not disposed is hidden. The
			// Is_*_show flags are not touched here, so they still hold the state from before the
			// minimize.
			if (this.WindowState == FormWindowState.Minimized) {
				if (drawToolform != null) {
					if (!(drawToolform.IsDisposed))	drawToolform.Visible = false;
				}
				if (CrossRulesform != null) {
					if (!(CrossRulesform.IsDisposed)) CrossRulesform.Visible = false;
				}
				if (annotationtoolsform != null) {
					if (!(annotationtoolsform.IsDisposed)) annotationtoolsform.Visible = false;
				}
				if (eraserform != null) {
					if (!(eraserform.IsDisposed)) eraserform.Visible = false;
				}
				if (Imagefiltersform != null) {
					if (!(Imagefiltersform.IsDisposed)) Imagefiltersform.Visible = false;
				}
				if (grabberform != null) {
					if (!(grabberform.IsDisposed)) grabberform.Visible = false;
				}
			} else {
				// On restore, each window takes back the visibility kept in its Is_*_show flag.
				// The grabber window has no flag and is always shown.
				if (drawToolform != null) {
					if (!(drawToolform.IsDisposed))	drawToolform.Visible = this.Is_drawToolform_show;
				}
				if (CrossRulesform != null) {
					if (!(CrossRulesform.IsDisposed)) CrossRulesform.Visible = this.Is_CrossRulesform_show;
				}
				if (annotationtoolsform != null) {
					if (!(annotationtoolsform.IsDisposed)) annotationtoolsform.Visible = this.Is_annotationtoolsform_show;
				}
				if (eraserform != null) {
					if (!(eraserform.IsDisposed)) eraserform.Visible = this.Is_eraserform_show;
				}
				if (Imagefiltersform != null) {
					if (!(Imagefiltersform.IsDisposed)) Imagefiltersform.Visible = this.Is_Imagefiltersform_show;
				}
				if (grabberform != null) {
					if (!(grabberform.IsDisposed)) grabberform.Visible = true;
				}
			}
		}		// 顯隱 DocTools

		// 畫筆工具面板關閉
		private void drawToolform_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The flag and the window's Visible are cleared together, so a later restore in
			// SetMainForm_Max_Min keeps this window hidden.
			this.Is_drawToolform_show = drawToolform.Visible = false;
			drawToolform.CloseButtonStatus = oComponent.ButtonStatus.Default;
			// Cancelling the close keeps the form object alive instead of disposing it, so the
			// same instance can be shown again later.
			e.Cancel = true;
		}

		public void eraserFormInit()
		{
			// Styles the eraser window from the main form's font and colours, shows it and marks
			// it as shown. It then moves the DoctoolEarse panel into the window and lays it out.
			eraserform.TopMost = true;

			eraserform.Font = this.frame.CurFont;
			eraserform.BackColor = this.measure.BackColor;
			eraserform.ForeColor = this.ForeColor;
			eraserform.Text = this.process_eraser.Text;

			eraserform.Visible = this.Is_eraserform_show = true;
			foreach (Control c in eraserform.Controls) {
				c.Font = this.frame.CurFont;
				c.BackColor = eraserform.BackColor;
				c.ForeColor = this.ForeColor;
			}
			this.DoctoolEarse.Bt0.Visible = false;
			this.DoctoolEarse.Bt0.Visible = true;
			// Bt2 and lb2 are hidden, and lb4/Bt4 are moved left to fill the gap they leave.
			this.DoctoolEarse.Bt2.Visible = this.DoctoolEarse.lb2.Visible = false;
			this.DoctoolEarse.lb4.Location = new Point(7, this.DoctoolEarse.lb4.Location.Y);
			this.DoctoolEarse.Bt4.Location = new Point(15, this.DoctoolEarse.Bt4.Location.Y);


			eraserform.Controls.Add(DoctoolEarse);
			DoctoolEarse.BackColor = eraserform.BackColor;
			DoctoolEarse.Location = new Point(1, 30);
			DocCkRemoveBackground1.Location = new Point(1, 30);
			DoctoolEarse.Width = 197;
			DoctoolEarse.Height = 230;
			// The window height follows the panel. With the values above it is 30 + 230 + 2 = 262.
			eraserform.Height = DoctoolEarse.Location.Y + DoctoolEarse.Height +2;
			// For any product name other than the two listed, all labels are hidden. Bt0, Bt3 and
			// Bt1 sit in one row at y=10, and Bt2 and Bt4 sit 5 pixels below Bt0. The panel and
			// window shrink to 90 and 130 in height.
			if (Application.ProductName != "Pixit Pro" && Application.ProductName != "Pixit Pro.A") {
				this.DoctoolEarse.lb4.Visible = this.DoctoolEarse.lb3.Visible = this.DoctoolEarse.lb2.Visible = this.DoctoolEarse.lb1.Visible = this.DoctoolEarse.lb0.Visible = false;
				this.DoctoolEarse.Bt0.Location = new Point(this.DoctoolEarse.Bt0.Location.X, 10);
				this.DoctoolEarse.Bt3.Location = new Point(this.DoctoolEarse.Bt3.Location.X, 10);
				this.DoctoolEarse.Bt1.Location = new Point(this.DoctoolEarse.Bt1.Location.X, 10);
				this.DoctoolEarse.Bt2.Location = new Point(this.DoctoolEarse.Bt2.Location.X, this.DoctoolEarse.Bt0.Location.Y + this.DoctoolEarse.Bt0.Height + 5);
				this.DoctoolEarse.Bt4.Location = new Point(this.DoctoolEarse.Bt4.Location.X, this.DoctoolEarse.Bt0.Location.Y + this.DoctoolEarse.Bt0.Height + 5);
				DoctoolEarse.Height = 90;
				eraserform.Height = 130;
			}
				// Each handler is removed before it is added, so calling eraserFormInit again does
				// not attach a second copy and run the handler twice.
				eraserform.FormClosing -= eraserform_FormClosing;
				eraserform.FormClosing += eraserform_FormClosing;
                eraserform.VisibleChanged -= eraserform_VisibleChanged;
                eraserform.VisibleChanged += eraserform_VisibleChanged;
                DoctoolEarse.MouseEnter -= DoctoolEarse_MouseEnter;
                DoctoolEarse.MouseEnter += DoctoolEarse_MouseEnter;
		}
        private void eraserform_VisibleChanged(object sender, EventArgs e) {
		}
		
		/// <summary>
		/// Same focus guard as the draw tool: the panel gets focus only while the eraser window
		/// exists and is not disposed.
		/// </summary>
		private void DoctoolEarse_MouseEnter(object sender, EventArgs e) {
			if (eraserform != null) {
				if (!eraserform.IsDisposed) {
					DoctoolEarse.Focus();
				}
			}
		}
		
		/// <summary>
		/// As with the draw tool, closing only hides the window and clears its flag, and the form
		/// stays usable.
		/// </summary>
		private void eraserform_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.Is_eraserform_show = eraserform.Visible = false;
			eraserform.CloseButtonStatus = oComponent.ButtonStatus.Default;
			e.Cancel = true;
		}

		

		public void grabberformInit()
		{
			// The child controls get the main form's font and back colour. panel1 is then set to
			// its own fixed dark grey.
			foreach (Control c in grabberform.Controls) {
				c.Font = this.frame.CurFont;
				c.BackColor = this.BackColor;
			}
			grabberform.panel1.BackColor = Color.FromArgb(52, 52, 52);
			grabberform.BackColor = this.BackColor;
			grabberform.Text = "";
			// spEx1's location is converted to screen coordinates and shifted right by
			// SplitterDistance. The grabber window opens at the splitter line, at 500x500 and
			// topmost.
			Point xyspEx1 = this.PointToScreen(spEx1.Location);
			xyspEx1.X = xyspEx1.X + spEx1.SplitterDistance;

			grabberform.StartPosition = FormStartPosition.Manual;
			grabberform.Location = new Point(xyspEx1.X, xyspEx1.Y);
			grabberform.Width = 500;
			grabberform.Height = 500;
			
			grabberform.TopMost = true;
		}

		/// <summary>
		/// HH SDK測試
		/// </summary>
		public void HHSDKFormInit()
		{

		}



		public void hhsdkformbutton1_Click(object sender, EventArgs e)
		{
			
		}

		public void hhsdkformbtEnum_Click(object sender, EventArgs e)
		{
			OnEnumDevices();
		}
		private void OnEnumDevices()
		{
			// Calls EnumDevices2 with 3000 and mEnumCallback. Only a non-success return code is
			// handled here, with a message box.
			HHSDK.HHERR_CODE nRet = HHSDK.EnumDevices2(3000, mEnumCallback);
			if (nRet != HHSDK.HHERR_CODE.HHERR_SUCCESS)
			{
				MessageBox.Show("枚举失败");
			}
		}

		private void hhsdkformtreeDevices_AfterSelect(object sender, TreeViewEventArgs e)
		{
			//树形框选择改变
			TreeNode selectNode = (sender as TreeView).SelectedNode;
			if (selectNode != null)
			{
			}
		}

		public void hhsdkformbtLoginIn_Click(object sender, EventArgs e)
		{
			
		}

		// 登录摄像机
		private void OnLoginIn(DVS_MACHINE_TYPE nDeviceType, string txtIP, string txtPort, string txtDeviceName, string txtUserName, string txtPassword, int nSubChannel, int ScreenNO, ref IntPtr hOpenChannel, ref IntPtr mServerHandle, Panel PLMain, Panel PL)
		{
			// The default URL ends with the sub-channel number; for example, sub-channel 1 gives
			// "/av0_1". G34K devices always use the fixed port and stream shown, whatever
			// nSubChannel is.
			string pull_url = "rtsp://" + txtIP.ToString() + "/av0_" + nSubChannel;
			if (nDeviceType == DVS_MACHINE_TYPE.G34K) {
				pull_url = "rtsp://" + txtIP.ToString() + ":8554/av0_1";
				// 這幾個功能是其他機型才有
				teBLCLEVEL.Visible = false;
				lbBLCLEVEL.Visible = false;
				CK_ANTIFOG.Location = new System.Drawing.Point(CK_ANTIFOG.Location.X, teGAMMA.Location.Y + teGAMMA.Height + 10);	// 增加防霧字樣顯示
				IPCam_btDefaultPam.Location = new System.Drawing.Point(IPCam_btDefaultPam.Location.X, CK_ANTIFOG.Location.Y + CK_ANTIFOG.Height + 10);
				CK_ColorToBlack.Visible = false;
			}
			// 
			selectIPCam_IP = txtIP.ToString();
			Pttp_DVS_MACHINE_TYPE_select = nDeviceType;
			// ScreenNO is 1-based, so the slot is ScreenNO-1. Any decoder already in the slot is
			// destroyed first, so replacing it does not leave the old one running.
			if (hw_Players[ScreenNO-1].m_pH264DecCtxl!=IntPtr.Zero)
			{
				Decode_DestroyCtrl(hw_Players[ScreenNO - 1].m_pH264DecCtxl);
				hw_Players[ScreenNO - 1].m_pH264DecCtxl = IntPtr.Zero;
				hw_Players[ScreenNO-1].IsPlaying = false;

			}
			int ss = 10;

            // The wait grows with the screen number. For ScreenNO 3 this is Delay(10 + 20*2) =
            // Delay(50), which staggers slots that start one after another.
            Delay(ss+20*(ScreenNO-1));

			hw_Players[ScreenNO-1].m_pH264DecCtxl = IntPtr.Zero;
			hw_Players[ScreenNO - 1].m_pH264DecCtxl = Decode_CreateCtrl();
			Debug.Print("Create Decode_CreateCtrl:"+ ScreenNO.ToString());
			// A failed creation only shows a message. The method carries on and uses the zero
			// handle in the calls that follow.
			if (hw_Players[ScreenNO-1].m_pH264DecCtxl == IntPtr.Zero)
			{
				MessageBox.Show("创建链接实例失败NO=" + (ScreenNO-1).ToString());
			}
			// The decoder handle is passed both as the target and as the callback context, so
			// mVideoSizeCallback can tell which slot reported the size.
			Decode_SetVideoSizeCallBack(hw_Players[ScreenNO-1].m_pH264DecCtxl, mVideoSizeCallback, hw_Players[ScreenNO-1].m_pH264DecCtxl);


			// The width and height are reset to 0 so a size from the previous stream is not reused
			// before the new stream reports its own.
			hw_Players[ScreenNO - 1].nheight=0;
			hw_Players[ScreenNO - 1].nwidth=0;
			hw_Players[ScreenNO-1].DisplayScreenNo = ScreenNO;
			hw_Players[ScreenNO - 1].KodrawNo = ScreenNO - 1;
			hw_Players[ScreenNO - 1].IP = txtIP.ToString();
			hw_Players[ScreenNO-1].Maliu = nSubChannel;//这个似乎没什么用 2025-07-30
			hw_Players[ScreenNO - 1].IsPlaying = true;
			hw_Players[ScreenNO - 1].mDisplay = true;
			hw_Players[ScreenNO - 1].Pull_url = pull_url;
			hw_Players[ScreenNO - 1].Play_url = pull_url;
			hw_Players[ScreenNO - 1].nDeviceType = nDeviceType;
			
			// The caller gets the new decoder handle through the ref parameter.
			hOpenChannel = hw_Players[ScreenNO - 1].m_pH264DecCtxl;
												
			Debug.Print(pull_url.ToString());
			// Decoding renders into the PLMain window handle. A non-zero return is reported but
			// does not stop the logon below.
			int nRet = Decode_StartVideo(hw_Players[ScreenNO - 1].m_pH264DecCtxl, zheima_mode, PLMain.Handle, pull_url.ToString());
			Debug.Print(hw_Players[ScreenNO - 1].m_pH264DecCtxl.ToString() + "   " + PLMain.Handle.ToString() + "   " + pull_url.ToString());
            if (nRet != 0)
			{
				MessageBox.Show("播放视频失败NO=" + (ScreenNO-1).ToString());
			}

			ss = 250;
            // A second staggered wait before logon; for ScreenNO 3 this is Delay(250 + 60) =
            // Delay(310).
            Delay(ss+30*(ScreenNO-1));
            // 增加模式判斷，只有在TCP模式下才進行登錄
			if (TCPMode == 0)//新的伺服器構架，完全不需要登錄
			{
				if (Is_LogonServer) {
					// Two passwords are tried in turn: the supplied one, then the settings' IPCamPassword.
					// mServerHandle is written by each attempt, so it ends up holding the result
					// of the last call.
					HHSDK.HHERR_CODE logonRet = HHSDK.LogonServer(txtIP, Int32.Parse(txtPort), txtDeviceName, txtUserName, txtPassword, 0, out mServerHandle, IntPtr.Zero);
					if (logonRet != HHSDK.HHERR_CODE.HHERR_SUCCESS) {
						logonRet = HHSDK.LogonServer(txtIP, Int32.Parse(txtPort), txtDeviceName, txtUserName, NetSetting("IPCamPassword", ""), 0, out mServerHandle, IntPtr.Zero);
					}
					// If both logon attempts fail, every mIPCamApc entry with this IP is added to
					// mLostIPCam. This happens only when the IP is not already listed, so repeated
					// failures add no duplicates.
					if (logonRet != HHSDK.HHERR_CODE.HHERR_SUCCESS) {
						bool nFlag = false;
						for (int i = 0; i < mLostIPCam.Count; i++) {
							if (txtIP.ToString() == mLostIPCam[i].szIp.ToString()) nFlag = true;
						}

						if (! nFlag) //不在丢失IP中
						{
							for (int i = 0; i < mIPCamApc.Count; i++) {
								if (mIPCamApc[i].szIp == txtIP.ToString()) {
									mLostIPCam.Add(mIPCamApc[i]);
								}
							}
						}
					}

					Delay(300);
				}
			}

		}

		/// <summary>
		/// 新视窗播放
		/// </summary>
		/// <param name="nDeviceType"></param>
		/// <param name="txtIP"></param>
		/// <param name="txtPort"></param>
		/// <param name="txtDeviceName"></param>
		/// <param name="txtUserName"></param>
		/// <param name="txtPassword"></param>
		/// <param name="nSubChannel"></param>
		/// <param name="ScreenNO"></param>
		/// <param name="hOpenChannel"></param>
		/// <param name="mServerHandle"></param>
		/// <param name="PLMain"></param>
		/// <param name="PL"></param>
		private void FullScreenOnLoginIn(DVS_MACHINE_TYPE nDeviceType, string txtIP, string txtPort, string txtDeviceName, string txtUserName, string txtPassword, int nSubChannel, int ScreenNO, ref IntPtr hOpenChannel, ref IntPtr mServerHandle, Panel PLMain, Panel PL)
		{
			// Same decoder setup as OnLoginIn, with these differences: no G34K layout changes and
			// no nDeviceType stored. The logon does not depend on Is_LogonServer, and the stream
			// size is read afterwards to fit the display.
			string pull_url = "rtsp://" + txtIP.ToString() + "/av0_" + nSubChannel;
			if (nDeviceType == DVS_MACHINE_TYPE.G34K) {
				pull_url = "rtsp://" + txtIP.ToString() + ":8554/av0_1";
			}
			if (hw_Players[ScreenNO - 1].m_pH264DecCtxl != IntPtr.Zero)
			{
				Decode_DestroyCtrl(hw_Players[ScreenNO - 1].m_pH264DecCtxl);
				hw_Players[ScreenNO - 1].m_pH264DecCtxl = IntPtr.Zero;
				hw_Players[ScreenNO - 1].IsPlaying = false;

			}
			int ss = 10;

			Delay(ss + 20 * (ScreenNO - 1));

			hw_Players[ScreenNO - 1].m_pH264DecCtxl = IntPtr.Zero;
			hw_Players[ScreenNO - 1].m_pH264DecCtxl = Decode_CreateCtrl();
			if (hw_Players[ScreenNO - 1].m_pH264DecCtxl == IntPtr.Zero)
			{
				MessageBox.Show("创建链接实例失败NO=" + (ScreenNO - 1).ToString());
			}
			Decode_SetVideoSizeCallBack(hw_Players[ScreenNO - 1].m_pH264DecCtxl, mVideoSizeCallback, hw_Players[ScreenNO - 1].m_pH264DecCtxl);


			hw_Players[ScreenNO - 1].nheight=0;
			hw_Players[ScreenNO - 1].nwidth=0;
			hw_Players[ScreenNO - 1].DisplayScreenNo = ScreenNO;
			hw_Players[ScreenNO - 1].KodrawNo = ScreenNO - 1;
			hw_Players[ScreenNO - 1].IP = txtIP.ToString();
			hw_Players[ScreenNO - 1].Maliu = nSubChannel;//这个似乎没什么用 2025-07-30
			hw_Players[ScreenNO - 1].IsPlaying = true;
			hw_Players[ScreenNO - 1].mDisplay = true;
			hw_Players[ScreenNO - 1].Pull_url = pull_url;
			hw_Players[ScreenNO - 1].Play_url = pull_url;		

			hOpenChannel = hw_Players[ScreenNO - 1].m_pH264DecCtxl;

			int nRet = Decode_StartVideo(hw_Players[ScreenNO - 1].m_pH264DecCtxl, zheima_mode, PLMain.Handle, pull_url.ToString());
			Debug.Print(hw_Players[ScreenNO - 1].m_pH264DecCtxl.ToString() + "   " + PLMain.Handle.ToString() + "   " + pull_url.ToString());
			if (nRet != 0)
			{
				MessageBox.Show("播放视频失败NO=" + (ScreenNO - 1).ToString());
			}

			ss = 250;
			Delay(ss + 30 * (ScreenNO - 1));
			// 增加模式判斷，只有在TCP模式下才進行登錄
			if (TCPMode == 0)//新的伺服器構架，完全不需要登錄
			{
				// The supplied password is tried first, then the IPCamPassword setting.
				// mServerHandle ends up holding the output of whichever call ran last.
				HHSDK.HHERR_CODE logonRet = HHSDK.LogonServer(txtIP, Int32.Parse(txtPort), txtDeviceName, txtUserName, txtPassword, 0, out mServerHandle, IntPtr.Zero);
				if (logonRet != HHSDK.HHERR_CODE.HHERR_SUCCESS) {
					logonRet = HHSDK.LogonServer(txtIP, Int32.Parse(txtPort), txtDeviceName, txtUserName, NetSetting("IPCamPassword", ""), 0, out mServerHandle, IntPtr.Zero);
				}
				// The same lost-camera bookkeeping as OnLoginIn: the IP is added once, and only
				// for entries found in mIPCamApc.
				if (logonRet != HHSDK.HHERR_CODE.HHERR_SUCCESS) {
					bool nFlag = false;
					for (int i = 0; i < mLostIPCam.Count; i++) {
						if (txtIP.ToString() == mLostIPCam[i].szIp.ToString()) nFlag = true;
					}

					if (! nFlag) //不在丢失IP中
					{
						for (int i = 0; i < mIPCamApc.Count; i++) {
							if (mIPCamApc[i].szIp == txtIP.ToString()) {
								mLostIPCam.Add(mIPCamApc[i]);
							}
						}
					}
				}

				Delay(300);
			}

			HHSDK.HH_CHANNEL_INFO_SIMPLE chInfo = new HHSDK.HH_CHANNEL_INFO_SIMPLE();

			HHSDK.HHAV_INFO avInfo = new HHSDK.HHAV_INFO();

			// The size request uses the query suffix that IPCamLogin builds for the IPCamPassword
			// key. If that fails, it is retried once with the IPCamPassword2 key.
			string picUrl = "http://" + txtIP + "/cgi-bin/videocoding_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword");
			avInfo.nVideoWidth = 0;
			avInfo.nVideoHeight = 0;
			bool bReqPic = GetVideSize(nSubChannel, picUrl, 2000, ref avInfo.nVideoWidth, ref avInfo.nVideoHeight);
			if (!bReqPic) {
				picUrl = "http://" + txtIP + "/cgi-bin/videocoding_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword2");
				bReqPic = GetVideSize(nSubChannel, picUrl, 2000, ref avInfo.nVideoWidth, ref avInfo.nVideoHeight);
			}

			// If neither request gave a usable size, 1920x1080 is assumed, so SetWindowMode never
			// gets a zero dimension.
			if (avInfo.nVideoWidth == 0 || avInfo.nVideoHeight == 0) {
				avInfo.nVideoWidth = 1920;
				avInfo.nVideoHeight = 1080;
			}

			if (IsUseFitSize) {
				videoInfo[ScreenNO - 1].ZoomValue = SetWindowMode(videoInfo[ScreenNO-1].ZoomMode, avInfo.nVideoWidth, avInfo.nVideoHeight, PLMain, PL);
			}

			// The zoom value is recorded whether or not IsUseFitSize recalculated it above.
			old_IPCam_ZoomValue = videoInfo[ScreenNO - 1].ZoomValue;

			videoInfo[ScreenNO - 1].avInfo = avInfo;
			videoInfo[ScreenNO - 1].chInfo = chInfo;
			videoInfo[ScreenNO - 1].handleChannel = hOpenChannel;
			videoInfo[ScreenNO - 1].wndIndex = ScreenNO - 1;
		}

		//解析回读寄存器结果并以整数输出
		public void IPCam_ReadResToInt(string res, ref int w, ref int h) {
			// Takes a "width*height" string such as "1280*720" and gives w=1280 and h=720. A
			// missing '*' or a non-number throws.
			string[] tr = res.Split('*');
			w = Int32.Parse(tr[0]);
			h = Int32.Parse(tr[1]);
		}

		/// <summary>
		/// 获取视频尺寸
		/// </summary>
		/// <param name="picUrl">摄像机IP信息</param>
		/// <param name="timeOut">超时时间2000毫秒</param>
		/// <returns>true or false</returns>
		public bool GetVideSize(int mode, string picUrl, int timeOut, ref int w,ref int h) {
			bool result;
			try {
				string url = picUrl;
				// HTTP/1.0 with KeepAlive off means each call uses its own connection, which
				// closes after the response. The timeout is applied to the request.
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				req.Method = "GET";
				req.ContentType = "text/html;charset=UTF-8";
				req.KeepAlive = false;
				req.ProtocolVersion = HttpVersion.Version10;
				req.Timeout = timeOut;
				bool isGzip = true;
				string content;
				// The bool given to StreamReader turns on byte-order-mark encoding detection; it
				// does not decompress the body.
				using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
				using (StreamReader sr = new StreamReader(resp.GetResponseStream(), isGzip))
				{
					content = sr.ReadToEnd();
				}
				string[] lines = content.Split('\n');
				// mode 0 reads the value after '=' on line index 2, and mode 1 reads it on line
				// index 12. For example, a line "x=1920*1080" gives 1920 and 1080. Any other mode
				// leaves w and h unchanged but still returns true.
				if (mode == 0)
				{
					string b = lines[2].Split('=')[1];
					IPCam_ReadResToInt(b, ref w, ref h);
				}
				else if (mode == 1)
				{
					// 這跟其他機型不同
					string b = lines[12].Split('=')[1];
					IPCam_ReadResToInt(b, ref w, ref h);
				}
				result = true;
			} catch (Exception) {
				// A failed request, too few lines, a missing '=' or a bad number all end up here
				// as false.
				return false;
			}
			return result;
		}

		/// <summary>
		/// 下载头图
		/// </summary>
		/// <param name="picUrl">摄像机IP信息</param>
		/// <param name="savePath">头图地址</param>
		/// <param name="timeOut">超时时间2000毫秒</param>
		/// <returns></returns>
		public static bool DownloadPicture(string picUrl, string savePath, int timeOut) {
			bool bResult = false;
			WebResponse response = null;
			Stream stream = null;

			try {
				// A timeout of -1 leaves the request's default timeout in place.
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(picUrl);
				if (timeOut != -1) req.Timeout = timeOut;

				response = req.GetResponse();
				stream = response.GetResponseStream();
				if (!response.ContentType.ToLower().StartsWith("text/"))
					bResult = SaveBinaryFile(response, savePath);
			} finally {
				if (stream != null) stream.Close();
				if (response != null) response.Close();
			}
			return bResult;
		}
		private static bool SaveBinaryFile(WebResponse response, string savePath) {
			// Any existing file at savePath is deleted and then recreated. The body is copied in
			// 1024-byte chunks until Read returns 0, and true is returned only after the full
			// copy.
			bool bResult = false;
			byte[] buffer = new byte[1024];

			Stream outStream = null;
			Stream inStream = null;
			try {
				//删除头图
				if (System.IO.File.Exists(savePath.Trim()))
					System.IO.File.Delete(savePath);
				//下载图片到待存储的文件夹
				outStream = System.IO.File.Create(savePath);
				inStream = response.GetResponseStream();

				int l;
				do {
					l = inStream.Read(buffer, 0, buffer.Length);
					if (l > 0)
						outStream.Write(buffer, 0, l);
				} while (l > 0);

				bResult = true;
			} finally {
				if (outStream != null) outStream.Close();
				if (inStream != null) inStream.Close();
			}
			return bResult;
		}

		#region CA800 0218 add
		private uint ExpTouint(uint expValue)
		{
			// Maps exposure index 1 to 14 onto a time: 1 to 10 give 100 to 1000 in steps of 100,
			// then 2000, 3000, 5000 and 8000. Any other index gives 100.
			uint t = 0;
			switch (expValue)
			{
				case 1: t = 100; break;
				case 2: t = 200; break;
				case 3: t = 300; break;
				case 4: t = 400; break;
				case 5: t = 500; break;
				case 6: t = 600; break;
				case 7: t = 700; break;
				case 8: t = 800; break;
				case 9: t = 900; break;
				case 10: t = 1000; break;
				case 11: t = 2000; break;
				case 12: t = 3000; break;
				case 13: t = 5000; break;
				case 14: t = 8000; break;
				default: t = 100; break;
			}
			return t;
		}
		private int ExpToint(uint wExpTimeMax)
		{

			// Inverse of ExpTouint, with upper bounds included. For example, 250 gives 3 and 1500
			// gives 11, and ExpTouint(3) returns 300, so a round trip rounds up to the top of the
			// bin. Inputs above 8000 leave the expValue field as it was.
			if (wExpTimeMax >= 0 && wExpTimeMax <= 100)
			{
				expValue = 1;
			}
			else if (wExpTimeMax > 100 && wExpTimeMax <= 200)
			{
				expValue = 2;
			}
			else if (wExpTimeMax > 200 && wExpTimeMax <= 300)
			{
				expValue = 3;
			}
			else if (wExpTimeMax > 300 && wExpTimeMax <= 400)
			{
				expValue = 4;
			}
			else if (wExpTimeMax > 400 && wExpTimeMax <= 500)
			{
				expValue = 5;
			}
			else if (wExpTimeMax > 500 && wExpTimeMax <= 600)
			{
				expValue = 6;
			}
			else if (wExpTimeMax > 600 && wExpTimeMax <= 700)
			{
				expValue = 7;
			}
			else if (wExpTimeMax > 700 && wExpTimeMax <= 800)
			{
				expValue = 8;
			}
			else if (wExpTimeMax > 800 && wExpTimeMax <= 900)
			{
				expValue = 9;
			}
			else if (wExpTimeMax > 900 && wExpTimeMax <= 1000)
			{
				expValue = 10;
			}
			else if (wExpTimeMax > 1000 && wExpTimeMax <= 2000)
			{
				expValue = 11;
			}
			else if (wExpTimeMax > 2000 && wExpTimeMax <= 3000)
			{
				expValue = 12;
			}
			else if (wExpTimeMax > 3000 && wExpTimeMax <= 5000)
			{
				expValue = 13;
			}
			else if (wExpTimeMax > 5000 && wExpTimeMax <= 8000)
			{
				expValue = 14;
			}

			// The result is also kept in the expValue field, so callers can read either one.
			return (int)expValue;
		}
		private bool HttpSetAutoWb(string sIP, byte isAwb)
		{
			try
			{
				int timeout = 5000;
				string url = "";
				string autoawb = "";
				// 0 sends AutoAwb=auto, and any other value sends manual.
				if (isAwb == 0)
					autoawb = "auto";
				else
					autoawb = "manual";
				url = "http://" + sIP + "/cgi-bin/awbparam_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&AutoAwb=" + autoawb;
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				req.Method = "GET";
				req.ContentType = "text/html;charset=UTF-8";
				req.KeepAlive = false;
				req.ProtocolVersion = HttpVersion.Version10;
				req.Timeout = timeout;
				bool isGzip = true;
				using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
				using (StreamReader sr = new StreamReader(resp.GetResponseStream(), isGzip))
				{
					// The body is read and thrown away. true only means the request finished
					// without an exception, not that the camera accepted the setting.
					string _result = sr.ReadToEnd();
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private string HttpGetCA800_LanStat()
		{
			// Asks the camera at WifiCameraIP_selcet for its network config and returns the raw
			// body. On any exception it returns "-1" and leaves CA800_lanStat_Wan and the button
			// images unchanged.
			StringBuilder resRead = new StringBuilder(260);
			resRead.Length = 0;
			try
			{
				bool ok = SetAllowUnsafeHeaderParsing20(true);

				int timeOut = 1500;
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + WifiCameraIP_selcet + ":8196/netcfg.cgi?action=get");
				req.Method = "GET";
				req.ContentType = "text/html;charset=UTF-8";
				req.KeepAlive = false;
				req.ProtocolVersion = HttpVersion.Version10;
				req.Timeout = timeOut;
				bool isGzip = true;
				using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
				using (StreamReader sr = new StreamReader(res.GetResponseStream(), isGzip))
				{
					resRead.Length = 0;
					resRead.Append(sr.ReadToEnd());
				}

				// Only the first comma-separated field is checked. Wan mode is set only when that
				// field contains both "port0" and "wan".
				string[] reg = resRead.ToString().Split(',');
				if (reg.Length > 0)
				{
					if (reg[0].Contains("port0") && reg[0].Contains("wan"))
						CA800_lanStat_Wan = true;
					else
						CA800_lanStat_Wan = false;
				}
				else
				{
					CA800_lanStat_Wan = false;
				}

				// All four button states get the same image, so the button looks the same whether
				// it is hovered, selected or disabled.
				string res1 = "oTool.Resources.VideoAdj.";
				if (CA800_lanStat_Wan)
				{
					videoAdj.btCA800_LanStat.ImageDefault = Rs.GetEmbeddedResourceImage(res1 + "WLAN.png");
					videoAdj.btCA800_LanStat.ImageOver = Rs.GetEmbeddedResourceImage(res1 + "WLAN.png");
					videoAdj.btCA800_LanStat.ImageSelect = Rs.GetEmbeddedResourceImage(res1 + "WLAN.png");
					videoAdj.btCA800_LanStat.ImageDisable = Rs.GetEmbeddedResourceImage(res1 + "WLAN.png");
				}
				else
				{
					videoAdj.btCA800_LanStat.ImageDefault = Rs.GetEmbeddedResourceImage(res1 + "LAN.png");
					videoAdj.btCA800_LanStat.ImageOver = Rs.GetEmbeddedResourceImage(res1 + "LAN.png");
					videoAdj.btCA800_LanStat.ImageSelect = Rs.GetEmbeddedResourceImage(res1 + "LAN.png");
					videoAdj.btCA800_LanStat.ImageDisable = Rs.GetEmbeddedResourceImage(res1 + "LAN.png");
				}
				return resRead.ToString();
			}
			catch (Exception)
			{
				resRead.Length = 0;
				resRead.Append("-1");
				return resRead.ToString();
			}
		}
		#endregion
	}
}
