// Stands in for GMap.NET's polygon: a closed, filled shape through geographic points.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GMap.NET.WindowsForms
{
  public class GMapPolygon
  {
    bool isVisible = true;
    /// <summary>The shape through LocalPoints, rebuilt by UpdateGraphicsPath; drawn and hit-tested as it is.</summary>
    protected GraphicsPath graphicsPath;

    public GMapPolygon(List<PointLatLng> points, string name)
    {
      Points = new List<PointLatLng>(points);
      Name = name;
    }

    public string Name { get; set; }
    public List<PointLatLng> Points { get; }
    /// <summary>Points in drawing space, set by the control.</summary>
    public List<GPoint> LocalPoints { get; } = new List<GPoint>();
    public Pen Stroke { get; set; } = new Pen(Color.FromArgb(155, Color.MidnightBlue), 2);
    public Brush Fill { get; set; } = new SolidBrush(Color.FromArgb(60, Color.AliceBlue));
    public ProjectionType TypeOfProjection { get; set; }
    public GMapOverlay Overlay { get; internal set; }
    public bool IsHitTestVisible { get; set; }
    public bool IsMouseOver { get; internal set; }

    /// <summary>Optional box around the polygon; the control places the Local fields while BoundingBoxTopLeft is not Empty.</summary>
    public PointLatLng BoundingBoxTopLeft { get; set; }
    public PointLatLng BoundingBoxBottomRight { get; set; }
    public PointLatLng BoundingBoxCenter { get; set; }
    public GPoint BoundingBoxTopLeftLocal;
    public GPoint BoundingBoxBottomRightLocal;
    public GPoint BoundingBoxCenterLocal;

    /// <summary>Becoming visible re-places the points at the current view.</summary>
    public bool IsVisible
    {
      get => isVisible;
      set
      {
        if (isVisible == value)
          return;
        isVisible = value;
        GMapControl control = Overlay?.Control;
        if (control == null)
          return;
        if (isVisible)
          control.UpdatePolygonLocalPosition(this);
        control.InvalidateUnlessHeld();
      }
    }

    public virtual void UpdateGraphicsPath()
    {
      if (graphicsPath == null)
        graphicsPath = new GraphicsPath();
      else
        graphicsPath.Reset();
      Point[] pnts = LocalPoints.ConvertAll(p => new Point((int)p.X, (int)p.Y)).ToArray();
      if (pnts.Length > 2)
        graphicsPath.AddPolygon(pnts);
      else if (pnts.Length > 1)
        graphicsPath.AddLines(pnts);
    }

    /// <summary>True when p (drawing space) lies inside the shape.</summary>
    public bool IsInsideLocal(GPoint p) => graphicsPath != null && graphicsPath.IsVisible(p.X, p.Y);

    public virtual void OnRender(Graphics g)
    {
      if (!IsVisible || graphicsPath == null || graphicsPath.PointCount == 0)
        return;
      g.FillPath(Fill, graphicsPath);
      g.DrawPath(Stroke, graphicsPath);
    }
  }
}
