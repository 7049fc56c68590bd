/*
 * Builds a panel of image buttons, a checkbox, two labels and a color control, several of which
 * the designer hides, and hands them to the host through read-only properties, so click handling
 * lives outside this class. The constructor runs the designer setup, enables double-buffered user
 * painting, then replaces every button image except btInsertTable's with images loaded by resource
 * name through Rs.GetEmbeddedResourceImage. The ForeColor and BackColor overrides push the
 * control's colors down to the non-button children, so the host sets a theme in one place.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    public partial class InsertFontPic : UserControl
    {
        /// <summary>
        /// Sets the base color and copies it to the checkbox, color control and both labels. The
        /// TipButtons keep the White fore color the designer gave them.
        /// </summary>
        [Category("Custom")]
        [Description("前景色")]
        [DefaultValue(false)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                this.ckCapHide.ForeColor = value;
                this.FontColorset.ForeColor = value;
                this.label1.ForeColor = value;
                this.label2.ForeColor = value;
            }
        }

        /// <summary>
        /// InitializeComponent assigns this.BackColor after creating every child, so this setter
        /// runs then. For example, fontColorSet's designer Black back color is overwritten with
        /// ActiveCaption at that point.
        /// </summary>
        [Category("Custom")]
        [Description("背景色")]
        [DefaultValue(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                this.ckCapHide.BackColor = value;
                this.FontColorset.BackColor = value;
                this.label1.BackColor = value;
                this.label2.BackColor = value;
            }
        }

        #region Attribute

        /// <summary>
        /// Each property returns the designer-created instance itself, so the host can subscribe to
        /// its events or change Visible and Enabled directly. btInsertFont and the four screenshot
        /// buttons are the ones the designer marks with Exclusion and SelfLocking.
        /// </summary>
        public TipButton BtInsertFont { get { return this.btInsertFont; } }
        public TipButton BtInsertPic { get { return this.btInsertPic; } }
        public TipButton BtSetFontSize { get { return this.btSetFontSize; } }
        public TipButton BtScreenShots1 { get { return this.btScreenShots1; } }
        public TipButton BtScreenShots2 { get { return this.btScreenShots2; } }
        public TipButton BtScreenShots3 { get { return this.btScreenShots3; } }
        public TipButton BtScreenShots4 { get { return this.btScreenShots4; } }
        public TipButton BtClip { get { return this.btClip; } }
        public TipButton BtToClipBoard { get { return this.btToClipBoard; } }
        public CheckBox CkCapHide { get { return this.ckCapHide; } }

        public TipButton BtColorPick { get { return this.btColorPick; } }
        public TipButton BtInsertTable { get { return this.btInsertTable; } }
        public ColorControl FontColorset { get { return this.fontColorSet; } }
        #endregion
        #region Event

        #endregion

        #region Method

        /// <summary>
        /// InitializeComponent must come first because InitUiImage writes to the buttons it
        /// creates. It also overwrites the resx images the designer loaded.
        /// </summary>
        public InsertFontPic()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            this.InitUiImage();
        }

        /// <summary>
        /// 初始化控制器中的图片
        /// </summary>
        private void InitUiImage()
        {
            // For most buttons, Default and Disable use the plain file name and Over and Select
            // use the same name with a "1" suffix. The exceptions are btSetFontSize, whose Select
            // image is the plain one, and btScreenShots1, whose Disable image is the suffixed one.
            string pre = "oTool.Resources.Pixit_Pro.InsertFontPic.";
            this.btInsertFont.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "插入文字.png");
            this.btInsertFont.ImageOver = Rs.GetEmbeddedResourceImage(pre + "插入文字1.png");
            this.btInsertFont.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "插入文字1.png");
            this.btInsertFont.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "插入文字.png");

            this.btInsertPic.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "插入图片.png");
            this.btInsertPic.ImageOver = Rs.GetEmbeddedResourceImage(pre + "插入图片1.png");
            this.btInsertPic.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "插入图片1.png");
            this.btInsertPic.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "插入图片.png");

            this.btSetFontSize.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "设置字体.png");
            this.btSetFontSize.ImageOver = Rs.GetEmbeddedResourceImage(pre + "设置字体1.png");
            this.btSetFontSize.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "设置字体.png");
            this.btSetFontSize.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "设置字体.png");

            // Removing each handler before adding it keeps it attached at most once, even if this
            // method runs again.
            this.btSetFontSize.MouseEnter -= btSetFontSize_MouseEnter;
            this.btSetFontSize.MouseEnter += btSetFontSize_MouseEnter;
            this.btSetFontSize.MouseLeave -= btSetFontSize_MouseLeave;
            this.btSetFontSize.MouseLeave += btSetFontSize_MouseLeave;

            this.btScreenShots1.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "任意区域截图.png");
            this.btScreenShots1.ImageOver = Rs.GetEmbeddedResourceImage(pre + "任意区域截图1.png");
            this.btScreenShots1.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "任意区域截图1.png");
            this.btScreenShots1.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "任意区域截图1.png");

            this.btScreenShots2.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "矩形区域截屏.png");
            this.btScreenShots2.ImageOver = Rs.GetEmbeddedResourceImage(pre + "矩形区域截屏1.png");
            this.btScreenShots2.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "矩形区域截屏1.png");
            this.btScreenShots2.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "矩形区域截屏.png");

            this.btScreenShots3.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "全屏截图.png");
            this.btScreenShots3.ImageOver = Rs.GetEmbeddedResourceImage(pre + "全屏截图1.png");
            this.btScreenShots3.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "全屏截图1.png");
            this.btScreenShots3.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "全屏截图.png");

            this.btScreenShots4.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "截屏.png");
            this.btScreenShots4.ImageOver = Rs.GetEmbeddedResourceImage(pre + "截屏1.png");
            this.btScreenShots4.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "截屏1.png");
            this.btScreenShots4.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "截屏.png");

            // btClip reuses exactly the same four images as btScreenShots4.
            this.btClip.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "截屏.png");
            this.btClip.ImageOver = Rs.GetEmbeddedResourceImage(pre + "截屏1.png");
            this.btClip.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "截屏1.png");
            this.btClip.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "截屏.png");

            this.btToClipBoard.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "截屏到剪切板.png");
            this.btToClipBoard.ImageOver = Rs.GetEmbeddedResourceImage(pre + "截屏到剪切板1.png");
            this.btToClipBoard.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "截屏到剪切板1.png");
            this.btToClipBoard.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "截屏到剪切板.png");

            // The prefix switches to a second resource folder for btColorPick, which has a
            // distinct image for each of its four states. btInsertTable and fontColorSet are not
            // touched, so they keep their designer settings.
            pre = "oTool.Resources.setting.";
            this.btColorPick.ImageDefault = Rs.GetEmbeddedResourceImage(pre + "qitayanse_default.png");
            this.btColorPick.ImageOver = Rs.GetEmbeddedResourceImage(pre + "qitayanse_over.png");
            this.btColorPick.ImageSelect = Rs.GetEmbeddedResourceImage(pre + "qitayanse_down.png");
            this.btColorPick.ImageDisable = Rs.GetEmbeddedResourceImage(pre + "qitayanse_disable.png");

        }

        /// <summary>
        /// Reloads the hover image by name on every mouse entry; the result is the same resource
        /// InitUiImage already assigned to ImageOver.
        /// </summary>
        private void btSetFontSize_MouseEnter(object sender, EventArgs e)
        {
            string pre = "oTool.Resources.Pixit_Pro.InsertFontPic.";
            this.btSetFontSize.ImageOver = Rs.GetEmbeddedResourceImage(pre + "设置字体1.png");
        }

        /// <summary>
        /// Subscribed in InitUiImage but has no body, so leaving the button does not change any of
        /// its images.
        /// </summary>
        private void btSetFontSize_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Wired to Load by the designer; all setup happens in the constructor, so nothing is done
        /// here.
        /// </summary>
        private void InsertFontPic_Load(object sender, EventArgs e)
        {

        }
    }
}
