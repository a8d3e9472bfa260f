using GMap.NET;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    public static class GMapUtils
    {
        /// <summary>
        /// Point-in-polygon test on the polygon's latitude/longitude points (ray casting), so it
        /// does not depend on the map's layout. With vertexIsInside a point equal to a vertex
        /// counts as inside.
        /// </summary>
        public static bool IsPointInsidePolygon(PointLatLng point, GMapPolygon polygon, bool vertexIsInside)
        {
            var pts = polygon.Points;
            if (vertexIsInside && pts.Contains(point))
                return true;

            bool inside = false;
            for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
            {
                // Each edge crossed by the eastward ray from the point flips the result.
                if ((pts[i].Lat > point.Lat) != (pts[j].Lat > point.Lat) &&
                    point.Lng < (pts[j].Lng - pts[i].Lng) * (point.Lat - pts[i].Lat) / (pts[j].Lat - pts[i].Lat) + pts[i].Lng)
                    inside = !inside;
            }
            return inside;
        }
    }
}
