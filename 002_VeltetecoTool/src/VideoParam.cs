/*
 * Builds a camera parameter panel whose constructor first creates the designer controls and then
 * loads images onto five buttons from resource names that share one prefix. Nine read-only
 * properties hand out its value labels, so outside code works on the panel's own label objects.
 */
using System.Windows.Forms;

namespace Veltetec.oTool
{
    /// <summary>
    /// 摄像头参数面板: 曝光, 白平衡, 亮度/对比度/饱和度/清晰度/伽玛/背光补偿, 电源频率, 补光灯, 对焦。
    /// 各子控件由主窗体按摄像头的能力显示、设值并挂接事件。
    /// </summary>
    public partial class VideoParam : UserControl
    {
        public VideoParam()
        {
            InitializeComponent();
            // Each resource name is this prefix joined to the button's name, so btUserExp uses
            // "oTool.Resources.VideoParam.btUserExp"; renaming a button here requires the matching
            // resource name.
            const string rootDir = "oTool.Resources.VideoParam.";
            Rs.SetImages(btUserExp, rootDir + "btUserExp");
            Rs.SetImages(btOneExp, rootDir + "btOneExp");
            Rs.SetImages(btUserWB, rootDir + "btUserWB");
            Rs.SetImages(btOneWB, rootDir + "btOneWB");
            Rs.SetImages(btDefaultVideoParma, rootDir + "btDefaultVideoParma");
        }

        /// <summary>
        /// Returns the label instance held by the panel rather than a copy, so text set by a caller
        /// shows on this panel.
        /// </summary>
        public Label LbteBrightness
        {
            get { return lbteBrightness; }
        }

        public Label LbteContrast
        {
            get { return lbteContrast; }
        }

        public Label LbteSaturation
        {
            get { return lbteSaturation; }
        }

        public Label LbcbPowerline
        {
            get { return lbcbPowerline; }
        }

        public Label LbteBacklightComp
        {
            get { return lbteBacklightComp; }
        }

        public Label LbteSharpeness
        {
            get { return lbteSharpeness; }
        }

        public Label LbteR
        {
            get { return lbteR; }
        }

        public Label LbteG
        {
            get { return lbteG; }
        }

        public Label LbteB
        {
            get { return lbteB; }
        }
    }
}
