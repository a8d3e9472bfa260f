/*
 * Checks the Map's point-in-polygon test across a polygon's sub-polygons. It also checks that,
 * with selection, measuring and PDF selection switched off, the same overlay and mouse input leave
 * Map and a plain GMapControl in the same state with byte-identical renders.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMapEnhanced;
using Xunit;
using static AsDim.Tests.MapTestKit;

namespace AsDim.Tests
{
    public class MapPlainTests
    {
        /// <summary>
        /// Corners run top-left, top-right, bottom-right, bottom-left in client pixels, converted
        /// with the given control's own projection.
        /// </summary>
        static List<PointLatLng> Square(GMapControl map, int x0, int y0, int x1, int y1) =>
            new List<PointLatLng> { map.FromLocalToLatLng(x0, y0), map.FromLocalToLatLng(x1, y0), map.FromLocalToLatLng(x1, y1), map.FromLocalToLatLng(x0, y1) };

        static byte[] Pixels(Bitmap bmp)
        {
            // Locking as 32bppArgb gives both renders the same raw byte layout, so the arrays can
            // be compared directly.
            BitmapData d = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var bytes = new byte[d.Stride * d.Height];
            Marshal.Copy(d.Scan0, bytes, 0, bytes.Length);
            bmp.UnlockBits(d);
            return bytes;
        }

        [Fact]
        public void IsPointInsidePolygon_TellsInsideOutsideAndSubPolygons()
        {
            Map map = NewMap();
            var overlay = new GMapOverlayEnhanced(map, "o");
            map.Overlays.Add(overlay);
            var polygon = new GMapPolygonEnhanced(Square(map, 100, 100, 200, 200), "p");
            overlay.Polygons.Add(polygon);
            // The main square spans 100..200 and the sub-polygon 300..400 on x, both 100..200 on
            // y. So (350, 120) lies in the sub-polygon, (250, 150) in the gap between them, and
            // (150, 250) below the main square.
            polygon.AddSubPolygon(Square(map, 300, 100, 400, 200));

            Assert.True(map.IsPointInsidePolygon(polygon, map.FromLocalToLatLng(150, 150)));
            Assert.True(map.IsPointInsidePolygon(polygon, map.FromLocalToLatLng(350, 120)));
            Assert.False(map.IsPointInsidePolygon(polygon, map.FromLocalToLatLng(250, 150)));
            Assert.False(map.IsPointInsidePolygon(polygon, map.FromLocalToLatLng(150, 250)));
            // A vertex of the outline counts as inside.
            Assert.True(map.IsPointInsidePolygon(polygon, polygon.Points[0]));
        }

        [Fact]
        public void EverythingOff_AsAsDimSetsIt_BehavesAsThePlainControl()
        {
            Map map = NewMap();
            map.AllowSelection = false;
            map.AllowMeasuring = false;
            map.AllowPDFSelection = false;
            // Same size, centre and zoom, so both controls project the points to the same pixels.
            var plain = new GMapControl { Size = map.Size, Position = map.Position, Zoom = map.Zoom };

            foreach (GMapControl c in new GMapControl[] { map, plain })
            {
                var overlay = new GMapOverlay("zones");
                overlay.Polygons.Add(new GMapPolygon(Square(c, 100, 100, 300, 250), "zone"));
                overlay.Markers.Add(new GMarkerGoogle(c.FromLocalToLatLng(200, 175), GMarkerGoogleType.red_pushpin));
                c.Overlays.Add(overlay);
                // Both controls get the same left drag, Ctrl-click and right drag.
                Drag(c, new Point(120, 120), new Point(280, 230));
                WithCtrl(() => Click(c, 200, 200));
                Drag(c, MouseButtons.Right, new Point(300, 200), new Point(340, 220));
            }

            Assert.True(map.SelectedArea.IsEmpty);
            Assert.False(map.IsMeasuring);
            Assert.False(map.MeasureLineVisible);
            Assert.Equal(plain.Position, map.Position);
            // Equal positions and identical pixel bytes show both maps moved alike and Map drew
            // nothing extra.
            Assert.True(Pixels(Render(plain)).SequenceEqual(Pixels(Render(map))));
        }
    }
}
