/*
 * Calibration window whose constructor only builds the designer controls. The four public
 * properties hand out existing private controls under a second spelling, and the cancel handler
 * closes the window.
 */
using System;
using System.Windows.Forms;

using Veltetec.oComponent;
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    /// <summary>
    /// 标定窗口: 标定列表 dataGV(编号、名称、实际长度、像素长度、单位、备注、小数位数)与编辑区。
    /// 列表的填充以及添加、修改、删除、确定由主窗体挂接; 取消关闭窗口。
    /// </summary>
    public partial class CalibrationForm : BaseForm
    {
        public CalibrationForm()
        {
            InitializeComponent();
        }

        // 主窗体以另一种大小写取同一控件
        public ComboBoxEx Cfunit { get { return cfunit; } }
        /// <summary>
        /// Each getter returns the designer's own control, so handlers the caller attaches act on
        /// the controls shown here.
        /// </summary>
        public Button btcfEdit { get { return BtcfEdit; } }
        public Label label3 { get { return Label3; } }
        public Label label4 { get { return Label4; } }

        private void BtCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
