// Stands in for GMap.NET's WinForms map control: view state, projection to the screen, blank
// background (no tiles), overlays, hover tracking, right-button panning and wheel zoom.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.ObjectModel;
using GMap.NET.Projections;

namespace GMap.NET.WindowsForms
{
  public class GMapControl : UserControl
  {
    double zoom = 2;
    PointLatLng position = new PointLatLng(0, 0);
    GMapProvider mapProvider = GMapProviders.EmptyProvider;
    bool dragPending;
    Point dragStart;
    GPoint dragCenter;

    public GMapControl()
    {
      SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
      BackColor = Color.White;
      Overlays.CollectionChanged += Overlays_CollectionChanged;
    }

    public NotifyingCollection<GMapOverlay> Overlays { get; } = new NotifyingCollection<GMapOverlay>();

    public event MapZoomChanged OnMapZoomChanged;

    public int MinZoom { get; set; } = 0;
    public int MaxZoom { get; set; } = 19;

    /// <summary>Zoom level, kept within MinZoom..MaxZoom; a change raises OnMapZoomChanged, then re-places all overlays.</summary>
    public double Zoom
    {
      get => zoom;
      set
      {
        value = Math.Max(MinZoom, Math.Min(MaxZoom, value));
        if (value == zoom)
          return;
        zoom = value;
        OnMapZoomChanged?.Invoke();
        ViewChanged();
      }
    }

    /// <summary>The geographic point at the centre of the control.</summary>
    public PointLatLng Position
    {
      get => position;
      set
      {
        position = value;
        ViewChanged();
      }
    }

    public GMapProvider MapProvider
    {
      get => mapProvider;
      set
      {
        mapProvider = value;
        ViewChanged();
      }
    }

    /// <summary>While true, changes of markers, routes, polygons and collections do not repaint; Refresh clears it.</summary>
    public bool HoldInvalidation { get; set; }

    public bool IsMouseOverMarker { get; internal set; }
    public bool IsDragging { get; private set; }
    public Pen SelectionPen { get; set; } = new Pen(Color.Blue, 2);
    public Brush SelectedAreaFill { get; } = new SolidBrush(Color.FromArgb(40, Color.Blue));
    public bool AllowSelection { get; set; }
    /// <summary>
    /// Stored only: no scale bar is drawn here, whereas GMap.NET draws one when this is set.
    /// </summary>
    public bool MapScaleInfoEnabled { get; set; }
    public bool RoutesEnabled { get; set; } = true;
    public bool PolygonsEnabled { get; set; } = true;
    public bool MarkersEnabled { get; set; } = true;
    public bool RenderTooltipsOnTop { get; set; }
    /// <summary>
    /// Stored only, as is CacheLocation below: this stub fetches and caches no tiles, unlike
    /// GMap.NET, where both settings govern tile caching.
    /// </summary>
    public int LevelsKeepInMemmory { get; set; }
    public bool AllowMouseWheelZoom { get; set; } = true;
    public bool CanDragMap { get; set; } = true;
    public string EmptyTileText { get; set; }
    /// <summary>
    /// Stored only: this stub never takes focus when the mouse enters, whereas GMap.NET focuses the
    /// control then unless this is set.
    /// </summary>
    public bool DisableFocusOnMouseEnter { get; set; }
    /// <summary>With this set, only one marker at a time counts as under the mouse.</summary>
    public bool OneMarkerInteraction { get; set; }
    public string CacheLocation { get; set; }

    PureProjection Projection => MapProvider.Projection;

    /// <summary>Offset of the drawing space against the client area; the blank map needs none.</summary>
    public GPoint GetRenderOffset() => GPoint.Empty;

    GPoint ToLocal(GPoint pixel)
    {
      // (int)Zoom drops any fraction, so a zoom of 2.7 projects as level 2; GMap.NET instead
      // scales the map for a fractional zoom.
      GPoint center = Projection.FromLatLngToPixel(Position, (int)Zoom);
      return new GPoint(pixel.X - center.X + Width / 2, pixel.Y - center.Y + Height / 2);
    }

