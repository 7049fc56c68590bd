/*
 * Restores the selected camera's video settings to one of three sets of defaults, chosen by a work
 * mode that is read from the camera. bt_G3_DefaultVideoParm writes 327770 to Aperture.Val, reads
 * the mode, and then walks a fixed sequence of settings. Each setting is changed only when the
 * camera reports Support == 1 for it. Most defaults are placed on a slider in param, and the
 * slider's ValueChaned handler is then called directly. Around programmatic changes to videoParam
 * checkboxes and sliders, event handlers are detached and reattached so that only chosen changes
 * reach them. On wireless cameras, Thread.Sleep and Delay calls space out the writes, and mode 2
 * also saves the auto white balance checkbox state to the product's INI file.
 */
using System;
using System.Windows.Forms;
using Veltetec.oComponent;
using Veltetec.oTool;
using System.Threading;
using System.Net.Sockets;
using Newtonsoft.Json;
namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 文件菜单
        #region 相机默认出厂参数

        /// <summary>
        /// Returns at once when no camera is selected. Work mode 0 uses the G3_GongYe_* fields, 1
        /// the G3_ShenWu_* fields and 2 the G3_ShenWu_2_* fields. Any other mode value leaves every
        /// setting untouched after the initial Aperture.Val write. All three modes go through the
        /// same order: contrast, saturation, white balance, exposure, focus, powerline, backlight,
        /// sharpness, gamma, brightness, gain. They differ in which slider ranges are reloaded from
        /// the camera and in how long they pause between groups.
        /// </summary>
        private void bt_G3_DefaultVideoParm()
        {
            CamUi c2 = frame.SelectedCam;
            if (c2 == null)
                return;
            // param is the VideoParam taken from frame and holds the sliders used for contrast,
            // saturation, focus, powerline, backlight, sharpness, gamma and gain. The white
            // balance and exposure code below works on the videoParam field instead.
            VideoParam param = frame.VideoParam;
            // Both branches write 327770 to Aperture.Val before the mode is read. For WiFi cameras
            // the mode is the Pan of the first wifiCameraVideoParm entry, read after
            // WifiCamreaGetVideoPaam runs. Other cameras read it from SelectedCam.Pan.Val.
            if (IsWiFiCam)
            {
                frame.SelectedCam.Aperture.Val = 327770; //如果是wifi摄像头默认参数
                WifiCamreaGetVideoPaam();
                // Indexing [0] requires wifiCameraVideoParm to hold at least one entry after
                // WifiCamreaGetVideoPaam; an empty array or list would make this line throw.
                workmod_Val = wifiCameraVideoParm[0].Pan;
            }
            else
            {
                frame.SelectedCam.Aperture.Val = 327770; //如果是目前摄像头默认参数
                workmod_Val = frame.SelectedCam.Pan.Val;
            }
            // workmod_Val is not a local, so the mode read here is still held after the method
            // returns. Values 0, 1 and 2 each have a block; anything else falls through all three.
            if (workmod_Val == 0)
            {
                // Setting Value and then calling TeContrast_ValueChaned with a null EventArgs runs
                // the default through the same handler that a slider change uses. Saturation,
                // focus, backlight, sharpness, gamma and gain follow the same pattern.
                if (c2.Contrast.Support == 1)
                {
                    param.TeContrast.Value = G3_GongYe_Contrast_DefalutVal;
                    this.TeContrast_ValueChaned(param.TeContrast, null);
                }
                if (c2.Saturation.Support == 1)
                {
                    param.TeSaturation.Value = G3_GongYe_Saturation_DefalutVal;
                    this.TeSaturation_ValueChaned(param.TeSaturation, null);
                    if (frame.SelectedCam.IsDevice("wireless", "cam") && !IsG3_FW)
                    {
                        // On wireless cameras without G3 firmware, Saturation.Val is set to 33
                        // when the camera's reported saturation default equals 32. This is
                        // done after the mode default has already been sent.
                        if (c2.Saturation.DefalutVal == 32)
                        {
                            c2.Saturation.Val = 33;
                        }
                    }
                }
                if (c2.WhiteBalance.Support == 1)
                {
                    // Wireless branch. It clears the edge check, user white balance and refresh
                    // states and deselects btUserWB. It then sets WhiteBalance.Flag to 1 and
                    // checks CkWb with its handler detached, so auto white balance is shown
                    // without CkWb_CheckedChanged running.
                    if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    {
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                        //图像色彩及曝光调整工具用户调整视域状态初始化
                        frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                        frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                        videoParam.btUserWB.Selected = false;
                        frame.SelectedCam.WhiteBalance.Flag = 1;
                        videoParam.TeWb.Visible = false;
                        // Removing with a new EventHandler for the same method removes one
                        // matching delegate, and += adds one back. The handler count is therefore
                        // unchanged only if the handler was attached beforehand. The same pairing
                        // is used for every checkbox and slider handler in this method.
                        videoParam.CkWb.CheckedChanged -= new EventHandler(CkWb_CheckedChanged);
                        videoParam.CkWb.Checked = true;
                        // While auto white balance is on, the R and B sliders stay visible but
                        // disabled, so their values show the camera's numbers without being
                        // editable.
                        videoParam.TeR.Enabled = videoParam.TeB.Enabled = false;
                        videoParam.CkWb.CheckedChanged += new EventHandler(CkWb_CheckedChanged);
                        videoParam.LbteR.Visible = true;
                        videoParam.TeR.Visible = true;
                        videoParam.LbteB.Visible = true;
                        videoParam.TeB.Visible = true;
                        // Detaching TeR_G3_ValueChaned and TeB_G3_ValueChaned before Value, Min
                        // and Max are loaded keeps those handlers from running on these
                        // programmatic changes.
                        videoParam.TeR.TrackValueChaned -= new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned -= new EventHandler(this.TeB_G3_ValueChaned);
                        // Each write to Aperture.Val selects what Pan and Tilt report next. After
                        // 327720 they give the current TeR and TeB values, after 368680 the
                        // minimums, and after 409640 the maximums. Each write must stay ahead of
                        // the two reads that follow it.
                        frame.SelectedCam.Aperture.Val = 327720;//选择白平衡参数器件
                        videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 368680;//选择白平衡参数器件
                        videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 409640;//选择白平衡参数器件
                        videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                        videoParam.TeR.TrackValueChaned += new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned += new EventHandler(this.TeB_G3_ValueChaned);
                    }
                    else
                    {
                        // Non-wireless branch. It clears the same edge check and user white
                        // balance state as the wireless branch.
                        frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                        //图像色彩及曝光调整工具用户调整视域状态初始化
                        frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                        frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                        videoParam.btUserWB.Selected = false;
                        videoParam.ck_UserWB.Checked = false;
                        // With CkWb_CheckedChanged still attached, CkWb is cleared and then set
                        // again after Delay(20). The handler therefore sees auto white balance
                        // turned off and back on.
                        videoParam.CkWb.Checked = false;
                        Delay(20);
                        videoParam.CkWb.Checked = true;
                        videoParam.ck_UserWB.Checked = false;
                        videoParam.TeWb.Visible = false;
                        frame.SelectedCam.WhiteBalance.Flag = 1;
                        // CkWb was set true just above, so unless a handler cleared it, this
                        // assignment raises no CheckedChanged.
                        videoParam.CkWb.CheckedChanged -= new EventHandler(CkWb_CheckedChanged);
                        videoParam.CkWb.Checked = true;
                        videoParam.TeR.Enabled = videoParam.TeB.Enabled = false;
                        videoParam.CkWb.CheckedChanged += new EventHandler(CkWb_CheckedChanged);
                        videoParam.LbteR.Visible = true;
                        videoParam.TeR.Visible = true;
                        videoParam.LbteB.Visible = true;
                        videoParam.TeB.Visible = true;
                        videoParam.TeR.TrackValueChaned -= new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned -= new EventHandler(this.TeB_G3_ValueChaned);
                        // Same three Aperture.Val selections as the wireless branch: current value
                        // first, then minimum, then maximum, for both TeR and TeB.
                        frame.SelectedCam.Aperture.Val = 327720;//选择白平衡参数器件
                        videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 368680;//选择白平衡参数器件
                        videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 409640;//选择白平衡参数器件
                        videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                        videoParam.TeR.TrackValueChaned += new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned += new EventHandler(this.TeB_G3_ValueChaned);
                    }
                }
                // Exposure reset. Ck_FullExp is checked with its handler still attached, and 0 is
                // written to BacklightCompensation.Val before the exposure checkbox is handled.
                if (c2.Exposure.Support == 1)
                {
                    videoParam.Ck_FullExp.Checked = true;
                    frame.SelectedCam.BacklightCompensation.Val = 0;
                    // WiFi cameras get Exposure.Flag set directly and CkExposure checked with its
                    // handler detached, and TeBrightness is enabled. Other cameras toggle
                    // CkExposure off and on with the handler attached, so
                    // CkExposure_CheckedChanged runs for each change and ends in the checked
                    // state.
                    if (IsWiFiCam)
                    {
                        videoParam.CkExposure.CheckedChanged -= new EventHandler(CkExposure_CheckedChanged);
                        c2.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.TeBrightness.Enabled = true;
                        videoParam.CkExposure.CheckedChanged += new EventHandler(CkExposure_CheckedChanged);
                    }
                    else
                    {
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.Checked = true;
                    }
                    // In mode 0 this Delay(20) follows both exposure branches. Modes 1 and 2 put
                    // it only in the non-WiFi branch.
                    Delay(20);
                    videoParam.LbteBacklightComp.Visible = videoParam.TeBacklightComp.Visible = false;
                    // The four metering checkboxes are detached so that selecting one below does
                    // not run their handlers.
                    videoParam.Ck_UserExp.CheckedChanged -= new EventHandler(this.Ck_UserExp_CheckedChanged);
                    videoParam.Ck_FullExp.CheckedChanged -= new EventHandler(this.Ck_FullExp_CheckedChanged);
                    videoParam.CK_CenterExp.CheckedChanged -= new EventHandler(this.CK_CenterExp_CheckedChanged);
                    videoParam.CK_9ProntExp.CheckedChanged -= new EventHandler(this.CK_9ProntExp_CheckedChanged);
                    // The checkbox is chosen from BacklightCompensation.Val, the value written as
                    // 0 above: 0 selects Ck_FullExp, 1 CK_CenterExp, 2 CK_9ProntExp and 3
                    // Ck_UserExp. Any other value leaves the selection as it was.
                    if (frame.SelectedCam.BacklightCompensation.Val == 0)
                        videoParam.Ck_FullExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 1)
                        videoParam.CK_CenterExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 2)
                        videoParam.CK_9ProntExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 3)
                        videoParam.Ck_UserExp.Checked = true;
                    // An Exposure.Flag of 2 disables the GbExp group. Nothing in this method
                    // re-enables it for other values.
                    if (frame.SelectedCam.Exposure.Flag == 2)
                        videoParam.GbExp.Enabled = false;
                    // The handlers are reattached in the reverse order from their removal; the
                    // order does not affect which handlers end up attached.
                    videoParam.CK_9ProntExp.CheckedChanged += new EventHandler(this.CK_9ProntExp_CheckedChanged);
                    videoParam.CK_CenterExp.CheckedChanged += new EventHandler(this.CK_CenterExp_CheckedChanged);
                    videoParam.Ck_FullExp.CheckedChanged += new EventHandler(this.Ck_FullExp_CheckedChanged);
                    videoParam.Ck_UserExp.CheckedChanged += new EventHandler(this.Ck_UserExp_CheckedChanged);
                }
                // The focus slider's range and value come from the camera's Focus Max, Min and
                // DefalutVal, and the handler runs with that value. Ckautoaf is then checked, and
                // because Enabled is the inverse of Checked, the slider ends up disabled.
                if (c2.Focus.Support == 1)
                {
                    param.Teautoaf.Max = c2.Focus.Max;
                    param.Teautoaf.Min = c2.Focus.Min;
                    param.Teautoaf.Value = c2.Focus.DefalutVal;
                    this.Teautoaf_ValueChaned(param.Teautoaf, null);
                    param.Ckautoaf.Checked = true;
                    param.Teautoaf.Enabled = !param.Ckautoaf.Checked;
                }
                // Index 0 selects the first powerline entry. A SelectedIndexChanged handler on
                // CbPowerline runs only if the index actually changes.
                if (c2.Powerline.Support == 1)
                {
                    param.CbPowerline.SelectedIndex = 0;
                }
                // On wireless cameras, Thread.Sleep blocks the calling thread for 20 ms between
                // groups of writes. Other cameras run straight through.
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);
                // The backlight range is reloaded from the camera, but the value is set to 0
                // rather than to the camera's DefalutVal.
                if (c2.BacklightCompensation.Support == 1)
                {
                    param.TeBacklightComp.Max = c2.BacklightCompensation.Max;
                    param.TeBacklightComp.Min = c2.BacklightCompensation.Min;
                    param.TeBacklightComp.Value = 0;
                    this.TeBacklightComp_ValueChaned(param.TeBacklightComp, null);
                }
                // Mode 0 reloads the sharpness range from the camera before applying
                // G3_GongYe_Sharpness_DefalutVal.
                if (c2.Sharpness.Support == 1)
                {
                    param.TeSharpeness.Max = c2.Sharpness.Max;
                    param.TeSharpeness.Min = c2.Sharpness.Min;
                    param.TeSharpeness.Value = G3_GongYe_Sharpness_DefalutVal;
                    this.TeSharpeness_ValueChaned(param.TeSharpeness, null);
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);
                if (c2.Gamma.Support == 1)
                {
                    param.TeGamma.Value = G3_GongYe_Gamma_DefalutVal;
                    this.TeGamma_ValueChaned(param.TeGamma, null);
                }
                // Brightness is written straight to c2.Brightness.Val, with no slider update and
                // no handler call.
                if (c2.Brightness.Support == 1)
                {
                    c2.Brightness.Val = G3_GongYe_Brightness_DefalutVal;
                }
                // The gain default goes through the TeBrightness slider and
                // TeBrightness_ValueChaned, so that slider shows gain, not the brightness written
                // above.
                if (c2.Gain.Support == 1)
                {
                    param.TeBrightness.Value = G3_GongYe_Gain_DefalutVal;
                    this.TeBrightness_ValueChaned(param.TeBrightness, null);
                }
            }
            else if (workmod_Val == 1)
            {
                // Mode 1 applies the G3_ShenWu_* values. Unlike mode 0, its white balance branches
                // do not reset EdgeCheckStatus, UserWB_Mode or btUserWB.
                if (c2.Contrast.Support == 1)
                {
                    param.TeContrast.Value = G3_ShenWu_Contrast_DefalutVal;
                    this.TeContrast_ValueChaned(param.TeContrast, null);
                }
                if (c2.Saturation.Support == 1)
                {
                    param.TeSaturation.Value = G3_ShenWu_Saturation_DefalutVal;
                    this.TeSaturation_ValueChaned(param.TeSaturation, null);
                    // Repeats the mode 0 saturation override for wireless cameras without G3
                    // firmware, after the mode default has gone through the handler.
                    if (frame.SelectedCam.IsDevice("wireless", "cam") && !IsG3_FW)
                    {
                        if (c2.Saturation.DefalutVal == 32)
                        {
                            c2.Saturation.Val = 33;
                        }
                    }
                }
                if (c2.WhiteBalance.Support == 1)
                {
                    if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    {
                        // CkWb is toggled off and on, with Delay(20) between and its handler
                        // attached, so CkWb_CheckedChanged runs before the detached re-check
                        // below.
                        videoParam.CkWb.Checked = false;
                        Delay(20);
                        videoParam.CkWb.Checked = true;
                        videoParam.ck_UserWB.Checked = false;
                        frame.SelectedCam.WhiteBalance.Flag = 1;
                        videoParam.TeWb.Visible = false;

                        videoParam.CkWb.CheckedChanged -= new EventHandler(CkWb_CheckedChanged);
                        videoParam.CkWb.Checked = true;
                        videoParam.TeR.Enabled = videoParam.TeB.Enabled = false;
                        videoParam.CkWb.CheckedChanged += new EventHandler(CkWb_CheckedChanged);

                        videoParam.LbteR.Visible = true;
                        videoParam.TeR.Visible = true;
                        videoParam.LbteB.Visible = true;
                        videoParam.TeB.Visible = true;
                        videoParam.TeR.TrackValueChaned -= new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned -= new EventHandler(this.TeB_G3_ValueChaned);
                        // Value, minimum and maximum are selected by successive Aperture.Val
                        // writes, as in mode 0.
                        frame.SelectedCam.Aperture.Val = 327720;//选择白平衡参数器件
                        videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 368680;//选择白平衡参数器件
                        videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 409640;//选择白平衡参数器件
                        videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                        videoParam.TeR.TrackValueChaned += new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned += new EventHandler(this.TeB_G3_ValueChaned);
                    }
                    else
                    {
                        // Non-wireless mode 1 toggles CkWb the same way but sets CkWb with its
                        // handler detached without disabling TeR and TeB yet; they are disabled
                        // after loading.
                        videoParam.CkWb.Checked = false;
                        Delay(20);
                        videoParam.CkWb.Checked = true;
                        videoParam.ck_UserWB.Checked = false;
                        videoParam.TeWb.Visible = false;
                        frame.SelectedCam.WhiteBalance.Flag = 1;
                        videoParam.CkWb.CheckedChanged -= new EventHandler(CkWb_CheckedChanged);
                        videoParam.CkWb.Checked = true;
                        videoParam.CkWb.CheckedChanged += new EventHandler(CkWb_CheckedChanged);
                        videoParam.LbteR.Visible = true;
                        videoParam.TeR.Visible = true;
                        videoParam.LbteB.Visible = true;
                        videoParam.TeB.Visible = true;
                        videoParam.TeR.TrackValueChaned -= new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned -= new EventHandler(this.TeB_G3_ValueChaned);
                        // This branch loads the range first (368680, then 409640) and the current
                        // value last (327720). Value is therefore assigned only after Min and Max
                        // are in place.
                        frame.SelectedCam.Aperture.Val = 368680;//选择白平衡参数器件
                        videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 409640;//选择白平衡参数器件
                        videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 327720;//选择白平衡参数器件
                        videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                        videoParam.TeR.Enabled = videoParam.TeB.Enabled = false;
                        videoParam.TeR.TrackValueChaned += new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned += new EventHandler(this.TeB_G3_ValueChaned);
                    }
                }
                // Mode 1 waits 200 ms after white balance on wireless cameras, longer than its 20
                // ms gaps elsewhere.
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(200);
                // Same exposure and metering reset as mode 0. The only difference is that
                // Delay(20) runs just in the non-WiFi branch.
                if (c2.Exposure.Support == 1)
                {
                    videoParam.Ck_FullExp.Checked = true;
                    frame.SelectedCam.BacklightCompensation.Val = 0;
                    if (IsWiFiCam)
                    {
                        videoParam.CkExposure.CheckedChanged -= new EventHandler(CkExposure_CheckedChanged);
                        c2.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.TeBrightness.Enabled = true;
                        videoParam.CkExposure.CheckedChanged += new EventHandler(CkExposure_CheckedChanged);
                    }
                    else
                    {
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.Checked = true;
                        Delay(20);
                    }
                    videoParam.LbteBacklightComp.Visible = videoParam.TeBacklightComp.Visible = false;
                    videoParam.Ck_UserExp.CheckedChanged -= new EventHandler(this.Ck_UserExp_CheckedChanged);
                    videoParam.Ck_FullExp.CheckedChanged -= new EventHandler(this.Ck_FullExp_CheckedChanged);
                    videoParam.CK_CenterExp.CheckedChanged -= new EventHandler(this.CK_CenterExp_CheckedChanged);
                    videoParam.CK_9ProntExp.CheckedChanged -= new EventHandler(this.CK_9ProntExp_CheckedChanged);
                    if (frame.SelectedCam.BacklightCompensation.Val == 0)
                        videoParam.Ck_FullExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 1)
                        videoParam.CK_CenterExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 2)
                        videoParam.CK_9ProntExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 3)
                        videoParam.Ck_UserExp.Checked = true;
                    if (frame.SelectedCam.Exposure.Flag == 2)
                        videoParam.GbExp.Enabled = false;
                    videoParam.CK_9ProntExp.CheckedChanged += new EventHandler(this.CK_9ProntExp_CheckedChanged);
                    videoParam.CK_CenterExp.CheckedChanged += new EventHandler(this.CK_CenterExp_CheckedChanged);
                    videoParam.Ck_FullExp.CheckedChanged += new EventHandler(this.Ck_FullExp_CheckedChanged);
                    videoParam.Ck_UserExp.CheckedChanged += new EventHandler(this.Ck_UserExp_CheckedChanged);
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);
                // Mode 1 reloads the focus range from the camera. For backlight and sharpness
                // below, it keeps whatever range the sliders already have.
                if (c2.Focus.Support == 1)
                {
                    param.Teautoaf.Max = c2.Focus.Max;
                    param.Teautoaf.Min = c2.Focus.Min;
                    param.Teautoaf.Value = c2.Focus.DefalutVal;
                    this.Teautoaf_ValueChaned(param.Teautoaf, null);
                    param.Ckautoaf.Checked = true;
                    param.Teautoaf.Enabled = !param.Ckautoaf.Checked;
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);
                if (c2.Powerline.Support == 1)
                {
                    param.CbPowerline.SelectedIndex = 0;
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);
                // Backlight is set to 0 within the slider's existing Min and Max.
                if (c2.BacklightCompensation.Support == 1)
                {
                    param.TeBacklightComp.Value = 0;
                    this.TeBacklightComp_ValueChaned(param.TeBacklightComp, null);
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);

                // The sharpness default G3_ShenWu_Sharpness_DefalutVal is applied within the
                // current slider range.
                if (c2.Sharpness.Support == 1)
                {
                    param.TeSharpeness.Value = G3_ShenWu_Sharpness_DefalutVal;
                    this.TeSharpeness_ValueChaned(param.TeSharpeness, null);
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);
                if (c2.Gamma.Support == 1)
                {
                    param.TeGamma.Value = G3_ShenWu_Gamma_DefalutVal;
                    this.TeGamma_ValueChaned(param.TeGamma, null);
                }
                // As in mode 0, brightness bypasses the UI and the gain default goes through
                // TeBrightness.
                if (c2.Brightness.Support == 1)
                {
                    c2.Brightness.Val = G3_ShenWu_Brightness_DefalutVal;
                }
                if (c2.Gain.Support == 1)
                {
                    param.TeBrightness.Value = G3_ShenWu_Gain_DefalutVal;
                    this.TeBrightness_ValueChaned(param.TeBrightness, null);
                }
            }
            else if (workmod_Val == 2)
            {
                // Mode 2 pauses 20 ms on wireless cameras before any write and applies the
                // G3_ShenWu_2_* values.
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(20);
                if (c2.Contrast.Support == 1)
                {
                    param.TeContrast.Value = G3_ShenWu_2_Contrast_DefalutVal;
                    this.TeContrast_ValueChaned(param.TeContrast, null);
                }
                if (c2.Saturation.Support == 1)
                {
                    param.TeSaturation.Value = G3_ShenWu_2_Saturation_DefalutVal;
                    this.TeSaturation_ValueChaned(param.TeSaturation, null);
                    if (frame.SelectedCam.IsDevice("wireless", "cam") && !IsG3_FW)
                    {
                        if (c2.Saturation.DefalutVal == 32)
                        {
                            c2.Saturation.Val = 33;
                        }
                    }
                }
                if (c2.WhiteBalance.Support == 1)
                {
                    // Wireless mode 2 resets white balance as mode 1 does, then may save the CkWb
                    // state.
                    if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    {
                        videoParam.CkWb.Checked = false;
                        Delay(20);
                        videoParam.CkWb.Checked = true;
                        videoParam.ck_UserWB.Checked = false;
                        videoParam.TeWb.Visible = false;
                        frame.SelectedCam.WhiteBalance.Flag = 1;

                        videoParam.CkWb.CheckedChanged -= new EventHandler(CkWb_CheckedChanged);
                        videoParam.CkWb.Checked = true;
                        videoParam.TeR.Enabled = videoParam.TeB.Enabled = false;
                        videoParam.CkWb.CheckedChanged += new EventHandler(CkWb_CheckedChanged);
                        videoParam.LbteR.Visible = true;
                        videoParam.TeR.Visible = true;
                        videoParam.LbteB.Visible = true;
                        videoParam.TeB.Visible = true;
                        videoParam.TeR.TrackValueChaned -= new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned -= new EventHandler(this.TeB_G3_ValueChaned);
                        frame.SelectedCam.Aperture.Val = 327720;//选择白平衡参数器件
                        videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 368680;//选择白平衡参数器件
                        videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 409640;//选择白平衡参数器件
                        videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                        videoParam.TeR.TrackValueChaned += new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned += new EventHandler(this.TeB_G3_ValueChaned);
                        // With G3 firmware, the auto white balance state is also saved. Writing
                        // 327770 to Aperture.Val again makes Pan.Val report the same selector read
                        // at the start for non-WiFi cameras, and that value picks the key. is_wx32
                        // cameras use the xw32 section and keys, other G3 cameras the G3 ones. A
                        // Pan value outside 0 to 2 saves nothing.
                        if (IsG3_FW && is_wx32)
                        {
                            frame.SelectedCam.Aperture.Val = 327770;
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                // CkWb.Checked.ToString() stores True or False. The file is
                                // SettingIniFilePath followed by .\setting\app\ and then the
                                // product name with .ini; a product named X gives
                                // ...\setting\app\X.ini. The matching field is updated so the
                                // in-memory value and the file agree.
                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                xw32_GongYe_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_2_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                        }
                        else if (IsG3_FW)
                        {
                            frame.SelectedCam.Aperture.Val = 327770;
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_GongYe_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                G3_GongYe_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                G3_ShenWu_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                G3_ShenWu_2_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                        }
                    }
                    else
                    {

                        // Non-wireless mode 2 toggles CkWb with Delay(20) as in mode 1, then sets
                        // WhiteBalance.Flag to 1.
                        videoParam.CkWb.Checked = false;
                        Delay(20);

                        videoParam.CkWb.Checked = true;
                        videoParam.ck_UserWB.Checked = false;
                        videoParam.TeWb.Visible = false;
                        frame.SelectedCam.WhiteBalance.Flag = 1;

                        videoParam.CkWb.CheckedChanged -= new EventHandler(CkWb_CheckedChanged);
                        // The UI mirrors the Flag value read back. A value of 1 checks auto white
                        // balance and locks the R and B sliders; any other value unchecks CkWb and
                        // unlocks them.
                        if (frame.SelectedCam.WhiteBalance.Flag == 1)
                        {
                            videoParam.CkWb.Checked = true;
                            videoParam.TeR.Enabled = videoParam.TeB.Enabled = false;
                        }
                        else
                        {
                            videoParam.CkWb.Checked = false;
                            videoParam.TeR.Enabled = videoParam.TeB.Enabled = true;
                        }
                        videoParam.CkWb.CheckedChanged += new EventHandler(CkWb_CheckedChanged);
                        videoParam.LbteR.Visible = true;
                        videoParam.TeR.Visible = true;
                        videoParam.LbteB.Visible = true;
                        videoParam.TeB.Visible = true;
                        videoParam.TeR.TrackValueChaned -= new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned -= new EventHandler(this.TeB_G3_ValueChaned);
                        frame.SelectedCam.Aperture.Val = 327720;//选择白平衡参数器件
                        videoParam.TeR.Value = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Value = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 368680;//选择白平衡参数器件
                        videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                        frame.SelectedCam.Aperture.Val = 409640;//选择白平衡参数器件
                        videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                        videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                        videoParam.TeR.TrackValueChaned += new EventHandler(this.TeR_G3_ValueChaned);
                        videoParam.TeB.TrackValueChaned += new EventHandler(this.TeB_G3_ValueChaned);
                        // Same INI save as the wireless branch, keyed by the Pan.Val reported
                        // after 327770 is written to Aperture.Val.
                        if (IsG3_FW && is_wx32)
                        {
                            frame.SelectedCam.Aperture.Val = 327770;
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_GongYe_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                xw32_GongYe_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("xw32", "xw32_ShenWu_2_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                xw32_ShenWu_2_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                        }
                        else if (IsG3_FW)
                        {
                            frame.SelectedCam.Aperture.Val = 327770;
                            if (frame.SelectedCam.Pan.Val == 0)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_GongYe_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                G3_GongYe_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 1)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                G3_ShenWu_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                            else if (frame.SelectedCam.Pan.Val == 2)
                            {
                                oLang.WritePrivateProfileString("G3", "G3_ShenWu_2_autoWhiteBalance_Val", videoParam.CkWb.Checked.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @".\setting\app\" + frame.AppProductName + ".ini");
                                G3_ShenWu_2_autoWhiteBalance_Val = videoParam.CkWb.Checked;
                            }
                        }
                    }
                }
                // Same exposure and metering reset as mode 1, with Delay(20) only for non-WiFi
                // cameras.
                if (c2.Exposure.Support == 1)
                {
                    videoParam.Ck_FullExp.Checked = true;
                    frame.SelectedCam.BacklightCompensation.Val = 0;
                    if (IsWiFiCam)
                    {
                        videoParam.CkExposure.CheckedChanged -= new EventHandler(CkExposure_CheckedChanged);
                        c2.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.TeBrightness.Enabled = true;
                        videoParam.CkExposure.CheckedChanged += new EventHandler(CkExposure_CheckedChanged);
                    }
                    else
                    {
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.Checked = true;
                        Delay(20);
                    }
                    videoParam.LbteBacklightComp.Visible = videoParam.TeBacklightComp.Visible = false;
                    videoParam.Ck_UserExp.CheckedChanged -= new EventHandler(this.Ck_UserExp_CheckedChanged);
                    videoParam.Ck_FullExp.CheckedChanged -= new EventHandler(this.Ck_FullExp_CheckedChanged);
                    videoParam.CK_CenterExp.CheckedChanged -= new EventHandler(this.CK_CenterExp_CheckedChanged);
                    videoParam.CK_9ProntExp.CheckedChanged -= new EventHandler(this.CK_9ProntExp_CheckedChanged);
                    if (frame.SelectedCam.BacklightCompensation.Val == 0)
                        videoParam.Ck_FullExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 1)
                        videoParam.CK_CenterExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 2)
                        videoParam.CK_9ProntExp.Checked = true;
                    else if (frame.SelectedCam.BacklightCompensation.Val == 3)
                        videoParam.Ck_UserExp.Checked = true;
                    if (frame.SelectedCam.Exposure.Flag == 2)
                        videoParam.GbExp.Enabled = false;
                    videoParam.CK_9ProntExp.CheckedChanged += new EventHandler(this.CK_9ProntExp_CheckedChanged);
                    videoParam.CK_CenterExp.CheckedChanged += new EventHandler(this.CK_CenterExp_CheckedChanged);
                    videoParam.Ck_FullExp.CheckedChanged += new EventHandler(this.Ck_FullExp_CheckedChanged);
                    videoParam.Ck_UserExp.CheckedChanged += new EventHandler(this.Ck_UserExp_CheckedChanged);
                }
                // Mode 2 sets focus to the camera default without reloading the slider's Min and
                // Max.
                if (c2.Focus.Support == 1)
                {
                    param.Teautoaf.Value = c2.Focus.DefalutVal;
                    this.Teautoaf_ValueChaned(param.Teautoaf, null);
                    param.Ckautoaf.Checked = true;
                    param.Teautoaf.Enabled = !param.Ckautoaf.Checked;
                }
                // Mode 2 spaces the later groups by 200 ms on wireless cameras, compared with 20
                // ms in mode 0.
                if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    Thread.Sleep(200);
                if (c2.Powerline.Support == 1)
                {
                    param.CbPowerline.SelectedIndex = 0;
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))                
                    Thread.Sleep(200);
                // Backlight is written as 0, and its handler runs within the slider's current
                // range.
                if (c2.BacklightCompensation.Support == 1)
                {
                    param.TeBacklightComp.Value = 0;
                    this.TeBacklightComp_ValueChaned(param.TeBacklightComp, null);
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))                
                    Thread.Sleep(200);
                // The sharpness default G3_ShenWu_2_Sharpness_DefalutVal is applied without
                // reloading the range.
                if (c2.Sharpness.Support == 1)
                {
                    param.TeSharpeness.Value = G3_ShenWu_2_Sharpness_DefalutVal;
                    this.TeSharpeness_ValueChaned(param.TeSharpeness, null);
                }
                if (frame.SelectedCam.IsDevice("wireless", "cam"))                
                    Thread.Sleep(200);
                if (c2.Gamma.Support == 1)
                {
                    param.TeGamma.Value = G3_ShenWu_2_Gamma_DefalutVal;
                    this.TeGamma_ValueChaned(param.TeGamma, null);
                }
                // Brightness is written directly to the camera property, and gain goes through
                // TeBrightness, as in the other modes.
                if (c2.Brightness.Support == 1)
                {
                    c2.Brightness.Val = G3_ShenWu_2_Brightness_DefalutVal;
                }
                if (c2.Gain.Support == 1)
                {
                    param.TeBrightness.Value = G3_ShenWu_2_Gain_DefalutVal;
                    this.TeBrightness_ValueChaned(param.TeBrightness, null);
                }
            }
        }
        #endregion
        #endregion
    }
}
