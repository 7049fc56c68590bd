using System.Windows.Forms;

namespace Veltetec.oTool
{
    /// <summary>
    /// 下一张图片的按钮
    /// </summary>
    public partial class BtNextPictrue : UserControl
    {
        public BtNextPictrue()
        {
            InitializeComponent();
            Rs.SetImages(btNext, "oTool.Resources.BtNextPictrue.btNext");
            btNext.Click += (s, e) => OnClick(e); // the program wires the panel's Click
        }
    }
}
