/*
 * Pushes one of three stored sets of image settings to the selected camera and mirrors them into
 * the video parameter panel. The method first decides whether to overwrite the working values with
 * their defaults. It then picks a set by workmod_Val, which on the xw32 path is read back from the
 * camera itself. Each set writes gain, contrast, saturation, sharpness, exposure, red/blue
 * balance, brightness and gamma. Panel handlers are detached around each programmatic update so
 * the panel does not call back into the camera. Several camera reads depend on an Aperture write
 * made just before them, so step order matters throughout.
 */
using System;
using System.Windows.Forms;

namespace Veltetec
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainForm : Veltetec.KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Takes no arguments and returns nothing: everything comes from fields on the form
        /// (IsG3_FW, is_wx32, workmod_Val, the G3_* and xw32_* value sets) and from
        /// frame.SelectedCam. There are two phases. The first phase optionally resets stored values
        /// to defaults. The second phase writes the chosen set to the camera and to videoParam. The
        /// result is visible only as camera state and panel control state.
        /// </summary>
        public void write_G3_xw32_val()
        {
            // Defaults are loaded when the camera's VID/PID differs from the saved one, or when
            // video parameters are not being saved. Only when both IsSameVIDPID and
            // IsSaveVideoParam are true are the stored values kept and reapplied unchanged.
            if (!frame.IsSameVIDPID || !frame.IsSaveVideoParam)
            {
                // On G3 firmware without the xw32 flag, only the G3_* sets are reset; the xw32_*
                // fields are left as they were. When IsG3_FW is false, neither branch runs and
                // nothing is reset.
                if (IsG3_FW && !is_wx32)
                {
                    // The reset covers brightness, contrast, saturation, sharpness, gamma, gain
                    // and the two auto flags for each set. Exposure and the R/B balance values are
                    // not touched here, so those keep whatever they already held.
                    G3_GongYe_Brightness_Val = G3_GongYe_Brightness_DefalutVal;
                    G3_GongYe_Contrast_Val = G3_GongYe_Contrast_DefalutVal;
                    G3_GongYe_Saturation_Val = G3_GongYe_Saturation_DefalutVal;
                    G3_GongYe_Sharpness_Val = G3_GongYe_Sharpness_DefalutVal;
                    G3_GongYe_Gamma_Val = G3_GongYe_Gamma_DefalutVal;
                    G3_GongYe_Gain_Val = G3_GongYe_Gain_DefalutVal;
                    // Both the default and the working auto-white-balance flag are forced to true.
                    // A later reset therefore also comes back to auto mode, whatever the default
                    // had been.
                    G3_GongYe_autoWhiteBalance_DefalutVal = true;
                    G3_GongYe_autoWhiteBalance_Val = true;
                    G3_GongYe_autoExposure_DefalutVal = true;
                    G3_GongYe_autoExposure_Val = true;
                    // Same reset for the second set, which is applied when workmod_Val is 1.
                    G3_ShenWu_Brightness_Val = G3_ShenWu_Brightness_DefalutVal;
                    G3_ShenWu_Contrast_Val = G3_ShenWu_Contrast_DefalutVal;
                    G3_ShenWu_Saturation_Val = G3_ShenWu_Saturation_DefalutVal;
                    G3_ShenWu_Sharpness_Val = G3_ShenWu_Sharpness_DefalutVal;
                    G3_ShenWu_Gamma_Val = G3_ShenWu_Gamma_DefalutVal;
                    G3_ShenWu_Gain_Val = G3_ShenWu_Gain_DefalutVal;
                    G3_ShenWu_autoWhiteBalance_DefalutVal = true;
                    G3_ShenWu_autoWhiteBalance_Val = true;
                    G3_ShenWu_autoExposure_DefalutVal = true;
                    G3_ShenWu_autoExposure_Val = true;
                    // Same reset for the third set, which is applied when workmod_Val is 2.
                    G3_ShenWu_2_Brightness_Val = G3_ShenWu_2_Brightness_DefalutVal;
                    G3_ShenWu_2_Contrast_Val = G3_ShenWu_2_Contrast_DefalutVal;
                    G3_ShenWu_2_Saturation_Val = G3_ShenWu_2_Saturation_DefalutVal;
                    G3_ShenWu_2_Sharpness_Val = G3_ShenWu_2_Sharpness_DefalutVal;
                    G3_ShenWu_2_Gamma_Val = G3_ShenWu_2_Gamma_DefalutVal;
                    G3_ShenWu_2_Gain_Val = G3_ShenWu_2_Gain_DefalutVal;
                    G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                    G3_ShenWu_2_autoWhiteBalance_Val = true;
                    G3_ShenWu_2_autoExposure_DefalutVal = true;
                    G3_ShenWu_2_autoExposure_Val = true;

                }
                else if (IsG3_FW && is_wx32)
                {
                    // The chained assignment runs right to left: the xw32 default goes into the
                    // xw32 working value, and that same value into the G3 working value. After
                    // this block both sets hold identical numbers, so either phase-two path would
                    // apply the same settings.
                    G3_GongYe_Brightness_Val = xw32_GongYe_Brightness_Val = xw32_GongYe_Brightness_DefalutVal;
                    G3_GongYe_Contrast_Val = xw32_GongYe_Contrast_Val = xw32_GongYe_Contrast_DefalutVal;
                    G3_GongYe_Saturation_Val = xw32_GongYe_Saturation_Val = xw32_GongYe_Saturation_DefalutVal;
                    G3_GongYe_Sharpness_Val = xw32_GongYe_Sharpness_Val = xw32_GongYe_Sharpness_DefalutVal;
                    G3_GongYe_Gamma_Val = xw32_GongYe_Gamma_Val = xw32_GongYe_Gamma_DefalutVal;
                    G3_GongYe_Gain_Val = xw32_GongYe_Gain_Val = xw32_GongYe_Gain_DefalutVal;
                    // Here the chain starts from the literal true, so the xw32 default, the xw32
                    // working flag and the G3 working flag all end up true together.
                    G3_GongYe_autoWhiteBalance_Val = xw32_GongYe_autoWhiteBalance_Val = xw32_GongYe_autoWhiteBalance_DefalutVal = true;
                    G3_GongYe_autoExposure_Val = xw32_GongYe_autoExposure_Val = xw32_GongYe_autoExposure_DefalutVal = true;

                    // Same pattern for the set used when workmod_Val is 1; the G3 copy mirrors the
                    // xw32 default.
                    G3_ShenWu_Brightness_Val = xw32_ShenWu_Brightness_Val = xw32_ShenWu_Brightness_DefalutVal;
                    G3_ShenWu_Contrast_Val = xw32_ShenWu_Contrast_Val = xw32_ShenWu_Contrast_DefalutVal;
                    G3_ShenWu_Saturation_Val = xw32_ShenWu_Saturation_Val = xw32_ShenWu_Saturation_DefalutVal;
                    G3_ShenWu_Sharpness_Val = xw32_ShenWu_Sharpness_Val = xw32_ShenWu_Sharpness_DefalutVal;
                    G3_ShenWu_Gamma_Val = xw32_ShenWu_Gamma_Val = xw32_ShenWu_Gamma_DefalutVal;
                    G3_ShenWu_Gain_Val = xw32_ShenWu_Gain_Val = xw32_ShenWu_Gain_DefalutVal;
                    G3_ShenWu_autoWhiteBalance_Val = xw32_ShenWu_autoWhiteBalance_Val = xw32_ShenWu_autoWhiteBalance_DefalutVal = true;
                    G3_ShenWu_autoExposure_Val = xw32_ShenWu_autoExposure_Val = xw32_ShenWu_autoExposure_DefalutVal = true;

                    // Same pattern for the set used when workmod_Val is 2.
                    G3_ShenWu_2_Brightness_Val = xw32_ShenWu_2_Brightness_Val = xw32_ShenWu_2_Brightness_DefalutVal;
                    G3_ShenWu_2_Contrast_Val = xw32_ShenWu_2_Contrast_Val = xw32_ShenWu_2_Contrast_DefalutVal;
                    G3_ShenWu_2_Saturation_Val = xw32_ShenWu_2_Saturation_Val = xw32_ShenWu_2_Saturation_DefalutVal;
                    G3_ShenWu_2_Sharpness_Val = xw32_ShenWu_2_Sharpness_Val = xw32_ShenWu_2_Sharpness_DefalutVal;
                    G3_ShenWu_2_Gamma_Val = xw32_ShenWu_2_Gamma_Val = xw32_ShenWu_2_Gamma_DefalutVal;
                    G3_ShenWu_2_Gain_Val = xw32_ShenWu_2_Gain_Val = xw32_ShenWu_2_Gain_DefalutVal;
                    G3_ShenWu_2_autoWhiteBalance_Val = xw32_ShenWu_2_autoWhiteBalance_Val = xw32_ShenWu_2_autoWhiteBalance_DefalutVal = true;
                    G3_ShenWu_2_autoExposure_Val = xw32_ShenWu_2_autoExposure_Val = xw32_ShenWu_2_autoExposure_DefalutVal = true;

                }
            }

            // Phase two. The test repeats the xw32 condition from phase one but does not depend on
            // the VID/PID check, so it runs whether or not defaults were just loaded. Any other
            // combination of flags, including non-G3 firmware, falls to the G3_* path in the else
            // branch.
            if (IsG3_FW && is_wx32)
            {
                // The mode is re-read from the camera only for devices that IsDevice does not
                // report as wireless camera. For those devices workmod_Val keeps its previous
                // value.
                if (!frame.SelectedCam.IsDevice("wireless", "cam"))
                {
                    //控制A4相机在线有效工作
                    frame.SelectedCam.Aperture.Val = 327770;
                    // After the Aperture write above, the value read from Pan becomes the working
                    // mode. Only 0, 1 and 2 are handled below; any other number leaves the camera
                    // and panel unchanged in this phase.
                    workmod_Val = frame.SelectedCam.Pan.Val;
                }

                // Mode 0 applies the first xw32 set.
                if (workmod_Val == 0)
                {

                    // The brightness slider is driven from the camera's Gain property, not from
                    // Brightness. The chained assignment gives the slider the stored value itself,
                    // not a value read back from the camera, so a camera that clamps the value can
                    // differ from what the slider shows.
                    videoParam.TeBrightness.Value = frame.SelectedCam.Gain.Val = xw32_GongYe_Gain_Val;
                    videoParam.TeContrast.Value = frame.SelectedCam.Contrast.Val = xw32_GongYe_Contrast_Val;
                    videoParam.TeSaturation.Value = frame.SelectedCam.Saturation.Val = xw32_GongYe_Saturation_Val;
                    videoParam.TeSharpeness.Value = frame.SelectedCam.Sharpness.Val = xw32_GongYe_Sharpness_Val;


                    // A false auto flag means manual exposure: the camera gets an explicit
                    // exposure value and the panel's checkbox is cleared.
                    if (!xw32_GongYe_autoExposure_Val)
                    {
                        // The CheckedChanged handler is removed before the checkbox is changed and
                        // re-added straight after. Without this, setting Checked would run
                        // CkExposure_CheckedChanged and push a mode change back to the camera in
                        // the middle of this sequence.
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        // Flag 2 is used in this manual branch and Flag 1 in the auto branch
                        // below; the checkbox state is kept in step with it.
                        frame.SelectedCam.Exposure.Flag = 2;
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        // The slider range is read from the camera. The Pan value read right after
                        // writing 368720 to Aperture becomes the minimum, and the one read after
                        // 409680 becomes the maximum. Each Aperture write must stay immediately
                        // before its Pan read.
                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        //控制A4相机在线有效工作
                        frame.SelectedCam.Aperture.Val = 80;
                        // Pan is first set to 0 under the same Aperture value. After a 10 ms
                        // Delay, the stored exposure is written the same way, so the camera always
                        // receives the zero before the real value.
                        frame.SelectedCam.Pan.Val = 0;
                        Delay(10);

                        frame.SelectedCam.Aperture.Val = 80;
                        // The Aperture value is written again before the second Pan write instead
                        // of being relied on from the earlier step. A Pan write here always
                        // follows its own Aperture write.
                        frame.SelectedCam.Pan.Val = xw32_GongYe_Exposure_Val;
                        // The slider's TrackValueChaned handler is detached while its Value is
                        // set. Without this, TeExposure_ValueChaned would fire and write the
                        // exposure to the camera a second time.
                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = xw32_GongYe_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }
                    else
                    {
                        // In auto exposure, the checkbox is set without firing its handler, and
                        // the slider range is refreshed and its position restored from the stored
                        // exposure. No exposure value is written to the camera, so the camera's
                        // own auto control stays in charge.
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = xw32_GongYe_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }

                    // Manual red/blue gains are written only when auto white balance is off. With
                    // auto on, the WhiteBalance flag and the R/B sliders are left exactly as they
                    // were.
                    if (!xw32_GongYe_autoWhiteBalance_Val)
                    {
                        // Skipped entirely for one product name, so for that build manual white
                        // balance is not applied even with the auto flag false.
                        if (Application.ProductName != "JCAM")
                        {
                            // The flag is set to 2 before any reads, and the R/B slider handlers
                            // are detached before their ranges change. Changing Min or Max then
                            // cannot trigger TeR_G3_ValueChaned or TeB_G3_ValueChaned.
                            frame.SelectedCam.WhiteBalance.Flag = 2;//G3 VID&PID有可能已保存2
                            videoParam.TeR.TrackValueChaned -= new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned -= new System.EventHandler(this.TeB_G3_ValueChaned);
                            // One Aperture write gives both limits: Pan is read as the red limit
                            // and Tilt as the blue limit. The first pair of reads sets the
                            // minimums and the second pair the maximums.
                            frame.SelectedCam.Aperture.Val = 368680;
                            videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                            frame.SelectedCam.Aperture.Val = 409640;
                            videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                            //控制A4相机在线有效工作
                            frame.SelectedCam.Aperture.Val = 40;
                            // Red and blue are each written under their own Aperture write of 40.
                            // Red goes through Pan and blue through Tilt, the same pairing used
                            // for the range reads. The sliders' positions are not updated here,
                            // only their ranges.
                            frame.SelectedCam.Pan.Val = xw32_GongYe_R_Val;
                            frame.SelectedCam.Aperture.Val = 40;
                            frame.SelectedCam.Tilt.Val = xw32_GongYe_B_Val;


                            // Handlers are reattached only inside this branch, matching the detach
                            // above. Moving them outside the product-name check would add a
                            // duplicate subscription whenever the detach was skipped.
                            videoParam.TeR.TrackValueChaned += new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned += new System.EventHandler(this.TeB_G3_ValueChaned);
                        }
                    }

                    // Brightness goes to the camera only. The panel's brightness slider already
                    // shows the gain value, so there is no separate control to update for this.
                    frame.SelectedCam.Brightness.Val = xw32_GongYe_Brightness_Val;
                    // Gamma is written to the camera first, then to the slider with its handler
                    // detached. This keeps TeGamma_ValueChaned from sending the same value to the
                    // camera again.
                    videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                    frame.SelectedCam.Gamma.Val = xw32_GongYe_Gamma_Val;

                    videoParam.TeGamma.Value = xw32_GongYe_Gamma_Val;
                    videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                }
                else if (workmod_Val == 1)
                {

                    // Mode 1 repeats the mode 0 sequence step for step with the second xw32 set.
                    // Changes to the mode 0 order (handler detach, Aperture before Pan/Tilt, zero
                    // then Delay) apply here too.
                    videoParam.TeBrightness.Value = frame.SelectedCam.Gain.Val = xw32_ShenWu_Gain_Val;
                    videoParam.TeContrast.Value = frame.SelectedCam.Contrast.Val = xw32_ShenWu_Contrast_Val;
                    videoParam.TeSaturation.Value = frame.SelectedCam.Saturation.Val = xw32_ShenWu_Saturation_Val;
                    videoParam.TeSharpeness.Value = frame.SelectedCam.Sharpness.Val = xw32_ShenWu_Sharpness_Val;


                    // Manual exposure for the second set: checkbox cleared with Flag 2, the range
                    // read, then the 0 value, a 10 ms wait and the stored xw32_ShenWu exposure.
                    if (!xw32_ShenWu_autoExposure_Val)
                    {
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 2;
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        //控制A4相机在线有效工作
                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = 0;
                        // The wait sits between the zero write and the real exposure write, as in
                        // mode 0. Removing it would send the two Pan writes back to back.
                        Delay(10);

                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = xw32_ShenWu_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = xw32_ShenWu_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }
                    else
                    {
                        // Auto exposure for the second set only restores the slider's range and
                        // position; no exposure value reaches the camera.
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);

                        videoParam.TeExposure.Value = xw32_ShenWu_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }

                    // Manual R/B for the second set, skipped when auto white balance is on or for
                    // the excluded product name.
                    if (!xw32_ShenWu_autoWhiteBalance_Val)
                    {
                        if (Application.ProductName != "JCAM")
                        {
                            frame.SelectedCam.WhiteBalance.Flag = 2;//G3 VID&PID有可能已保存2
                            videoParam.TeR.TrackValueChaned -= new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned -= new System.EventHandler(this.TeB_G3_ValueChaned);
                            frame.SelectedCam.Aperture.Val = 368680;
                            videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                            frame.SelectedCam.Aperture.Val = 409640;
                            videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                            //控制A4相机在线有效工作

                            frame.SelectedCam.Aperture.Val = 40;
                            // Stored red and blue for the second set go to Pan and Tilt, each
                            // after its own Aperture write of 40.
                            frame.SelectedCam.Pan.Val = xw32_ShenWu_R_Val;
                            frame.SelectedCam.Aperture.Val = 40;
                            frame.SelectedCam.Tilt.Val = xw32_ShenWu_B_Val;

                            videoParam.TeR.TrackValueChaned += new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned += new System.EventHandler(this.TeB_G3_ValueChaned);
                        }
                    }

                    // Brightness and gamma close out mode 1 in the same order as mode 0: camera
                    // brightness, then camera gamma, then the gamma slider with its handler
                    // detached.
                    frame.SelectedCam.Brightness.Val = xw32_ShenWu_Brightness_Val;
                    videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                    frame.SelectedCam.Gamma.Val = xw32_ShenWu_Gamma_Val;

                    videoParam.TeGamma.Value = xw32_ShenWu_Gamma_Val;
                    videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                }
                else if (workmod_Val == 2)
                {
                    // Mode 2 applies the third xw32 set through the identical sequence.
                    videoParam.TeBrightness.Value = frame.SelectedCam.Gain.Val = xw32_ShenWu_2_Gain_Val;
                    videoParam.TeContrast.Value = frame.SelectedCam.Contrast.Val = xw32_ShenWu_2_Contrast_Val;
                    videoParam.TeSaturation.Value = frame.SelectedCam.Saturation.Val = xw32_ShenWu_2_Saturation_Val;
                    videoParam.TeSharpeness.Value = frame.SelectedCam.Sharpness.Val = xw32_ShenWu_2_Sharpness_Val;


                    // Manual exposure for the third set, including the zero write and 10 ms Delay
                    // before the stored value.
                    if (!xw32_ShenWu_2_autoExposure_Val)
                    {
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 2;
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        //控制A4相机在线有效工作
                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = 0;
                        Delay(10);

                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = xw32_ShenWu_2_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = xw32_ShenWu_2_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }
                    else
                    {
                        // Auto exposure for the third set: checkbox set to true with Flag 1, range
                        // refreshed, slider positioned from the stored value without its handler.
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;


                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = xw32_ShenWu_2_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }

                    // Manual white balance for the third set, guarded the same way as the other
                    // modes.
                    if (!xw32_ShenWu_2_autoWhiteBalance_Val)
                    {
                        if (Application.ProductName != "JCAM")
                        {
                            frame.SelectedCam.WhiteBalance.Flag = 2;//G3 VID&PID有可能已保存2
                            videoParam.TeR.TrackValueChaned -= new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned -= new System.EventHandler(this.TeB_G3_ValueChaned);
                            frame.SelectedCam.Aperture.Val = 368680;
                            videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                            frame.SelectedCam.Aperture.Val = 409640;
                            videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                            //控制A4相机在线有效工作

                            frame.SelectedCam.Aperture.Val = 40;
                            // Red through Pan and blue through Tilt for the third set, each
                            // preceded by the Aperture write of 40.
                            frame.SelectedCam.Pan.Val = xw32_ShenWu_2_R_Val;
                            frame.SelectedCam.Aperture.Val = 40;
                            frame.SelectedCam.Tilt.Val = xw32_ShenWu_2_B_Val;

                            videoParam.TeR.TrackValueChaned += new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned += new System.EventHandler(this.TeB_G3_ValueChaned);
                        }
                    }

                    // Brightness and gamma for the third set, finishing the xw32 path.
                    frame.SelectedCam.Brightness.Val = xw32_ShenWu_2_Brightness_Val;
                    videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                    frame.SelectedCam.Gamma.Val = xw32_ShenWu_2_Gamma_Val;

                    videoParam.TeGamma.Value = xw32_ShenWu_2_Gamma_Val;
                    videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                }

            }
            else
            {
                // This path covers every case that is not G3 firmware with xw32. It does not
                // re-read the mode from the camera, so it uses whatever workmod_Val already holds.
                // It takes the G3_* values, which on this path may have just been reset to
                // defaults in phase one.
                if (workmod_Val == 0)
                {
                    // Same gain-into-brightness-slider pairing as on the xw32 path, here fed from
                    // the first G3 set.
                    videoParam.TeBrightness.Value = frame.SelectedCam.Gain.Val = G3_GongYe_Gain_Val;
                    videoParam.TeContrast.Value = frame.SelectedCam.Contrast.Val = G3_GongYe_Contrast_Val;
                    videoParam.TeSaturation.Value = frame.SelectedCam.Saturation.Val = G3_GongYe_Saturation_Val;
                    videoParam.TeSharpeness.Value = frame.SelectedCam.Sharpness.Val = G3_GongYe_Sharpness_Val;


                    // Manual exposure from G3_GongYe_Exposure_Val, with the same handler detach,
                    // range reads and zero-then-Delay write.
                    if (!G3_GongYe_autoExposure_Val)
                    {
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 2;
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        //控制A4相机在线有效工作
                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = 0;
                        // Keeps the same 10 ms gap between the two Pan writes as the xw32 path.
                        Delay(10);

                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = G3_GongYe_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = G3_GongYe_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }
                    else
                    {
                        // Auto exposure for the first G3 set only restores the slider's range and
                        // position.
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = G3_GongYe_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }

                    // Manual R/B for the first G3 set, again skipped for the excluded product
                    // name.
                    if (!G3_GongYe_autoWhiteBalance_Val)
                    {
                        if (Application.ProductName != "JCAM")
                        {
                            frame.SelectedCam.WhiteBalance.Flag = 2;//G3 VID&PID有可能已保存2
                            videoParam.TeR.TrackValueChaned -= new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned -= new System.EventHandler(this.TeB_G3_ValueChaned);
                            frame.SelectedCam.Aperture.Val = 368680;
                            videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                            frame.SelectedCam.Aperture.Val = 409640;
                            videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                            //控制A4相机在线有效工作
                            frame.SelectedCam.Aperture.Val = 40;
                            // G3 red and blue go out through Pan and Tilt, each after its own
                            // Aperture write.
                            frame.SelectedCam.Pan.Val = G3_GongYe_R_Val;
                            frame.SelectedCam.Aperture.Val = 40;
                            frame.SelectedCam.Tilt.Val = G3_GongYe_B_Val;

                            videoParam.TeR.TrackValueChaned += new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned += new System.EventHandler(this.TeB_G3_ValueChaned);
                        }
                    }

                    // Brightness to the camera, then gamma to camera and slider with the slider
                    // handler detached.
                    frame.SelectedCam.Brightness.Val = G3_GongYe_Brightness_Val;
                    videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                    frame.SelectedCam.Gamma.Val = G3_GongYe_Gamma_Val;

                    videoParam.TeGamma.Value = G3_GongYe_Gamma_Val;
                    videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                }
                else if (workmod_Val == 1)
                {
                    // Mode 1 on the G3 path uses the second G3 set through the same steps.
                    videoParam.TeBrightness.Value = frame.SelectedCam.Gain.Val = G3_ShenWu_Gain_Val;
                    videoParam.TeContrast.Value = frame.SelectedCam.Contrast.Val = G3_ShenWu_Contrast_Val;
                    videoParam.TeSaturation.Value = frame.SelectedCam.Saturation.Val = G3_ShenWu_Saturation_Val;
                    videoParam.TeSharpeness.Value = frame.SelectedCam.Sharpness.Val = G3_ShenWu_Sharpness_Val;


                    // Manual exposure for the second G3 set, written as 0 first and then the
                    // stored value after the delay.
                    if (!G3_ShenWu_autoExposure_Val)
                    {
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 2;
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        //控制A4相机在线有效工作
                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = 0;
                        Delay(10);

                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = G3_ShenWu_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = G3_ShenWu_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }
                    else
                    {
                        // Auto exposure for the second G3 set: slider range and position only, no
                        // camera exposure write.
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);

                        videoParam.TeExposure.Value = G3_ShenWu_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }

                    // Manual white balance for the second G3 set under the same guards.
                    if (!G3_ShenWu_autoWhiteBalance_Val)
                    {
                        if (Application.ProductName != "JCAM")
                        {
                            frame.SelectedCam.WhiteBalance.Flag = 2;//G3 VID&PID有可能已保存2
                            videoParam.TeR.TrackValueChaned -= new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned -= new System.EventHandler(this.TeB_G3_ValueChaned);
                            frame.SelectedCam.Aperture.Val = 368680;
                            videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                            frame.SelectedCam.Aperture.Val = 409640;
                            videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                            //控制A4相机在线有效工作

                            frame.SelectedCam.Aperture.Val = 40;
                            // Red via Pan and blue via Tilt for the second G3 set.
                            frame.SelectedCam.Pan.Val = G3_ShenWu_R_Val;
                            frame.SelectedCam.Aperture.Val = 40;
                            frame.SelectedCam.Tilt.Val = G3_ShenWu_B_Val;

                            videoParam.TeR.TrackValueChaned += new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned += new System.EventHandler(this.TeB_G3_ValueChaned);
                        }
                    }

                    // Brightness and gamma for the second G3 set, in the same order as the other
                    // modes.
                    frame.SelectedCam.Brightness.Val = G3_ShenWu_Brightness_Val;
                    videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                    frame.SelectedCam.Gamma.Val = G3_ShenWu_Gamma_Val;

                    videoParam.TeGamma.Value = G3_ShenWu_Gamma_Val;
                    videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                }
                else if (workmod_Val == 2)
                {
                    // Mode 2 on the G3 path uses the third G3 set. Like every branch, it leaves
                    // the panel in the same state: each handler detached here is reattached before
                    // the method returns.
                    videoParam.TeBrightness.Value = frame.SelectedCam.Gain.Val = G3_ShenWu_2_Gain_Val;
                    videoParam.TeContrast.Value = frame.SelectedCam.Contrast.Val = G3_ShenWu_2_Contrast_Val;
                    videoParam.TeSaturation.Value = frame.SelectedCam.Saturation.Val = G3_ShenWu_2_Saturation_Val;
                    videoParam.TeSharpeness.Value = frame.SelectedCam.Sharpness.Val = G3_ShenWu_2_Sharpness_Val;


                    // Manual exposure for the third G3 set, with the zero write, the 10 ms delay
                    // and then the stored value.
                    if (!G3_ShenWu_2_autoExposure_Val)
                    {
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 2;
                        videoParam.CkExposure.Checked = false;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;

                        //控制A4相机在线有效工作
                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = 0;
                        Delay(10);

                        frame.SelectedCam.Aperture.Val = 80;
                        frame.SelectedCam.Pan.Val = G3_ShenWu_2_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = G3_ShenWu_2_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }
                    else
                    {
                        // Auto exposure for the third G3 set restores only the slider's range and
                        // position.
                        videoParam.CkExposure.CheckedChanged -= new System.EventHandler(this.CkExposure_CheckedChanged);
                        frame.SelectedCam.Exposure.Flag = 1;
                        videoParam.CkExposure.Checked = true;
                        videoParam.CkExposure.CheckedChanged += new System.EventHandler(this.CkExposure_CheckedChanged);

                        frame.SelectedCam.Aperture.Val = 368720;
                        videoParam.TeExposure.Min = frame.SelectedCam.Pan.Val;
                        frame.SelectedCam.Aperture.Val = 409680;
                        videoParam.TeExposure.Max = frame.SelectedCam.Pan.Val;


                        videoParam.TeExposure.TrackValueChaned -= new System.EventHandler(this.TeExposure_ValueChaned);
                        videoParam.TeExposure.Value = G3_ShenWu_2_Exposure_Val;
                        videoParam.TeExposure.TrackValueChaned += new System.EventHandler(this.TeExposure_ValueChaned);
                    }

                    // Manual R/B for the third G3 set, applied only with auto white balance off
                    // and outside the excluded product.
                    if (!G3_ShenWu_2_autoWhiteBalance_Val)
                    {
                        if (Application.ProductName != "JCAM")
                        {
                            frame.SelectedCam.WhiteBalance.Flag = 2;//G3 VID&PID有可能已保存2
                            videoParam.TeR.TrackValueChaned -= new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned -= new System.EventHandler(this.TeB_G3_ValueChaned);
                            frame.SelectedCam.Aperture.Val = 368680;
                            videoParam.TeR.Min = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Min = frame.SelectedCam.Tilt.Val;
                            frame.SelectedCam.Aperture.Val = 409640;
                            videoParam.TeR.Max = frame.SelectedCam.Pan.Val;
                            videoParam.TeB.Max = frame.SelectedCam.Tilt.Val;
                            //控制A4相机在线有效工作

                            frame.SelectedCam.Aperture.Val = 40;
                            // The third G3 set's red and blue go to Pan and Tilt, each after the
                            // Aperture write of 40.
                            frame.SelectedCam.Pan.Val = G3_ShenWu_2_R_Val;
                            frame.SelectedCam.Aperture.Val = 40;
                            frame.SelectedCam.Tilt.Val = G3_ShenWu_2_B_Val;

                            videoParam.TeR.TrackValueChaned += new System.EventHandler(this.TeR_G3_ValueChaned);
                            videoParam.TeB.TrackValueChaned += new System.EventHandler(this.TeB_G3_ValueChaned);
                        }
                    }

                    // Last camera writes of the method: brightness, then gamma, then the gamma
                    // slider updated with its handler detached and reattached.
                    frame.SelectedCam.Brightness.Val = G3_ShenWu_2_Brightness_Val;
                    videoParam.TeGamma.TrackValueChaned -= new System.EventHandler(this.TeGamma_ValueChaned);
                    frame.SelectedCam.Gamma.Val = G3_ShenWu_2_Gamma_Val;

                    videoParam.TeGamma.Value = G3_ShenWu_2_Gamma_Val;
                    videoParam.TeGamma.TrackValueChaned += new System.EventHandler(this.TeGamma_ValueChaned);
                }
            }
        }
    }
}
