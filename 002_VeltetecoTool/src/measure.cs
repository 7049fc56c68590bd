/*
 * Tool-selection panel on a ButtonSelector base that hands its TipButton fields bt0 to bt19 to
 * other code through twenty read-only properties. The constructor first builds the child controls,
 * then has the base class set the buttons up from resources under the measure prefix. Callers get
 * the button objects themselves, so they can read or change each button's state but cannot replace
 * a button.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 测量工具选择
    /// </summary>
    public partial class measure : ButtonSelector
    {
        public measure()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it works on already exist; this
            // prefix differs from the toolsbar one only in its last segment.
            InitButtons("oTool.Resources.measure.");
        }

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

        public TipButton Bt16
        {
            get { return bt16; }
        }

        public TipButton Bt17
        {
            get { return bt17; }
        }

        public TipButton Bt18
        {
            get { return bt18; }
        }

        public TipButton Bt19
        {
            get { return bt19; }
        }
    }
}
