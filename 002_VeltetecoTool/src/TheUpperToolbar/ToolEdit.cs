/*
 * Builds fifteen TipButtons in the designer, then passes InitButtons this class's resource-name
 * prefix. It exposes no button getters.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool.TheUpperToolbar
{
    /// <summary>
    /// 文档编辑工具选择
    /// </summary>
    public partial class ToolEdit : ButtonSelector
    {
        public ToolEdit()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.ToolEdit.");
        }
    }
}
