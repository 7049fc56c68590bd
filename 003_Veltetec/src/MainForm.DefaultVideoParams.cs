/*
 * Resets the selected camera's video settings to its defaults when the user confirms, and keeps
 * the on-screen sliders and checkboxes in step with the camera. The click handler asks for
 * confirmation and then picks one of four routes: a listed device-identifier reset, a G3 reset, a
 * 1200 USB camera reset, or a generic reset that walks every control the camera reports as
 * supported. Each route sets a slider's range and value and then calls that slider's value-changed
 * handler directly with a null event argument. Wireless cameras get short blocking sleeps between
 * steps, and some checkbox and trackbar handlers are detached while their controls are set. A
 * static helper also calls EmptyWorkingSet on the handle of every running process.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop.Word;
using System.Data;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using DataTable = System.Data.DataTable;
using Newtonsoft.Json;
using Process = System.Diagnostics.Process;
using Exception = System.Exception;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region Default Video Param

        /// <summary>
        /// Default reset for the 1200 USB camera. Each camera property is applied only when its
        /// Support equals SupportStatus.Support. Contrast, saturation, sharpness, gamma and the
        /// gain-backed slider get their camera default, and white balance and exposure are switched
        /// to automatic. Sliders come from frame.VideoParam, while the white-balance and exposure
        /// controls are reached through this.videoParam.
        /// </summary>
        private void bt_1200USBCamera_DefaultVideoParm()
        {
            var cam = this.frame.SelectedCam;
            // With no selected camera, nothing on the form or the camera is changed.
            if (cam == null) return;

            var videoparam = this.frame.VideoParam;
            if (cam.Contrast.Support == (int)SupportStatus.Support)
            {
                // Setting Value alone does not push the default to the camera here. The handler is
                // then invoked by hand, with the slider as sender and null event args, to apply
                // it.
                videoparam.TeContrast.Value = cam.Contrast.DefalutVal;
                TeContrast_ValueChaned(videoparam.TeContrast, null);
            }
            if (cam.Saturation.Support == (int)SupportStatus.Support)
            {
                videoparam.TeSaturation.Value = cam.Saturation.DefalutVal;
                TeSaturation_ValueChaned(videoparam.TeSaturation, null);
            }

            if (cam.WhiteBalance.Support == (int)SupportStatus.Support)
            {
                // Wireless branch. It clears the user white-balance mode but, unlike the other
                // branch, does not toggle CkWb with its handler attached first.
                if (this.frame.SelectedCam.IsDevice("wireless", "cam"))
                {
                    this.frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    this.frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                    this.frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                    this.videoParam.btUserWB.Selected = false;
            
                    // set the original white balance, all mode (CMD,NOR,PRO) can be changed
                    this.frame.SelectedCam.WhiteBalance.Flag = 1; // Fixed value
          
                    this.videoParam.TeWb.Visible = false;

                    // Detached so that checking the box here does not run CkWb_CheckedChanged. It
                    // is reattached right after the sliders are disabled.
                    this.videoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                    this.videoParam.CkWb.Checked = true;

                    this.videoParam.TeB.Enabled = 
                    this.videoParam.TeR.Enabled =false;
                    this.videoParam.CkWb.CheckedChanged += CkWb_CheckedChanged;

                    this.videoParam.LbteR.Visible = true;
                    this.videoParam.TeR.Visible = true;
                    this.videoParam.LbteB.Visible = true;
                    this.videoParam.TeB.Visible = true;

                    // unhook event
                    this.videoParam.TeR.TrackValueChaned -= TeR_G3_ValueChaned;
                    // Both R/B handlers are detached before Value, Min and Max are assigned, so
                    // filling the sliders does not send values back to the camera. They are
                    // reattached at the end of the block.
                    this.videoParam.TeB.TrackValueChaned -= TeB_G3_ValueChaned;
       
                    // Three write-then-read pairs: an Aperture.Val write, then Pan.Val and
                    // Tilt.Val reads that fill the R and B slider value, minimum and maximum in
                    // turn. The reads depend on the write just before them, so keep each pair
                    // together and in this order.
                    this.frame.SelectedCam.Aperture.Val = 327720;
                    this.videoParam.TeR.Value = this.frame.SelectedCam.Pan.Val;
                    this.videoParam.TeB.Value = this.frame.SelectedCam.Tilt.Val;

                    this.frame.SelectedCam.Aperture.Val = 368680;
                    this.videoParam.TeR.Min = this.frame.SelectedCam.Pan.Val;
                    this.videoParam.TeB.Min = this.frame.SelectedCam.Tilt.Val;

                    this.frame.SelectedCam.Aperture.Val = 409640;
                    this.videoParam.TeR.Max = this.frame.SelectedCam.Pan.Val;
                    this.videoParam.TeB.Max = this.frame.SelectedCam.Tilt.Val;

                    // Hook event
                    this.videoParam.TeR.TrackValueChaned += TeR_G3_ValueChaned;
                    this.videoParam.TeB.TrackValueChaned += TeB_G3_ValueChaned;
                }
                else
                {
                    // Non-wired-wireless branch. It does the same slider setup, but first clears
                    // ck_UserWB and drives CkWb through a real change.
                    this.frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    this.frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                    this.frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                    this.videoParam.btUserWB.Selected = false;
                    this.videoParam.ck_UserWB.Checked = false;

                    // CkWb is cleared and then checked 20 ms apart while its handler is still
                    // attached. This makes CkWb_CheckedChanged run for both transitions before the
                    // handler is detached below.
                    this.videoParam.CkWb.Checked = false;
                    Delay(20);
                    this.videoParam.CkWb.Checked = true;

                    this.videoParam.ck_UserWB.Checked = false;
                    this.videoParam.TeWb.Visible = false;
            
                    // set the original white balance, all mode (CMD,NOR,PRO) can be changed
                    this.frame.SelectedCam.WhiteBalance.Flag = 1; // Fixed value

                    // The box is already checked at this point, so this assignment raises no
                    // event. The handler is detached around it and the slider disabling.
                    this.videoParam.CkWb.CheckedChanged -= CkWb_CheckedChanged;
                    this.videoParam.CkWb.Checked = true;

                    this.videoParam.TeB.Enabled = 
                    this.videoParam.TeR.Enabled = false;
                    this.videoParam.CkWb.CheckedChanged += CkWb_CheckedChanged;

                    this.videoParam.LbteR.Visible = true;
                    this.videoParam.TeR.Visible = true;
                    this.videoParam.LbteB.Visible = true;
                    this.videoParam.TeB.Visible = true;

                    // unhook event
                    this.videoParam.TeR.TrackValueChaned -= TeR_G3_ValueChaned;
                    this.videoParam.TeB.TrackValueChaned -= TeB_G3_ValueChaned;
       
                    this.frame.SelectedCam.Aperture.Val = 327720;
                    this.videoParam.TeR.Value = this.frame.SelectedCam.Pan.Val;
                    this.videoParam.TeB.Value = this.frame.SelectedCam.Tilt.Val;

                    this.frame.SelectedCam.Aperture.Val = 368680;
                    this.videoParam.TeR.Min = this.frame.SelectedCam.Pan.Val;
                    this.videoParam.TeB.Min = this.frame.SelectedCam.Tilt.Val;

                    this.frame.SelectedCam.Aperture.Val = 409640;
                    this.videoParam.TeR.Max = this.frame.SelectedCam.Pan.Val;
                    this.videoParam.TeB.Max = this.frame.SelectedCam.Tilt.Val;

                    // Hook event
                    this.videoParam.TeR.TrackValueChaned += TeR_G3_ValueChaned;
                    this.videoParam.TeB.TrackValueChaned += TeB_G3_ValueChaned;
                }

            }



            #region G3 多樣化處理：可調整亮度
            if (cam.Exposure.Support == (int)SupportStatus.Support)
            {
               
                // Uses IsWiFiCam rather than the IsDevice("wireless","cam") check used elsewhere
                // in this method.
                if(IsWiFiCam)
                {
                    // Detached so that setting Flag and Checked directly does not re-run
                    // CkExposure_CheckedChanged. The brightness slider is then enabled by hand.
                    this.videoParam.CkExposure.CheckedChanged -= CkExposure_CheckedChanged;

                    cam.Exposure.Flag = 1;
                    this.videoParam.CkExposure.Checked = true;

                    this.videoParam.TeBrightness.Enabled = true;
                    this.videoParam.CkExposure.CheckedChanged += CkExposure_CheckedChanged;

                }
                else
                {
                    // Unchecking and then rechecking with the handler attached forces
                    // CkExposure_CheckedChanged to run, even when the box was already checked.
                    this.videoParam.CkExposure.Checked = false;
                    this.videoParam.CkExposure.Checked = true;
                }
                
                // A 20 ms pause after the exposure change runs on both branches, before powerline
                // and sharpness are touched.
                Delay(20);
              
            }
            #endregion

            if (cam.Powerline.Support == (int)SupportStatus.Support)
            {
                // Index 0 is always selected here. The generic route instead chooses between 0 and
                // 1.
                videoparam.CbPowerline.SelectedIndex = 0;
            }

            if (cam.Sharpness.Support == (int)SupportStatus.Support)
            {
                videoparam.TeSharpeness.Value = cam.Sharpness.DefalutVal;
                TeSharpeness_ValueChaned(videoparam.TeSharpeness, null);
            }
            // Thread.Sleep blocks the UI thread for 20 ms, and only for wireless cameras.
            if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(20);
            if (cam.Gamma.Support == (int)SupportStatus.Support)
            {
                videoparam.TeGamma.Value = cam.Gamma.DefalutVal;
                TeGamma_ValueChaned(videoparam.TeGamma, null);
            }

            // Brightness v2500/v3500
            if (cam.Brightness.Support == (int)SupportStatus.Support)
            {
                // The brightness default goes straight into the camera property. No slider is
                // updated and no handler is called for it.
                cam.Brightness.Val = cam.Brightness.DefalutVal;
            }

            if (cam.Gain.Support == (int)SupportStatus.Support)
            {
                // In this route the TeBrightness slider carries the Gain default and is applied
                // through the brightness handler. The generic route uses TeGain for gain instead.
                videoparam.TeBrightness.Value = cam.Gain.DefalutVal;
                TeBrightness_ValueChaned(videoparam.TeBrightness, null);
            }
        }

        /// <summary>
        /// Reset button handler. It returns if no camera is selected or the user declines, and
        /// otherwise dispatches to one of the reset routes.
        /// </summary>
        private void defaultvideoparma_Click(object sender, EventArgs e)
        {
            var cam = this.frame.SelectedCam;
            if (cam == null) return;
            // OK continues, while None, Cancel and No return. There is no default case, so any
            // other returned value also leaves the switch and carries on with the reset.
            switch (this.MsgFromIni2((int)MsgType.確定要預設亮度調整值))
            {
                case (int)MsgBtn.OK:
                    break;
                case (int)MsgBtn.None:
                case (int)MsgBtn.Cancel:
                case (int)MsgBtn.No:
                    return;

            }
            var videoparm = frame.VideoParam;

            // The first matching route wins. A camera in this identifier list uses
            // bt_660DefaultVideoParm even if it would also meet the G3 or 1200 conditions.
            if (frame.SelectedCam.IsDevice("0603", "8612") ||
                frame.SelectedCam.IsDevice("04f2", "9507") ||
                frame.SelectedCam.IsDevice("04f2", "3500") ||
                frame.SelectedCam.IsDevice("04f2", "3501") ||
                frame.SelectedCam.IsDevice("04f2", "3502") ||
                frame.SelectedCam.IsDevice("04f2", "3503") ||
                frame.SelectedCam.IsDevice("0603", "4054") ||
                frame.SelectedCam.IsDevice("0603", "4050") ||
                frame.SelectedCam.IsDevice("0603", "4052") ||
                frame.SelectedCam.IsDevice("0603", "4060") ||
                frame.SelectedCam.IsDevice("0603", "4061") ||
                frame.SelectedCam.IsDevice("0603", "4062") ||
                frame.SelectedCam.IsDevice("0603", "4063") ||
                frame.SelectedCam.IsDevice("0603", "4064") ||
                frame.SelectedCam.IsDevice("0603", "4065") ||
                frame.SelectedCam.IsDevice("0603", "4090") ||

                frame.SelectedCam.IsDevice("0603", "0300"))
            {
                this.bt_660DefaultVideoParm();
            }
            else if (IsG3_FW && !Is_1200UsbCamera) // 20240403 - G3 HW，且fw需為g3版
            {
                    this.bt_G3_DefaultVideoParm();


            }

            else if (Is_1200UsbCamera)
            {

                this.bt_1200USBCamera_DefaultVideoParm();

            }
            else
            {              
                // Generic route. For wireless cameras a 200 ms sleep precedes each of the 11
                // property blocks, which adds up to 11 × 200 = 2200 ms of blocked UI.
                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                if (cam.Brightness.Support == (int)SupportStatus.Support)
                {
                    // Range is set from the camera's Min/Max before Value, so the default is
                    // placed within the camera's reported range. The handler then applies it to
                    // the camera.
                    videoparm.TeBrightness.Max = cam.Brightness.Max;
                    videoparm.TeBrightness.Min = cam.Brightness.Min;
                    videoparm.TeBrightness.Value = cam.Brightness.DefalutVal;
                    TeBrightness_ValueChaned(videoparm.TeBrightness, null);
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                if (cam.Contrast.Support == (int)SupportStatus.Support)
                {
                    videoparm.TeContrast.Max = cam.Contrast.Max;
                    videoparm.TeContrast.Min = cam.Contrast.Min;
                    videoparm.TeContrast.Value = cam.Contrast.DefalutVal;
                    TeContrast_ValueChaned(videoparm.TeContrast, null);
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                if (cam.Saturation.Support == (int)SupportStatus.Support)
                {
                    videoparm.TeSaturation.Max = cam.Saturation.Max;
                    videoparm.TeSaturation.Min = cam.Saturation.Min;
                    videoparm.TeSaturation.Value = cam.Saturation.DefalutVal;
                    TeSaturation_ValueChaned(videoparm.TeSaturation, null);

                    // Runs after the handler has applied the default. For a wireless camera
                    // reporting a default of 32, the camera value is then overwritten to 33 while
                    // the slider still shows 32.
                    if (frame.SelectedCam.IsDevice("wireless", "cam"))
                    {
                        if (cam.Saturation.DefalutVal == 32)
                        {
                                cam.Saturation.Val = 33;
                        }
                    }
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                    if (cam.WhiteBalance.Support == (int)SupportStatus.Support)
                    {
                        if (this.frame.SelectedCam.IsDevice("wireless", "cam"))
                        {
                            videoparm.TeWb.Max = cam.WhiteBalance.Max;
                            videoparm.TeWb.Min = cam.WhiteBalance.Min;

                            // On wireless cameras TeWb_ValueChaned is detached while the default
                            // is assigned. The other branch assigns Value with the handler
                            // attached and makes no explicit handler call.
                            videoparm.TeWb.TrackValueChaned -= TeWb_ValueChaned;
                            videoparm.TeWb.Value = cam.WhiteBalance.DefalutVal;
                            videoparm.TeWb.TrackValueChaned += TeWb_ValueChaned;

                            // Flag 1 plus a checked CkWb selects automatic white balance. The next
                            // line then disables the manual slider, because Enabled is the inverse
                            // of Checked.
                            cam.WhiteBalance.Flag = 1;
                            videoparm.CkWb.Checked = true;
                            videoparm.TeWb.Enabled = !videoparm.CkWb.Checked;
                        }
                        else
                        {
                            videoparm.TeWb.Max = cam.WhiteBalance.Max;
                            videoparm.TeWb.Min = cam.WhiteBalance.Min;
                            videoparm.TeWb.Value = cam.WhiteBalance.DefalutVal;
                            cam.WhiteBalance.Flag = 1;
                            videoparm.CkWb.Checked = true;
                            videoparm.TeWb.Enabled = !videoparm.CkWb.Checked;
                        }

                    }


                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                    if (cam.Exposure.Support == (int)SupportStatus.Support)
                    {
                        if (this.frame.SelectedCam.IsDevice("wireless", "cam"))
                        {

                            // Wireless cameras ignore the camera's reported exposure range and
                            // default. The slider is fixed to 1..16 with value 6, assigned while
                            // TeExposure_ValueChaned is detached.
                            videoparm.TeExposure.Max = 16;
                            videoparm.TeExposure.Min = 1;

                            videoparm.TeExposure.TrackValueChaned -= TeExposure_ValueChaned;
                            videoparm.TeExposure.Value = 6;
                            videoparm.TeExposure.TrackValueChaned += TeExposure_ValueChaned;


                            cam.Exposure.Flag = 1;

                        }
                        else
                        {
                            videoparm.TeExposure.Max = cam.Exposure.Max;
                            videoparm.TeExposure.Min = cam.Exposure.Min;
                            videoparm.TeExposure.Value = cam.Exposure.DefalutVal;

                            cam.Exposure.Flag = 1;

                        }
                        // Both branches end with automatic exposure checked and the manual
                        // exposure slider disabled.
                        videoparm.CkExposure.Checked = true;
                        videoparm.TeExposure.Enabled = !videoparm.CkExposure.Checked;

                    }

              

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);


                if (cam.Focus.Support == (int)SupportStatus.Support)
                {
                    videoparm.Teautoaf.Max = cam.Focus.Max;
                    videoparm.Teautoaf.Min = cam.Focus.Min;
                    videoparm.Teautoaf.Value = cam.Focus.DefalutVal;
                    // Focus default is applied through its handler, then autofocus is checked,
                    // which disables the manual focus slider.
                    Teautoaf_ValueChaned(videoparm.Teautoaf, null);
                    videoparm.Ckautoaf.Checked = true;
                    videoparm.Teautoaf.Enabled = !videoparm.Ckautoaf.Checked;
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                if (cam.Powerline.Support == (int)SupportStatus.Support)
                {
                    // The powerline index depends on the running application's product name: index
                    // 1 when it matches this literal, otherwise index 0.
                    if (System.Windows.Forms.Application.ProductName == "Proscope Capture")
                    {
                        videoparm.CbPowerline.SelectedIndex = 1;
                    }
                    else
                    {
                        videoparm.CbPowerline.SelectedIndex = 0;
                    }
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                if (cam.BacklightCompensation.Support == (int)SupportStatus.Support)
                {
                    videoparm.TeBacklightComp.Max = cam.BacklightCompensation.Max;
                    videoparm.TeBacklightComp.Min = cam.BacklightCompensation.Min;
                    videoparm.TeBacklightComp.Value = cam.BacklightCompensation.DefalutVal;
                    TeBacklightComp_ValueChaned(videoparm.TeBacklightComp, null);
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                if (cam.Sharpness.Support == (int)SupportStatus.Support)
                {
                    videoparm.TeSharpeness.Max = cam.Sharpness.Max;
                    videoparm.TeSharpeness.Min = cam.Sharpness.Min;
                    videoparm.TeSharpeness.Value = cam.Sharpness.DefalutVal;
                    TeSharpeness_ValueChaned(videoparm.TeSharpeness, null);
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                // Here gain has its own slider, TeGain, unlike the 1200 route where the gain
                // default goes into TeBrightness.
                if (cam.Gain.Support == (int)SupportStatus.Support)
                {
                    videoparm.TeGain.Max = cam.Gain.Max;
                    videoparm.TeGain.Min = cam.Gain.Min;
                    videoparm.TeGain.Value = cam.Gain.DefalutVal;
                    TeGain_ValueChaned(videoparm.TeGain, null);
                }

                if (this.frame.SelectedCam.IsDevice("wireless", "cam")) System.Threading.Thread.Sleep(200);
                // Gamma is the last block; nothing runs after it in the generic route.
                if (cam.Gamma.Support == (int)SupportStatus.Support)
                {
                    videoparm.TeGamma.Max = cam.Gamma.Max;
                    videoparm.TeGamma.Min = cam.Gamma.Min;
                    videoparm.TeGamma.Value = cam.Gamma.DefalutVal;
                    TeGamma_ValueChaned(videoparm.TeGamma, null);
                }
            }

          

        }




        /// <summary>
        /// Trims the working set of every running process.
        /// </summary>
        public static void New_ClearMemory()
        {
            // Takes a snapshot of the processes running when the method is called.
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
            for (int i = 0; i < ps.Length; i++)
            {
                // Reading Handle or trimming can throw for processes that cannot be opened or have
                // already exited. The empty catch skips such a process and the loop moves on to
                // the next one.
                try
                {
                    EmptyWorkingSet(ps[i].Handle);
                }
                catch
                {
                }
            }
        }

        #endregion
    }
}
