/*
 * Hosts a single TrackEditBarEx, set in its designer to a range of -180 to 180 starting at 0, and
 * hands that slider out directly.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 影像旋转角度滑块 (-180°..180°)
    /// </summary>
    public partial class VideoTeRotate : UserControl
    {
        public VideoTeRotate()
        {
            InitializeComponent();
        }

        public TrackEditBarEx TrackEditBarEx1
        {
            get { return trackEditBarEx1; }
        }
    }
}
