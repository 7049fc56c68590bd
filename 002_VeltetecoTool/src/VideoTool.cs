/*
 * Provides the tool selector for the video page as a ButtonSelector. The constructor first builds
 * the child controls, then hands the base class a resource name prefix. Eleven TipButtons (Bt0 to
 * Bt10) and eleven Labels (Lb0 to Lb10) are exposed through getter-only properties. The owning
 * code uses these to wire click handlers and set captions, since this class attaches no event
 * handling of its own.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 影像页的工具选择
    /// </summary>
    public partial class VideoTool : ButtonSelector
    {
        public VideoTool()
        {
            InitializeComponent();
            // This runs after InitializeComponent so that the bt and lb fields already hold
            // controls when the base class sees them.
            InitButtons("oTool.Resources.VideoTool.");
        }

        /// <summary>
        /// Each property only has a getter. Callers cannot swap out the control, but they can
        /// change its properties or subscribe to its events.
        /// </summary>
        public TipButton Bt0
        {
            get { return bt0; }
        }

        public TipButton Bt1
        {
            get { return bt1; }
        }

        public TipButton Bt2
        {
            get { return bt2; }
        }

        public TipButton Bt3
        {
            get { return bt3; }
        }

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

        public TipButton Bt7
        {
            get { return bt7; }
        }

        public TipButton Bt8
        {
            get { return bt8; }
        }

        public TipButton Bt9
        {
            get { return bt9; }
        }

        public TipButton Bt10
        {
            get { return bt10; }
        }

        public Label Lb0
        {
            get { return lb0; }
        }

        public Label Lb1
        {
            get { return lb1; }
        }

        public Label Lb2
        {
            get { return lb2; }
        }

        public Label Lb3
        {
            get { return lb3; }
        }

        public Label Lb4
        {
            get { return lb4; }
        }

        public Label Lb5
        {
            get { return lb5; }
        }

        public Label Lb6
        {
            get { return lb6; }
        }

        public Label Lb7
        {
            get { return lb7; }
        }

        public Label Lb8
        {
            get { return lb8; }
        }

        public Label Lb9
        {
            get { return lb9; }
        }

        public Label Lb10
        {
            get { return lb10; }
        }
    }
}
