// Stand-in for the outside FloatingToolStrip library (a tool strip that can float out of its panel),
// which can't be had here. Only what the program uses: the strip with the panel it belongs to, and
// the two renderers it gives its tool strips.
using System.Windows.Forms;

namespace FloatingToolStrip
{
    /// <summary>A tool strip that knows the ToolStripPanel it docks in.</summary>
    public class MyToolStrip : ToolStrip
    {
        public ToolStripPanel ToolStripPanel { get; set; }
    }

    /// <summary>
    /// Flat renderer for the dark top toolbars: it paints no gradient background and no border, so the
    /// strip's own BackColor and BackgroundImage show.
    /// </summary>
    public class MyMenuRender : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e) { }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) { }
    }

    /// <summary>The renderer the program gives the zoom strip; it draws it the same flat way.</summary>
    public class MyMenuRender2 : MyMenuRender
    {
    }
}
