using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 文本框
    /// </summary>
    public class TextBoxEx : TextBox
    {
    }
}
