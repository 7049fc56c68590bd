/*
 * A plain UserControl, not a ButtonSelector, so its two buttons, with Exclusion scoped to this
 * control, get images through Rs.SetImages.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 两个互斥的页签按钮
    /// </summary>
    public partial class TabMacpic : UserControl
    {
        public TabMacpic()
        {
            InitializeComponent();
            // Needs InitializeComponent first, which assigns both button fields.
            Rs.SetImages(btTable1, "oTool.Resources.TabMacpic.btTable1");
            Rs.SetImages(btTable2, "oTool.Resources.TabMacpic.btTable2");
        }

        public TipButton Bttable1
        {
            get { return btTable1; }
        }

        public TipButton Bttable2
        {
            get { return btTable2; }
        }
    }
}
