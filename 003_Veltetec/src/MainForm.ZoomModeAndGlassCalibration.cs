/*
 * Sizes and places a video panel inside its container for a chosen zoom mode, steps a percentage
 * zoom level up or down through a table of multipliers, and sets up two dialogs: a glass
 * calibration form and a password form. SetWindowMode drives the layout path. It takes the panel's
 * current rectangle and calls SetRectZoomMode, which gets a rate from GetZoomRateFromZoomMode,
 * scales about the rectangle's centre with ZoomToAnyRate, and then centres the result in the
 * container. The two Init methods copy this form's colours, read localized text from the language
 * ini and attach the button and key handlers. The calibration OK handler checks the two text
 * fields, parses the selected camera's preview resolution and passes everything to the camera
 * window before closing the dialog.
 */
namespace Veltetec
{
    using System;
    using System.Collections.Concurrent;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region IPCAMZOOMMODE 缩放模式；
        /// <summary>
        /// The returned size is always srcSize times the mode's rate; the location from
        /// ZoomToAnyRate is then overwritten so the rectangle is centred in the container. Each
        /// half is truncated to int before subtracting, so odd sizes lose up to a pixel. Example:
        /// container 800×600, source 1600×1200, FitSize gives rate 0.5, size 800×600, location
        /// (400-400, 300-300) = (0,0).
        /// </summary>
        private RectangleF SetRectZoomMode(IPCamZoomMode zoomMode, RectangleF rectContainer,
            RectangleF rectBefore, SizeF srcSize)
        {
            float zoomRate = GetZoomRateFromZoomMode(zoomMode, srcSize, rectContainer.Size);//缩放比率
            // The centre of rectBefore is the fixed point for scaling, so a point at the middle of
            // the old view stays at the middle of the new one.
            PointF zoomOrgin = GetZoomBeforeRectOrgin(rectBefore);//缩放前的位置

            //计算缩放后的rectZoom，注意，此时rectBefore的中心点是不动的
            RectangleF rectZoom = ZoomToAnyRate(rectContainer, rectBefore, srcSize, zoomRate, zoomOrgin);

            //计算缩放后视图的左上角坐标，以便在类control中定位,使图像在框中心显示
            rectZoom.Location = new Point((int)rectContainer.Width / 2 - (int)rectZoom.Width / 2,
                   (int)rectContainer.Height / 2 - (int)rectZoom.Height / 2);
            return rectZoom;

        }
        /// <summary>
        /// Keeps origin at the same fractional position inside the new rectangle as it had inside
        /// rectBefore. Example: rectBefore (0,0,100,100), origin (50,50), src 100×100, rate 2:
        /// xPercent = 0.5, scaleWidth = 200, newX = 50 - 0.5*200 = -50, so the 200-wide result
        /// still has its centre at 50. A zero-width or zero-height rectBefore makes the float
        /// division give Infinity or NaN rather than throwing.
        /// </summary>
        public RectangleF ZoomToAnyRate(RectangleF rectContainer, RectangleF rectBefore,
            SizeF srcSize, float destZoomRate, PointF origin)
        {
            //设置新的现实大小（包含缩放值）
            float scaleWidth = srcSize.Width * destZoomRate;
            float scaleHeight = srcSize.Height * destZoomRate;

            //计算原始视图的原点在rectBefore中的XY坐标偏移量占rectBefore的XY轴的百分比
            float xPercent = (origin.X - rectBefore.X) / rectBefore.Width;
            float yPercent = (origin.Y - rectBefore.Y) / rectBefore.Height;

            //计算缩放后视图的原点
            float newX = origin.X - xPercent * scaleWidth;
            float newY = origin.Y - yPercent * scaleHeight;

            return new RectangleF(newX, newY, scaleWidth, scaleHeight);

        }
        /// <summary>
        /// Midpoint of the rectangle, computed from its edges, e.g. X 10 and Right 110 give 60.
        /// </summary>
        public PointF GetZoomBeforeRectOrgin(RectangleF rectBefore)
        {
            //取得当前视图的中心点，以中心点为基准进行缩放
            return new PointF()
            {
                X = (rectBefore.X + rectBefore.Right) / 2,
                Y = (rectBefore.Y + rectBefore.Bottom) / 2
            };
        }

