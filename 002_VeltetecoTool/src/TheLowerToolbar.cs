/*
 * Builds the lower toolbar of the image page and hands its child controls to outside code. The
 * constructor runs InitializeComponent first, then makes one Rs.SetImages call for each of three
 * buttons, passing a resource-name string. Every member after the constructor is a read-only
 * getter that returns a designer field, so callers get the same control instances the toolbar
 * shows.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 影像页的下方工具栏: 录制, 分屏, 显示比例, 全屏, 缩放, 旋转, 镜像, 拍照, 对焦, 影像移动。
    /// 子控件由主窗体直接取用; 隐藏的子控件在流式布局中不占位。
    /// </summary>
    public partial class TheLowerToolbar : UserControl
    {
        public TheLowerToolbar()
        {
            InitializeComponent();
            // These calls come after InitializeComponent so that the three button fields are
            // already set up. No other button gets a SetImages call here.
            Rs.SetImages(btFullsen, "oTool.Resources.TheLowerToolbar.btFullsen");
            Rs.SetImages(btTraf, "oTool.Resources.TheLowerToolbar.btTraf");
            Rs.SetImages(btVideoImageMove, "oTool.Resources.TheLowerToolbar.btVideoImageMove");
        }

        /// <summary>
        /// The property name differs from its field, record1. If the field is renamed in the
        /// designer, this getter must be changed to match.
        /// </summary>
        public record Record
        {
            get { return record1; }
        }

        public SplitVideoScreen SplitVideoScreen
        {
            get { return splitVideoScreen; }
        }

        public ChangeScreen ChangeScreen
        {
            get { return changeScreen; }
        }

        public TipButton BtFullsen
        {
            get { return btFullsen; }
        }

        public ZoomControl ZoomControl
        {
            get { return zoomControl; }
        }

        public TrackEditBarEx Tezoom
        {
            get { return tezoom; }
        }

        public Flip Flip
        {
            get { return flip; }
        }

        public FitMirror FitMirror
        {
            get { return fitMirror; }
        }

        /// <summary>
        /// This is a second TrackEditBarEx, separate from the one returned by Tezoom.
        /// </summary>
        public TrackEditBarEx TeRotate
        {
            get { return teRotate; }
        }

        /// <summary>
        /// This getter returns btVideoRotate1, not a field named like the property.
        /// </summary>
        public btVideoRotate BtVideoRotate
        {
            get { return btVideoRotate1; }
        }

        public VideoTeRotate VideoTeRotate
        {
            get { return videoTeRotate; }
        }

        public ScanOcr ScanOcr
        {
            get { return scanOcr; }
        }

        /// <summary>
        /// 一键对焦
        /// </summary>
        public TipButton BtTraf
        {
            get { return btTraf; }
        }
    }
}
