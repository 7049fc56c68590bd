/*
 * Exposes a drawing-tool picker built on ButtonSelector. The constructor runs InitializeComponent
 * and then passes a resource-name prefix to InitButtons. Thirty-eight read-only properties, Bt0
 * through Bt37, each return the bt field with the same number, so outside code can reach a single
 * TipButton. No property has a setter, so callers can change a button's state or attach handlers
 * but cannot swap the instance.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 绘图工具选择
    /// </summary>
    public partial class drawTool : ButtonSelector
    {
        /// <summary>
        /// InitializeComponent runs before InitButtons, following the usual WinForms order in which
        /// child controls exist only once InitializeComponent has returned.
        /// </summary>
        public drawTool()
        {
            InitializeComponent();
            // The argument ends with a dot, so it reads as a resource-path prefix rather than one
            // full resource name.
            InitButtons("oTool.Resources.drawTool.");
        }

        /// <summary>
        /// Each property's number matches its field's suffix, so Bt0 returns bt0. There is no null
        /// check, so reading a property before its field is assigned yields null.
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

        public TipButton Bt20
        {
            get { return bt20; }
        }

        public TipButton Bt21
        {
            get { return bt21; }
        }

        public TipButton Bt22
        {
            get { return bt22; }
        }

        public TipButton Bt23
        {
            get { return bt23; }
        }

        public TipButton Bt24
        {
            get { return bt24; }
        }

        public TipButton Bt25
        {
            get { return bt25; }
        }

        public TipButton Bt26
        {
            get { return bt26; }
        }

        public TipButton Bt27
        {
            get { return bt27; }
        }

        public TipButton Bt28
        {
            get { return bt28; }
        }

        public TipButton Bt29
        {
            get { return bt29; }
        }

        public TipButton Bt30
        {
            get { return bt30; }
        }

        public TipButton Bt31
        {
            get { return bt31; }
        }

        public TipButton Bt32
        {
            get { return bt32; }
        }

        public TipButton Bt33
        {
            get { return bt33; }
        }

        public TipButton Bt34
        {
            get { return bt34; }
        }

        public TipButton Bt35
        {
            get { return bt35; }
        }

        public TipButton Bt36
        {
            get { return bt36; }
        }

        /// <summary>
        /// Bt37 is the highest index, so code that steps through these by number should stop at 37.
        /// </summary>
        public TipButton Bt37
        {
            get { return bt37; }
        }
    }
}
