/*
 * Single-row toolbar that lays out split-screen, sync, display-scale, zoom, flip, mirror and
 * rotation controls left to right without wrapping. Each child is exposed through a getter so a
 * host page can handle its events.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 文档页的下方工具栏: 分屏, 同步, 显示比例, 缩放, 旋转, 镜像
    /// </summary>
    public partial class DoctheLowerToolbar : UserControl
    {
        public DoctheLowerToolbar()
        {
            InitializeComponent();
            // Only the sync button gets its images here.
            Rs.SetImages(btScreenSyn, "oTool.Resources.DoctheLowerToolbar.btScreenSyn");
        }

        public SplitDocScreen SplitDocScreen
        {
            get { return splitDocScreen; }
        }

        /// <summary>
        /// 分屏同步
        /// </summary>
        public TipButton BtScreenSyn
        {
            get { return btScreenSyn; }
        }

        public ChangeScreen ChangeScreen
        {
            get { return changeScreen; }
        }

        public ZoomControl ZoomControl
        {
            get { return zoomControl; }
        }

        /// <summary>
        /// Zoom slider, ranging from 1 to 200 and starting at 100.
        /// </summary>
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
        /// Rotation slider, ranging from -360 to 360 and starting at 0.
        /// </summary>
        public TrackEditBarEx TeRotate
        {
            get { return teRotate; }
        }

        /// <summary>
        /// Starts hidden, so the flow panel leaves no room for it until it is shown.
        /// </summary>
        public VideoTeRotate VideoTeRotate1
        {
            get { return videoTeRotate1; }
        }
    }
}
