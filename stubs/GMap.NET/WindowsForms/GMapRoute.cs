// Stands in for GMap.NET's route: an open line through geographic points.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
  public class GMapRoute
  {
    bool isVisible = true;
    /// <summary>The line through LocalPoints, rebuilt by UpdateGraphicsPath.</summary>
    protected GraphicsPath graphicsPath;

    public GMapRoute(IEnumerable<PointLatLng> points, string name)
    {
      Points = new List<PointLatLng>(points);
      Name = name;
    }

    /// <summary>The flag is accepted and has no effect here.</summary>
    public GMapRoute(List<PointLatLng> points, string name, bool flag)
      : this(points, name)
    {
    }

    public string Name { get; set; }
    public List<PointLatLng> Points { get; }
    /// <summary>Points in drawing space, set by the control.</summary>
    public List<GPoint> LocalPoints { get; } = new List<GPoint>();
    public Pen Stroke { get; set; } = new Pen(Color.FromArgb(160, Color.Blue), 3);
    public ProjectionType TypeOfProjection { get; set; }
    public GMapOverlay Overlay { get; internal set; }
    public bool IsHitTestVisible { get; set; }
    public bool IsMouseOver { get; internal set; }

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
          control.UpdateRouteLocalPosition(this);
        control.InvalidateUnlessHeld();
      }
    }

    /// <summary>Length along the points in km.</summary>
    public double Distance
    {
      get
      {
        double d = 0;
        for (int i = 1; i < Points.Count; i++)
          d += GMapProviders.EmptyProvider.Projection.GetDistance(Points[i - 1], Points[i]);
        return d;
      }
    }

    public virtual void UpdateGraphicsPath()
    {
      if (graphicsPath == null)
        graphicsPath = new GraphicsPath();
      else
        graphicsPath.Reset();
      Point[] pnts = LocalPoints.ConvertAll(p => new Point((int)p.X, (int)p.Y)).ToArray();
      if (pnts.Length > 1)
        graphicsPath.AddLines(pnts);
    }

    /// <summary>True when p (drawing space) lies on the line within its stroke width.</summary>
    internal bool IsInsideLocal(GPoint p) => graphicsPath != null && graphicsPath.PointCount > 0 && graphicsPath.IsOutlineVisible(p.X, p.Y, Stroke);

    public virtual void OnRender(Graphics g)
    {
      if (IsVisible && graphicsPath != null && graphicsPath.PointCount > 0)
        g.DrawPath(Stroke, graphicsPath);
    }
  }
}
