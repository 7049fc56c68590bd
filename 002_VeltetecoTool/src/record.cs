/*
 * Shows a single image button and reports presses as a zero-based index through
 * SelectedIndexChanged. The constructor builds the button, turns on double-buffered user painting,
 * then InitMember loads four embedded state images and hooks MouseDown. Every press stores the
 * parsed index and raises the event, even when the same button is pressed again. Setting
 * SelectedIndex from outside marks the button selected without raising the event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool {
    /// <summary>
    /// 录制界面
    /// </summary>
    public partial class record : UserControl {

        // 被选中的按钮序号，从0开始
        private int selectedIndex;

        /// <summary>
        /// 构造方法
        /// </summary>
        public record() {

            // Must run first, since InitMember reads bt0 and this.Controls.
            InitializeComponent();

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);

            InitMember();
        }

        /// <summary>
        /// 初始化成员
        /// </summary>
        private void InitMember() {

            const String rootDir = "oTool.Resources.Record.";

            // 显示资源
            bt0.ImageDefault = Rs.GetEmbeddedResourceImage(rootDir + "record_default.png");
            bt0.ImageOver = Rs.GetEmbeddedResourceImage(rootDir + "record_over.png");
            bt0.ImageSelect = Rs.GetEmbeddedResourceImage(rootDir + "record_down.png");
            bt0.ImageDisable = Rs.GetEmbeddedResourceImage(rootDir + "record_disable.png");

            // 按钮鼠标点击事件
            foreach (TipButton i in this.Controls) {
                // Every child control is cast to TipButton here, so only TipButtons can be added.
                i.MouseDown += bt_MouseDown;
            }

            // 重置选中标记
            this.selectedIndex = -1;
        }


        /// <summary>
        /// 按钮按下时取出其序号，
        /// 并触发选中项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_MouseDown(Object sender, MouseEventArgs e) {

            // 被选中的组件
            TipButton selectedButton = sender as TipButton;

            // 被选中的组件序号
            int cycleIndex = 0;

            foreach (TipButton i in this.Controls) {

                // 取出序号
                if (selectedButton.Name.Equals(i.Name)) {
                    String[] strs = i.Name.Split('t');//按钮名为bt加序号，截取t后面的数字即为序号
                    // "bt0".Split('t') gives ["b", "0"], so the index is 0; with no match,
                    // cycleIndex also stays 0.
                    cycleIndex = int.Parse(strs[1]);
                }
            }


            // No comparison with the previous index: every press stores the value and raises the
            // event with null EventArgs, without calling OnSelect.
            this.selectedIndex = cycleIndex;
            if (SelectedIndexChanged != null) {
                SelectedIndexChanged(this, null);
            }
            
        }

        /// <summary>
        /// 选择的项发生改变后执行
        /// </summary>
        /// <param name="index"></param>
        private void OnSelect(int index) {
            // Only index 0 selects the button; any other value, including -1, changes nothing.
            if (index == 0) {
                bt0.Selected = true;
            }
            
        }

        /// <summary>
        /// 按钮序号
        /// 0. 录制
        /// </summary>
        [DefaultValue(-1)]
        [Category("Custom")]
        [Description("获取或设置当前点击/选中的按钮")]
        public int SelectedIndex {
            get {
                return selectedIndex;
            }
            set {
                // A new value calls OnSelect but does not raise SelectedIndexChanged.
                if (selectedIndex != value) {
                    this.selectedIndex = value;
                    OnSelect(selectedIndex);
                }
            }
        }

        /// <summary>
        /// 组件的选中/点中项发生改变后触发
        /// </summary>
        [Category("Custom")]
        [Description("分屏模式改变后发生")]
        public event EventHandler SelectedIndexChanged;
    }
}
