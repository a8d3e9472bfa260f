// Stands in for GMap.NET's overlay: a layer of markers, routes and polygons on a GMapControl.
using System.Drawing;
using GMap.NET.ObjectModel;

namespace GMap.NET.WindowsForms
{
  public class GMapOverlay
  {
    bool isVisible = true;

    public GMapOverlay()
      : this(null)
    {
    }

    public GMapOverlay(string id)
    {
      Id = id;
      Markers.CollectionChanged += Markers_CollectionChanged;
      Routes.CollectionChanged += Routes_CollectionChanged;
      Polygons.CollectionChanged += Polygons_CollectionChanged;
    }

    public string Id { get; }
    public GMapControl Control { get; internal set; }
    public NotifyingCollection<GMapMarker> Markers { get; } = new NotifyingCollection<GMapMarker>();
    public NotifyingCollection<GMapRoute> Routes { get; } = new NotifyingCollection<GMapRoute>();
    public NotifyingCollection<GMapPolygon> Polygons { get; } = new NotifyingCollection<GMapPolygon>();
    public bool PerformRouteHitTest { get; set; } = true;
    public bool PerformPolygonHitTest { get; set; } = true;

    public bool IsVisible
    {
      get => isVisible;
      set
      {
        isVisible = value;
        if (Control != null)
        {
          if (isVisible)
            ForceUpdate();
          Control.InvalidateUnlessHeld();
        }
      }
    }

    /// <summary>Places every visible marker, polygon and route at the control's current view.</summary>
    public virtual void ForceUpdate()
    {
      if (Control == null)
        return;
      foreach (GMapMarker m in Markers)
      {
        if (m.IsVisible)
          Control.UpdateMarkerLocalPosition(m);
      }
      foreach (GMapPolygon p in Polygons)
      {
        if (p.IsVisible)
          Control.UpdatePolygonLocalPosition(p);
      }
      foreach (GMapRoute r in Routes)
      {
        if (r.IsVisible)
          Control.UpdateRouteLocalPosition(r);
      }
    }

    /// <summary>Draws the visible routes, polygons and markers, then the marker tooltips unless the control draws them on top.</summary>
    public virtual void OnRender(Graphics g)
    {
      if (Control == null)
        return;
      if (Control.RoutesEnabled)
      {
        foreach (GMapRoute r in Routes)
        {
          if (r.IsVisible)
            r.OnRender(g);
        }
      }
      if (Control.PolygonsEnabled)
      {
        foreach (GMapPolygon p in Polygons)
        {
          if (p.IsVisible)
            p.OnRender(g);
        }
      }
      if (Control.MarkersEnabled)
      {
        foreach (GMapMarker m in Markers)
        {
          if (m.IsVisible)
            m.OnRender(g);
        }
        if (!Control.RenderTooltipsOnTop)
          OnRenderTooltips(g);
      }
    }

    public virtual void OnRenderTooltips(Graphics g)
    {
      foreach (GMapMarker m in Markers)
      {
        if (m.ToolTip != null && m.IsVisible && (m.ToolTipMode == MarkerTooltipMode.Always
            || (m.ToolTipMode == MarkerTooltipMode.OnMouseOver && m.IsMouseOver)))
          m.ToolTip.OnRender(g);
      }
    }

    protected virtual void Markers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      foreach (GMapMarker m in e.NewItems)
      {
        m.Overlay = this;
        if (Control != null && m.IsVisible)
          Control.UpdateMarkerLocalPosition(m);
      }
      foreach (GMapMarker m in e.OldItems)
      {
        if (m.IsMouseOver && Control != null)
          Control.IsMouseOverMarker = false;
        m.IsMouseOver = false;
      }
      Control?.InvalidateUnlessHeld();
    }

    void Routes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      foreach (GMapRoute r in e.NewItems)
      {
        r.Overlay = this;
        if (Control != null && r.IsVisible)
          Control.UpdateRouteLocalPosition(r);
      }
      Control?.InvalidateUnlessHeld();
    }

    void Polygons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      foreach (GMapPolygon p in e.NewItems)
      {
        p.Overlay = this;
        if (Control != null && p.IsVisible)
          Control.UpdatePolygonLocalPosition(p);
      }
      Control?.InvalidateUnlessHeld();
    }
  }
}
