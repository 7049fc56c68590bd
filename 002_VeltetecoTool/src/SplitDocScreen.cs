/*
 * Three single, dual and quad screen buttons, with Exclusion scoped to this control and
 * SelfLocking on, are created before InitButtons.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 文档分屏选择
    /// </summary>
    public partial class SplitDocScreen : ButtonSelector
    {
        public SplitDocScreen()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.SplitDocScreen.");
        }
    }
}
