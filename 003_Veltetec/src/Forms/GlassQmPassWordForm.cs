using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 进入 QM 设置前的密码窗口; 确定、取消由主窗体挂接(GlassQmPassWordFormInit)。
    /// </summary>
    public partial class GlassQmPassWordForm : BaseForm
    {
        public GlassQmPassWordForm()
        {
            InitializeComponent();
        }
    }
}
