using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 拍照切割提示窗口: 提示文字 Label1、手动单一切割 ManualSingleClip, 以及交替显示的 OK/OK2; 均由主窗体挂接。
    /// </summary>
    public partial class ShowMessageForm : BaseForm
    {
        public ShowMessageForm()
        {
            InitializeComponent();
        }
    }
}
