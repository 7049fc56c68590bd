namespace Veltetec
{
    /// <summary>
    /// 图像滤镜工具窗口: 主窗体把滤镜面板 flowLayoutPanel1 放入其中(标题栏下方)。
    /// </summary>
    public partial class imagefiltersForm : ToolWindowForm
    {
        public imagefiltersForm()
        {
            InitializeComponent();
        }
    }
}
