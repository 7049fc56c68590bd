using System;
using System.Drawing;
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec
{
    /// <summary>
    /// 窗口状态 (KoPaLayoutForm.WindowStage)。
    /// </summary>
    public enum WindowStage
    {
        /// <summary>窗口化</summary>
        normal,
        /// <summary>最大化 (由用户改变)</summary>
        Max,
        /// <summary>最小化</summary>
        Min,
        /// <summary>最大化 (由程序设定)</summary>
        MAXIMIZED,
        /// <summary>全屏, 无边框</summary>
        FullScreen,
    }

    /// <summary>
    /// 预览/文档模式标签栏。只记住选中的标签并通知改变。
    /// </summary>
    public class TabBar : Control
    {
        private int selectedIndex;

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Selected tab; setting another value raises SelectedIndexChanged.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 主窗体的布局基类: 顶部标志栏 pnMainFlag、工具栏 pnTop、中间三个分隔容器 (spEx1 左侧工具 |
    /// spEx3; spEx2 在 spEx1.Panel1 中, spEx3 在 spEx1.Panel2 中, spEx3.Panel1 是视图, Panel2 是右侧
    /// 工具)、底部 pnBot, 以及预览/文档标签 tabBar。派生窗体的设计器只设定这些控件的属性。
    /// </summary>
    public class KoPaLayoutForm : Veltetec.oComponent.FormEx.SynchroForm
    {
        protected Panel pnMainFlag;
        protected Panel pnTop;
        protected PanelEx pnBot;
        protected SplitContainerEx spEx1;
        protected SplitContainerEx spEx2;
        protected SplitContainerEx spEx3;
        protected TabBar tabBar;
        protected Label SkinFormLangSetting;

        private WindowStage windowStage = WindowStage.normal;
        private FormBorderStyle borderBeforeFullScreen = FormBorderStyle.Sizable;

        /// <summary>
        /// Raised when the selected tab of tabBar changes (TabBarSelectedIndex).
        /// </summary>
        public event EventHandler TabBarSelectedIndexChanged;

        public KoPaLayoutForm()
        {
            this.pnMainFlag = new Panel();
            this.pnTop = new Panel();
            this.pnBot = new PanelEx();
            this.spEx1 = new SplitContainerEx();
            this.spEx2 = new SplitContainerEx();
            this.spEx3 = new SplitContainerEx();
            this.tabBar = new TabBar();
            this.SkinFormLangSetting = new Label();
            this.SuspendLayout();

            this.pnMainFlag.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnMainFlag.Bounds = new Rectangle(1, 1, 1022, 59);
            this.pnMainFlag.Name = "pnMainFlag";

            this.pnTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnTop.Bounds = new Rectangle(1, 60, 1022, 35);
            this.pnTop.Name = "pnTop";

            this.spEx2.Dock = DockStyle.Fill;
            this.spEx2.Name = "spEx2";
            this.spEx3.Dock = DockStyle.Fill;
            this.spEx3.FixedPanel = FixedPanel.Panel2;
            this.spEx3.Name = "spEx3";

            this.spEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.spEx1.Bounds = new Rectangle(1, 95, 1022, 573);
            this.spEx1.FixedPanel = FixedPanel.Panel1;
            this.spEx1.Name = "spEx1";
            this.spEx1.Panel1.Controls.Add(this.spEx2);
            this.spEx1.Panel2.Controls.Add(this.spEx3);
            this.spEx1.SplitterDistance = 285;
            this.spEx2.Size = this.spEx1.Panel1.ClientSize;
            this.spEx2.SplitterDistance = 50;
            this.spEx3.Size = this.spEx1.Panel2.ClientSize;
            this.spEx3.SplitterDistance = 561;

            this.pnBot.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnBot.Bounds = new Rectangle(1, 668, 1022, 37);
            this.pnBot.Name = "pnBot";

            this.tabBar.Bounds = new Rectangle(1, 1, 200, 24);
            this.tabBar.Name = "tabBar";
            this.tabBar.SelectedIndexChanged += (s, e) => { if (TabBarSelectedIndexChanged != null) TabBarSelectedIndexChanged(this, e); };

            // Not AutoSize: with no text an AutoSize label is 0 px wide, and Mono raises a window
            // of no width above its siblings, taking the controls below it in z-order along
            // (pnMainFlag would cover the designer's menu bar).
            this.SkinFormLangSetting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SkinFormLangSetting.Location = new Point(940, 4);
            this.SkinFormLangSetting.Name = "SkinFormLangSetting";

            this.ClientSize = new Size(1024, 706);
            this.Controls.Add(this.pnMainFlag);
            this.Controls.Add(this.pnTop);
            this.Controls.Add(this.spEx1);
            this.Controls.Add(this.pnBot);
            this.Controls.Add(this.tabBar);
            this.Controls.Add(this.SkinFormLangSetting);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Skin frame option the designer sets. This form draws no skin of its own, so it only
        /// holds the value.
        /// </summary>
        public bool ShowSkinBox { get; set; }

        /// <summary>
        /// Selected tab of tabBar: 0 preview, 1 document (see AppMode).
        /// </summary>
        public int TabBarSelectedIndex
        {
            get { return tabBar.SelectedIndex; }
            set { tabBar.SelectedIndex = value; }
        }

        /// <summary>
        /// The window's state. Setting it changes the window: normal restores it, Max and
        /// MAXIMIZED maximize it, Min minimizes it and FullScreen maximizes it without a frame.
        /// When the user changes the window state, it follows.
        /// </summary>
        public WindowStage WindowStage
        {
            get { return windowStage; }
            set
            {
                if (value == WindowStage.FullScreen && windowStage != WindowStage.FullScreen)
                {
                    borderBeforeFullScreen = FormBorderStyle;
                    FormBorderStyle = FormBorderStyle.None;
                }
                else if (value != WindowStage.FullScreen && windowStage == WindowStage.FullScreen)
                    FormBorderStyle = borderBeforeFullScreen;
                windowStage = value;
                if (value == WindowStage.normal)
                    WindowState = FormWindowState.Normal;
                else if (value == WindowStage.Min)
                    WindowState = FormWindowState.Minimized;
                else
                    WindowState = FormWindowState.Maximized;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // The stage follows the window before the Resize handlers read it.
            if (WindowState == FormWindowState.Minimized)
                windowStage = WindowStage.Min;
            else if (WindowState == FormWindowState.Normal && windowStage != WindowStage.FullScreen)
                windowStage = WindowStage.normal;
            else if (WindowState == FormWindowState.Maximized && (windowStage == WindowStage.normal || windowStage == WindowStage.Min))
                windowStage = WindowStage.Max;
            base.OnResize(e);
        }
    }
}
