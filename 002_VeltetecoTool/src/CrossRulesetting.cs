/*
 * Builds a settings panel that holds a self-locking toggle button, a font button, a percent-mode
 * track bar and a colour picker, all created by the designer code. The constructor runs the
 * designer setup, turns on double-buffered user painting, then swaps the button images for
 * embedded resources. The BackColor and ForeColor overrides pass each new colour on to the child
 * controls. Read-only properties hand those controls to outside code.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    public partial class CrossRulesetting : UserControl
    {
        public CrossRulesetting()
        {
            // This must run first, because InitUiImage and the colour setters use the child
            // controls that it creates.
            InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // This runs after the designer code, so these images replace the ones the designer
            // loaded from the resource file.
            InitUiImage();
        }

        /// <summary>
        /// 初始化ImageButton控件的图片资源
        /// </summary>
        private void InitUiImage()
        {
            string p = "oTool.Resources.Pixit_Pro.CrossRule.";

            // The hover and selected states share one image, and the default and disabled states
            // share the other.
            BtCrossRule.ImageDefault = Rs.GetEmbeddedResourceImage(p + "分划板.png");
            BtCrossRule.ImageOver = Rs.GetEmbeddedResourceImage(p + "分划板1.png");
            BtCrossRule.ImageSelect = Rs.GetEmbeddedResourceImage(p + "分划板1.png");
            BtCrossRule.ImageDisable = Rs.GetEmbeddedResourceImage(p + "分划板.png");
            p = "oTool.Resources.Pixit_Pro.CrossRule.";

            // All four states use the same image, so the font button looks the same whether it is
            // hovered, selected or disabled.
            BtSetCrossRuleFontSize.ImageDefault = Rs.GetEmbeddedResourceImage(p + "设置字体.png");
            BtSetCrossRuleFontSize.ImageOver = Rs.GetEmbeddedResourceImage(p + "设置字体.png");
            BtSetCrossRuleFontSize.ImageSelect = Rs.GetEmbeddedResourceImage(p + "设置字体.png");
            BtSetCrossRuleFontSize.ImageDisable = Rs.GetEmbeddedResourceImage(p + "设置字体.png");
        }

        #region 属性

        /// <summary>
        /// 背景
        /// </summary>
        [DefaultValue(false)]
        [Category("Custom")]
        [Description("背景")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // The base is set first, then each child gets the same colour;
                // ck_crossRulese_visble is not in this list and keeps its own colours.
                base.BackColor = value;
                this.BtCrossRule.BackColor = value;
                this.TeCrossRuleParent.BackColor = value;
                this.ccColor.BackColor = value;
                lbSetCrossRuleFontSize.BackColor = value;
                this.BtSetCrossRuleFontSize.BackColor = value;
                this.lbbtColorPick.BackColor = value;
                lbCrossRuleParent.BackColor = value;
            }

        }
        /// <summary>
        /// 标签前景色
        /// </summary>

        [DefaultValue(false)]
        [Category("Custom")]
        [Description("前景色")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // This mirrors the BackColor setter and leaves out the same check box.
                base.ForeColor = value;
                this.BtCrossRule.ForeColor = value;
                this.TeCrossRuleParent.ForeColor = value;
                this.ccColor.ForeColor = value;
                lbSetCrossRuleFontSize.ForeColor = value;
                this.BtSetCrossRuleFontSize.ForeColor = value;
                this.lbbtColorPick.ForeColor = value;
                lbCrossRuleParent.ForeColor = value;
            }


        }

        public TipButton BtCrossRule
        {
            get { return btCrossRule; }
        }

        private int selectedIndex;

        /// <summary>
        /// The setter replaces only the field that this class reads, as in the colour setters, and
        /// leaves Controls unchanged.
        /// </summary>
        public ColorControl ccColor
        {
            get { return colorControl1; }
            set { colorControl1 = value; }
        }

        public TrackEditBarEx TeCrossRuleParent
        {
            get { return teCrossRuleParent; }
        }

        public TipButton BtSetCrossRuleFontSize
        {
            get { return btSetCrossRuleFontSize; }
        }
        #endregion
    }
}
