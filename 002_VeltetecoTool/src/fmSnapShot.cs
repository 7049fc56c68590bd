/*
 * Shows a row of four image buttons and tracks which one was pressed as a zero-based index. The
 * constructor builds the buttons and turns on double-buffered user painting. InitMember then loads
 * embedded images for the first three buttons and hooks MouseDown on every child control to
 * bt_MouseDown. A press parses the index from the button's name, stores it, and raises
 * SelectedIndexChanged only when the index changes; setting SelectedIndex from outside marks the
 * matching button selected without raising the event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool {
    /// <summary>
    /// 截图界面
    /// </summary>
    public partial class fmSnapShot : UserControl {

        // 被选中的按钮序号，从0开始
        private int selectedIndex;

        /// <summary>
        /// 构造方法
        /// </summary>
        public fmSnapShot() {

            // Must run first, because InitMember reads bt0 to bt2 and this.Controls, which are
            // only filled here.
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

            // bt3 gets no images below, so it keeps the ones loaded from the form's resources in
            // InitializeComponent.
            const String rootDir = "oTool.Resources.Pixit_Pro.fmSnapShot.";

            // 显示资源
            bt0.ImageDefault = Rs.GetEmbeddedResourceImage(rootDir + "播放.png");
            bt0.ImageOver = Rs.GetEmbeddedResourceImage(rootDir + "播放选中状态.png");
            bt0.ImageSelect = Rs.GetEmbeddedResourceImage(rootDir + "播放选中状态.png");
            bt0.ImageDisable = Rs.GetEmbeddedResourceImage(rootDir + "播放.png");

            bt1.ImageDefault = Rs.GetEmbeddedResourceImage(rootDir + "暂停.png");
            bt1.ImageOver = Rs.GetEmbeddedResourceImage(rootDir + "暂停选中状态.png");
            bt1.ImageSelect = Rs.GetEmbeddedResourceImage(rootDir + "暂停选中状态.png");
            bt1.ImageDisable = Rs.GetEmbeddedResourceImage(rootDir + "暂停.png");

            bt2.ImageDefault = Rs.GetEmbeddedResourceImage(rootDir + "停止.png");
            bt2.ImageOver = Rs.GetEmbeddedResourceImage(rootDir + "停止选中状态.png");
            bt2.ImageSelect = Rs.GetEmbeddedResourceImage(rootDir + "停止选中状态.png");
            bt2.ImageDisable = Rs.GetEmbeddedResourceImage(rootDir + "停止.png");

            // 按钮鼠标点击事件
            foreach (TipButton i in this.Controls) {
                // Every child control is cast to TipButton here and in bt_MouseDown, so only
                // TipButtons can be added to this control.
                i.MouseDown += bt_MouseDown;
            }

            // 重置选中标记
            this.selectedIndex = -1;
        }


        /// <summary>
        /// 按钮按下时取出其序号，
        /// 序号改变则触发选中项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_MouseDown(Object sender, MouseEventArgs e) {

            // 被选中的组件
            TipButton selectedButton = sender as TipButton;

            // 被选中的组件序号
            int cycleIndex = 0;

            // If no child matches the sender's name, cycleIndex stays 0.
            foreach (TipButton i in this.Controls) {

                // 取出序号
                if (selectedButton.Name.Equals(i.Name)) {
                    // For example, "bt2".Split('t') gives ["b", "2"], so the index is 2; a name
                    // with nothing after the t makes int.Parse throw.
                    String[] strs = i.Name.Split('t');//按钮名为bt加序号，截取t后面的数字即为序号
                    cycleIndex = int.Parse(strs[1]);
                }
            }

            // 与上次选中的不同
            if (selectedIndex != cycleIndex) {
                // The field is written directly, so OnSelect is not called, and pressing the same
                // button again raises nothing; the event is sent with null EventArgs.
                selectedIndex = cycleIndex;
                if (SelectedIndexChanged != null) {
                    SelectedIndexChanged(this, null);
                }
            }
        }

        /// <summary>
        /// 选择的项发生改变后执行
        /// </summary>
        /// <param name="index"></param>
        private void OnSelect(int index) {
            // Only marks one button selected and clears none; any index outside 0 to 3, including
            // the initial -1, changes nothing.
            if (index == 0) {
                bt0.Selected = true;
            }
            else if (index == 1) {
                bt1.Selected = true;
            }
            else if (index == 2) {
                bt2.Selected = true;
            }
            else if (index == 3) {
                bt3.Selected = true;
            }
        }

        /// <summary>
        /// 按钮序号
        /// 0. 播放
        /// 1. 暂停
        /// 2. 停止
        /// </summary>
        [DefaultValue(-1)]
        [Category("Custom")]
        [Description("获取或设置当前点击/选中的按钮")]
        public int SelectedIndex {
            get {
                return selectedIndex;
            }
            set {
                // A new value calls OnSelect but never raises SelectedIndexChanged; only button
                // presses raise it.
                if (selectedIndex != value) {
                    this.selectedIndex = value;
                    OnSelect(selectedIndex);
                }
            }
        }

        /// <summary>
        /// 组件0
        /// </summary>
        public TipButton Bt0 {
            get {
                return bt0;
            }
        }

        /// <summary>
        /// 组件1
        /// </summary>
        public TipButton Bt1 {
            get {
                return bt1;
            }
        }

        /// <summary>
        /// 组件2
        /// </summary>
        public TipButton Bt2 {
            get {
                return bt2;
            }
        }

        /// <summary>
        /// 组件3
        /// </summary>
        public TipButton Bt3 {
            get {
                return bt3;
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
