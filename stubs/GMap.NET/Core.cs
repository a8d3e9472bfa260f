// Stands in for GMap.NET (core types): coordinates, pixel points, projection base and global settings.
using System;

namespace GMap.NET
{
  /// <summary>A geographic point in degrees; default (0,0) is Empty.</summary>
  public struct PointLatLng
  {
    public static readonly PointLatLng Empty = new PointLatLng();

    public PointLatLng(double lat, double lng)
    {
      Lat = lat;
      Lng = lng;
    }

    public double Lat { get; set; }
    public double Lng { get; set; }
    public bool IsEmpty => Lat == 0 && Lng == 0;

    public static bool operator ==(PointLatLng a, PointLatLng b) => a.Lat == b.Lat && a.Lng == b.Lng;
    public static bool operator !=(PointLatLng a, PointLatLng b) => !(a == b);
    public override bool Equals(object obj) => obj is PointLatLng p && p == this;
    public override int GetHashCode() => Lat.GetHashCode() ^ (Lng.GetHashCode() * 31);
    public override string ToString() => string.Format("{{Lat={0}, Lng={1}}}", Lat, Lng);
  }

  /// <summary>A rectangle in degrees: Lat is the north edge, Lng the west edge.</summary>
  public struct RectLatLng
  {
    public static readonly RectLatLng Empty = new RectLatLng();

    public RectLatLng(double lat, double lng, double widthLng, double heightLat)
    {
      Lat = lat;
      Lng = lng;
      WidthLng = widthLng;
      HeightLat = heightLat;
    }

    public static RectLatLng FromLTRB(double leftLng, double topLat, double rightLng, double bottomLat)
      => new RectLatLng(topLat, leftLng, rightLng - leftLng, topLat - bottomLat);

    public double Lat { get; }
    public double Lng { get; }
    public double WidthLng { get; }
    public double HeightLat { get; }
    public double Top => Lat;
    public double Left => Lng;
    public double Right => Lng + WidthLng;
    public double Bottom => Lat - HeightLat;
    public PointLatLng LocationTopLeft => new PointLatLng(Top, Left);
    public PointLatLng LocationRightBottom => new PointLatLng(Bottom, Right);
    public bool IsEmpty => this == Empty;

    public bool Contains(PointLatLng p) => Left <= p.Lng && p.Lng < Right && Bottom < p.Lat && p.Lat <= Top;

    public static bool operator ==(RectLatLng a, RectLatLng b)
      => a.Lat == b.Lat && a.Lng == b.Lng && a.WidthLng == b.WidthLng && a.HeightLat == b.HeightLat;
    public static bool operator !=(RectLatLng a, RectLatLng b) => !(a == b);
    public override bool Equals(object obj) => obj is RectLatLng r && r == this;
    public override int GetHashCode() => LocationTopLeft.GetHashCode() ^ LocationRightBottom.GetHashCode();
  }

  /// <summary>A point in whole pixels.</summary>
  public struct GPoint
  {
    public static readonly GPoint Empty = new GPoint();

    public GPoint(long x, long y)
    {
      X = x;
      Y = y;
    }

    public long X { get; set; }
    public long Y { get; set; }

    public void Offset(GPoint p)
    {
      X += p.X;
      Y += p.Y;
    }

    public void OffsetNegative(GPoint p)
    {
      X -= p.X;
      Y -= p.Y;
    }

    public static bool operator ==(GPoint a, GPoint b) => a.X == b.X && a.Y == b.Y;
    public static bool operator !=(GPoint a, GPoint b) => !(a == b);
    public override bool Equals(object obj) => obj is GPoint p && p == this;
    public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 31);
    public override string ToString() => string.Format("{{X={0}, Y={1}}}", X, Y);
  }

  /// <summary>How a PointLatLng is read: WGS84 and Spherical both mean degrees; WebMercator means EPSG:3857 metres (Lng = easting, Lat = northing).</summary>
  public enum ProjectionType
  {
    WGS84 = 0,
    Spherical = 0,
    WebMercator = 1
  }

  public enum AccessMode
  {
    ServerAndCache,
    ServerOnly,
    CacheOnly
  }

  public delegate void MapZoomChanged();

  public class Singleton<T> where T : new()
  {
    public static T Instance { get; } = new T();
  }

  /// <summary>Global settings; there are no tiles, so the caches are only recorded.</summary>
  public class GMaps : Singleton<GMaps>
  {
    public AccessMode Mode { get; set; }
    public bool UseDirectionsCache { get; set; }
    public bool UseGeocoderCache { get; set; }
    public bool UseMemoryCache { get; set; }
    public bool UsePlacemarkCache { get; set; }
    public bool UseRouteCache { get; set; }
    public bool UseUrlCache { get; set; }

    public void CancelTileCaching()
    {
    }
  }

  /// <summary>Maps degrees to world pixels of a tiled map at an integer zoom.</summary>
  public abstract class PureProjection
  {
    public abstract GPoint FromLatLngToPixel(PointLatLng p, int zoom);
    public abstract PointLatLng FromPixelToLatLng(long x, long y, int zoom);

    /// <summary>Metres per pixel at the given zoom and latitude.</summary>
    public abstract double GetGroundResolution(int zoom, double latitude);

    /// <summary>Great-circle distance in km.</summary>
    public double GetDistance(PointLatLng p1, PointLatLng p2)
    {
      double rad = Math.PI / 180;
      double dLat = (p2.Lat - p1.Lat) * rad, dLng = (p2.Lng - p1.Lng) * rad;
      double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(p1.Lat * rad) * Math.Cos(p2.Lat * rad) * Math.Pow(Math.Sin(dLng / 2), 2);
      return 2 * 6371.0088 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
    }
  }
}

namespace GMap.NET.Internals
{
  /// <summary>Placeholder: the namespace is imported by callers, nothing in it is used.</summary>
  internal static class Placeholder
  {
  }
}
