using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 色轮: 左侧圆盘用鼠标选取色相(角度)与饱和度(半径), 右侧竖条选取亮度(上亮下暗)。
    /// 颜色改变(鼠标或代码)时触发 SelectedColorChanged。
    /// </summary>
    [DefaultEvent("SelectedColorChanged")]
    public class ColorWheel : Control
    {
        private const int BarWidth = 20;
        private const int Gap = 10;
        private Color rgb = Color.Black;
        private HSLColor hsl = new HSLColor(0, 0, 0);
        private Bitmap wheelImage;
        private int dragArea; // 0 无, 1 色轮, 2 亮度条

        public ColorWheel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("Custom"), Description("选择的颜色改变时触发事件")]
        public event EventHandler SelectedColorChanged;

        [Category("Custom"), Description("设置或获取选择的颜色")]
        public Color SelectedRGBColor
        {
            get { return rgb; }
            set
            {
                Color c = Color.FromArgb(255, value);
                if (c.ToArgb() == rgb.ToArgb()) return;
                HSLColor h = HSLColor.FromRGB(c);
                // 灰色没有色相/饱和度, 保留原来的色相以免色轮上的标记跳动
                if (h.Saturation == 0) h.Hue = hsl.Hue;
                hsl = h;
                SetRGB(c);
            }
        }

        [Browsable(false)]
        public HSLColor SelectedHSLColor { get { return hsl; } }

        private void SetRGB(Color c)
        {
            rgb = c;
            Invalidate();
            EventHandler h = SelectedColorChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        private void SetHSL(HSLColor h)
        {
            hsl = h;
            Color c = h.ToRGB();
            if (c.ToArgb() == rgb.ToArgb()) { Invalidate(); return; }
            SetRGB(c);
        }

        /// <summary>色轮所在的正方形</summary>
        private Rectangle WheelRect
        {
            get
            {
                int d = Math.Max(1, Math.Min(Height - 1, Width - BarWidth - Gap - 1));
                return new Rectangle(0, (Height - d) / 2, d, d);
            }
        }

        private Rectangle BarRect
        {
            get { Rectangle w = WheelRect; return new Rectangle(w.Right + Gap, w.Top, BarWidth, w.Height); }
        }

        private Bitmap WheelImage
        {
            get
            {
                Rectangle wr = WheelRect;
                if (wheelImage != null && wheelImage.Width == wr.Width) return wheelImage;
                if (wheelImage != null) wheelImage.Dispose();
                int d = wr.Width;
                double r = d / 2.0;
                int[] px = new int[d * d];
                for (int y = 0; y < d; y++)
                    for (int x = 0; x < d; x++)
                    {
                        double dx = x + 0.5 - r, dy = r - (y + 0.5);
                        double dist = Math.Sqrt(dx * dx + dy * dy);
                        if (dist > r) continue;
                        double hue = Math.Atan2(dy, dx) * 180 / Math.PI;
                        if (hue < 0) hue += 360;
                        px[y * d + x] = new HSLColor(hue, dist / r, 0.5).ToRGB().ToArgb();
                    }
                wheelImage = new Bitmap(d, d, PixelFormat.Format32bppArgb);
                BitmapData data = wheelImage.LockBits(new Rectangle(0, 0, d, d), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < d; y++)
                    Marshal.Copy(px, y * d, data.Scan0 + y * data.Stride, d);
                wheelImage.UnlockBits(data);
                return wheelImage;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle wr = WheelRect, br = BarRect;
            g.DrawImage(WheelImage, wr.Location);
            // 亮度条: 上白, 中间为当前色相/饱和度, 下黑
            for (int y = 0; y < br.Height; y++)
            {
                double l = 1.0 - (double)y / Math.Max(1, br.Height - 1);
                using (Pen p = new Pen(new HSLColor(hsl.Hue, hsl.Saturation, l).ToRGB()))
                    g.DrawLine(p, br.Left, br.Top + y, br.Right - 1, br.Top + y);
            }
            Color mark = Util.InvertColor(rgb);
            double rad = hsl.Hue * Math.PI / 180, rr = hsl.Saturation * wr.Width / 2.0;
            int mx = (int)Math.Round(wr.Left + wr.Width / 2.0 + Math.Cos(rad) * rr);
            int my = (int)Math.Round(wr.Top + wr.Height / 2.0 - Math.Sin(rad) * rr);
            using (Pen p = new Pen(mark, 2))
            {
                g.DrawEllipse(p, mx - 4, my - 4, 8, 8);
                int ly = br.Top + (int)Math.Round((1 - hsl.Lightness) * (br.Height - 1));
                g.DrawRectangle(p, br.Left - 2, ly - 2, br.Width + 3, 4);
            }
        }

        private void PickAt(Point pt)
        {
            if (dragArea == 1)
            {
                Rectangle wr = WheelRect;
                double r = wr.Width / 2.0;
                double dx = pt.X - (wr.Left + r), dy = (wr.Top + r) - pt.Y;
                double hue = Math.Atan2(dy, dx) * 180 / Math.PI;
                if (hue < 0) hue += 360;
                double s = Math.Min(1.0, Math.Sqrt(dx * dx + dy * dy) / r);
                // 亮度在 0 或 1 时色轮上选不出颜色, 取中间亮度
                double l = hsl.Lightness <= 0 || hsl.Lightness >= 1 ? 0.5 : hsl.Lightness;
                SetHSL(new HSLColor(hue, s, l));
            }
            else if (dragArea == 2)
            {
                Rectangle br = BarRect;
                double l = 1.0 - (double)(pt.Y - br.Top) / Math.Max(1, br.Height - 1);
                SetHSL(new HSLColor(hsl.Hue, hsl.Saturation, Math.Max(0, Math.Min(1, l))));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Rectangle wr = WheelRect, br = BarRect;
            double r = wr.Width / 2.0, dx = e.X - (wr.Left + r), dy = e.Y - (wr.Top + r);
            if (dx * dx + dy * dy <= r * r) dragArea = 1;
            else if (br.Contains(e.Location)) dragArea = 2;
            else return;
            PickAt(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragArea != 0) PickAt(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragArea = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && wheelImage != null)
            {
                wheelImage.Dispose();
                wheelImage = null;
            }
            base.Dispose(disposing);
        }
    }
}
