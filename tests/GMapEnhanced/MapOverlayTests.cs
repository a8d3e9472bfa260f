/*
 * Checks how GMapOverlayEnhanced orders what it paints, how it merges overlapping markers into one
 * cluster, and which tooltip opens under the mouse. Each test places items at client pixels,
 * converted to lat/lng by the map itself, then renders the control to a bitmap and samples known
 * pixels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMapEnhanced;
using Xunit;
using static AsDim.Tests.MapTestKit;

namespace AsDim.Tests
{
    public class MapOverlayTests
    {
        /// <summary>
        /// Reads xy as x,y pairs, so an odd trailing value is dropped; Lls(map, 50, 100, 550, 100)
        /// gives the two ends of a horizontal line at y = 100.
        /// </summary>
        static List<PointLatLng> Lls(Map map, params int[] xy) =>
            Enumerable.Range(0, xy.Length / 2).Select(i => map.FromLocalToLatLng(xy[2 * i], xy[2 * i + 1])).ToList();

        static GMapOverlayEnhanced NewOverlay(Map map)
        {
            var overlay = new GMapOverlayEnhanced(map, "o");
            map.Overlays.Add(overlay);
            return overlay;
        }

        /// <summary>
        /// Counts exact ARGB matches, unlike Near, so a tooltip fill only counts where its solid
        /// colour is unblended.
        /// </summary>
        static int Count(Bitmap bmp, Color c)
        {
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void Overlay_DrawsRoutesUnderPolygonsUnderMarkers_AndDrawMainRouteFalseLeavesTheLineOut()
        {
            Map map = NewMap();
            GMapOverlayEnhanced overlay = NewOverlay(map);
            // The routes run at y = 100 and y = 300, and the polygon's x range 250..350 crosses
            // both, so samples at x 270 and 300 show which item is painted last.
            var enhanced = new GMapRouteEnhanced(Lls(map, 50, 100, 550, 100), "enhanced") { Stroke = new Pen(Color.Red, 4) };
            var plain = new GMapRoute(Lls(map, 50, 300, 550, 300), "plain") { Stroke = new Pen(Color.Red, 4) };
            overlay.Routes.Add(enhanced);
            overlay.Routes.Add(plain);
            var polygon = new GMapPolygonEnhanced(Lls(map, 250, 50, 350, 50, 350, 350, 250, 350), "p");
            polygon.SetPolygonColor(Color.Green, Color.Green);
            overlay.Polygons.Add(polygon);
            overlay.Markers.Add(new GMapMarkerCircle(map.FromLocalToLatLng(300, 100), 20, "") { FillColor = Color.Blue });

            Bitmap bmp = Render(map);
            Assert.True(Near(bmp.GetPixel(100, 100), Color.Red), "enhanced route");
            Assert.True(Near(bmp.GetPixel(100, 300), Color.Red), "plain route");
            // A green pixel on the red line shows polygons are drawn after routes; blue at the
            // marker's centre shows markers come last.
            Assert.True(Near(bmp.GetPixel(270, 100), Color.Green), "polygon over the route");
            Assert.True(Near(bmp.GetPixel(300, 100), Color.Blue), "marker over the polygon");

            // Hiding the enhanced route's own line must leave white background at (100, 100),
            // while the plain GMapRoute at y = 300 is unaffected.
            enhanced.DrawMainRoute = false;
            bmp = Render(map);
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(100, 100).ToArgb());
            Assert.True(Near(bmp.GetPixel(100, 300), Color.Red), "plain route still drawn");

            // The same with the route lines painted under the offset bars.
            overlay.DrawRouteInFrontOffsetBars = false;
            bmp = Render(map);
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(100, 100).ToArgb());
            Assert.True(Near(bmp.GetPixel(100, 300), Color.Red), "plain route drawn first");
        }

        [Fact]
        public void OverlappingMarkers_AreDrawnAsOneClusterWithTheirCount()
        {
            Map map = NewMap();
            GMapOverlayEnhanced overlay = NewOverlay(map);
            // The first three circles are at most 6 px apart in x and 3 px in y, well under their
            // size of 16, while (400, 300) stands alone.
            foreach (PointLatLng p in Lls(map, 200, 200, 206, 203, 212, 200, 400, 300))
                overlay.Markers.Add(new GMapMarkerCircle(p, 16, "") { FillColor = Color.Red });
            var needed = new List<int>();
            overlay.OnClusterMarkerTooltipNeeded += (e, c) => needed.Add(c.OverlappingMarkers.Count);

            // Clustering regroups at once; the assertions that follow run without a render.
            overlay.OverlappingMarkers = true;
            GMapMarkerCluster cluster = Assert.Single(overlay.Markers.OfType<GMapMarkerCluster>().Where(c => !c.IsOverlapping));
            Assert.Equal("3", cluster.Text);
            Assert.Equal(new[] { 3 }, needed);
            // The original four markers stay first in the collection, and only the three
            // overlapped ones are flagged.
            Assert.Equal(new[] { true, true, true, false }, overlay.Markers.Take(4).Select(m => m.IsOverlapping));

            Bitmap bmp = Render(map);
            Assert.True(Near(bmp.GetPixel(199, 201), Color.Blue), "cluster circle");
            // White 7 px left of the first marker's centre shows the clustered circles themselves
            // are not painted.
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(193, 200).ToArgb());
            Assert.True(Near(bmp.GetPixel(400, 300), Color.Red), "the lone marker");

            // Zoomed in, the markers no longer overlap and no cluster is used.
            map.Zoom = 18;
            Assert.DoesNotContain(overlay.Markers.OfType<GMapMarkerCluster>(), c => !c.IsOverlapping);
            Assert.DoesNotContain(overlay.Markers.Take(4), m => m.IsOverlapping);
        }

        [Fact]
        public void HoveredRoutePolygonAndBarParts_ShowTheirTooltips()
        {
            GMapRouteEnhanced route = MapOffsetBarTests.BarRoute(out Map map, out GMapOverlayEnhanced overlay, out GMapOffsetBar bar);
            map.RenderTooltipsOnTop = true;
            route.ToolTip = new GMapToolTipRoute(route, true) { Fill = new SolidBrush(Color.Lime) };
            route.ToolTipText = "Route";
            var polygon = new GMapPolygonEnhanced(Lls(map, 400, 280, 550, 280, 550, 380, 400, 380), "p") { IsHitTestVisible = true, ToolTipText = "Fläche" };
            polygon.ToolTip = new GMapToolTipPolygon(polygon, true) { Fill = new SolidBrush(Color.Magenta) };
            overlay.Polygons.Add(polygon);
            GMapOffsetBarPart a = bar.Parts[0], b = bar.Parts[1];
            a.ToolTipText = "Teil A";
            a.ToolTip = new GMapToolTipOffsetBar(a) { Fill = new SolidBrush(Color.Cyan) };
            b.ToolTipText = "Teil B";
            var red = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
            b.ToolTip = new GMapToolTipImageOffsetBar(b) { ImageLeft = red, Fill = new SolidBrush(Color.Yellow) };
            // Each tooltip has its own fill, so the colour that appears in a render shows which
            // one is open.
            var colours = new[] { Color.Lime, Color.Cyan, Color.Yellow, Color.Magenta };

            Assert.All(colours, c => Assert.Equal(0, Count(Render(map), c)));
            // Hovered in turn: near the route line, on bar part A, on bar part B, and inside the
            // polygon spanning 400..550 by 280..380.
            foreach (var (x, y, shown) in new[] { (175, 199, Color.Lime), (175, 206, Color.Cyan), (425, 206, Color.Yellow), (475, 330, Color.Magenta) })
            {
                Move(map, x, y);
                Bitmap bmp = Render(map);
                foreach (Color c in colours)
                    Assert.True(c == shown ? Count(bmp, c) > 100 : Count(bmp, c) == 0, c.Name + " at " + x + "," + y);
                if (shown == Color.Yellow)
                    Assert.True(Count(bmp, Color.Red) >= 200, "image in the bar part's tooltip");
            }
        }
    }
}
