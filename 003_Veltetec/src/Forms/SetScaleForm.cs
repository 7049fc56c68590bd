/*
 * Scale-bar settings dialog whose public designer controls are read and wired by its owner.
 */
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 比例尺设置窗口: 单位、长度、线宽、颜色与背景色; 确定、取消、重绘由主窗体挂接。
    /// </summary>
    public partial class SetScaleForm : BaseForm
    {
        public SetScaleForm()
        {
            InitializeComponent();
        }
    }
}
