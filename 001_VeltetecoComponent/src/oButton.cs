using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 图片按钮: 按状态(默认/经过/选中/禁用)绘制不同图片。
    /// SelfLocking 时点击保持选中; Exclusion 时同一 ExclusionContainer 内只能有一个被选中。
    /// </summary>
    public class oButton : Control
    {
        private Image imageDefault, imageOver, imageSelect, imageDisable;
        private Rectangle imageRect;
        private bool selected, selfLocking, exclusion, mouseOver, mouseDown;
        private Control exclusionContainer;
        private Color selectColor = Color.Empty, noSelectColor = Color.Empty, frameColor = Color.Empty;
        private bool imageCenter;
        private Size imageSize = Size.Empty;

        public oButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("Custom")] public Image ImageDefault { get { return imageDefault; } set { imageDefault = value; Invalidate(); } }
        [Category("Custom")] public Image ImageOver { get { return imageOver; } set { imageOver = value; Invalidate(); } }
        [Category("Custom")] public Image ImageSelect { get { return imageSelect; } set { imageSelect = value; Invalidate(); } }
        [Category("Custom")] public Image ImageDisable { get { return imageDisable; } set { imageDisable = value; Invalidate(); } }

        /// <summary>图片绘制区域, 为空时铺满控件</summary>
        [Category("Custom")] public Rectangle ImageRect { get { return imageRect; } set { imageRect = value; Invalidate(); } }

        /// <summary>点击后保持选中(自锁)</summary>
        [Category("Custom"), DefaultValue(false)] public bool SelfLocking { get { return selfLocking; } set { selfLocking = value; } }

        /// <summary>互斥: 选中时清除同一容器内其它互斥按钮的选中</summary>
        [Category("Custom"), DefaultValue(false)] public bool Exclusion { get { return exclusion; } set { exclusion = value; } }

        /// <summary>互斥的范围, 为空时取父控件</summary>
        [Category("Custom")] public Control ExclusionContainer { get { return exclusionContainer; } set { exclusionContainer = value; } }

        /// <summary>选中时的背景色</summary>
        public Color isSelect_Color { get { return selectColor; } set { selectColor = value; Invalidate(); } }
        /// <summary>未选中时的背景色</summary>
        public Color isNo_Select_Color { get { return noSelectColor; } set { noSelectColor = value; Invalidate(); } }
        /// <summary>边框颜色</summary>
        public Color is_biangguan_Color { get { return frameColor; } set { frameColor = value; Invalidate(); } }
        /// <summary>图片按 isImage_size 居中绘制</summary>
        public bool isImage_Center { get { return imageCenter; } set { imageCenter = value; Invalidate(); } }
        public Size isImage_size { get { return imageSize; } set { imageSize = value; Invalidate(); } }

        [Category("Custom"), DefaultValue(false)]
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                if (value && exclusion) ClearOthers();
                Invalidate();
            }
        }

        private Control ScopeOf(oButton b) { return b.exclusionContainer ?? b.Parent; }

        private void ClearOthers()
        {
            Control scope = ScopeOf(this);
            if (scope != null) ClearIn(scope, scope);
        }

        private void ClearIn(Control parent, Control scope)
        {
            foreach (Control c in parent.Controls)
            {
                oButton b = c as oButton;
                if (b != null && b != this && b.exclusion && ScopeOf(b) == scope) b.Selected = false;
                if (c.HasChildren) ClearIn(c, scope);
            }
        }

        /// <summary>是否按选中状态显示</summary>
        protected virtual bool ShowSelected { get { return selected; } }

        /// <summary>当前状态对应的图片, 缺少时退回默认图片</summary>
        protected Image CurrentImage
        {
            get
            {
                Image img;
                if (!Enabled) img = imageDisable;
                else if (mouseDown || ShowSelected) img = imageSelect;
                else if (mouseOver) img = imageOver;
                else img = imageDefault;
                return img ?? imageDefault;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Color back = ShowSelected ? selectColor : noSelectColor;
            if (!back.IsEmpty)
                using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, ClientRectangle);
            Image img = CurrentImage;
            if (img != null)
            {
                Rectangle rc = imageRect.IsEmpty ? ClientRectangle : imageRect;
                if (imageCenter)
                {
                    Size s = imageSize.IsEmpty ? img.Size : imageSize;
                    rc = new Rectangle((Width - s.Width) / 2, (Height - s.Height) / 2, s.Width, s.Height);
                }
                g.DrawImage(img, rc);
            }
            else if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            if (!frameColor.IsEmpty && (ShowSelected || mouseOver))
                using (Pen p = new Pen(frameColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOver = false;
            mouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                // 自锁按钮: 互斥时点击总是选中, 否则在选中/未选中之间切换
                if (selfLocking) Selected = exclusion || !selected;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }
    }
}
