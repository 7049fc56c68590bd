using System;
using System.ComponentModel;
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 按钮组选择面板: 子控件中名为 bt 加序号的 TipButton 被按下时,
    /// 序号成为 SelectedIndex 并触发 SelectedIndexChanged (每次按下都触发, 同 record/toolEarse)。
    /// 代码设置 SelectedIndex 只把对应按钮显示为选中, 不触发事件。
    /// </summary>
    public class ButtonSelector : UserControl
    {
        // 被选中的按钮序号，从0开始，-1 为未选
        private int selectedIndex = -1;

        public ButtonSelector()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 在派生类的 InitializeComponent 之后调用: 按 rootDir + 按钮名 载入各按钮的图片, 并挂上按下事件
        /// </summary>
        protected void InitButtons(string rootDir)
        {
            foreach (Control c in this.Controls)
            {
                TipButton bt = c as TipButton;
                if (bt == null || IndexOf(bt) < 0)
                {
                    continue;
                }
                Rs.SetImages(bt, rootDir + bt.Name);
                bt.MouseDown += bt_MouseDown;
            }
        }

        // 按钮名为bt加序号，截取bt后面的数字即为序号
        private static int IndexOf(Control c)
        {
            int index;
            return c.Name.StartsWith("bt") && int.TryParse(c.Name.Substring(2), out index) ? index : -1;
        }

        private void bt_MouseDown(object sender, MouseEventArgs e)
        {
            this.selectedIndex = IndexOf((Control)sender);
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 当前点击/选中的按钮序号
        /// </summary>
        [DefaultValue(-1)]
        [Category("Custom")]
        [Description("获取或设置当前点击/选中的按钮")]
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                if (selectedIndex == value)
                {
                    return;
                }
                selectedIndex = value;
                Control[] bt = this.Controls.Find("bt" + value, false);
                if (bt.Length > 0)
                {
                    ((TipButton)bt[0]).Selected = true;
                }
            }
        }

        /// <summary>
        /// 组件的选中/点中项发生改变后触发
        /// </summary>
        [Category("Custom")]
        [Description("点中的按钮改变后发生")]
        public event EventHandler SelectedIndexChanged;
    }
}