        //计算出缩放比率
        private float GetZoomRateFromZoomMode(IPCamZoomMode zoomMode, SizeF srcSize, SizeF containerSize)
        {
            float srcWidth = srcSize.Width;
            float srcHeight = srcSize.Height;
            float containerWidth = containerSize.Width;
            float containerHeight = containerSize.Height;

            // Modes without "Scale" never enlarge: if the source fits on both axes they return 1,
            // otherwise they shrink by the given ratio. The "Scale" variants always use the ratio,
            // so a small source is stretched. Any mode not listed falls back to 1, the same as
            // Actual.
            switch (zoomMode)
            {
                case IPCamZoomMode.FitSize:
                    if (srcWidth <= containerWidth && srcHeight <= containerHeight)
                        return 1;

                    // Min picks the tighter axis so the whole image fits. Example: source
                    // 1920×1080, container 960×720: min(0.5, 0.667) = 0.5, giving 960×540.
                    return Math.Min(containerWidth / srcWidth, containerHeight / srcHeight);
                case IPCamZoomMode.FitSizeScale:
                    // Max fills the container on both axes and lets the image overflow on one.
                    // Same example: max(0.5, 0.667) = 0.667, giving 1280×720.
                    return Math.Max(containerWidth / srcWidth, containerHeight / srcHeight);
                case IPCamZoomMode.Actual:
                    return 1;
                case IPCamZoomMode.FitWidth:
                    // The fit check tests both axes, but the rate comes only from the width.
                    // Example: source 500×1000, container 800×600: the height overflows, so this
                    // returns 800/500 = 1.6.
                    if (srcWidth <= containerWidth && srcHeight <= containerHeight)
                        return 1;
                    return containerWidth / srcWidth;
                case IPCamZoomMode.FitWidthScale:
                    return containerWidth / srcWidth;
                case IPCamZoomMode.FitHeight:
                    // Mirrors FitWidth: both axes decide whether to return 1, and only the height
                    // ratio sets the rate.
                    if (srcWidth <= containerWidth && srcHeight <= containerHeight)
                        return 1;
                    return containerHeight / srcHeight;
                case IPCamZoomMode.FitHeightScale:
                    return containerHeight / srcHeight;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// 每次点击缩放按钮，应当缩放的幅度zoomType为1时放大，为2时缩小
        /// </summary>
        /// <param name="zoomType"></param>
        /// <param name="currentRate"></param>
        /// <returns></returns>
        private float Get2345ZoomStep(int zoomType, int currentRate)
        {
            // Returns the signed amount to add to the current percentage, not the new percentage.
            // A positive value zooms in, a negative one zooms out, and 0 means no change.
            int minZoom = 5;
            int maxZoom = 200;
            float curZoomRate = currentRate;
            float changeStep = 0f;
            float changeValue = 0f;
            // The current rate is clamped into 5..200 first, so the bands tested below only ever
            // see a value in that range.
            if (curZoomRate > (float)maxZoom)
                curZoomRate = maxZoom;
            if (curZoomRate < (float)minZoom)
                curZoomRate = minZoom;
            // Zooming in multiplies by a factor that depends on the band the rate lies in.
            // Example: 20 falls in 20..25, 20*1.25 = 25, so the step is +5; 5 gives 5*1.45 = 7.25,
            // a step of +2.25.
            if (zoomType == 1)//放大
            {

                if (curZoomRate >= maxZoom)
                {
                    // At the upper limit the target equals the current rate, so the step is 0 and
                    // zooming in stops at 200.
                    changeStep = curZoomRate = maxZoom;
                }
                else if (curZoomRate >= 5.0f && curZoomRate < 15.0f)
                {
                    changeStep = (float)(curZoomRate * 1.45f);
                }
                else if (curZoomRate >= 15.0f && curZoomRate < 20.0f)
                {
                    changeStep = (float)(curZoomRate * 1.33f);
                }
                else if (curZoomRate >= 20.0f && curZoomRate < 25.0f)
                {
                    changeStep = (float)(curZoomRate * 1.25f);
                }
                else if (curZoomRate >= 25.0f && curZoomRate < 43.0f)
                {
                    changeStep = (float)(curZoomRate * 1.20f);
                }
                else if (curZoomRate >= 43.0f && curZoomRate < 50.0f)
                {
                    changeStep = (float)(curZoomRate * 1.16f);
                }
                else if (curZoomRate >= 50.0f && curZoomRate < 57.0f)
                {
                    changeStep = (float)(curZoomRate * 1.14f);
                }
                else if (curZoomRate >= 57.0f && curZoomRate < 200.0f)
                {
                    // Example: 57*1.15 = 65.55, a step of +8.55; 100*1.15 = 115, a step of +15.
                    changeStep = (float)(curZoomRate * 1.15f);
                }
                else if (curZoomRate >= 200.0f && curZoomRate < 231.0f)
                {
                    changeStep = (float)(curZoomRate * 1.155f);
                }
                else if (curZoomRate >= 231.0f && curZoomRate < 266.0f)
                {
                    changeStep = (float)(curZoomRate * 1.15f);
                }
                else if (curZoomRate >= 266.0f && curZoomRate < 302.0f)
                {
                    changeStep = (float)(curZoomRate * 1.135f);
                }
                else if (curZoomRate >= 302.0f && curZoomRate < 352.0f)
                {
                    changeStep = (float)(curZoomRate * 1.166f);
                }
                else if (curZoomRate >= 302.0f && curZoomRate < 352.0f)
                {
                    changeStep = (float)(curZoomRate * 1.166f);
                }
                else if (curZoomRate >= 352.0f && curZoomRate < 405.0f)
                {
                    changeStep = (float)(curZoomRate * 1.15f);
                }
                else if (curZoomRate >= 405.0f && curZoomRate < 465.0f)
                {
                    changeStep = (float)(curZoomRate * 1.148f);
                }
                else if (curZoomRate >= 465.0f && curZoomRate < 600.0f)
                {
                    changeStep = (float)(curZoomRate * 1.15f);
                }
                else if (curZoomRate >= maxZoom)
                {
                    changeStep = curZoomRate;
                }
                // Target minus current gives the positive increase for zoom-in.
                changeValue = changeStep - curZoomRate;
            }
            else if (zoomType == 2)
            {
                // Zooming out divides by the same band factors, so one step in and one step out
                // inside a band roughly cancel. Example: 25 falls in 20..25, 25/1.25 = 20, a step
                // of -5.
                if (curZoomRate < minZoom)
                {
                    changeStep = curZoomRate = minZoom;
                }
                else if (curZoomRate <= 600.0f && curZoomRate > 465.0f)
                {
                    changeStep = (float)(curZoomRate / 1.15f);
                }
                else if (curZoomRate <= 465.0f && curZoomRate > 405.0f)
                {
                    changeStep = (float)(curZoomRate / 1.148f);
                }
                else if (curZoomRate <= 405.0f && curZoomRate > 352.0f)
                {
                    changeStep = (float)(curZoomRate / 1.15f);
                }
                else if (curZoomRate <= 352.0f && curZoomRate > 302.0f)
                {
                    changeStep = (float)(curZoomRate / 1.166f);
                }
                else if (curZoomRate <= 302f && curZoomRate > 266f)
                {
                    changeStep = (float)(curZoomRate / 1.135f);
                }
                else if (curZoomRate <= 266f && curZoomRate > 231f)
                {
                    changeStep = (float)(curZoomRate / 1.15f);
                }
                else if (curZoomRate <= 231f && curZoomRate > 200f)
                {
                    changeStep = (float)(curZoomRate / 1.155f);
                }
                else if (curZoomRate <= 200 && curZoomRate > 57f)
                {
                    // Example: 115/1.15 = 100, a step of -15, which undoes the +15 step from 100.
                    changeStep = (float)(curZoomRate / 1.15f);
                }
                else if (curZoomRate <= 57f && curZoomRate > 50.0f)
                {
                    changeStep = (float)(curZoomRate / 1.14f);
                }
                else if (curZoomRate > 43f && curZoomRate <= 50.0f)
                {
                    changeStep = (float)(curZoomRate / 1.16f);
                }
                else if (curZoomRate <= 43f && curZoomRate > 25.0f)
                {
                    changeStep = (float)(curZoomRate / 1.20f);
                }
                else if (curZoomRate <= 25.0f && curZoomRate > 20.0f)
                {
                    changeStep = (float)(curZoomRate / 1.25f);
                }
                else if (curZoomRate <= 20.0f && curZoomRate > 15.0f)
                {
                    changeStep = (float)(curZoomRate / 1.33f);
                }
                else if (curZoomRate <= 15.0f && curZoomRate > 10.0f)
                {
                    changeStep = (float)(curZoomRate / 1.43f);
                }
                // This starts a new if chain, not another else-if. A rate above 10 fails both of
                // its tests and keeps the result from the chain above. For 10, 10/1.429 ≈ 6.998
                // gives a step of about -3.0; at 5 the target is pinned to 5 and the step is 0.
                if (curZoomRate <= 10.0f && curZoomRate > 5.0f)
                {
                    changeStep = (float)(curZoomRate / 1.429f);
                }
                else if (curZoomRate <= minZoom)
                {
                    changeStep = 5.0f;
                }
                // Equal to target minus current, so the value is negative for zoom-out. A zoomType
                // other than 1 or 2 leaves changeValue at 0.
                changeValue = 0 - (curZoomRate - changeStep);
            }
            return changeValue;
        }

        private int SetWindowMode(IPCamZoomMode mode, int videoWidth, int videoHeight,
            Panel PLMain, Panel PL)
        {
            // A zero video dimension would make the rate divisions meaningless, so the method
            // returns 0 without showing or moving either panel.
            if (videoHeight == 0 || videoWidth == 0) return 0;

            PLMain.Visible = PL.Visible = true;
            SizeF imgSize = new SizeF(videoWidth, videoHeight);
            // PLMain's current bounds act as the view before zooming; PL's client rectangle is the
            // container it is centred in.
            Rectangle rectBefore = new Rectangle(PLMain.Location, PLMain.Size);
            RectangleF zoomRect = SetRectZoomMode(mode, PL.ClientRectangle, rectBefore, imgSize);
            // The float location passes through GetMaxInt before becoming a Point.
            PLMain.Location = new Point(GetMaxInt(zoomRect.Location.X), GetMaxInt(zoomRect.Location.Y));
            // SizeF.ToSize truncates, so a 959.7-wide result becomes 959 pixels.
            PLMain.Size = zoomRect.Size.ToSize();
            Delay(2);

            return GetCurrentZoomRate(zoomRect, imgSize);
        }
        #endregion
        ///////////////////////////////////////////////////
        //ToTtip
        ///////////////////////////////////////////////////
        #region ToTtip
        /// <summary>
        /// 初始化ToolTipForm
        /// </summary>
        public void ToolTipFormInit()
        {
            // Keeps the tooltip window above other windows and gives it the main form's font and
            // colours.
            toolTipForm.TopMost = true;
            toolTipForm.Font = frame.CurFont;
            toolTipForm.ForeColor = this.ForeColor;
            // Only the direct children of toolTipForm are visited; controls nested deeper are not
            // set here.
            foreach (Control childCon in toolTipForm.Controls)
            {
                childCon.Font = frame.CurFont;
                childCon.ForeColor = this.ForeColor;
            }


        }
        #endregion
        #region GlassQMCalibrationFormInit
        /// <summary>
        /// 初始化GlassQMCalibrationForm
        /// </summary>
        public void GlassQMCalibrationFormInit()
        {
            // Copies the main form's colours onto the dialog and each of its labels, text boxes
            // and buttons one by one.
            this.glassQmCalibration.BackColor = this.BackColor;
            this.glassQmCalibration.ForeColor = this.ForeColor;
            this.glassQmCalibration.lbGlassQMCalibrationFormName.BackColor = this.BackColor;
            this.glassQmCalibration.lbGlassQMCalibrationFormName.ForeColor = this.ForeColor;
            this.glassQmCalibration.lbGlassQM_cfPix.BackColor = this.BackColor;
            this.glassQmCalibration.lbGlassQM_cfPix.ForeColor = this.ForeColor;
            this.glassQmCalibration.GlassQM_cfPix.BackColor = this.BackColor;
            this.glassQmCalibration.GlassQM_cfPix.ForeColor = this.ForeColor;
            this.glassQmCalibration.lbGlassQM_cfleangth.BackColor = this.BackColor;
            this.glassQmCalibration.lbGlassQM_cfleangth.ForeColor = this.ForeColor;
            this.glassQmCalibration.GlassQM_cfleangth.BackColor = this.BackColor;
            this.glassQmCalibration.GlassQM_cfleangth.ForeColor = this.ForeColor;
            this.glassQmCalibration.btOK.BackColor = this.BackColor;
            this.glassQmCalibration.btOK.ForeColor = this.ForeColor;
            this.glassQmCalibration. btCancel.BackColor = this.BackColor;
            this.glassQmCalibration. btCancel.ForeColor = this.ForeColor;
            this.glassQmCalibration.label4.BackColor = this.BackColor;
            this.glassQmCalibration.label4.ForeColor = this.ForeColor;
            // Pre-fills both fields with the values saved by the last successful OK, so reopening
            // the dialog shows the previous entry.
            this.glassQmCalibration.GlassQM_cfleangth.Text = SaveGlassQM_cfleangth;
            this.glassQmCalibration.GlassQM_cfPix.Text = SaveGlassQM_cfPix;
            ///////////////////////////////////////////////////////////////////////
            this.glassQmCalibration.Text = oLang.oReadLangFromIni("GlassQMCalibrationForm", "Text_lbGlassQMCalibrationFormName");
            // The window title and the name label read the same ini key, so they always show the
            // same text.
            this.glassQmCalibration.lbGlassQMCalibrationFormName.Text = oLang.oReadLangFromIni("GlassQMCalibrationForm", "Text_lbGlassQMCalibrationFormName");
            this.glassQmCalibration.lbGlassQM_cfleangth.Text = oLang.oReadLangFromIni("GlassQMCalibrationForm", "Text_lbGlassQM_cfleangth");
            this.glassQmCalibration.lbGlassQM_cfPix.Text = oLang.oReadLangFromIni("GlassQMCalibrationForm", "Text_lbGlassQM_cfPix");
            this.glassQmCalibration.btOK.Text = oLang.oReadLangFromIni("GlassQMCalibrationForm", "Text_btOK");
            this.glassQmCalibration.btCancel.Text = oLang.oReadLangFromIni("GlassQMCalibrationForm", "Text_btCancel");
            // Each handler is removed before it is added. Calling this Init again therefore still
            // leaves one subscription, and removing a handler that was never attached does
            // nothing.
            this.glassQmCalibration.GlassQM_cfleangth.KeyPress -= new KeyPressEventHandler(glassQmCalibrationGlassQM_cfleangth_KeyPress);
            this.glassQmCalibration.GlassQM_cfleangth.KeyPress += new KeyPressEventHandler(glassQmCalibrationGlassQM_cfleangth_KeyPress);
            this.glassQmCalibration.GlassQM_cfPix.KeyPress -= new KeyPressEventHandler(glassQmCalibrationGlassQM_cfPix_KeyPress);
            this.glassQmCalibration.GlassQM_cfPix.KeyPress += new KeyPressEventHandler(glassQmCalibrationGlassQM_cfPix_KeyPress);
            this.glassQmCalibration.btOK.Click -= new System.EventHandler(glassQmCalibrationbtOK_Click);
            this.glassQmCalibration.btOK.Click += new System.EventHandler(glassQmCalibrationbtOK_Click);
            this.glassQmCalibration.btCancel.Click -= new System.EventHandler(glassQmCalibrationbtCancel_Click);
            this.glassQmCalibration.btCancel.Click += new System.EventHandler(glassQmCalibrationbtCancel_Click);
        }

        /// <summary>
        /// 取消 
        /// </summary>
        private void glassQmCalibrationbtCancel_Click(object sender, System.EventArgs e)
        {
            // Close is called only when the dialog exists and has not been disposed.
            if (glassQmCalibration != null)
            {
                if (!glassQmCalibration.IsDisposed)
                {
                    glassQmCalibration.Close();
                }
            }
        }

        private void glassQmCalibrationbtOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Without a selected camera the click does nothing and the dialog stays open.
                CamUi CurCu = frame.SelectedCam;
                if (CurCu == null) return;
                // The checks run in order (empty length, then a length of exactly "0", then empty
                // pixels), so one click shows at most one message and returns before anything is
                // saved.
                if (glassQmCalibration.GlassQM_cfleangth.Text == null || glassQmCalibration.GlassQM_cfleangth.Text == "")
                {
                    MsgFromIni2(59);
                    return;
                }
                if (glassQmCalibration.GlassQM_cfleangth.Text == "0" || glassQmCalibration.GlassQM_cfleangth.Text == "")
                {
                    MsgFromIni2(63);
                    return;
                }

                if (glassQmCalibration.GlassQM_cfPix.Text == null || glassQmCalibration.GlassQM_cfPix.Text == "")
                {
                    MsgFromIni2(58);
                    return;
                }

                // para packs the values for the camera call below: a mode of 1, the name
                // "GlassQM", the length and pixel texts, and the unit string "mk".
                object[] para = new object[6];
                para[0] = 1;
                para[1] = "GlassQM";
                para[2] = glassQmCalibration.GlassQM_cfleangth.Text.ToString();
                para[3] = glassQmCalibration.GlassQM_cfPix.Text.ToString();
                para[4] = 3;
                para[5] = "mk";
                // The entries are saved before the resolution is parsed and the camera is called,
                // so they are kept even if a later step throws.
                SaveGlassQM_cfleangth = glassQmCalibration.GlassQM_cfleangth.Text.ToString();
                SaveGlassQM_cfPix = glassQmCalibration.GlassQM_cfPix.Text.ToString();
                //获取当前分辨率对应的设置值
                string resoution = CurCu.PreviewRes;
                // PreviewRes is split at the "×" character, e.g. "1920×1080" gives width 1920 and
                // height 1080. Without a "×", IndexOf returns -1, Substring throws, and the empty
                // catch leaves the dialog open with no message.
                igeWidth = int.Parse(resoution.Substring(0, resoution.IndexOf("×")));
                igeHeigh = int.Parse(resoution.Substring(resoution.IndexOf("×") + 1));

                // The length text is turned into a float by hand: the integer part, plus the
                // fraction part divided by ten to the power of its digit count.
                String tempss = para[2].ToString();
                float texst;
                if (!tempss.Contains("."))
                {
                    texst = int.Parse(para[2].ToString());
                }
                else
                {
                    string[] datadigital = tempss.Split('.');
                    int decimallength = datadigital[1].Length;
                    int int_digital = int.Parse(datadigital[0].ToString());
                    int decimal_digital = int.Parse(datadigital[1].ToString());
                    // Example: "12.05" gives 12 + 5/10^2 = 12.05; using the digit count keeps the
                    // leading zero in the fraction. A text such as "3." or ".5" has an empty part,
                    // int.Parse throws, and the catch ends the handler.
                    texst = int_digital + decimal_digital / (float)Math.Pow(10, decimallength);
                }
                // The pixel text goes through Convert.ToInt32, so a value with a decimal point,
                // which the key filter allows, throws FormatException and is swallowed by the
                // catch.
                CurCu.KoWnd.KoAddDemarcate(Convert.ToInt32(para[0]), Convert.ToInt32(para[3]), texst, 1, 3, (String)para[1], igeWidth, igeHeigh,
                     (String)para[5]);

                // Blocks the UI thread for 200 ms between adding the demarcation and calling
                // KoSetDemarcate.
                Thread.Sleep(200);
       
                CurCu.KoWnd.KoSetDemarcate(1);

                // The dialog closes only after both camera calls return without an exception.
                glassQmCalibration.Close();

            }
            catch { }
        }
        /// <summary>
        /// Filters keys for the length field. Control characters such as backspace pass. A digit
        /// passes only if its code is at most 0xFF, which leaves ASCII 0-9 and rejects full-width
        /// digits. A dot passes only while the text has no dot yet. Every other key is marked
        /// handled, so it is dropped.
        /// </summary>
        private void glassQmCalibrationGlassQM_cfleangth_KeyPress(object sender, KeyPressEventArgs e)
        {

            //46 小数点
            //48 - 57 0-9 数字
            //08 退格键

            if (char.IsControl(e.KeyChar))
                return;
            if (char.IsDigit(e.KeyChar) && (e.KeyChar & 0xFF) == e.KeyChar) return;
            if (e.KeyChar == '.')
            {
                // Split gives one part when the text has no dot, so only the first dot is
                // accepted.
                if (glassQmCalibration.GlassQM_cfleangth.Text.Split('.').Length < 2)
                    return;
            }

            e.Handled = true;

        }

