/*
 * Constructs the annotation tool window by running its designer setup on top of ToolWindowForm.
 */
namespace Veltetec
{
    /// <summary>
    /// 注释工具窗口: 主窗体把注释工具面板放入其中(标题栏下方)。
    /// </summary>
    public partial class annotationtoolsForm : ToolWindowForm
    {
        public annotationtoolsForm()
        {
            InitializeComponent();
        }
    }
}
