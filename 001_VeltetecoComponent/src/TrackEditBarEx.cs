using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 带数值编辑框的滑动条。拖动滑块或在编辑框输入(回车/离开确认)都改变 Value,
    /// Value 限制在 [Min, Max] 内, 每次改变触发一次 TrackValueChaned(代码赋值也触发)。
    /// PercentMode 时编辑框以百分比(0~100)显示与输入。
    /// </summary>
    public class TrackEditBarEx : UserControl
    {
        private const int BoxWidth = 40;
        private const int ThumbWidth = 8;
        private readonly TextBox txtValue;
        private int min = 0, max = 10, value = 0;
        private bool percentMode;
        private bool dragging;

        public TrackEditBarEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            txtValue = new TextBox();
            txtValue.BorderStyle = BorderStyle.FixedSingle;
            txtValue.TextAlign = HorizontalAlignment.Center;
            txtValue.KeyDown += TxtValue_KeyDown;
            txtValue.Leave += (s, e) => CommitText();
            this.Controls.Add(txtValue);
            this.Size = new Size(150, 20);
            UpdateText();
            LayoutBox();
        }

        /// <summary>值改变后发生</summary>
        [Category("Custom")]
        public event EventHandler TrackValueChaned;

        [Category("Custom"), DefaultValue(0)]
        public int Min
        {
            get { return min; }
            set { min = value; if (max < min) max = min; SetValue(this.value); UpdateText(); Invalidate(); }
        }

        [Category("Custom"), DefaultValue(10)]
        public int Max
        {
            get { return max; }
            set { max = value; if (min > max) min = max; SetValue(this.value); UpdateText(); Invalidate(); }
        }

        [Category("Custom"), DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set { SetValue(value); }
        }

        /// <summary>滑块位置 0~1, 即 (Value-Min)/(Max-Min)</summary>
        [Category("Custom")]
        public float Percent
        {
            get { return max == min ? 0f : (float)(value - min) / (max - min); }
            set { SetValue(min + (int)Math.Round(value * (max - min))); }
        }

        [Category("Custom"), DefaultValue(false)]
        public bool PercentMode
        {
            get { return percentMode; }
            set { percentMode = value; UpdateText(); }
        }

        /// <summary>编辑框中的文本; 赋值如同用户输入</summary>
        [Category("Custom")]
        public string ValueText
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; CommitText(); }
        }

        private void SetValue(int v)
        {
            if (v < min) v = min;
            if (v > max) v = max;
            if (v == value) return;
            value = v;
            UpdateText();
            Invalidate();
            EventHandler h = TrackValueChaned;
            if (h != null) h(this, EventArgs.Empty);
        }

        private void UpdateText()
        {
            txtValue.Text = percentMode
                ? ((int)Math.Round(Percent * 100)).ToString(CultureInfo.InvariantCulture)
                : value.ToString(CultureInfo.InvariantCulture);
        }

        private void CommitText()
        {
            double d;
            if (double.TryParse(txtValue.Text.Trim().TrimEnd('%'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                if (percentMode) Percent = (float)(d / 100.0);
                else SetValue((int)Math.Round(Math.Max(int.MinValue, Math.Min(int.MaxValue, d))));
            }
            UpdateText();
        }

        private void TxtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CommitText();
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private Rectangle TrackRect
        {
            get { return new Rectangle(ThumbWidth / 2, 0, Math.Max(1, Width - BoxWidth - 4 - ThumbWidth), Height); }
        }

        private void LayoutBox()
        {
            txtValue.Width = BoxWidth;
            txtValue.Location = new Point(Math.Max(0, Width - BoxWidth), Math.Max(0, (Height - txtValue.Height) / 2));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (txtValue != null) LayoutBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutBox();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle tr = TrackRect;
            int cy = tr.Height / 2;
            int x = tr.Left + (int)Math.Round(Percent * tr.Width);
            using (Pen back = new Pen(Util.MiddleColor(BackColor, ForeColor), 2))
                e.Graphics.DrawLine(back, tr.Left, cy, tr.Right, cy);
            using (Pen fore = new Pen(ForeColor, 2))
                e.Graphics.DrawLine(fore, tr.Left, cy, x, cy);
            Color thumb = Enabled ? ForeColor : Util.DisableColor;
            using (SolidBrush b = new SolidBrush(thumb))
                e.Graphics.FillRectangle(b, x - ThumbWidth / 2, Math.Max(0, cy - 6), ThumbWidth, Math.Min(12, Height));
        }

        private void TrackTo(int x)
        {
            Rectangle tr = TrackRect;
            Percent = Math.Max(0f, Math.Min(1f, (float)(x - tr.Left) / tr.Width));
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

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            txtValue.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            txtValue.ForeColor = ForeColor;
        }
    }
}
