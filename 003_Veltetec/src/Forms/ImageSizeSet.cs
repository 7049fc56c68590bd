/*
 * Size dialog that exposes its horizontal and vertical size boxes and its keep-ratio box under
 * second names for the owning form; this class itself handles only the Cancel button.
 */
using System;
using System.Windows.Forms;

using Veltetec.oComponent;
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 修改图像尺寸窗口: 按百分比或像素, 可保持纵横比。两个尺寸框的联动与确定由主窗体挂接; 取消关闭窗口。
    /// </summary>
    public partial class ImageSizeSet : BaseForm
    {
        public ImageSizeSet()
        {
            InitializeComponent();
        }

        // 主窗体以另一名称取同一控件: txH/txV 是水平/垂直尺寸框(只收数字), cbKeepAspectRatio 是保持纵横比
        public TextBoxEx txH { get { return TxHH; } }
        public TextBoxEx txV { get { return TxVV; } }
        public CheckBox cbKeepAspectRatio { get { return CbKeepAspectRatio; } }

        /// <summary>
        /// Close alone sets no DialogResult here, so a ShowDialog caller gets Cancel unless another
        /// value was set first.
        /// </summary>
        private void BtCencel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
