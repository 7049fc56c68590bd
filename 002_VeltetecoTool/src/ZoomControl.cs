/*
 * Zoom-out and zoom-in buttons; the constructor builds them, then passes InitButtons the
 * ZoomControl resource prefix.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 缩小/放大
    /// </summary>
    public partial class ZoomControl : ButtonSelector
    {
        public ZoomControl()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.ZoomControl.");
        }
    }
}
