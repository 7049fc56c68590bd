/*
 * Two TipButtons for exporting to Excel and Word, with images loaded by resource name. Both are
 * exposed through getters for the host to handle clicks.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 导出为 Excel / Word 的按钮
    /// </summary>
    public partial class ExportTool : UserControl
    {
        public ExportTool()
        {
            InitializeComponent();
            // Each resource key is the shared prefix plus the button's field name.
            Rs.SetImages(btExportExcel, "oTool.Resources.ExportTool.btExportExcel");
            Rs.SetImages(btExportWord, "oTool.Resources.ExportTool.btExportWord");
        }

        public TipButton BtExportExcel
        {
            get { return btExportExcel; }
        }

        public TipButton BtExportWord
        {
            get { return btExportWord; }
        }
    }
}
