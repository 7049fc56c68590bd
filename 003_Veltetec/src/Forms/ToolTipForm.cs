/*
 * Borderless, topmost tip window placed manually; it only runs the designer layout.
 */
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 浮动提示窗口(无边框、置顶)。
    /// </summary>
    public partial class ToolTipForm : BaseForm
    {
        public ToolTipForm()
        {
            InitializeComponent();
        }
    }
}