    public GPoint FromLatLngToLocal(PointLatLng p) => ToLocal(Projection.FromLatLngToPixel(p, (int)Zoom));

    public GPoint FromWebMercatorToLocal(PointLatLng p)
      => ToLocal(((MercatorProjection)Projection).FromWebMercatorToPixel(p, (int)Zoom));

    public PointLatLng FromLocalToLatLng(int x, int y)
    {
      GPoint center = Projection.FromLatLngToPixel(Position, (int)Zoom);
      return Projection.FromPixelToLatLng(center.X + x - Width / 2, center.Y + y - Height / 2, (int)Zoom);
    }

    /// <summary>Client point of p read in the given projection, in drawing space.</summary>
    GPoint ToRenderSpace(PointLatLng p, ProjectionType type)
    {
      GPoint l = type == ProjectionType.WGS84 ? FromLatLngToLocal(p) : FromWebMercatorToLocal(p);
      l.OffsetNegative(GetRenderOffset());
      return l;
    }

    public void UpdateMarkerLocalPosition(GMapMarker marker)
    {
      GPoint l = ToRenderSpace(marker.Position, marker.TypeOfProjection);
      marker.LocalPosition = new Point((int)(l.X + marker.Offset.X), (int)(l.Y + marker.Offset.Y));
      marker.LocalPositionUpdated();
    }

    public virtual void UpdateRouteLocalPosition(GMapRoute route)
    {
      route.LocalPoints.Clear();
      foreach (PointLatLng p in route.Points)
        route.LocalPoints.Add(ToRenderSpace(p, route.TypeOfProjection));
      route.UpdateGraphicsPath();
    }

    public virtual void UpdatePolygonLocalPosition(GMapPolygon poly)
    {
      poly.LocalPoints.Clear();
      foreach (PointLatLng p in poly.Points)
        poly.LocalPoints.Add(ToRenderSpace(p, poly.TypeOfProjection));
      if (poly.BoundingBoxTopLeft != PointLatLng.Empty)
      {
        poly.BoundingBoxTopLeftLocal = ToRenderSpace(poly.BoundingBoxTopLeft, poly.TypeOfProjection);
        poly.BoundingBoxBottomRightLocal = ToRenderSpace(poly.BoundingBoxBottomRight, poly.TypeOfProjection);
        poly.BoundingBoxCenterLocal = ToRenderSpace(poly.BoundingBoxCenter, poly.TypeOfProjection);
      }
      poly.UpdateGraphicsPath();
    }

    internal void InvalidateUnlessHeld()
    {
      if (!HoldInvalidation)
        Invalidate();
    }

    void ViewChanged()
    {
      foreach (GMapOverlay o in Overlays)
        o.ForceUpdate();
      Invalidate();
    }

    void Overlays_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      foreach (GMapOverlay o in e.NewItems)
      {
        o.Control = this;
        o.ForceUpdate();
      }
      foreach (GMapOverlay o in e.OldItems)
        o.Control = null;
      InvalidateUnlessHeld();
    }

    public override void Refresh()
    {
      HoldInvalidation = false;
      base.Refresh();
    }

    /// <summary>Centres the rectangle and takes the largest zoom at which it fits the control.</summary>
    public bool SetZoomToFitRect(RectLatLng rect)
    {
      if (rect.IsEmpty)
        return false;
      int z = MaxZoom;
      for (; z > MinZoom; z--)
      {
        GPoint tl = Projection.FromLatLngToPixel(rect.LocationTopLeft, z);
        GPoint br = Projection.FromLatLngToPixel(rect.LocationRightBottom, z);
        if (br.X - tl.X <= Width && br.Y - tl.Y <= Height)
          break;
      }
      Position = new PointLatLng(rect.Lat - rect.HeightLat / 2, rect.Lng + rect.WidthLng / 2);
      Zoom = z;
      return true;
    }

