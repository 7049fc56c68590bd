using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 高级选项对话框(模态, 菜单"图片路径"打开)。内容由主窗体的 InitAdvancedSetting 设置。
    /// </summary>
    public partial class AdSetForm : BaseForm
    {
        public AdSetForm()
        {
            InitializeComponent();
        }
    }
}
