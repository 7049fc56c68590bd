/*
 * Line-style panel for drawing and measuring. The constructor builds the child controls through
 * InitializeComponent, then calls Rs.SetImages for the two layer buttons. Read-only properties
 * hand each control to outside code, which reads their values.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 绘图/测量的线条设置: 颜色, 线宽, 透明度, 线型, 字体样式, 图层上移/下移
    /// </summary>
    public partial class drawsetting : UserControl
    {
        public drawsetting()
        {
            InitializeComponent();
            // This call must follow InitializeComponent, because btuplayer and btdownlayer are
            // null until it runs.
            Rs.SetImages(btuplayer, "oTool.Resources.drawsetting.btuplayer");
            Rs.SetImages(btdownlayer, "oTool.Resources.drawsetting.btdownlayer");
        }

        public ColorControl ccColor
        {
            // The visible color control starts at Red, and the designer hides the separate
            // KoColorPicker.
            get { return colorControl1; }
        }

        public ColorPicker KoColorPicker
        {
            get { return koColorPicker; }
        }

        public TrackEditBarEx TeLineWidth
        {
            // The designer sets a range of 1 to 20 with a starting value of 2.
            get { return teLineWidth; }
        }

        /// <summary>
        /// 透明度
        /// </summary>
        public TrackEditBarEx TeLineParent
        {
            // The range is 0 to 100, the starting value is 100, and PercentMode is on.
            get { return teLineParent; }
        }

        public ComboBoxExLineX CblineType
        {
            // DropDownList style limits input to the items "0" to "4", and no item is selected at
            // first.
            get { return cblineType; }
        }

        /// <summary>
        /// Of the five style buttons, the designer checks only this one.
        /// </summary>
        public RadioButtonEx RbLineFontz
        {
            get { return rbLineFontz; }
        }

        public RadioButtonEx RbLineFontdz
        {
            get { return rbLineFontdz; }
        }

        public RadioButtonEx RbLineFontx
        {
            get { return rbLineFontx; }
        }

        public RadioButtonEx RbLineFontdx
        {
            get { return rbLineFontdx; }
        }

        public RadioButtonEx RbLineFontdsdz
        {
            get { return rbLineFontdsdz; }
        }

        public TipButton Btuplayer
        {
            get { return btuplayer; }
        }

        public TipButton Btdownlayer
        {
            get { return btdownlayer; }
        }
    }
}
