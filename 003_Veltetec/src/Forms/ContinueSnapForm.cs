/*
 * Modal burst dialog; designer OK and Cancel buttons return DialogResult OK or Cancel.
 */
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 连拍对话框(模态)。内容由主窗体的 InitContinueSnap 设置。
    /// </summary>
    public partial class ContinueSnapForm : BaseForm
    {
        public ContinueSnapForm()
        {
            InitializeComponent();
        }
    }
}
