using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// QM 玻璃标定窗口: 实际长度与像素长度; 确定、取消由主窗体挂接(GlassQMCalibrationFormInit)。
    /// </summary>
    public partial class GlassQMCalibrationForm : BaseForm
    {
        public GlassQMCalibrationForm()
        {
            InitializeComponent();
        }
    }
}
