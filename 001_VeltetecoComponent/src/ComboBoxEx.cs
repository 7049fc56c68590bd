using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 组合框
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        private SizeF bellSizeF = SizeF.Empty;

        [Category("Custom")]
        public SizeF BellSizeF { get { return bellSizeF; } set { bellSizeF = value; } }
    }
}
