/*
 * Runs its designer setup first, then InitButtons with its own string; Bt1 and Bt2 give outside
 * code two of those buttons.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 拍照/连拍/预览
    /// </summary>
    public partial class ScanOcr : ButtonSelector
    {
        public ScanOcr()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.ScanOcr.");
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
