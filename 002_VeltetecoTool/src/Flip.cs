/*
 * Selector control: the constructor builds its designer controls, then passes InitButtons a
 * resource prefix.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 旋转
    /// </summary>
    public partial class Flip : ButtonSelector
    {
        public Flip()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.Flip.");
        }
    }
}
