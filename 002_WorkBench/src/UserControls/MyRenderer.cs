using System.Windows.Forms;

namespace WorkBench.UserControls
{
    /// <summary>
    /// Draws the viewer's tool strip without the border line the system renderer puts under it.
    /// </summary>
    public class MyRenderer : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
