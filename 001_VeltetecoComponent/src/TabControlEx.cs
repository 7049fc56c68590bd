using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 选项卡控件
    /// </summary>
    public class TabControlEx : TabControl
    {
    }
}
