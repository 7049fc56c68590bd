/*
 * Supplies WinForms color-picking controls: a ten-color version of the ColorTableEx grid, and a
 * framed box control with a subclass that shows one color. ColorRectangle draws a gray frame and
 * computes an inner color area. That area gets larger while the control is selected. When
 * Exclusion is on, a left click selects the control and clears Selected on the other
 * ColorRectangle controls in the same parent. ColorBox paints its color into the inner area. If
 * the color's alpha is below 255, the area is split into a translucent left half and an opaque
 * right half.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace Veltetec.oComponent
{
    public class ColorTable : ColorTableEx
    {
        /// <summary>
        /// The ten ManualColors meet the base array constructor's three-color minimum, so they
        /// become the whole list and InitColorCount is 10. That constructor sets 10 / 2 = 5
        /// columns, which InitMembers below then replaces.
        /// </summary>
        public ColorTable() : base(ManualColors)
        {
            InitMembers();
        }

        private void InitMembers()
        {
            // The array constructor's 24×20 box size is replaced here.
            this.SingleBoxSize = new System.Drawing.Size(18, 18);
            // With 7 columns the ten colors fill two rows of 7 and 3 cells. The base TotalSize
            // then works out to 7×18+2+4 = 132 wide and 2×18+2+4 = 42 high.
            this.Columns = 7;
        }

        private static Color[] ManualColors
        {
            get
            {
                // A new array is built on every read of this property.
                return new Color[]
                { 
                    Color.Black, Color.Gray, Color.White,
                    Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Cyan, Color.Blue, Color.Purple,
                };
            }
        }
    }
    /// <summary>
    /// 颜色矩形框,包括内部一个填充颜色
    /// </summary>
    class ColorRectangle : Control
    {
        public ColorRectangle()
        {
            // 在构造函数中调用SetStyle方法设置是否支持 透明背景色 属性
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Drag Feature
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only left presses reach base.OnMouseDown and the selection logic; other buttons are
            // dropped here.
            if (e.Button != MouseButtons.Left)
                return;

            base.OnMouseDown(e);

            if (this.exclusion)
            {
                this.selected = true;

                // Each sibling is cleared through its own Selected setter. That setter only writes
                // when the sibling's own Exclusion is on, so a sibling with Exclusion off keeps
                // its current state.
                foreach (Control control in this.Parent.Controls)
                {
                    ColorRectangle item = control as ColorRectangle;
                    if (item != null && item != this)
                    {
                        item.Selected = false;
                        item.Invalidate();
                    }
                }
            }

            // With Exclusion off, a click only repaints; the selected field is not changed.
            Invalidate();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            this.RaisePaintEvent(this, e);
            RectangleF rcFrame = this.FrameRectangleF;
            // The frame is drawn after RaisePaintEvent, so it lands on top of whatever that paint
            // pass drew.
            Util.DrawFrame(e.Graphics, rcFrame, 6, Color.FromArgb(255, 127, 127, 127), this.frameWidth);
        }

        private int frameWidth = 1;
        [Description("设置或获取控件边框宽度")]
        [Category("Custom")]
        public int FrameWidth
        {
            get
            {
                return this.frameWidth;
            }
            set
            {
                this.frameWidth = value;
                this.Invalidate();
            }
        }

        private bool exclusion = false;

        [Category("Custom")]
        [Description("互斥属性,当为true时，父容器上所有同类控件互斥;一个被按下，则其他所有被弹起")]
        public bool Exclusion
        {
            get
            {
                return exclusion;
            }
            set
            {
                exclusion = value;
            }
        }

        private bool selected = false;
        [Category("Custom")]
        [Description("获取或设置该控件是否被选中")]
        public bool Selected
        {
            get
            {
                return this.selected;
            }

            set
            {
                // Writes are ignored while Exclusion is false, so Selected keeps its last value
                // until exclusion is enabled.
                if (exclusion)
                {
                    this.selected = value;
                    this.Invalidate();
                }
            }
        }

        // 离边框的距离
        private int selectedMargin = 1;
        private int normalMargin = 3;

        //离边框的距离是：[1+frame宽度]－－[3+frame宽度]
        [Description("当前显示色矩形区，不包括边框")]
        [Category("Custom")]
        public RectangleF ColorRectangleF
        {
            get
            {
                RectangleF rcColor = this.FrameRectangleF;

                // A selected control shrinks the area less, which enlarges the color. For a 24×24
                // control with FrameWidth 1, the frame rectangle is (0,0,23,23). Unselected, it is
                // inflated by -4 to (4,4,15,15); selected, by -2 to (2,2,19,19).
                int m = this.selected ? this.selectedMargin : this.normalMargin;

                rcColor.Inflate(-m - this.frameWidth, -m - this.frameWidth);
                return rcColor;
            }
        }

        protected RectangleF FrameRectangleF
        {
            get
            {
                // Width and height drop by one pixel so the frame's right and bottom lines stay
                // inside the client area.
                RectangleF rcFrame = this.ClientRectangle;
                rcFrame.Width -= 1;
                rcFrame.Height -= 1;
                return rcFrame;
            }
        }
    }

    /// <summary>
    /// 颜色盒。显示颜色
    /// </summary>
    class ColorBox : ColorRectangle
    {
        public ColorBox()
        {
            curColor = Color.Black;
        }

        #region Public properties
        // 当前选择的颜色值
        private Color curColor;
        [Description("设置或获取控件显示的颜色")]
        [Category("Custom")]
        [DefaultValue(typeof(Color), "Black")]
        public Color Color
        {
            get { return curColor; }
            set
            {
                // The control repaints only when the RGB part or the alpha actually changes.
                if (!Util.IsSameRGBColor(this.curColor, value) || this.curColor.A != value.A)
                {
                    curColor = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
            }
        }
        #endregion

        #region Private properties
        // ColorBox基色
        private Color BaseColor
        {
            // The same color forced fully opaque, used to show what a translucent color looks like
            // without transparency.
            get { return Color.FromArgb(255, Color); }
        }

        // 基色矩形
        private RectangleF BaseColorRectF
        {
            get
            {
                RectangleF curColorRectF = this.ColorRectangleF;

                // This takes the right half of the color area. For an area at x=4, width 16:
                // Inflate(-4,0) gives x=8, width 8, then Offset(4) moves it to x=12, covering
                // 12–20.
                curColorRectF.Inflate(-curColorRectF.Width / 4, 0);
                curColorRectF.Offset(curColorRectF.Width / 2, 0);

                return curColorRectF;
            }
        }

        // 当前选择的颜色矩形
        private RectangleF CurrentColorRectF
        {
            get
            {
                RectangleF newRC = this.ColorRectangleF;

                // A translucent color takes the left half: from x=8, width 8, Offset(-4) gives
                // x=4, covering 4–12. An opaque color fills the whole area.
                if (this.Color.A != 255)
                {
                    newRC.Inflate(-newRC.Width / 4, 0);
                    newRC.Offset(-newRC.Width / 2, 0);
                }

                return newRC;
            }
        }
        #endregion

        #region Overrides
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            this.DrawBaseColor(e.Graphics);
            this.DrawCurrentColor(e.Graphics);
        }

        // 绘制ColorBox基色(即当前颜色的Alpha置为255)
        private void DrawBaseColor(Graphics g)
        {
            // The opaque half is drawn only for translucent colors, matching the split made in
            // CurrentColorRectF.
            if (this.Color.A != 255)
            {
                using (SolidBrush sb = new SolidBrush(this.BaseColor))
                {
                    g.FillRectangle(sb, this.BaseColorRectF);
                }
            }
        }

        // 绘制当前颜色(实际颜色)
        private void DrawCurrentColor(Graphics g)
        {
            using (SolidBrush sb = new SolidBrush(this.Color))
            {
                g.FillRectangle(sb, this.CurrentColorRectF);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken before the base handler, so even right or middle presses focus the
            // box although they are then ignored.
            this.Focus();
            base.OnMouseDown(e);
        }
        #endregion
    }

}
