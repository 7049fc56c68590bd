using System.Windows.Forms;

namespace Veltetec.oTool
{
    /// <summary>
    /// 上一张图片的按钮
    /// </summary>
    public partial class BtPrePictrue : UserControl
    {
        public BtPrePictrue()
        {
            InitializeComponent();
            Rs.SetImages(btPre, "oTool.Resources.BtPrePictrue.btPre");
            btPre.Click += (s, e) => OnClick(e); // the program wires the panel's Click
        }
    }
}
