using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 颜色数值框: 显示并编辑 R、G、B 与十六进制值; 用户改动后触发 ColorValueChaned。
    /// Text 为各项标签, 用英文逗号分隔(默认 "R,G,B,#")。
    /// </summary>
    [DefaultEvent("ColorValueChaned")]
    public class ColorValue : Control
    {
        private readonly Label[] labels = new Label[4];
        private readonly NumericUpDown[] nums = new NumericUpDown[3];
        private readonly TextBox txtHex;
        private Color color = Color.Black;
        private bool updating;

        public ColorValue()
        {
            for (int i = 0; i < 4; i++)
            {
                labels[i] = new Label();
                labels[i].AutoSize = false;
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                Controls.Add(labels[i]);
            }
            for (int i = 0; i < 3; i++)
            {
                nums[i] = new NumericUpDown();
                nums[i].Minimum = 0;
                nums[i].Maximum = 255;
                nums[i].ValueChanged += Num_ValueChanged;
                Controls.Add(nums[i]);
            }
            txtHex = new TextBox();
            txtHex.MaxLength = 7;
            txtHex.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { CommitHex(); e.Handled = e.SuppressKeyPress = true; } };
            txtHex.Leave += (s, e) => CommitHex();
            Controls.Add(txtHex);
            base.Text = "R,G,B,#";
            ApplyLabels();
            ShowColor();
            this.Size = new Size(197, 80);
        }

        [Category("Custom")]
        public event EventHandler ColorValueChaned;

        [Category("Custom"), Description("设置或获取显示的颜色")]
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                ShowColor();
            }
        }

        [Description("各项标签, 英文逗号分隔")]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; ApplyLabels(); }
        }

        private void ApplyLabels()
        {
            string[] parts = (base.Text ?? "").Split(',');
            string[] defaults = { "R", "G", "B", "#" };
            for (int i = 0; i < 4; i++)
                labels[i].Text = i < parts.Length && parts[i].Trim().Length > 0 ? parts[i].Trim() : defaults[i];
        }

        private void ShowColor()
        {
            updating = true;
            nums[0].Value = color.R;
            nums[1].Value = color.G;
            nums[2].Value = color.B;
            txtHex.Text = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
            updating = false;
        }

        private void UserChanged(Color c)
        {
            if (Util.IsSameRGBColor(c, color)) { ShowColor(); return; }
            color = Color.FromArgb(color.A, c);
            ShowColor();
            EventHandler h = ColorValueChaned;
            if (h != null) h(this, EventArgs.Empty);
        }

        private void Num_ValueChanged(object sender, EventArgs e)
        {
            if (updating) return;
            UserChanged(Color.FromArgb((int)nums[0].Value, (int)nums[1].Value, (int)nums[2].Value));
        }

        private void CommitHex()
        {
            string s = txtHex.Text.Trim().TrimStart('#');
            int v;
            if (s.Length == 6 && int.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
                UserChanged(Color.FromArgb(v >> 16 & 255, v >> 8 & 255, v & 255));
            else
                ShowColor();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (txtHex == null) return;
            int rowH = Math.Max(1, Height / 2);
            int colW = Math.Max(1, Width / 3);
            int lw = Math.Min(20, colW / 3);
            for (int i = 0; i < 3; i++)
            {
                labels[i].SetBounds(i * colW, 2, lw, Math.Min(rowH - 4, 22));
                nums[i].SetBounds(i * colW + lw + 2, 2, colW - lw - 6, nums[i].Height);
            }
            labels[3].SetBounds(0, rowH + 2, lw, Math.Min(rowH - 4, 22));
            txtHex.SetBounds(lw + 2, rowH + 2, colW * 2 - lw - 6, txtHex.Height);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            foreach (Label l in labels) l.ForeColor = ForeColor;
        }
    }
}
