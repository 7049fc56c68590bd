using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 单选按钮
    /// </summary>
    public class RadioButtonEx : RadioButton
    {
    }
}
