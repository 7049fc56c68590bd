/*
 * Nine-button toolbar panel: the constructor builds the buttons, then calls InitButtons with the
 * toolsbar resource prefix.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 工具栏选择
    /// </summary>
    public partial class toolsbar : ButtonSelector
    {
        public toolsbar()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.toolsbar.");
        }
    }
}
