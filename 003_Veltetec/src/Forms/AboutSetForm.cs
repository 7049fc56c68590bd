using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 关于窗口: 两个链接 lklbWebSite、DIGIPHOT7 的文字即网址, 点击由主窗体处理。
    /// </summary>
    public partial class AboutSetForm : BaseForm
    {
        public AboutSetForm()
        {
            InitializeComponent();
        }
    }
}
