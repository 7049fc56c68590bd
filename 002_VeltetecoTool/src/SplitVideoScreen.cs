/*
 * Has the same three screen-count buttons and settings as the document selector, built before
 * InitButtons; none is exposed outside.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 影像分屏选择, 序号即 SplitMode
    /// </summary>
    public partial class SplitVideoScreen : ButtonSelector
    {
        public SplitVideoScreen()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.SplitVideoScreen.");
        }
    }
}
