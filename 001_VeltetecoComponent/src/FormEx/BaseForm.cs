using System.Windows.Forms;

namespace Veltetec.oComponent.FormEx
{
    /// <summary>
    /// 程序各对话框的基类窗体
    /// </summary>
    public class BaseForm : Form
    {
    }
}
