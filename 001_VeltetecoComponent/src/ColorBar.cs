using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 横向滑条: 用鼠标在 0~1 之间选取 Percent, 改变(鼠标或代码)时触发 SelectedValueChanged。
    /// 条带位于控件去掉 BarPadding 后的区域。
    /// </summary>
    [DefaultEvent("SelectedValueChanged")]
    public class ColorBar : Control
    {
        private float percent;
        private Padding barPadding = new Padding(0);
        private bool dragging;

        public ColorBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("Custom")]
        public event EventHandler SelectedValueChanged;

        [Category("Custom"), Description("条带与控件边缘的距离")]
        public Padding BarPadding
        {
            get { return barPadding; }
            set { barPadding = value; Invalidate(); }
        }

        [Category("Custom"), Description("当前位置 0~1"), DefaultValue(0f)]
        public float Percent
        {
            get { return percent; }
            set
            {
                float p = Math.Max(0f, Math.Min(1f, value));
                if (p == percent) return;
                percent = p;
                Invalidate();
                EventHandler h = SelectedValueChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        private Rectangle BarRect
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.Left + barPadding.Left, r.Top + barPadding.Top,
                    Math.Max(1, r.Width - barPadding.Horizontal), Math.Max(1, r.Height - barPadding.Vertical));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle br = BarRect;
            using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(br.Left - 1, br.Top, br.Width + 2, br.Height),
                Color.FromArgb(0, ForeColor), Color.FromArgb(255, ForeColor), LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(b, br);
            int x = br.Left + (int)Math.Round(percent * (br.Width - 1));
            using (Pen p = new Pen(Util.InvertColor(BackColor), 2))
                e.Graphics.DrawLine(p, x, 0, x, Height);
        }

        private void TrackTo(int x)
        {
            Rectangle br = BarRect;
            Percent = (float)(x - br.Left) / Math.Max(1, br.Width - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            dragging = true;
            TrackTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) TrackTo(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
