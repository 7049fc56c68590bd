namespace Veltetec
{
    /// <summary>
    /// 抓图预览窗口: 标题栏下方是深色底板 panel1, 其上的 pb_ 内含画面 pb_Main; 主窗体按画面大小摆放并在 pb_Main 上绘图。
    /// </summary>
    public partial class grabberForm : ToolWindowForm
    {
        public grabberForm()
        {
            InitializeComponent();
        }
    }
}
