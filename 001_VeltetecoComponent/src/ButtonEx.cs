/*
 * Draws a bordered, filled button with centred text and changes its border colour as the mouse
 * enters, presses, releases and leaves. The mouse overrides set the private ButtonStatus. Its
 * setter picks the border colour and repaints only when the status really changes. OnPaint then
 * draws the border, the fill and the text in that order with anti-aliasing. The border, fill and
 * text boxes are all derived from the client area, so a resize reshapes all three layers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Veltetec.oComponent
{
    public class ButtonEx : Control
    {
        private ButtonStatus buttonStatus;
        /// <summary>
        /// Setting the status it already has does nothing, so repeated mouse events cause no extra
        /// repaint. Default recomputes the colour from Util.MiddleColor of BackColor and its
        /// Util.InvertColor, so it follows whatever BackColor is at that moment.
        /// </summary>
        private ButtonStatus ButtonStatus { 
            get {
                return buttonStatus;
            }
            set{
                if (buttonStatus != value) {
                    buttonStatus = value;
                    switch (value)
                    {
                        case ButtonStatus.Default:
                            BorderColor =
                                Util.MiddleColor(this.BackColor,
                                    Util.InvertColor(this.BackColor));
                            break;
                        case ButtonStatus.Dsiable:
                            BorderColor = Util.DisableColor;
                            break;
                        case ButtonStatus.Over:
                            BorderColor = Util.OverColor;
                            break;
                        case ButtonStatus.Selected_Down:
                            BorderColor = Util.SelectDownColor;
                            break;
                        default:
                            break;
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The client area shrunk by 1 on each side, so a 100x30 control gives (1,1,98,28). It
        /// serves both as the border outline and as the text layout box.
        /// </summary>
        private Rectangle BorderRect { get {
            Rectangle rect = this.ClientRectangle;
            rect.Inflate(-1, -1);
            return rect;
        } }

        /// <summary>
        /// Shifts BorderRect by half a pixel and shrinks it by 1.5 per side so the fill sits inside
        /// the border line: (1,1,98,28) becomes (1.5,1.5,98,28), then (3,3,95,25).
        /// </summary>
        private RectangleF FillRectF { get {
            RectangleF rectF = this.BorderRect;
            rectF.Offset(0.5f, 0.5f);
            rectF.Inflate(-1.5f, -1.5f);
            return rectF;
           } }

        /// <summary>
        /// Both gradient stops return the same opaque grey, so the enabled fill comes out as one
        /// tone whatever the blend shape.
        /// </summary>
        private Color ColorLinear1 { get {
            return Color.FromArgb(255, 220, 220, 220);
        } }

        private Color ColorLinear2 { get {
            return Color.FromArgb(255, 220, 220, 220);
        } }

        private Color borderColor;
        private Color BorderColor { get { return borderColor; } set { borderColor = value; } }

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw every
        /// layer into one buffer with no separate background erase. ResizeRedraw repaints on each
        /// size change.
        /// </summary>
        public ButtonEx() {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.InitMembers();
        }

        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitMembers() {
            // Assigning the buttonStatus field skips the property setter's switch and Invalidate,
            // so the initial border colour has to be computed here.
            this.BorderColor =
                Util.MiddleColor(this.BackColor,
                    Util.InvertColor(this.BackColor));
            this.buttonStatus = ButtonStatus.Default;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // The text is drawn last so that it is painted over the fill.
            DrawBorder(e.Graphics);
            DrawFill(e.Graphics);
            DrawText(e.Graphics);
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        private void DrawBorder(Graphics g) {
            Pen pen = new Pen(BorderColor);
            g.DrawRectangle(pen, BorderRect);
        }

        private void DrawFill(Graphics g) {
            // When the button is disabled, the gradient is replaced by a flat Util.DisableColor
            // fill, and the text is still drawn over it in ForeColor.
            if (this.Enabled) {
                using (LinearGradientBrush brush =
                    new LinearGradientBrush(FillRectF,
                    ColorLinear1, ColorLinear2, -90)) {

                    brush.SetBlendTriangularShape(0.5f, 1.0f);
                    g.FillRectangle(brush, FillRectF);
                }
            } else {
                using (SolidBrush brush = new SolidBrush(Util.DisableColor))
                {
                    g.FillRectangle(brush, FillRectF);
                }
            }
        }
        
        private void DrawText(Graphics g) {
            using(StringFormat format = new StringFormat()) {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;

                using (SolidBrush brush = new SolidBrush(this.ForeColor)) {
                    g.DrawString(Text, Font, brush, BorderRect, format);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.ButtonStatus = ButtonStatus.Over;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken for any mouse button, but only a left press switches to the pressed
            // look.
            this.Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            this.ButtonStatus = ButtonStatus.Selected_Down;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ButtonStatus = ButtonStatus.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            // Releasing the left button goes back to Over. Leaving the control is what returns it
            // to Default.
            this.ButtonStatus = ButtonStatus.Over;
        }
    }
}
