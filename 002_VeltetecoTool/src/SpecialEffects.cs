/*
 * Thirteen buttons sit in a three-column grid, each with Exclusion scoped to this control and
 * SelfLocking on; only Bt1 is exposed.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 特效选择
    /// </summary>
    public partial class SpecialEffects : ButtonSelector
    {
        public SpecialEffects()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.SpecialEffects.");
        }

        public TipButton Bt1
        {
            get { return bt1; }
        }
    }
}
