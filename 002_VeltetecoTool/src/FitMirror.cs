/*
 * Two-button selector for mirror and flip; neither button is set self-locking or exposed.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 镜像/翻转
    /// </summary>
    public partial class FitMirror : ButtonSelector
    {
        public FitMirror()
        {
            InitializeComponent();
            InitButtons("oTool.Resources.FitMirror.");
        }
    }
}
