using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 分组框
    /// </summary>
    public class GroupBoxEx : GroupBox
    {
    }
}