    public bool ZoomAndCenterRoute(GMapRoute route)
    {
      if (route.Points.Count == 0)
        return false;
      return SetZoomToFitRect(RectLatLng.FromLTRB(route.Points.Min(p => p.Lng), route.Points.Max(p => p.Lat),
        route.Points.Max(p => p.Lng), route.Points.Min(p => p.Lat)));
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      // Only a blank background is drawn, plus EmptyTileText centred once in the client area;
      // GMap.NET paints the provider's map tiles here.
      g.Clear(BackColor);
      if (!string.IsNullOrEmpty(EmptyTileText))
      {
        using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
          g.DrawString(EmptyTileText, Font, Brushes.Gray, ClientRectangle, f);
      }
      GPoint offset = GetRenderOffset();
      g.TranslateTransform(offset.X, offset.Y);
      OnPaintOverlays(g);
      base.OnPaint(e);
    }

    /// <summary>Draws the visible overlays in order (with a second tooltip pass when RenderTooltipsOnTop), then resets the transform to client space.</summary>
    protected virtual void OnPaintOverlays(Graphics g)
    {
      foreach (GMapOverlay o in Overlays.Where(o => o.IsVisible))
        o.OnRender(g);
      if (RenderTooltipsOnTop)
      {
        foreach (GMapOverlay o in Overlays.Where(o => o.IsVisible))
          o.OnRenderTooltips(g);
      }
      g.ResetTransform();
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      ViewChanged();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      if (CanDragMap && e.Button == MouseButtons.Right)
      {
        dragPending = true;
        dragStart = e.Location;
        dragCenter = Projection.FromLatLngToPixel(Position, (int)Zoom);
      }
      base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (dragPending && (IsDragging || Math.Abs(e.X - dragStart.X) + Math.Abs(e.Y - dragStart.Y) > 2))
      {
        IsDragging = true;
        Position = Projection.FromPixelToLatLng(dragCenter.X - (e.X - dragStart.X), dragCenter.Y - (e.Y - dragStart.Y), (int)Zoom);
      }
      else if (!IsDragging)
        UpdateHover(e.Location);
      base.OnMouseMove(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        dragPending = false;
        IsDragging = false;
      }
      base.OnMouseUp(e);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
      // Steps one whole level and keeps Position, whereas GMap.NET by default zooms toward the
      // mouse position.
      if (AllowMouseWheelZoom && e.Delta != 0)
        Zoom = (int)Zoom + Math.Sign(e.Delta);
      base.OnMouseWheel(e);
    }

    /// <summary>Sets IsMouseOver on the markers, routes and polygons under the mouse; repaints when any changed.</summary>
    void UpdateHover(Point client)
    {
      GPoint p = new GPoint(client.X, client.Y);
      p.OffsetNegative(GetRenderOffset());
      bool changed = false, overMarker = false;
      foreach (GMapOverlay o in Overlays.Where(o => o.IsVisible))
      {
        foreach (GMapMarker m in o.Markers)
        {
          bool over = m.IsVisible && m.IsHitTestVisible && !m.IsOverlapping && !(OneMarkerInteraction && overMarker)
                      && m.LocalArea.Contains((int)p.X, (int)p.Y);
          overMarker |= over;
          changed |= m.IsMouseOver != over;
          m.IsMouseOver = over;
        }
        foreach (GMapRoute r in o.Routes)
        {
          bool over = o.PerformRouteHitTest && r.IsVisible && r.IsHitTestVisible && r.IsInsideLocal(p);
          changed |= r.IsMouseOver != over;
          r.IsMouseOver = over;
        }
        foreach (GMapPolygon poly in o.Polygons)
        {
          bool over = o.PerformPolygonHitTest && poly.IsVisible && poly.IsHitTestVisible && poly.IsInsideLocal(p);
          changed |= poly.IsMouseOver != over;
          poly.IsMouseOver = over;
        }
      }
      IsMouseOverMarker = overMarker;
      if (changed)
        Invalidate();
    }
  }
}
