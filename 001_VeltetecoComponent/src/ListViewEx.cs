using System.ComponentModel;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 文件列表视图; Filter 为要列出的文件类型, 如 ".folder.jpg.bmp"
    /// </summary>
    public class ListViewEx : ListView
    {
        private string filter = "";

        [Category("Custom"), DefaultValue("")]
        public string Filter { get { return filter; } set { filter = value ?? ""; } }
    }
}
