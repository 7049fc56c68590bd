/*
 * Marking-tool selector holding fourteen 30×30 TipButtons in rows of five, each set to Exclusion
 * and SelfLocking within this control. The constructor creates them through designer code before
 * calling InitButtons with the MarkingTools prefix, and the Bt getters expose the button objects.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 标记工具选择
    /// </summary>
    public partial class MarkingTools : ButtonSelector
    {
        public MarkingTools()
        {
            // The bt fields are null until this call creates them, so it must precede InitButtons
            // and any getter use.
            InitializeComponent();
            InitButtons("oTool.Resources.MarkingTools.");
        }

        /// <summary>
        /// Same grid as Function: bt7 is at column 2, row 1, giving (4 + 36·2, 4 + 36·1) = (76,
        /// 40).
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

        public TipButton Bt11
        {
            get { return bt11; }
        }

        public TipButton Bt12
        {
            get { return bt12; }
        }
    }
}
