using System.Windows.Forms;

namespace Gartevex.UI.other
{
    /// <summary>
    /// Draws the main window's menu and the tool bars of the dashboard and the report panel:
    /// flat, with square corners.
    /// </summary>
    public class MainWindowMenuRenderar : ToolStripProfessionalRenderer
    {
        public MainWindowMenuRenderar()
        {
            // Without this, the professional renderer rounds the corners of the tool strips.
            RoundedEdges = false;
        }
    }
}
