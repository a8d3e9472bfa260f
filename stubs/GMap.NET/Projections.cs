// Stands in for GMap.NET's Mercator projection and map providers (blank: no tiles are fetched).
using System;

namespace GMap.NET.Projections
{
  /// <summary>Web Mercator with 256-pixel tiles: the world is 256·2^zoom pixels wide.</summary>
  public class MercatorProjection : PureProjection
  {
    const double MaxLat = 85.05112878;
    const double EarthRadius = 6378137;

    static double Clip(double v, double min, double max) => Math.Min(Math.Max(v, min), max);

    static long WorldSize(int zoom) => 256L << zoom;

    public override GPoint FromLatLngToPixel(PointLatLng p, int zoom)
    {
      double size = WorldSize(zoom);
      double lng = Clip(p.Lng, -180, 180);
      double sin = Math.Sin(Clip(p.Lat, -MaxLat, MaxLat) * Math.PI / 180);
      double x = (lng + 180) / 360;
      double y = 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
      return new GPoint((long)Math.Round(Clip(x * size, 0, size - 1)), (long)Math.Round(Clip(y * size, 0, size - 1)));
    }

    public override PointLatLng FromPixelToLatLng(long x, long y, int zoom)
    {
      double size = WorldSize(zoom);
      double xs = Clip(x, 0, size - 1) / size - 0.5;
      double ys = 0.5 - Clip(y, 0, size - 1) / size;
      return new PointLatLng(90 - 360 * Math.Atan(Math.Exp(-ys * 2 * Math.PI)) / Math.PI, 360 * xs);
    }

    public override double GetGroundResolution(int zoom, double latitude)
      => Math.Cos(latitude * Math.PI / 180) * 2 * Math.PI * EarthRadius / WorldSize(zoom);

    /// <summary>p holds EPSG:3857 metres: Lng is the easting, Lat the northing.</summary>
    public GPoint FromWebMercatorToPixel(PointLatLng p, int zoom)
    {
      double lng = p.Lng / EarthRadius * 180 / Math.PI;
      double lat = (2 * Math.Atan(Math.Exp(p.Lat / EarthRadius)) - Math.PI / 2) * 180 / Math.PI;
      return FromLatLngToPixel(new PointLatLng(lat, lng), zoom);
    }
  }
}

namespace GMap.NET.MapProviders
{
  using GMap.NET.Projections;

  /// <summary>A map source; here every provider is blank and only carries its projection.</summary>
  public class GMapProvider
  {
    internal GMapProvider(string name)
    {
      Name = name;
    }

    public string Name { get; }
    public PureProjection Projection { get; } = new MercatorProjection();
  }

  public static class GMapProviders
  {
    public static readonly GMapProvider EmptyProvider = new GMapProvider("EmptyProvider");
    public static readonly GMapProvider BaseMapAT = new GMapProvider("BaseMapAT");
  }
}
