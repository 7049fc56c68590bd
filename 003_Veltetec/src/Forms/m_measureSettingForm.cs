/*
 * Constructs the measurement display dialog on BaseForm; its designer setup checks all four check
 * boxes, so a new dialog starts with every option on.
 */
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 测量显示设置窗口: 测量结果是否显示名称、单位、日期、引线; 确定、取消由主窗体挂接。
    /// </summary>
    public partial class m_measureSettingForm : BaseForm
    {
        public m_measureSettingForm()
        {
            InitializeComponent();
        }
    }
}
