/*
 * Switches the active camera and changes its preview resolution, keeping the shared `frame` state
 * and the on-screen controls in step. A commit in the device combo box resets the per-view
 * rotation and drawing/measuring settings, then hands off to `ChooseCams`. When a camera is
 * opened, `DecideOpenCam` picks a candidate and `AddOpenCamToList` swaps it into `frame.openCams`
 * in place of `frame.SelectedCam`; the UI language and font are also set up the first time. A new
 * preview resolution restarts the preview, re-lists snapshot resolutions and reapplies the clip
 * mode. Before setting a combo box from code, each method detaches that box's own handler and
 * reattaches it afterwards, so the change does not re-enter the switching logic.
 */
using AppSetZentatoId;
using Veltetec.oComponent;
using Veltetec.oTool;
using Veltetec.oTool.TheUpperToolbar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Stream = System.IO.Stream;


namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, IMessageFilter
	{
        #region private

        #region ///EventHandler///
		#region   ComboBoxSelectionChangeCommitted
		/// <summary>
		/// Sets `IsTrySelsetDev` first because `AddOpenCamToList` only switches to a wireless
		/// device when this flag is true. The flag is how a user commit is told apart from an
		/// automatic open.
		/// </summary>
		private void cbUvcEnum_SelectionChangeCommitted(object sender, EventArgs e)
		{
            frame.IsTrySelsetDev = true;
            this.VideoSettingsCleared();
            ChooseCams(frame);
        }

        /// <summary>
        /// The handlers are detached before the loop because assigning the slider and combo values
        /// would otherwise fire them, and they would write back into the `frame` arrays mid-reset.
        /// The same handlers are reattached afterwards, so later user edits are tracked again.
        /// </summary>
        private void VideoSettingsCleared()
        {
            this.theLowerToolbar.TeRotate.TrackValueChaned -= new EventHandler(this.teRotate_ValueChaned);
            this.drawset.TeLineWidth.TrackValueChaned -= new EventHandler(this.drawTeLineWidth_ValueChaned);
            this.drawset.TeLineParent.TrackValueChaned -= new EventHandler(this.drawsetTeLineParent_ValueChaned);
            this.drawset.CblineType.SelectedIndexChanged -= new EventHandler(this.drawCblineType_SelectedIndexChanged);

            this.measureset.TeLineWidth.TrackValueChaned -= new EventHandler(this.measureTeLineWidth_ValueChaned);
            this.measureset.TeLineParent.TrackValueChaned -= new EventHandler(this.measuresetTeLineParent_ValueChaned);
            this.measureset.CblineType.SelectedIndexChanged -= new EventHandler(this.measureCblineType_SelectedIndexChanged);

            // Resets four slots, indexes 0 to 3. Each pass writes the same defaults to the shared
            // controls, so after the loop every slot and every control hold rotation 0, line width
            // 8, parent 0 and line type index 0.
            for (int i = 0; i <= 3; i++)
            {
                // A chained assignment yields the assigned value, so the array slot and the
                // control both get 0 in one statement.
                frame.VideoRotateDegree[i] =
                    this.theLowerToolbar.TeRotate.Value = 0;

                frame.drawsetTeLineWidthVaule[i] =
                    this.drawset.TeLineWidth.Value = 8;
                this.drawset.TeLineParent.Value =
                    frame.drawsetTeLineParentVaule[i] = 0;
                this.drawset.CblineType.SelectedIndex =
                    frame.drawsetTeLineType[i] = 0;

                this.measureset.TeLineWidth.Value =
                    frame.MeasuresetTeLineWidthVaule[i] = 8;
                this.measureset.TeLineParent.Value =
                    frame.MeasuresetTeLineParentVaule[i] = 0;
                this.measureset.CblineType.SelectedIndex =
                    frame.MeasuresetTeLineType[i] = 0;
            }

            // Reattached in the same pairs that were detached above. A handler left unattached
            // here would stop tracking user edits for the rest of the session.
            this.theLowerToolbar.TeRotate.TrackValueChaned += new EventHandler(this.teRotate_ValueChaned);
            this.drawset.TeLineWidth.TrackValueChaned += new EventHandler(this.drawTeLineWidth_ValueChaned);
            this.drawset.TeLineParent.TrackValueChaned += new EventHandler(this.drawsetTeLineParent_ValueChaned);
            this.drawset.CblineType.SelectedIndexChanged += new EventHandler(this.drawCblineType_SelectedIndexChanged);

            this.measureset.TeLineWidth.TrackValueChaned += new EventHandler(this.measureTeLineWidth_ValueChaned);
            this.measureset.TeLineParent.TrackValueChaned += new EventHandler(this.measuresetTeLineParent_ValueChaned);
            this.measureset.CblineType.SelectedIndexChanged += new EventHandler(this.measureCblineType_SelectedIndexChanged);

            // Drops the stored measurement results of both sets, so no measurement from the
            // previous camera remains listed.
            VideoMeasured_output1.Clear();
            VideoMeasured_delSave1.Clear();
            VideoMeasured_output2.Clear();
            VideoMeasured_delSave2.Clear();

            this.tbResult.Text = "";
        }
        #endregion
        #region ChooseCams
        
		private void ChooseCams(FrameClass frame)
		{
            OnSetCamSplitMode(frame);
		}
		/// <summary>
		/// Does nothing when `vCount` is zero or negative; otherwise it opens a camera through
		/// `AddOpenCamToList`.
		/// </summary>
		private void DecideOpenCams(FrameClass frame)
		{
            if (frame.vCount <= 0) 
				return; 
			this.AddOpenCamToList(frame); 
			if (frame.CamMode != Veltetec.oComponent.Utility.Enum.SplitMode.Single)
			{ 
			} 
		}
        #endregion

        #region AddOpenCamToList
        
		/// <summary>
		/// Gets a candidate from `DecideOpenCam` and stops when there is none. If the candidate is
		/// already the selected camera, nothing changes. Otherwise the previously selected camera
		/// is closed and the candidate takes its place in `openCams`. The language and font setup
		/// runs only while `LangFileName` is empty. A status other than Open at the end shows
		/// failure messages.
		/// </summary>
		private void AddOpenCamToList(FrameClass frame)
		{
			CamUi ui = null;
			CamUi sCam = null;
			ui = this.DecideOpenCam(frame); 
			if (ui == null) 
				return;

            if (ui.IsDevice("wireless", "cam"))
            {
                // A wireless device reached without a user commit is not opened. The combo box is
                // set back to the current camera with its handler detached, so that revert does
                // not run `cbUvcEnum_SelectionChangeCommitted` again.
                if (!this.frame.IsTrySelsetDev)
                {
                    frame.camUiCtl.cbUvcEnum.SelectionChangeCommitted -= new EventHandler(cbUvcEnum_SelectionChangeCommitted);
                    frame.camUiCtl.cbUvcEnum.SelectedItem = frame.SelectedCam;
                    frame.camUiCtl.cbUvcEnum.SelectionChangeCommitted += new EventHandler(cbUvcEnum_SelectionChangeCommitted); 
                    return;
                }
                // Binds the wireless driver to `WifiCameraIP_selcet` only when that address
                // differs from the stored `WifiCameraIP` network setting.
                if (WifiCameraIP_selcet != NetSetting("WifiCameraIP", "10.10.1.1"))
                    oDshowEx.SetWirelessDriverBindedDevice(ui.DevPtr, IntPtr.Zero, 0, WifiCameraIP_selcet);
            }

            sCam = frame.SelectedCam; 
			// When the candidate is already the selected camera, the method returns before any
			// status change, so choosing the same device again leaves it running.
			if (ui.Equals(sCam))
			{
				return;
			}
			ComboBox cb = frame.camUiCtl.cbUvcEnum; 
			// If the candidate is already in the open list, it is closed and removed first. This
			// keeps the Add or Replace below from listing it twice.
			bool bCamOpened = frame.openCams.Contains(ui); 
			{ 
				if (bCamOpened) 
				{ 
					ui.OpenStatus = OpenStatus.Close; 
					frame.openCams.Remove(ui); 
				} 
				// With no camera selected, the candidate is appended. Otherwise the old selection
				// is marked Close and `Replace(sCam, ui)` puts the candidate in its place.
				if (sCam == null) 
					frame.openCams.Add(ui); 
				else 
				{ 
					sCam.OpenStatus = OpenStatus.Close; 
					frame.openCams.Replace(sCam, ui); 
				} 
				ui.OpenStatus = OpenStatus.Open; 
				// Runs only until `LangFileName` has a value, so the ini reads and writes below
				// happen on the first successful path through here. Each product branch reads the
				// `Language` key from the product ini under `SettingIniFilePath\setting\app\` and
				// picks a font for that file name.
				if (frame.LangFileName == null || frame.LangFileName == "")
				{
					// An unknown stored name falls back to "0x0409.ini" with Segoe UI. "99999"
					// instead writes a name built from the current UI culture. For example, LCID
					// 1033 formatted with `0x{0:x4}` gives "0x0409.ini". It also uses the default
					// system font and sets `IsFirstRunSoft`.
					if (Application.ProductName == "EduSkan")
					{
						string lanName = oLang.oReadStringFromIni(frame.AppProductName, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

						if (lanName == "0x0411.ini")//日文
						{
							frame.CurFont = new System.Drawing.Font("ms gothic", this.Font.Size, this.Font.Style);
						}
						else if (lanName == "0x0409.ini")//英文
						{
							frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
						}
						else if (lanName == "0x0415.ini")//波兰文
						{
							frame.CurFont = new System.Drawing.Font("Arial", this.Font.Size, this.Font.Style);
						}
						else if (lanName == "99999")
						{
							// This write uses the form's `Text` as both the ini section and the
							// file name. The reads above use `frame.AppProductName`.
							oLang.WritePrivateProfileString("" + Text + "", "Language", string.Format("0x{0:x4}.ini", System.Globalization.CultureInfo.CurrentUICulture.LCID), System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", Text + ".ini"));
							frame.CurFont = System.Drawing.SystemFonts.DefaultFont;
							Variables.IsFirstRunSoft = true;
						}
						else
						{
							frame.LangFileName = "0x0409.ini";
							oLang.WritePrivateProfileString("" + frame.AppProductName + "", "Language", "0x0409.ini", System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", frame.AppProductName + ".ini"));
							frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
						}

						// Reads the setting again, since the first pass may have rewritten it. Any
						// name outside the three listed here is replaced by the fallback file and
						// Segoe UI before the language is loaded.
						lanName = oLang.oReadStringFromIni(frame.AppProductName, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

						if (lanName == "0x0411.ini")//日文
						{
						}
						else if (lanName == "0x0409.ini")//英文
						{
						}
						else if (lanName == "0x0415.ini")//波兰文
						{
						}
						else
						{
							frame.LangFileName = "0x0409.ini";

							oLang.WritePrivateProfileString("" + frame.AppProductName + "", "Language", "0x0409.ini", System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", frame.AppProductName + ".ini"));
							frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
						}

						//载入语言
						frame.LangFileName = oLang.oInitUILang(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\setting\\", "Lang\\"), oLang.oReadStringFromIni(this.Text, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + this.Text + ".ini"), this, frame.CurFont);
					}
					else if (Application.ProductName == "Prime Cam")
					{
						#region
						// Sets the form font to size 9 before the switch, because every font built
						// below copies `this.Font.Size`. The first product branch has no such
						// step, so its fonts keep the current size.
						this.Font = new System.Drawing.Font(this.Font.Name, 9);

						string lanName = oLang.oReadStringFromIni(frame.AppProductName, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

						switch (lanName)
						{
							case "0x0411.ini"://日文
								frame.CurFont = new System.Drawing.Font("ms gothic", this.Font.Size, this.Font.Style);
								break;
							case "0x0409.ini"://英文
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
							// These three language files share the Arial font. In the recheck
							// below, all three count as supported names.
							case "0x040c.ini":
							case "0x0416.ini":
							case "0x040a.ini":
								frame.CurFont = new System.Drawing.Font("Arial", this.Font.Size, this.Font.Style);
								break;
							case "0x0412.ini":
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
							case "99999":
								oLang.WritePrivateProfileString("" + this.Text + "", "Language", string.Format("0x{0:x4}.ini", System.Globalization.CultureInfo.CurrentUICulture.LCID), System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", this.Text + ".ini"));
								frame.CurFont = System.Drawing.SystemFonts.DefaultFont;
								Variables.IsFirstRunSoft = true;
								break;
							default:
								frame.LangFileName = "0x0409.ini";
								oLang.WritePrivateProfileString("" + frame.AppProductName + "", "Language", "0x0409.ini", System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", frame.AppProductName + ".ini"));
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
						}

						// Same recheck as in the first branch, with this branch's longer list of
						// accepted names. Any other value is overwritten with the fallback.
						lanName = oLang.oReadStringFromIni(frame.AppProductName, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");

						switch (lanName)
						{ 
							case "0x0411.ini"://日文
							case "0x0409.ini"://英文
							case "0x040c.ini":
							case "0x0416.ini":
							case "0x040a.ini":
							case "0x0412.ini":
								break;
							default:
								frame.LangFileName = "0x0409.ini";

								oLang.WritePrivateProfileString("" + frame.AppProductName + "", "Language", "0x0409.ini", System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", frame.AppProductName + ".ini"));
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
						}

						//载入语言
						frame.LangFileName = oLang.oInitUILang(System.IO.Path.Combine(Application.StartupPath + "\\setting\\", "Lang\\"), oLang.oReadStringFromIni(Text, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + Text + ".ini"), this, frame.CurFont);
						#endregion
					}
					else
					{
						#region
						// Covers every other product name. Beyond the list above, it accepts the
						// two Chinese language files and gives each its own font.
						this.Font = new System.Drawing.Font(this.Font.Name, 9);

						string lanName = oLang.oReadStringFromIni(frame.AppProductName, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
						switch (lanName)
						{
							case "0x0404.ini": //繁体中文
								frame.CurFont = new System.Drawing.Font("MingLiU", this.Font.Size, this.Font.Style);
								break;
							case "0x0411.ini"://日文
								frame.CurFont = new System.Drawing.Font("ms gothic", this.Font.Size, this.Font.Style);
								break;
							case "0x0804.ini"://简体中文
								frame.CurFont = new System.Drawing.Font("宋体", this.Font.Size, this.Font.Style);
								break;
							case "0x0409.ini"://英文
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
							case "0x040c.ini":
							case "0x0416.ini":
								frame.CurFont = new System.Drawing.Font("Arial", this.Font.Size, this.Font.Style);
								break;
							case "0x0412.ini": //韩文
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
							case "99999":
								oLang.WritePrivateProfileString("" + this.Text + "", "Language", string.Format("0x{0:x4}.ini", System.Globalization.CultureInfo.CurrentUICulture.LCID), System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", this.Text + ".ini"));
								frame.CurFont = System.Drawing.SystemFonts.DefaultFont;
								Variables.IsFirstRunSoft = true;
								break;
							default:
								frame.LangFileName = "0x0409.ini";
								oLang.WritePrivateProfileString("" + frame.AppProductName + "", "Language", "0x0409.ini", System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", frame.AppProductName + ".ini"));
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
						}

						// The accepted names here must match the cases above. A name given a font
						// above but missing here would be reset to the fallback on every first
						// open.
						lanName = oLang.oReadStringFromIni(frame.AppProductName, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
						switch (lanName)
						{
							case "0x0404.ini": //繁体中文
							case "0x0411.ini"://日文
							case "0x0804.ini"://简体中文
							case "0x0409.ini"://英文
							case "0x040c.ini":
							case "0x0416.ini":
							case "0x0412.ini": //韩文
								break;
							default:
								frame.LangFileName = "0x0409.ini";
								oLang.WritePrivateProfileString("" + frame.AppProductName + "", "Language", "0x0409.ini", System.IO.Path.Combine(Variables.SettingIniFilePath + "\\setting\\app\\", frame.AppProductName + ".ini"));
								frame.CurFont = new System.Drawing.Font("Segoe UI", this.Font.Size, this.Font.Style);
								break;
						}

						//载入语言
						frame.LangFileName = oLang.oInitUILang(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\setting\\", "Lang\\"), oLang.oReadStringFromIni(this.Text, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + this.Text + ".ini"), this, frame.CurFont);
						#endregion
					}
				}
				// The status is read back after the language setup. If it is not Open, message 50
				// is shown, plus 51 for a wireless device, and the WiFi condition label is hidden.
				if (ui.OpenStatus != OpenStatus.Open)
				{
                    frame.IsWindowNoShowOpenFail = true;

                    MsgFromIni2(50);

                    if (ui.IsDevice("wireless", "cam"))
                    {
                        MsgFromIni2(51);
                    }
                    if (lbWiFiConond.Visible)
                    {
                        lbWiFiConond.Visible = false;
                    }
				}
			}
		} 
		#endregion 
		#region DecideOpenCam
		
		/// <summary>
		/// Returns the first match in priority order. First comes the combo box's selected item,
		/// whatever its open status. Next is a camera that is not open and matches
		/// `RemovedCamDevicePath`. After that comes one that is not open and matches
		/// `DefaultCam1Path`. Last is any camera that is not open and whose driver is supported.
		/// Returns null when none qualifies.
		/// </summary>
		private CamUi DecideOpenCam(FrameClass frame)
		{
            CamUi CBselect = frame.camUiCtl.cbUvcEnum.SelectedItem as CamUi;
            if (CBselect != null) return CBselect;
            foreach (CamUi c1 in frame.listCams)
            {
                if (c1.OpenStatus != OpenStatus.Open)
                {
                    // The removed-device path is cleared once it is matched, so a camera that was
                    // unplugged and plugged back in is preferred only on the next open.
                    if (c1.IsDevice(frame.RemovedCamDevicePath))
                    {
                        frame.RemovedCamDevicePath = null;
                        return c1;
                    }
                }
            }
			foreach (CamUi c3 in frame.listCams)
			{
				if (c3.OpenStatus != OpenStatus.Open)
				{
					if (c3.IsDevice(frame.DefaultCam1Path))
						return c3;
				}
			}
			foreach (CamUi c4 in frame.listCams)
			{
				if (c4.OpenStatus != OpenStatus.Open)
				{
					if (c4.IsDevice(frame.DefaultCam1Path))
						return c4;
				}
			}
			foreach (CamUi c5 in frame.listCams)
			{
				if (c5.OpenStatus != OpenStatus.Open)
				{
					if (c5.IsDevice(frame.DefaultCam1Key))
					{
						break;
					}
				}
			}
			foreach (CamUi c6 in frame.listCams)
			{
				if (c6.OpenStatus != OpenStatus.Open)
				{
					if (c6.IsDevice(frame.DefaultCam2Key))
					{
						break;
					}
				}
			}
			foreach (CamUi c7 in frame.listCams)
			{
				if (c7.OpenStatus != OpenStatus.Open)
				{
					if (c7.IsDevice(frame.DefaultCam1Path))
						return c7;
				}
			}
			// The last fallback accepts the first camera not yet open whose driver is supported,
			// in `listCams` order.
			foreach (CamUi c8 in frame.listCams)
			{
				if (c8.OpenStatus != OpenStatus.Open)
				{
					if (c8.IsDriverSupported)
						return c8;
				}
			}
			return null;
		} 
		#endregion 
		#region OnRefreshSelectedCamUI
		
		/// <summary>
		/// Clears `SelectedCam` and then picks the open camera whose `ParentWindow` is the first
		/// selected screen. When `IsOpenTwoCamera` is set, it picks the first camera on a different
		/// window and clears the flag, so this choice applies to one refresh only. With no match,
		/// `SelectedCam` stays null.
		/// </summary>
		private void OnRefreshSelectedCamUI(FrameClass frame)
		{
			if (frame.openCams == null) 
				return;
            frame.SelectedCam = null;

            foreach (CamUi camUi in frame.openCams) {
                if (IsOpenTwoCamera)
                {
                    if (frame.openCams.SelectedScreens[0] != camUi.ParentWindow)
                    {
                        IsOpenTwoCamera = false;
                        frame.SelectedCam = camUi;
                        break;
                    } 
                }
                else 
                {
                    if (frame.openCams.SelectedScreens[0] == camUi.ParentWindow)
                    {
                        frame.SelectedCam = camUi;
                        break;
                    } 
                } 
                
            }
			// Runs even when no camera matched, so the combo box is synced to the null selection.
			this.RefreshSelectedCamUi(frame); 
		} 
		#endregion 
		#region RefreshSelectedCamUi
		
		/// <summary>
		/// Syncs the combo box first, even to a null selection, and stops there when no camera is
		/// selected. Otherwise it refreshes the snapshot file type, waits 300 ms on the calling
		/// thread, then refreshes the property settings.
		/// </summary>
		private void RefreshSelectedCamUi(FrameClass frame)
		{
			this.RefreshComboxSelectedDevice(frame);  
			CamUi ui = frame.SelectedCam; 
			if (ui == null) 
				return;
            this.RefreshSnapFileType(ui);
            System.Threading.Thread.Sleep(300);
            this.RefreshPropSetting(ui);
			
		} 
		#endregion 
		#region RefreshComboxSelectedDevice
		
		/// <summary>
		/// Detaching the handler keeps the selection set from code from counting as a user commit.
		/// A user commit would reset the video settings and reopen cameras.
		/// </summary>
		private void RefreshComboxSelectedDevice(FrameClass frame)
		{
			frame.camUiCtl.cbUvcEnum.SelectionChangeCommitted -= new EventHandler(this.cbUvcEnum_SelectionChangeCommitted);
			frame.camUiCtl.cbUvcEnum.SelectedItem = frame.SelectedCam; 
			frame.camUiCtl.cbUvcEnum.SelectionChangeCommitted += new EventHandler(this.cbUvcEnum_SelectionChangeCommitted);
		} 
		#endregion 
		#region RefreshPreviewRes
		
		/// <summary>
		/// Fills the preview resolution list from the camera, passing `cbmjpg`. The handler is
		/// detached meanwhile, so refilling the list does not restart the preview.
		/// </summary>
		private void RefreshPreviewRes(CamUi camUi)
		{
			ComboBox list = videoAdj.CbPreviewRes;
			list.SelectedIndexChanged -= new EventHandler(this.CbPreviewRes_SelectedIndexChanged);
			camUi.EnumPreviewMediaTypeToComBox(cbmjpg, list);
			list.SelectedIndexChanged += new EventHandler(this.CbPreviewRes_SelectedIndexChanged); 
		} 
		#endregion 

		#region CbPreviewRes_SelectedIndexChanged
		
		/// <summary>
		/// Restarts the preview of the selected camera at the newly chosen resolution. It returns
		/// early when no camera is selected or the resolution is unchanged. The steps run in order:
		/// pause image grabbing, save the LED value and reset the user exposure and white balance
		/// modes, store the resolution, re-list snapshot resolutions, call `StartPreview`, reapply
		/// the G3 slider values and clip mode, then resume grabbing.
		/// </summary>
		private void CbPreviewRes_SelectedIndexChanged(
			object sender, EventArgs e)
		{
            CamUi activeCam = frame.SelectedCam;
            if (activeCam == null)
                return;
            string newPreviewRes = videoAdj.CbPreviewRes.SelectedItem as string;
            if (activeCam.PreviewRes.Equals(newPreviewRes))
                return;

            // `IsGetImage` is cleared before the restart and set again at the end, only when the
            // grabber thread is on.
            if (Is_Open_grabberThread)
            {
                IsGetImage = false;//图像矩阵时需要关闭 避免视频重启后 显示没有更新
            }

            tbResult.Text = "";

            // LED-capable devices, except the two excluded IDs, have their current LED value saved
            // here. The same condition near the end starts `Tread_LedSetting` on a new thread once
            // the preview is running again.
            if (frame.SelectedCam.LedValue.Support == 1 && !frame.SelectedCam.IsDevice("04f2", "a007") && !frame.SelectedCam.IsDevice("04f2", "a011"))
                frame.CurrentLEDValue = activeCam.LedValue.Val;

            // On G3 firmware, a user exposure or white balance mode is turned off before the
            // restart, and edge checking is set to None.
            if (IsG3_FW)
            {
                if (activeCam.UserExp_Mode == UserExp_Mode.E_User_Exp || activeCam.UserWB_Mode == UserWB_Mode.E_User_WB)
                {
                    activeCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    activeCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    activeCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                    activeCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                }
            }

            // Leaving "3840×2160" for another resolution while the 4K option is checked writes
            // Aperture 150, waits 10, then writes Pan 0.
            if (is_wx32)
            {
                if (frame.SelectedCam.PreviewRes == "3840×2160" && newPreviewRes != "3840×2160")
                {
                    if (videoAdj.Ck_ImageAdd_4K_3840.Checked)
                    {
                        frame.SelectedCam.Aperture.Val = 150;
                        Delay(10);
                        frame.SelectedCam.Pan.Val = 0;
                    }
                }
            }

            if (Is_WiresssCam_Top_)
                pd_wireeles_top.Visible = false;

            // The new resolution is stored on the camera before the non-wireless block and before
            // `StartPreview` runs.
            activeCam.PreviewRes = newPreviewRes;

            // Only non-wireless devices re-list snapshot resolutions, and only while that combo is
            // visible. The list is refilled with its handler detached, and `SnapRes` takes
            // whatever item the refill leaves selected.
            if (!frame.SelectedCam.IsDevice("wireless", "cam"))
            {
                #region WithOut Wireless Camera Device

                //视频分辨率变更后 尝试变更录相分辨率
                Delay(100);
                if (videoAdj.CbSnapRes.Visible)
                {
                    System.Threading.Thread.Sleep(200);
                    videoAdj.CbSnapRes.SelectedIndexChanged -= new EventHandler(this.CbSnapRes_SelectedIndexChanged);
                    activeCam.EnumSnapMediaTypeToComBox(null, videoAdj.CbSnapRes);
                    activeCam.SnapRes = videoAdj.CbSnapRes.SelectedItem.ToString();
                    videoAdj.CbSnapRes.SelectedIndexChanged += new EventHandler(this.CbSnapRes_SelectedIndexChanged);

                    //为了使用HDR HS005_X2_1_FW 录像分辨率为2倍时 视频分辨率在3840x2160; 由于录像变更和视频变更无法同步变更为 权宜之计为 视频优先变更
                    System.Threading.Thread.Sleep(200);
                    // With the resolution lock on, the snapshot resolution follows the preview
                    // whenever the snapshot list holds the same text. For example, preview
                    // "3840×2160" with "3840×2160" listed sets both. If it is not listed, the
                    // snapshot keeps the item chosen by the refill.
                    if (frame.IsResLock)
                    {
                        //影响性能 暂时为权宜之计
                        bool IsFindResList = false;
                        for (int c = 0; c < videoAdj.CbSnapRes.Items.Count; c++)
                        {
                            if (videoAdj.CbPreviewRes.SelectedItem.ToString() == videoAdj.CbSnapRes.Items[c].ToString())
                            {
                                IsFindResList = true;
                                break;
                            }
                        }

                        if (IsFindResList)
                        {
                            activeCam.SnapRes = newPreviewRes;
                            videoAdj.CbSnapRes.SelectedIndexChanged -= new EventHandler(this.CbSnapRes_SelectedIndexChanged);
                            videoAdj.CbSnapRes.SelectedItem = newPreviewRes;
                            videoAdj.CbSnapRes.SelectedIndexChanged += new EventHandler(this.CbSnapRes_SelectedIndexChanged);
                        }
                    }
                }
                #endregion
            }

            // On G3 firmware without white balance checked, the `pb_SSKDK0` overlay fills the
            // panel in front of the video while the preview restarts. It is hidden again after the
            // clip mode is applied.
            if (IsG3_FW)
            {
                if (!videoParam.CkWb.Checked)
                {
                    pb_SSKDK0.BackColor = this.spEx3.Panel1.BackColor;
                    pb_SSKDK0.Dock = DockStyle.Fill;
                    pb_SSKDK0.Visible = true;
                    pb_SSKDK0.BringToFront();
                }
            }

            StartPreview(activeCam);
            // After the restart, the G3 path writes Aperture 40 and Pan from the `TeR` slider. It
            // then waits 10, writes Aperture 40 again and Tilt from the `TeB` slider, so the
            // restarted stream gets these slider values again.
            if (IsG3_FW)
            {
                if (!videoParam.CkWb.Checked)
                {
                    frame.SelectedCam.Aperture.Val = 40;
                    frame.SelectedCam.Pan.Val = videoParam.TeR.Value;
                    Delay(10);
                    frame.SelectedCam.Aperture.Val = 40;
                    frame.SelectedCam.Tilt.Val = videoParam.TeB.Value;
                }
            }

            this.SetZoomControlDisplay();

            // The clip mode is reapplied from the first checked box, tested in this order. Each
            // property is written only when it differs.
            if (videoAdj.CkNoClip.Checked)
            {
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.None)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.Full)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.Full;
            }
            else if (videoAdj.CkSingleClip.Checked)
            {
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
            }
            else if (videoAdj.CkMutilClip.Checked)
            {
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.MutilClip)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.MutilClip;
            }
            else if (videoAdj.CkManualSingleClip.Checked)
            {
                // Manual clipping routes system messages to the video window and sets the hand
                // cursor. Edge checking is set to Auto and then to Manual, so it always ends at
                // Manual.
                frame.SelectedCam.HwndSystemMsg = frame.SelectedCam.HwndVideo;
                frame.SelectedCam.CursorFunction = CursorFunction.Hand;
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Auto)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Auto;
                if (frame.SelectedCam.EdgeCheckStatus != EdgeCheckStatus.Manual)
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.Manual;
                if (frame.SelectedCam.SnapShotRegion != SnapShotRegion.SingleClip)
                    frame.SelectedCam.SnapShotRegion = SnapShotRegion.SingleClip;
            }

            FindControl(this.objectTool);
            FindControl(this.DocobjectTool);
            FindControl(this.tabPage);

            if (frame.SelectedCam.LedValue.Support == 1 && !frame.SelectedCam.IsDevice("04f2", "a007") && !frame.SelectedCam.IsDevice("04f2", "a011"))
            {
                Thread nthread = new Thread(new ThreadStart(Tread_LedSetting));
                nthread.Start();
            }

            // The overlay is hidden in every case. When the grabber thread is on, it is shown
            // again and brought to the front, and image grabbing is resumed.
            pb_SSKDK0.Dock = DockStyle.None;
            pb_SSKDK0.Visible = false;

            if (Is_Open_grabberThread)
            {
                pb_SSKDK0.Dock = DockStyle.Fill;
                pb_SSKDK0.Visible = true;
                pb_SSKDK0.BringToFront();
                IsGetImage = true;//图像矩阵时需要关闭 避免视频重启后 显示没有更新
                Thread.Sleep(1);
            }
        }
        #endregion


        #region RefreshSnapRes
        
		/// <summary>
		/// Refills the snapshot resolution list with its handler detached. An empty list hides the
		/// combo, its label, the lock button and `pictureBox2`. A non-empty list shows only the
		/// combo and its label again; the lock button and `pictureBox2` are not shown here.
		/// </summary>
		private void RefreshSnapRes(CamUi camUi)
		{
			ComboBox snapRes = videoAdj.CbSnapRes;
			snapRes.SelectedIndexChanged -= new EventHandler(this.CbSnapRes_SelectedIndexChanged);
			camUi.EnumSnapMediaTypeToComBox(null, snapRes);
			
			if (snapRes.Items.Count == 0)
			{
				videoAdj.CbSnapRes.Visible =
				videoAdj.LbcbSnapRes.Visible = false;
				btResLock.Visible = false;
				pictureBox2.Visible = false;
			}
			else
			{
                videoAdj.CbSnapRes.Visible =
                videoAdj.LbcbSnapRes.Visible = true;
            }
			snapRes.SelectedIndexChanged += new EventHandler(this.CbSnapRes_SelectedIndexChanged);

		}
        #endregion

        #endregion

        #endregion

    }
}
