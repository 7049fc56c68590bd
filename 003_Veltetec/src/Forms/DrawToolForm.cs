/*
 * Topmost 200 by 262 tool window that only runs its designer setup.
 */
namespace Veltetec
{
    /// <summary>
    /// 绘图工具窗口: 主窗体把绘图工具面板放入其中(标题栏下方)。
    /// </summary>
    public partial class DrawToolForm : ToolWindowForm
    {
        public DrawToolForm()
        {
            InitializeComponent();
        }
    }
}
