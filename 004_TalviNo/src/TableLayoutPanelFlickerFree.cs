using System.Windows.Forms;

namespace TalviNo
{
    /// <summary>
    /// A TableLayoutPanel that paints double-buffered, so resizing and showing or hiding rows does
    /// not flicker.
    /// </summary>
    public class TableLayoutPanelFlickerFree : TableLayoutPanel
    {
        public TableLayoutPanelFlickerFree()
        {
            DoubleBuffered = true;
        }
    }
}
