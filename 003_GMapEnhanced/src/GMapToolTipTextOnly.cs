/*
 * Draws a marker tooltip as bare text, with an optional filled background, in a box sized to the
 * measured text plus padding. The box sits just above the marker's tooltip position, moved by a
 * caller-set offset.
 */
using System.Drawing;

namespace GMapEnhanced
{
  public class GMapToolTipTextOnly : GMap.NET.WindowsForms.GMapToolTip
  {
    public Point TextOffset { get; set; }
    public bool DrawBackground { get; set; }

    public GMapToolTipTextOnly(GMap.NET.WindowsForms.GMapMarker marker)
        : base(marker)
    {
      TextOffset = new Point(0, 0);
      TextPadding = new Size(1, 0);
    }

    public override void OnRender(Graphics g)
    {
      Size textSize = g.MeasureString(Marker.ToolTipText, Font).ToSize();
      int width = textSize.Width + TextPadding.Width;
      int height = textSize.Height + TextPadding.Height;

      // The box's bottom edge is at the tooltip Y, and its left edge is half the marker width
      // right of the tooltip X.
      Rectangle rect = new Rectangle(Marker.ToolTipPosition.X + Marker.Size.Width / 2, (Marker.ToolTipPosition.Y) - height, width, height);
      rect.Offset(TextOffset);

      if (DrawBackground)
      {
        g.FillRectangle(Fill, rect);
      }
      g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
    }
  }
}
