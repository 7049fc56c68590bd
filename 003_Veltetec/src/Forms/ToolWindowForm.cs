/*
 * Gives borderless floating windows a self-painted title strip holding the caption and a close
 * glyph. The mouse handlers share one close-button state and a drag flag. A left press on the
 * close square arms it, a release inside that square closes the window, and a release outside
 * disarms it. A press elsewhere in the strip drags the window with the pointer until release.
 * State and caption changes only invalidate the affected region, and OnPaint redraws everything
 * from the current state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Veltetec.oComponent;
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 浮动工具窗口的基类: 无系统边框, 在客户区顶部自绘 30 像素高的标题栏(标题文字与关闭按钮),
    /// 拖动标题栏移动窗口。主窗体把工具面板放在 y = 30 以下, 并按此设置窗口高度。
    /// 点关闭按钮即 Close(); 主窗体在 FormClosing 中取消关闭、隐藏窗口并把 CloseButtonStatus 复原。
    /// </summary>
    public class ToolWindowForm : BaseForm
    {
        /// <summary>
        /// Height of the title strip, and also the side of the square close button at its right
        /// end.
        /// </summary>
        private const int TitleHeight = 30;
        private ButtonStatus closeButtonStatus = ButtonStatus.Default;
        private bool dragging;
        /// <summary>
        /// Client point grabbed at mouse down; keeping this point under the pointer is what moves
        /// the window.
        /// </summary>
        private Point dragOffset;

        public ToolWindowForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.DoubleBuffered = true;
            // Repaints the whole client area on resize, since the strip width and the close
            // square's x position both follow ClientSize.Width.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>标题栏区域(客户区坐标)</summary>
        public Rectangle TitleBarRectangle
        {
            get { return new Rectangle(0, 0, this.ClientSize.Width, TitleHeight); }
        }

        private Rectangle CloseButtonRectangle
        {
            // Right-most square of the strip; for example, at a client width of 200 it is x 170 to
            // 200 and y 0 to 30.
            get { return new Rectangle(this.ClientSize.Width - TitleHeight, 0, TitleHeight, TitleHeight); }
        }

        /// <summary>自绘关闭按钮的显示状态</summary>
        public ButtonStatus CloseButtonStatus
        {
            get { return closeButtonStatus; }
            set
            {
                // Skipping equal values avoids a repaint on every mouse move over the same area.
                if (closeButtonStatus == value) return;
                closeButtonStatus = value;
                this.Invalidate(CloseButtonRectangle);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The caption is drawn only by OnPaint, so a text change must repaint the strip.
            this.Invalidate(TitleBarRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = TitleBarRectangle;
            Rectangle close = CloseButtonRectangle;
            using (Brush back = new SolidBrush(ControlPaint.Dark(this.BackColor, 0.05f)))
            {
                e.Graphics.FillRectangle(back, title);
            }
            // The caption box starts 6 px in and stops at the close square; at width 200 it is x 6
            // with width 164, and longer text ends in an ellipsis.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(6, 0, close.Left - 6, TitleHeight), this.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (closeButtonStatus == ButtonStatus.Over || closeButtonStatus == ButtonStatus.Selected_Down)
            {
                using (Brush hot = new SolidBrush(closeButtonStatus == ButtonStatus.Over ? Util.OverColor : Util.SelectDownColor))
                {
                    e.Graphics.FillRectangle(hot, close);
                }
            }
            using (Pen pen = new Pen(this.ForeColor, 1.5f))
            {
                // Shrinking the 30-pixel square by 10 on each side leaves a centred 10 by 10 box
                // for the X.
                Rectangle x = Rectangle.Inflate(close, -10, -10);
                e.Graphics.DrawLine(pen, x.Left, x.Top, x.Right, x.Bottom);
                e.Graphics.DrawLine(pen, x.Left, x.Bottom, x.Right, x.Top);
            }
            using (Pen border = new Pen(Util.MiddleColor(this.BackColor, this.ForeColor)))
            {
                // Subtracting 1 keeps the right and bottom edges of the 1-pixel border inside the
                // client area.
                e.Graphics.DrawRectangle(border, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // The close square lies inside the strip, so it is tested first; otherwise a press on
            // it would start a drag.
            if (CloseButtonRectangle.Contains(e.Location))
            {
                CloseButtonStatus = ButtonStatus.Selected_Down;
            }
            else if (TitleBarRectangle.Contains(e.Location))
            {
                dragging = true;
                dragOffset = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                // Location moves by the pointer's offset from the grab point; for example, grabbed
                // at (50,10) and now at (60,12), the window moves 10 right and 2 down.
                this.Location = new Point(this.Left + e.X - dragOffset.X, this.Top + e.Y - dragOffset.Y);
                return;
            }
            // While the button is armed, hover tracking stops, so moving off the square keeps the
            // pressed look until release decides.
            if (closeButtonStatus != ButtonStatus.Selected_Down)
                CloseButtonStatus = CloseButtonRectangle.Contains(e.Location) ? ButtonStatus.Over : ButtonStatus.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends a drag.
            dragging = false;
            if (closeButtonStatus != ButtonStatus.Selected_Down) return;
            // Closing happens only if the release is still over the armed square.
            if (CloseButtonRectangle.Contains(e.Location))
                this.Close();
            else
                CloseButtonStatus = ButtonStatus.Default;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Only the hover look is cleared here; an armed press keeps its state.
            if (closeButtonStatus == ButtonStatus.Over) CloseButtonStatus = ButtonStatus.Default;
        }
    }
}
