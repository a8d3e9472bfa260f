using System.Collections.Generic;
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    /// <summary>
    /// A polygon with holes: the rings in LstPointHoles are cut out of the outer ring. The map
    /// places the hole rings in LstPointsLocalHoles.
    /// </summary>
    public class GMapPolygonHole : GMapPolygon
    {
        public List<List<PointLatLng>> LstPointHoles { get; } = new List<List<PointLatLng>>();
        public List<List<GPoint>> LstPointsLocalHoles { get; } = new List<List<GPoint>>();

        public GMapPolygonHole(List<PointLatLng> points, string name) : base(points, name)
        {
        }

        /// <summary>
        /// Each hole is added as a further figure; the path's alternate fill leaves it unfilled.
        /// </summary>
        public override void UpdateGraphicsPath()
        {
            base.UpdateGraphicsPath();

            foreach (List<GPoint> hole in LstPointsLocalHoles)
            {
                if (hole.Count > 2)
                    graphicsPath.AddPolygon(hole.ConvertAll(p => new Point((int)p.X, (int)p.Y)).ToArray());
            }
        }
    }
}
