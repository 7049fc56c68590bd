/*
 * Places two 30° rotation buttons around a label that starts at "0". No clicks are handled here,
 * so the owner updates the label.
 */
using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 影像旋转: 逆时针/顺时针各转30°的按钮, 中间显示当前角度
    /// </summary>
    public partial class btVideoRotate : UserControl
    {
        public btVideoRotate()
        {
            InitializeComponent();
            // This call needs both buttons, so InitializeComponent must run first.
            Rs.SetImages(btRotateLess, "oTool.Resources.btVideoRotate.btRotateLess");
            Rs.SetImages(btRotateAdd, "oTool.Resources.btVideoRotate.btRotateAdd");
        }

        public TipButton BtRotateLess
        {
            get { return btRotateLess; }
        }

        public TipButton BtRotateAdd
        {
            get { return btRotateAdd; }
        }

        /// <summary>
        /// 当前角度
        /// </summary>
        public Label BtRotateValueTxt
        {
            get { return btRotateValueTxt; }
        }
    }
}