        /// <summary>
        /// Applies the same rules to the pixel field: control keys, ASCII digits and at most one
        /// dot.
        /// </summary>
        private void glassQmCalibrationGlassQM_cfPix_KeyPress(object sender, KeyPressEventArgs e)
        {

            //46 小数点
            //48 - 57 0-9 数字
            //08 退格键

            if (char.IsControl(e.KeyChar))
                return;
            if (char.IsDigit(e.KeyChar) && (e.KeyChar & 0xFF) == e.KeyChar) return;
            if (e.KeyChar == '.')
            {
                if (glassQmCalibration.GlassQM_cfPix.Text.Split('.').Length < 2)
                    return;
            }

            e.Handled = true;


        }
        #endregion

        #region GlassQmPassWordFormInit
        /// <summary>
        /// 初始化glassQmPassWordform
        /// </summary>
        public void GlassQmPassWordFormInit()
        {
            // Applies the same colour and text setup to the password dialog as the calibration
            // dialog receives.
            this.glassQmPassWordform.BackColor = this.BackColor;
            this.glassQmPassWordform.ForeColor = this.ForeColor;
            this.glassQmPassWordform.txtPassWord.BackColor = this.BackColor;
            this.glassQmPassWordform.txtPassWord.ForeColor = this.ForeColor;
            this.glassQmPassWordform.lbPassWord.BackColor = this.BackColor;
            this.glassQmPassWordform.lbPassWord.ForeColor = this.ForeColor;
            this.glassQmPassWordform. btOK.BackColor = this.BackColor;
            this.glassQmPassWordform.btOK.ForeColor = this.ForeColor;
            this.glassQmPassWordform. btCancel.BackColor = this.BackColor;
            this.glassQmPassWordform. btCancel.ForeColor = this.ForeColor;
            ///////////////////////////////////////////////////////////////////////
            glassQmPassWordform.Text = oLang.oReadLangFromIni("GlassQmPassWordForm", "Text_lbPassWord");
            glassQmPassWordform.lbPassWord.Text = oLang.oReadLangFromIni("GlassQmPassWordForm", "Text_lbPassWord");
            glassQmPassWordform.btOK.Text = oLang.oReadLangFromIni("GlassQmPassWordForm", "Text_btOK");
            glassQmPassWordform.btCancel.Text = oLang.oReadLangFromIni("GlassQmPassWordForm", "Text_btCancel");
            // The detach-then-attach pattern keeps a single Click subscription however often this
            // Init runs.
            this.glassQmPassWordform.btOK.Click -= new System.EventHandler(glassQmPassWordformbtOK_Click);
            this.glassQmPassWordform.btOK.Click += new System.EventHandler(glassQmPassWordformbtOK_Click);
            this.glassQmPassWordform.btCancel.Click -= new System.EventHandler(glassQmPassWordformbtCancel_Click);
            this.glassQmPassWordform.btCancel.Click += new System.EventHandler(glassQmPassWordformbtCancel_Click);
        }

        /// <summary>
        /// 进入QM密码框确定
        /// </summary>
        private void glassQmPassWordformbtOK_Click(object sender, System.EventArgs e)
        {
            // The entered text must equal GlassQMPassWordVaule exactly, including case. On a match
            // the flag is set and the dialog closes; otherwise message 75 is shown and the dialog
            // stays open for another try.
            if (glassQmPassWordform.txtPassWord.Text == GlassQMPassWordVaule)
            {
                IsGlassQmPassWord = true;
                glassQmPassWordform.Close();
                return;
            }
            else
            {
                MsgFromIni2(75);

            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void glassQmPassWordformbtCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching IsGlassQmPassWord, so the flag keeps whatever value it had
            // before.
            glassQmPassWordform.Close();
        }
        #endregion
    }
}
