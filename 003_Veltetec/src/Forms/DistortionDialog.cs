/*
 * Builds only the designer's two-button layout, whose OK and Cancel buttons end a ShowDialog call
 * with DialogResult OK or Cancel.
 */
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 畸形矫正设置对话框(模态), 每个打开的摄像头一个。
    /// </summary>
    public partial class DistortionDialog : BaseForm
    {
        /// <param name="camUi">对话框所属的摄像头</param>
        public DistortionDialog(CamUi camUi)
        {
            InitializeComponent();
        }
    }
}
