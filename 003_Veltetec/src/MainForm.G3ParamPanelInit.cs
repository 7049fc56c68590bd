/*
 * Fills the main form's video-parameter panel from camera state when G3 firmware is in use, and
 * runs a loop that repaints the form. dd_start_get copies ranges and current values from
 * wifiCameraVideoParm[0] and frame.SelectedCam into trackbars, checkboxes and radio buttons. It
 * also reads saved choices from the product's INI file and pushes brightness and gamma back
 * through WifiCameraSetVideoParam. Most controls are loaded with their event handler detached and
 * then reattached, so loading values does not run the handlers. Several ranges are read by first
 * writing a constant into Aperture.Val and then reading Pan or Tilt.
 */
using System;
using System.Windows.Forms;
using Veltetec.oComponent;
using System.Threading;
using Microsoft.VisualBasic;
using Veltetec.oTool;
using Newtonsoft.Json;
using System.Runtime.InteropServices.ComTypes;
using AxKoDrawLib;
using Microsoft.Win32;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, System.Windows.Forms.IMessageFilter
	{
        #region FUN
        /// <summary>
        /// Loads every G3 video control in one pass: image trackbars, power-line frequency, the
        /// three mode radios, exposure, white balance, the one-shot and user buttons, and the 4K
        /// image-add checkbox. Panel height grows by 300 on each call, so calling it again enlarges
        /// the panel again.
        /// </summary>
        private void dd_start_get()
		{
			// Set first, so the later IsG3_FW tests all pass: the user-exposure and user-WB
			// buttons then depend only on Is_1200UsbCamera, and the WB-mode blocks depend only on
			// is_wx32.
			this.IsG3_FW = true;
			// The handler is removed while Max, Min and Value are assigned, so loading the
			// camera's values does not run TeBrightness_ValueChaned. The same detach, set,
			// reattach pattern repeats for each trackbar below.
			this.videoParam.TeBrightness.TrackValueChaned -= new EventHandler(this.TeBrightness_ValueChaned);
			this.videoParam.TeBrightness.Max = this.wifiCameraVideoParm[0].GainMax;
			this.videoParam.TeBrightness.Min = this.wifiCameraVideoParm[0].GainMin;
			this.videoParam.TeBrightness.Value = this.wifiCameraVideoParm[0].Gain;
			this.videoParam.TeBrightness.TrackValueChaned += new EventHandler(this.TeBrightness_ValueChaned);
			this.videoParam.TeContrast.TrackValueChaned -= new EventHandler(this.TeContrast_ValueChaned);
			this.videoParam.TeContrast.Max = this.wifiCameraVideoParm[0].ContrastMax;
			this.videoParam.TeContrast.Min = this.wifiCameraVideoParm[0].ContrastMin;
			this.videoParam.TeContrast.Value = this.wifiCameraVideoParm[0].Contrast;
			this.videoParam.TeContrast.TrackValueChaned += new EventHandler(this.TeContrast_ValueChaned);
			this.videoParam.TeSaturation.TrackValueChaned -= new EventHandler(this.TeSaturation_ValueChaned);
			this.videoParam.TeSaturation.Max = this.wifiCameraVideoParm[0].SaturationMax;
			this.videoParam.TeSaturation.Min = this.wifiCameraVideoParm[0].SaturationMin;
			this.videoParam.TeSaturation.Value = this.wifiCameraVideoParm[0].Saturation;
			this.videoParam.TeSaturation.TrackValueChaned += new EventHandler(this.TeSaturation_ValueChaned);
			this.videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(this.TeSharpeness_ValueChaned);
			this.videoParam.TeSharpeness.Max = this.wifiCameraVideoParm[0].SharpnessMax;
			this.videoParam.TeSharpeness.Min = this.wifiCameraVideoParm[0].SharpnessMin;
			this.videoParam.TeSharpeness.Value = this.wifiCameraVideoParm[0].Sharpness;
			this.videoParam.TeSharpeness.TrackValueChaned += new EventHandler(this.TeSharpeness_ValueChaned);
			this.videoParam.TeGamma.TrackValueChaned -= new EventHandler(this.TeGamma_ValueChaned);
			this.videoParam.TeGamma.Max = this.wifiCameraVideoParm[0].GammaMax;
			this.videoParam.TeGamma.Min = this.wifiCameraVideoParm[0].GammaMin;
			this.videoParam.TeGamma.Value = this.wifiCameraVideoParm[0].Gamma;
			this.videoParam.TeGamma.TrackValueChaned += new EventHandler(this.TeGamma_ValueChaned);
			this.videoParam.CbPowerline.SelectedIndexChanged -= new EventHandler(this.CbPowerline_SelectedIndexChanged);
			// A frequency value of 1 selects index 0, and any other value selects index 1. For
			// example, 2 gives 1 and 0 also gives 1.
			this.videoParam.CbPowerline.SelectedIndex = ((this.wifiCameraVideoParm[0].PowerLineFrequency == 1) ? 0 : 1);
			this.videoParam.CbPowerline.SelectedIndexChanged += new EventHandler(this.CbPowerline_SelectedIndexChanged);
			this.videoParam.plLed.Visible = this.videoParam.CkLed.Visible;
			// The INI path is SettingIniFilePath plus \setting\app\ plus the product name plus
			// .ini. This compare is case-sensitive, so only the exact string True turns the option
			// on.
			this.frame.IsSaveVideoParam = (oLang.oReadStringFromIni("VideoParam", "IsSaveVideoParam", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini") == "True");
			this.videoParam.CkSaveVideoParam.Checked = this.frame.IsSaveVideoParam;
			// Sends the stored Brightness and Gamma values to the camera using two fixed parameter
			// ids. This happens before any saved values are reapplied below.
			this.WifiCameraSetVideoParam(9963776u, this.wifiCameraVideoParm[0].Brightness);
			this.WifiCameraSetVideoParam(9963792u, this.wifiCameraVideoParm[0].Gamma);
			string text = oLang.oReadStringFromIni("VideoParam", "VIDPID", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
			// Saved parameters count as matching only when the VIDPID stored in the INI equals
			// G3_4K_Sn. A missing key gives a mismatch, unless G3_4K_Sn holds the same value.
			if (text == this.G3_4K_Sn)
			{
				this.frame.IsSameVIDPID = true;
			}
			else
			{
				this.frame.IsSameVIDPID = false;
			}
			// Saved values are rewritten only when saving is enabled and the stored id matches.
			// Four trackbar handlers are detached so write_G3_xw32_val can move them without
			// firing; the gamma handler stays attached.
			if (this.frame.IsSaveVideoParam && this.frame.IsSameVIDPID)
			{
				this.videoParam.TeBrightness.TrackValueChaned -= new EventHandler(this.TeBrightness_ValueChaned);
				this.videoParam.TeContrast.TrackValueChaned -= new EventHandler(this.TeContrast_ValueChaned);
				this.videoParam.TeSaturation.TrackValueChaned -= new EventHandler(this.TeSaturation_ValueChaned);
				this.videoParam.TeSharpeness.TrackValueChaned -= new EventHandler(this.TeSharpeness_ValueChaned);
				this.write_G3_xw32_val();
				this.videoParam.TeBrightness.TrackValueChaned += new EventHandler(this.TeBrightness_ValueChaned);
				this.videoParam.TeContrast.TrackValueChaned += new EventHandler(this.TeContrast_ValueChaned);
				this.videoParam.TeSaturation.TrackValueChaned += new EventHandler(this.TeSaturation_ValueChaned);
				this.videoParam.TeSharpeness.TrackValueChaned += new EventHandler(this.TeSharpeness_ValueChaned);
			}
			this.RdGongYe.CheckedChanged -= new EventHandler(this.RdGongYe_CheckedChanged);
			this.RdShenWu.CheckedChanged -= new EventHandler(this.RdShenWu_CheckedChanged);
			this.RdZinXian.CheckedChanged -= new EventHandler(this.RdZinXian_CheckedChanged);
			// The same constant is written into Aperture.Val before Pan is read as the mode below.
			this.frame.SelectedCam.Aperture.Val = 327770u;
			// Pan values 0, 1 and 2 check RdGongYe, RdShenWu or RdZinXian respectively. Any other
			// value leaves all three radios as they were. Their handlers are detached, so checking
			// a radio here does not run them.
			if (this.frame.SelectedCam.Pan.Val == 0)
			{
				this.RdGongYe.Checked = true;
			}
			else if (this.frame.SelectedCam.Pan.Val == 1)
			{
				this.RdShenWu.Checked = true;
			}
			else if (this.frame.SelectedCam.Pan.Val == 2)
			{
				this.RdZinXian.Checked = true;
			}
			this.RdShenWu.CheckedChanged += new EventHandler(this.RdShenWu_CheckedChanged);
			this.RdGongYe.CheckedChanged += new EventHandler(this.RdGongYe_CheckedChanged);
			this.RdZinXian.CheckedChanged += new EventHandler(this.RdZinXian_CheckedChanged);
			this.videoParam.Teautoaf.Visible = false;
			this.videoParam.Ckautoaf.Visible = false;
			this.videoParam.gB_Debug.Visible = false;
			this.videoParam.CkExposure.Visible = true;
			this.videoParam.GbExp.Visible = false;
			this.videoParam.GbExp.ForeColor = base.ForeColor;
			this.videoParam.GbExp.BackColor = base.BackColor;
			this.videoParam.TeBacklightComp.Visible = true;
			this.videoParam.TeBacklightComp.Visible = false;
			this.videoParam.GbExp.Visible = false;
			this.frame.SelectedCam.BacklightCompensation.Val = 0u;
			// An Exposure.Flag of 1 enables brightness and disables the exposure slider, and any
			// other flag does the reverse. The exposure branches below set TeExposure.Enabled
			// again, with the same result.
			if (this.frame.SelectedCam.Exposure.Flag == 1)
			{
				this.videoParam.TeBrightness.Enabled = true;
				this.videoParam.TeExposure.Enabled = false;
			}
			else
			{
				this.videoParam.TeBrightness.Enabled = false;
				this.videoParam.TeExposure.Enabled = true;
			}
			if (!this.Is_1200UsbCamera && this.IsG3_FW)
			{
				this.videoParam.lbbtUserExp.Visible = true;
				this.videoParam.btUserExp.Visible = true;
			}
			this.videoParam.lbbtUserExp.ForeColor = (this.videoParam.btUserExp.ForeColor = base.ForeColor);
			this.videoParam.btUserExp.Click -= new EventHandler(this.btUserExp_Click);
			this.videoParam.Ck_UserExp.Visible = false;
			this.videoParam.LbteBacklightComp.Visible = (this.videoParam.TeBacklightComp.Visible = false);
			this.videoParam.Ck_UserExp.CheckedChanged -= new EventHandler(this.Ck_UserExp_CheckedChanged);
			this.videoParam.Ck_FullExp.CheckedChanged -= new EventHandler(this.Ck_FullExp_CheckedChanged);
			this.videoParam.CK_CenterExp.CheckedChanged -= new EventHandler(this.CK_CenterExp_CheckedChanged);
			this.videoParam.CK_9ProntExp.CheckedChanged -= new EventHandler(this.CK_9ProntExp_CheckedChanged);
			// The exposure group box is disabled only for flag 2. Its handlers are removed around
			// this check and then reattached.
			if (this.frame.SelectedCam.Exposure.Flag == 2)
			{
				this.videoParam.GbExp.Enabled = false;
			}
			this.videoParam.CK_9ProntExp.CheckedChanged += new EventHandler(this.CK_9ProntExp_CheckedChanged);
			this.videoParam.CK_CenterExp.CheckedChanged += new EventHandler(this.CK_CenterExp_CheckedChanged);
			this.videoParam.Ck_FullExp.CheckedChanged += new EventHandler(this.Ck_FullExp_CheckedChanged);
			this.videoParam.Ck_UserExp.CheckedChanged += new EventHandler(this.Ck_UserExp_CheckedChanged);
			this.videoParam.btUserExp.Click += new EventHandler(this.btUserExp_Click);
			// Makes room for the controls shown above. The 300 is added to the current height, so
			// the growth accumulates across calls.
			this.tabPage.Height = this.tabPage.Height + 300;
			this.videoParam.Height = this.videoParam.Height + 300;
			this.tabPage.Refresh();
			this.videoParam.Refresh();
			this.videoParam.TeExposure.Visible = true;
			// Both branches read exposure minimum, maximum and current value in that order, each
			// after writing a different constant into Aperture.Val. The WiFi branch refreshes
			// wifiCameraVideoParm through WifiCamreaGetVideoPaam after each write. The other
			// branch reads frame.SelectedCam.Pan.Val directly.
			if (this.IsWiFiCam)
			{
				this.frame.SelectedCam.Aperture.Val = 368720u;
				this.WifiCamreaGetVideoPaam();
				this.videoParam.TeExposure.Min = this.wifiCameraVideoParm[0].Pan;
				this.frame.SelectedCam.Aperture.Val = 409680u;
				this.WifiCamreaGetVideoPaam();
				this.videoParam.TeExposure.Max = this.wifiCameraVideoParm[0].Pan;
				this.frame.SelectedCam.Aperture.Val = 327760u;
				this.videoParam.TeExposure.TrackValueChaned -= new EventHandler(this.TeExposure_ValueChaned);
				this.WifiCamreaGetVideoPaam();
				this.videoParam.TeExposure.Value = this.wifiCameraVideoParm[0].Pan;
				this.videoParam.TeExposure.TrackValueChaned += new EventHandler(this.TeExposure_ValueChaned);
				this.videoParam.CkExposure.CheckedChanged -= new EventHandler(this.CkExposure_CheckedChanged);
				// An Exposure.Flag of 1 checks the auto-exposure box, which leaves the manual
				// exposure slider disabled.
				this.videoParam.CkExposure.Checked = (this.frame.SelectedCam.Exposure.Flag == 1);
				this.videoParam.TeExposure.Enabled = !this.videoParam.CkExposure.Checked;
				this.videoParam.CkExposure.CheckedChanged += new EventHandler(this.CkExposure_CheckedChanged);
			}
			else
			{
				this.frame.SelectedCam.Aperture.Val = 368720u;
				this.videoParam.TeExposure.Min = this.frame.SelectedCam.Pan.Val;
				this.frame.SelectedCam.Aperture.Val = 409680u;
				this.videoParam.TeExposure.Max = this.frame.SelectedCam.Pan.Val;
				this.frame.SelectedCam.Aperture.Val = 327760u;
				this.videoParam.TeExposure.TrackValueChaned -= new EventHandler(this.TeExposure_ValueChaned);
				this.videoParam.TeExposure.Value = this.frame.SelectedCam.Pan.Val;
				this.videoParam.TeExposure.TrackValueChaned += new EventHandler(this.TeExposure_ValueChaned);
				this.videoParam.CkExposure.CheckedChanged -= new EventHandler(this.CkExposure_CheckedChanged);
				this.videoParam.CkExposure.Checked = (this.frame.SelectedCam.Exposure.Flag == 1);
				this.videoParam.TeExposure.Enabled = !this.videoParam.CkExposure.Checked;
				this.videoParam.CkExposure.CheckedChanged += new EventHandler(this.CkExposure_CheckedChanged);
			}
			this.videoParam.TeWb.Visible = false;
			this.videoParam.CkWb.CheckedChanged -= new EventHandler(this.CkWb_CheckedChanged);
			// A WhiteBalance.Flag of 1 means auto white balance: the box is checked and the red
			// and blue trackbars are disabled. Any other flag leaves them enabled.
			if (this.frame.SelectedCam.WhiteBalance.Flag == 1)
			{
				this.videoParam.CkWb.Checked = true;
				this.videoParam.TeB.Enabled = (this.videoParam.TeR.Enabled = false);
			}
			else
			{
				this.videoParam.CkWb.Checked = false;
				this.videoParam.TeB.Enabled = (this.videoParam.TeR.Enabled = true);
			}
			this.videoParam.CkWb.CheckedChanged += new EventHandler(this.CkWb_CheckedChanged);
			this.videoParam.LbteR.Visible = true;
			this.videoParam.TeR.Visible = true;
			this.videoParam.LbteB.Visible = true;
			this.videoParam.TeB.Visible = true;
			this.videoParam.TeR.TrackValueChaned -= new EventHandler(this.TeR_G3_ValueChaned);
			this.videoParam.TeB.TrackValueChaned -= new EventHandler(this.TeB_G3_ValueChaned);
			// Same selector pattern as exposure: after each Aperture.Val write, Pan is read as the
			// red range or value and Tilt as the blue one, giving minimum, maximum, then current.
			this.frame.SelectedCam.Aperture.Val = 368680u;
			this.videoParam.TeR.Min = this.frame.SelectedCam.Pan.Val;
			this.videoParam.TeB.Min = this.frame.SelectedCam.Tilt.Val;
			this.frame.SelectedCam.Aperture.Val = 409640u;
			this.videoParam.TeR.Max = this.frame.SelectedCam.Pan.Val;
			this.videoParam.TeB.Max = this.frame.SelectedCam.Tilt.Val;
			this.frame.SelectedCam.Aperture.Val = 327720u;
			this.videoParam.TeR.Value = this.frame.SelectedCam.Pan.Val;
			this.videoParam.TeB.Value = this.frame.SelectedCam.Tilt.Val;
			this.videoParam.TeR.TrackValueChaned += new EventHandler(this.TeR_G3_ValueChaned);
			this.videoParam.TeB.TrackValueChaned += new EventHandler(this.TeB_G3_ValueChaned);
			this.videoParam.ck_UserWB.Visible = false;
			if (!this.Is_1200UsbCamera && this.IsG3_FW)
			{
				this.videoParam.lbbtUserWB.Visible = true;
				this.videoParam.btUserWB.Visible = true;
			}
			this.videoParam.lbbtUserWB.ForeColor = (this.videoParam.btUserWB.ForeColor = base.ForeColor);
			this.videoParam.ck_UserWB.ForeColor = base.ForeColor;
			// Removing a delegate that is not subscribed does nothing, so removing and then adding
			// leaves exactly one subscription even when this method runs more than once.
			this.videoParam.btUserWB.Click -= new EventHandler(this.btUserWB_Click);
			this.videoParam.btUserWB.Click += new EventHandler(this.btUserWB_Click);
			this.videoParam.ck_UserWB.CheckedChanged -= new EventHandler(this.ck_UserWB_CheckedChanged);
			this.videoParam.ck_UserWB.CheckedChanged += new EventHandler(this.ck_UserWB_CheckedChanged);
			// Without is_wx32, the G3_WBMode key is used and 3 selects rd4000. With is_wx32, the
			// 4K_WBMode key is used and 0 selects it. Either case applies only while RdShenWu is
			// checked.
			if (this.IsG3_FW && !this.is_wx32)
			{
				string text2 = oLang.oReadStringFromIni("VideoParam", "G3_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
				if (this.RdShenWu.Checked && text2 == "3")
				{
					this.rd4000.CheckedChanged -= new EventHandler(this.rd4000_CheckedChanged);
					// The handler is attached before Checked is set, so rd4000_CheckedChanged runs
					// when this call actually changes the radio's state.
					this.rd4000.CheckedChanged += new EventHandler(this.rd4000_CheckedChanged);
					this.rd4000.Checked = true;
				}
			}
			if (this.IsG3_FW && this.is_wx32)
			{
				string text3 = oLang.oReadStringFromIni("VideoParam", "4K_WBMode", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
				if (this.RdShenWu.Checked && text3 == "0")
				{
					this.rd4000.CheckedChanged -= new EventHandler(this.rd4000_CheckedChanged);
					this.rd4000.CheckedChanged += new EventHandler(this.rd4000_CheckedChanged);
					this.rd4000.Checked = true;
				}
			}
			this.videoParam.lbbtOneExp.Visible = true;
			this.videoParam.btOneExp.Click -= new EventHandler(this.btOneExp_Click);
			this.videoParam.btOneExp.Click += new EventHandler(this.btOneExp_Click);
			this.videoParam.btOneExp.Visible = true;
			this.videoParam.btOneExp.ForeColor = base.ForeColor;
			this.videoParam.lbbtOneWB.Visible = true;
			this.videoParam.btOneWB.Click -= new EventHandler(this.btOneWB_Click);
			this.videoParam.btOneWB.Click += new EventHandler(this.btOneWB_Click);
			this.videoParam.btOneWB.Visible = true;
			this.videoParam.btOneWB.ForeColor = base.ForeColor;
			string text4 = oLang.oReadStringFromIni("VideoParam", "Ck_ImageAdd_4K_3840", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
			// Lowercased before comparing, so True, TRUE and true all check the box. Anything
			// else, including an empty value, unchecks it. In both cases the handler is detached
			// while the box is set.
			if (text4.ToLower() == "true")
			{
				this.videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged -= new EventHandler(this.Ck_ImageAdd_4K_3840_CheckedChanged);
				this.videoAdj.Ck_ImageAdd_4K_3840.Checked = true;
				this.videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged += new EventHandler(this.Ck_ImageAdd_4K_3840_CheckedChanged);
			}
			else
			{
				this.videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged -= new EventHandler(this.Ck_ImageAdd_4K_3840_CheckedChanged);
				this.videoAdj.Ck_ImageAdd_4K_3840.Checked = false;
				this.videoAdj.Ck_ImageAdd_4K_3840.CheckedChanged += new EventHandler(this.Ck_ImageAdd_4K_3840_CheckedChanged);
			}
		}

        #region Thread

        /// <summary>
        /// Every 100 milliseconds, base.Update repaints any invalidated areas of the form. The loop
        /// has no exit condition: it ends only when an exception is thrown, which is caught and
        /// discarded, and the method then returns.
        /// </summary>
        private void OnKodrawRefresh_void()
		{
			try
			{
				while (true)
				{
					Delay(100);
					base.Update();
				}
			}
			catch (Exception)
			{
			}
		}
        #endregion
        #endregion
    }
}
