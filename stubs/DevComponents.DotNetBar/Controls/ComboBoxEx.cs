// Stands in for DotNetBar's ComboBoxEx (DevComponents.DotNetBar.Controls): a ComboBox that draws its own items
// when owner-drawn, unless DisableInternalDrawing leaves that to a DrawItem handler.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        public bool DisableInternalDrawing { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawMode != DrawMode.Normal && !DisableInternalDrawing && e.Index >= 0)
            {
                e.DrawBackground();
                bool selected = (e.State & DrawItemState.Selected) != 0;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds,
                    selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                if (FocusCuesEnabled) e.DrawFocusRectangle();
            }
            base.OnDrawItem(e);
        }
    }
}
