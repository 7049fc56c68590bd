using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent.FormEx
{
    /// <summary>
    /// 消息框: 显示文本与一至三个按钮, 返回被按下按钮的序号(1、2、3), 直接关闭时返回 0。
    /// 为 null 的按钮不显示, 其余按钮保留原序号; 都为 null 时显示一个 "OK"(序号 1)。
    /// </summary>
    public static class MsgBox
    {
        public static int Show(IWin32Window owner, string caption, string text, string button1, Font font)
        {
            return Show(owner, caption, text, new[] { button1 }, font);
        }

        public static int Show(IWin32Window owner, string caption, string text, string button1, string button2, Font font)
        {
            return Show(owner, caption, text, new[] { button1, button2 }, font);
        }

        public static int Show(IWin32Window owner, string caption, string text, string button1, string button2, string button3, Font font)
        {
            return Show(owner, caption, text, new[] { button1, button2, button3 }, font);
        }

        private static int Show(IWin32Window owner, string caption, string text, string[] buttons, Font font)
        {
            if (Array.TrueForAll(buttons, b => b == null)) buttons = new[] { "OK" };
            using (Form dlg = Build(caption, text, buttons, font))
            {
                dlg.ShowDialog(owner);
                return dlg.Tag is int ? (int)dlg.Tag : 0;
            }
        }

        /// <summary>建立消息框窗体; 按下按钮时把其序号写入 Tag 并关闭</summary>
        internal static Form Build(string caption, string text, string[] buttons, Font font)
        {
            Form dlg = new Form();
            dlg.Text = caption ?? "";
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlg.MaximizeBox = dlg.MinimizeBox = false;
            dlg.ShowInTaskbar = false;
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (font != null) dlg.Font = font;
            Label lb = new Label();
            lb.AutoSize = true;
            lb.MaximumSize = new Size(420, 0);
            lb.Text = text ?? "";
            lb.Location = new Point(16, 16);
            dlg.Controls.Add(lb);
            Size textSize = lb.GetPreferredSize(new Size(420, 0));
            int top = 16 + textSize.Height + 20, x = 16, height = 0;
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i] == null) continue;
                Button bt = new Button();
                bt.AutoSize = true;
                bt.Text = buttons[i];
                bt.Tag = i + 1;
                bt.Location = new Point(x, top);
                bt.Click += (s, e) => { dlg.Tag = ((Button)s).Tag; dlg.Close(); };
                dlg.Controls.Add(bt);
                Size bs = bt.GetPreferredSize(Size.Empty);
                x += Math.Max(80, bs.Width) + 10;
                height = Math.Max(height, bs.Height);
            }
            dlg.ClientSize = new Size(Math.Max(x + 6, textSize.Width + 32), top + Math.Max(height, 23) + 16);
            return dlg;
        }
    }
}
