using System.Windows.Forms;

namespace Veltetec
{
    /// <summary>
    /// 屏幕输出窗口上输入文字用的浮动无边框窗口, 大小随文本框 txtInsertText; 位置、字体、颜色与文字由主窗体设置。
    /// </summary>
    public partial class fullScreenInstrFontForm : Form
    {
        public fullScreenInstrFontForm()
        {
            InitializeComponent();
        }
    }
}
