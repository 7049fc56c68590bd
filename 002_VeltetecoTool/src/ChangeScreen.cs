/*
 * Selector of four exclusive, self-locking TipButtons for display scale choices (actual size, fit
 * width, fit view, full screen); ButtonSelector receives the resource prefix once the designer has
 * built them.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 显示比例选择
    /// </summary>
    public partial class ChangeScreen : ButtonSelector
    {
        public ChangeScreen()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the buttons already exist when the prefix is
            // applied.
            InitButtons("oTool.Resources.ChangeScreen.");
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
    }
}
