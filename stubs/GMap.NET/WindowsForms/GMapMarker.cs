// Stands in for GMap.NET's marker base and its tooltip mode.
using System;
using System.Drawing;

namespace GMap.NET.WindowsForms
{
  public enum MarkerTooltipMode
  {
    OnMouseOver,
    Never,
    Always
  }

  /// <summary>A point item drawn at LocalPosition, which the control keeps at Position + Offset on screen.</summary>
  public abstract class GMapMarker : IDisposable
  {
    /// <summary>Local position and size, in drawing space.</summary>
    protected Rectangle area;
    PointLatLng position;
    Point offset;
    bool isVisible = true;

    protected GMapMarker(PointLatLng pos)
    {
      position = pos;
    }

    public object Tag;
    public GMapOverlay Overlay { get; set; }
    public ProjectionType TypeOfProjection { get; set; }
    public bool IsHitTestVisible { get; set; } = true;
    public bool IsMouseOver { get; internal set; }
    /// <summary>Set while the marker is hidden behind a cluster.</summary>
    public bool IsOverlapping { get; set; }
    public GMapToolTip ToolTip { get; set; }
    public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;
    public string ToolTipText { get; set; }

    GMapControl Control => Overlay?.Control;

    public PointLatLng Position
    {
      get => position;
      set
      {
        if (position == value)
          return;
        position = value;
        if (isVisible && Control != null)
          Control.UpdateMarkerLocalPosition(this);
      }
    }

    /// <summary>Shift of the drawn area against the point of Position, in pixels.</summary>
    public Point Offset
    {
      get => offset;
      set
      {
        if (offset == value)
          return;
        offset = value;
        if (isVisible && Control != null)
          Control.UpdateMarkerLocalPosition(this);
      }
    }

    public Size Size
    {
      get => area.Size;
      set => area.Size = value;
    }

    public Point LocalPosition
    {
      get => area.Location;
      set
      {
        if (area.Location == value)
          return;
        area.Location = value;
        Control?.InvalidateUnlessHeld();
      }
    }

    public Rectangle LocalArea => area;

    public Rectangle LocalAreaInControlSpace
    {
      get
      {
        Rectangle r = area;
        if (Control != null)
        {
          GPoint o = Control.GetRenderOffset();
          r.Offset((int)o.X, (int)o.Y);
        }
        return r;
      }
    }

    /// <summary>The anchor of the tooltip: the point of Position on screen.</summary>
    public virtual Point ToolTipPosition => new Point(area.X - offset.X, area.Y - offset.Y);

    public bool IsVisible
    {
      get => isVisible;
      set
      {
        if (isVisible == value)
          return;
        isVisible = value;
        if (Control == null)
          return;
        if (isVisible)
          Control.UpdateMarkerLocalPosition(this);
        else if (IsMouseOver)
        {
          IsMouseOver = false;
          Control.IsMouseOverMarker = false;
        }
        Control.InvalidateUnlessHeld();
      }
    }

    public virtual void OnRender(Graphics g)
    {
    }

    /// <summary>Called by the control right after LocalPosition was placed.</summary>
    public virtual void LocalPositionUpdated()
    {
    }

    public virtual void Dispose()
    {
      ToolTip?.Dispose();
      ToolTip = null;
    }
  }
}
