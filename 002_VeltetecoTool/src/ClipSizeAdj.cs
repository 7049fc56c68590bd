/*
 * Empty 192 by 80 user control; its designer sets only name and size.
 */
using System.Windows.Forms;

namespace Veltetec.oTool
{
    /// <summary>
    /// 裁剪尺寸调整面板
    /// </summary>
    public partial class ClipSizeAdj : UserControl
    {
        public ClipSizeAdj()
        {
            InitializeComponent();
        }
    }
}
