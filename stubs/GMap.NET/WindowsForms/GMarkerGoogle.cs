// Stands in for GMap.NET's Google-style pin marker, drawn in code (no images).
using System.Drawing;

namespace GMap.NET.WindowsForms.Markers
{
  public enum GMarkerGoogleType
  {
    red_pushpin
  }

  /// <summary>A red pin whose tip sits on Position.</summary>
  public class GMarkerGoogle : GMapMarker
  {
    public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type)
      : base(p)
    {
      Type = type;
      Size = new Size(20, 32);
      Offset = new Point(-10, -32);
    }

    public GMarkerGoogleType Type { get; }

    public override void OnRender(Graphics g)
    {
      int x = LocalPosition.X, y = LocalPosition.Y;
      Point tip = new Point(x + 10, y + 32);
      g.DrawLine(Pens.DimGray, tip.X, tip.Y, tip.X, y + 14);
      g.FillEllipse(Brushes.Red, x + 2, y, 16, 16);
      g.DrawEllipse(Pens.DarkRed, x + 2, y, 16, 16);
    }
  }
}

namespace GMap.NET.WindowsForms.ToolTips
{
  /// <summary>Placeholder: the namespace is imported by callers, nothing in it is used.</summary>
  internal static class Placeholder
  {
  }
}
