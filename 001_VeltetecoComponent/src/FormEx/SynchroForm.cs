using System.Windows.Forms;

namespace Veltetec.oComponent.FormEx
{
    /// <summary>
    /// 可被对话框同步(继承图标、背景、前景、字体)的窗体, 见 MdiDialog.SyncForm
    /// </summary>
    public class SynchroForm : Form
    {
    }
}
