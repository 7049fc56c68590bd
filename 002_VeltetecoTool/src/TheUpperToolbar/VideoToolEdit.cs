/*
 * A ButtonSelector for the image-editing tool bar: the constructor builds the designer controls,
 * then hands InitButtons a resource-name prefix, and eight of its buttons are exposed read-only so
 * other code can reach them.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool.TheUpperToolbar
{
    /// <summary>
    /// 影像编辑工具选择
    /// </summary>
    public partial class VideoToolEdit : ButtonSelector
    {
        public VideoToolEdit()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.VideoToolEdit.");
        }

        /// <summary>
        /// Getter only, so callers can use or change the button but cannot swap in another one.
        /// </summary>
        public TipButton Bt4
        {
            get { return bt4; }
        }

        public TipButton Bt5
        {
            get { return bt5; }
        }

        public TipButton Bt6
        {
            get { return bt6; }
        }

        public TipButton Bt8
        {
            get { return bt8; }
        }

        public TipButton Bt12
        {
            get { return bt12; }
        }

        public TipButton Bt13
        {
            get { return bt13; }
        }

        public TipButton Bt14
        {
            get { return bt14; }
        }

        public TipButton Bt15
        {
            get { return bt15; }
        }
    }
}
