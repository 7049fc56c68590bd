namespace Veltetec
{
    /// <summary>
    /// 橡皮擦工具窗口: 主窗体把文档橡皮擦面板 DoctoolEarse 放入其中(标题栏下方)。
    /// </summary>
    public partial class eraserForm : ToolWindowForm
    {
        public eraserForm()
        {
            InitializeComponent();
        }
    }
}
