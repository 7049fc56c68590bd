using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 带边框与角标的面板, 用作分屏中的一个屏幕。
    /// BoarderStyle 指定用前景色画哪几条边; ShowLabel 时在 LabelLocation 角显示 LableText;
    /// Selected 表示该屏幕被选中(由 ScreenPanelEx 标出)。
    /// </summary>
    public class PanelEx : Panel
    {
        private int index;
        private bool selected, showLabel;
        private string lableText = "";
        private AnchorStyles labelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
        private AnchorStyles boarderStyle = AnchorStyles.None;

        public PanelEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>在分屏中的序号</summary>
        [Category("Custom"), DefaultValue(0)]
        public int Index { get { return index; } set { index = value; } }

        [Category("Custom"), DefaultValue(false)]
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                if (Parent != null) Parent.Invalidate();
            }
        }

        [Category("Custom"), DefaultValue(false)]
        public bool ShowLabel { get { return showLabel; } set { showLabel = value; Invalidate(); } }

        [Category("Custom"), DefaultValue("")]
        public string LableText { get { return lableText; } set { lableText = value ?? ""; Invalidate(); } }

        [Category("Custom")]
        public AnchorStyles LabelLocation { get { return labelLocation; } set { labelLocation = value; Invalidate(); } }

        [Category("Custom")]
        public AnchorStyles BoarderStyle { get { return boarderStyle; } set { boarderStyle = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rc = new Rectangle(0, 0, Width - 1, Height - 1);
            AnchorStyles sides = boarderStyle;
            using (Pen pen = new Pen(ForeColor))
            {
                if ((sides & AnchorStyles.Top) != 0) g.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Top);
                if ((sides & AnchorStyles.Bottom) != 0) g.DrawLine(pen, rc.Left, rc.Bottom, rc.Right, rc.Bottom);
                if ((sides & AnchorStyles.Left) != 0) g.DrawLine(pen, rc.Left, rc.Top, rc.Left, rc.Bottom);
                if ((sides & AnchorStyles.Right) != 0) g.DrawLine(pen, rc.Right, rc.Top, rc.Right, rc.Bottom);
            }
            if (showLabel && lableText.Length > 0)
            {
                TextFormatFlags f = TextFormatFlags.SingleLine;
                f |= (labelLocation & AnchorStyles.Right) != 0 ? TextFormatFlags.Right
                    : (labelLocation & AnchorStyles.Left) != 0 ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter;
                f |= (labelLocation & AnchorStyles.Bottom) != 0 ? TextFormatFlags.Bottom
                    : (labelLocation & AnchorStyles.Top) != 0 ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter;
                Rectangle box = ClientRectangle;
                box.Inflate(-3, -3);
                TextRenderer.DrawText(g, lableText, Font, box, ForeColor, f);
            }
        }
    }
}
