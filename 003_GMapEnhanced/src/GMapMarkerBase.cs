/*
 * Extends the GMap.NET marker with a marker-kind value, three free object slots for callers, a
 * selection flag that starts false, and the marker's on-screen rectangle.
 */
using GMap.NET;
using System.Drawing;
using System.Windows.Forms;

namespace GMapEnhanced
{
  public class GMapMarkerBase : GMap.NET.WindowsForms.GMapMarker
  {
    public MarkerType TypeOfMarker = MarkerType.None;

    public object TypeMarker;       // External use

    public object Tag2;        // External use
    public object Tag3;        // External use

    public GMapMarkerBase(PointLatLng pos)
        : base(pos)
    {
      IsSelected = false;
    }

    public bool IsSelected { get; set; }

    public Rectangle MarkerArea
    {
      get
      {
        // The base area is in map-control pixel coordinates.
        return base.LocalAreaInControlSpace;
      }
    }
  }
}
