using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 自绘提示框: 用 Font、BackColor、ForeColor 绘制; 控件的提示文字为空时显示 Text。
    /// </summary>
    public class ToolTipEx : ToolTip
    {
        private Font font = SystemFonts.DefaultFont;

        public ToolTipEx()
        {
            this.OwnerDraw = true;
            this.Popup += ToolTipEx_Popup;
            this.Draw += ToolTipEx_Draw;
        }

        [Category("Custom")]
        public Font Font { get { return font; } set { font = value ?? SystemFonts.DefaultFont; } }

        [Category("Custom")]
        public string Text { get; set; }

        private string TextOf(Control c)
        {
            string s = c == null ? null : GetToolTip(c);
            return string.IsNullOrEmpty(s) ? (Text ?? "") : s;
        }

        private void ToolTipEx_Popup(object sender, PopupEventArgs e)
        {
            Size s = TextRenderer.MeasureText(TextOf(e.AssociatedControl), font);
            e.ToolTipSize = new Size(s.Width + 8, s.Height + 6);
        }

        private void ToolTipEx_Draw(object sender, DrawToolTipEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, e.Bounds);
            using (Pen p = new Pen(ForeColor)) e.Graphics.DrawRectangle(p, 0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1);
            TextRenderer.DrawText(e.Graphics, TextOf(e.AssociatedControl), font, e.Bounds, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
