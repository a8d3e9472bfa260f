/*
 * Each test places items at chosen client pixels through At, renders the whole Map and searches
 * small windows of the bitmap for each item's colour with Bounds. Expected boxes follow from the
 * item sizes. Centring is checked by comparing edge sums with twice the anchor, exact rectangles
 * pin down offsets, and tolerances of a few pixels allow for edge pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GMap.NET;
using GMapEnhanced;
using Xunit;
using static AsDim.Tests.MapTestKit;

namespace AsDim.Tests
{
    /// <summary>
    /// Markers, scaled circle, polygons and tooltips of GMapEnhanced drawn on a Map rendered into a bitmap,
    /// checked by where their colours land against the local position of their geographic point.
    /// </summary>
    public class MarkersPolygonsTooltipsTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test starts from a fresh map at zoom 14
        /// centred on 47, 15.
        /// </summary>
        readonly Map map = NewMap();
        readonly GMapOverlayEnhanced overlay;

        public MarkersPolygonsTooltipsTests()
        {
            overlay = new GMapOverlayEnhanced(map, "test");
            map.Overlays.Add(overlay);
        }

        /// <summary>Geographic point shown at client pixel (x, y).</summary>
        PointLatLng At(int x, int y) => map.FromLocalToLatLng(x, y);

        /// <summary>
        /// Single-colour bitmaps serve as marker and tooltip images, so their pixels can be found
        /// by colour.
        /// </summary>
        static Bitmap Solid(int w, int h, Color c)
        {
            var b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        /// <summary>Bounding box of the pixels of colour c inside the search area.</summary>
        static Rectangle Bounds(Bitmap bmp, Color c, Rectangle area)
        {
            // Left and top start at int.MaxValue and right and bottom at -1. If r is still -1
            // after the scan, nothing matched and Rectangle.Empty is returned.
            int l = int.MaxValue, t = int.MaxValue, r = -1, b = -1;
            for (int y = Math.Max(0, area.Top); y < Math.Min(bmp.Height, area.Bottom); y++)
                for (int x = Math.Max(0, area.Left); x < Math.Min(bmp.Width, area.Right); x++)
                    if (Near(bmp.GetPixel(x, y), c, 30))
                    {
                        l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); b = Math.Max(b, y);
                    }
            // Right and bottom are made exclusive, so matches from x 186 to 214 give Left 186 and
            // Width 29.
            return r < 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, t, r + 1, b + 1);
        }

        static void AssertCentred(Rectangle r, Point c, int tolerance = 2)
        {
            Assert.True(r.Width > 0, "nothing drawn near " + c);
            // Left + Right - 2 * centre is zero for a box centred on the point, with no halving: a
            // box from 90 to 110 around 100 gives 0.
            Assert.InRange(r.Left + r.Right - 2 * c.X, -tolerance, tolerance);
            Assert.InRange(r.Top + r.Bottom - 2 * c.Y, -tolerance, tolerance);
        }

        static Rectangle Around(Point p, int radius) => new Rectangle(p.X - radius, p.Y - radius, 2 * radius, 2 * radius);

        [Fact]
        public void Markers_are_drawn_at_the_local_position_of_their_point()
        {
            var circle = new GMapMarkerCircle(At(100, 100), 20, "8");
            ((SolidBrush)circle.FillBrush).Color = Color.Red;
            var rect = new GMapMarkerRect(At(200, 100), 30, 20, "");
            rect.FillBrush.Color = Color.Blue;
            var text = new GMapMarkerText(At(300, 100), "WWW", new Font("DejaVu Sans", 14, FontStyle.Bold), new SolidBrush(Color.Black));
            var twoImages = new GMapMarkerImage(At(100, 250), Solid(16, 16, Color.Lime)) { MarkerImage2 = Solid(8, 16, Color.Blue) };
            var bordered = new GMapMarkerImage(At(200, 250), Solid(16, 16, Color.Lime)) { DrawBorder = true };
            var rotated = new GMapMarkerImage(At(300, 250), Solid(32, 8, Color.Magenta)) { RotationAngle = 90 };
            foreach (var m in new GMapMarkerBase[] { circle, rect, text, twoImages, bordered, rotated })
                overlay.Markers.Add(m);

            Bitmap bmp = Render(map);

            Rectangle red = Bounds(bmp, Color.Red, Around(new Point(100, 100), 30));
            AssertCentred(red, new Point(100, 100));
            // The circle built with 20 must span 17 to 20 red pixels, centred on (100, 100).
            Assert.InRange(red.Width, 17, 20);
            Assert.True(Bounds(bmp, Color.Black, Around(new Point(100, 100), 5)).Width > 0, "circle text");
            // The 30 x 20 rectangle at (200, 100) shows as 29 x 19 pixels starting at 186, 91.
            Assert.Equal(new Rectangle(186, 91, 29, 19), Bounds(bmp, Color.Blue, Around(new Point(200, 100), 30)));
            AssertCentred(Bounds(bmp, Color.Black, Around(new Point(300, 100), 60)), new Point(300, 100), 3);
            // 16 + 1 + 8 px wide, centred: first image from x-12, second from x+5
            Assert.Equal(new Rectangle(88, 242, 16, 16), Bounds(bmp, Color.Lime, Around(new Point(100, 250), 30)));
            Assert.Equal(new Rectangle(105, 242, 8, 16), Bounds(bmp, Color.Blue, Around(new Point(100, 250), 30)));
            // 2 px red border around the image: 20 x 20, centred
            Assert.InRange(Bounds(bmp, Color.Red, Around(new Point(200, 250), 30)).Left, 189, 190);
            Assert.Equal(new Rectangle(192, 242, 16, 16), Bounds(bmp, Color.Lime, Around(new Point(200, 250), 30)));
            // 32 x 8 bar turned by 90 degrees about the point
            Rectangle bar = Bounds(bmp, Color.Magenta, Around(new Point(300, 250), 30));
            Assert.InRange(bar.Width, 7, 10);
            Assert.InRange(bar.Height, 31, 34);
            AssertCentred(bar, new Point(300, 250));
        }

        [Fact]
        public void Scaled_circle_diameter_follows_its_km_and_the_zoom()
        {
            // Both points are the same pixel and DrawCenter is off, so only the scaled circle
            // supplies orange pixels.
            var m = new GMapMarkerCircleScaled(At(300, 200), At(300, 200), 2.0, map) { ConnectionPen = Pens.Black, DrawCenter = false };
            m.ScaledCircleFillBrush.Color = Color.Orange;
            overlay.Markers.Add(m);

            foreach (int zoom in new[] { 14, 13 })
            {
                map.Zoom = zoom;
                // Pixels per km come from the projection's ground resolution at this zoom and
                // latitude: about 6.5 m per pixel at zoom 14 near 47 degrees gives about 153 px
                // per km.
                double pxPerKm = 1000 / map.MapProvider.Projection.GetGroundResolution(zoom, m.Position.Lat);
                Rectangle circle = Bounds(Render(map), Color.Orange, new Rectangle(0, 0, W, H));
                // The circle for 2.0 must span 2 km of pixels, up to 4 fewer: about 303 to 307
                // wide at zoom 14, and half that at zoom 13.
                Assert.InRange(circle.Width, 2 * pxPerKm - 4, 2 * pxPerKm);
                AssertCentred(circle, new Point(300, 200), 4);
            }
        }

        [Fact]
        public void Enhanced_polygon_fills_its_parts_and_hole_polygon_leaves_its_hole()
        {
            var poly = new GMapPolygonEnhanced(new List<PointLatLng> { At(50, 50), At(150, 50), At(150, 150), At(50, 150) }, "two parts");
            overlay.Polygons.Add(poly);
            // The sub-polygon is a second filled part of the same polygon, added after the polygon
            // is in the overlay.
            poly.AddSubPolygon(new List<PointLatLng> { At(200, 50), At(260, 50), At(260, 110), At(200, 110) });
            // Colours are set after the sub-polygon exists, and the check at (230, 80) shows the
            // sub-polygon is filled with them too.
            poly.SetPolygonColor(Color.Blue, Color.Black);

            var holed = new GMapPolygonHole(new List<PointLatLng> { At(350, 50), At(550, 50), At(550, 250), At(350, 250) }, "ring");
            holed.LstPointHoles.Add(new List<PointLatLng> { At(400, 100), At(500, 100), At(500, 200), At(400, 200) });
            ((SolidBrush)holed.Fill).Color = Color.Lime;
            overlay.Polygons.Add(holed);

            Bitmap bmp = Render(map);

            Assert.True(Near(bmp.GetPixel(100, 100), Color.Blue), "first part filled");
            Assert.True(Near(bmp.GetPixel(230, 80), Color.Blue), "sub-polygon filled");
            Assert.True(Near(bmp.GetPixel(175, 80), Color.White), "between the parts empty");
            Assert.True(Near(bmp.GetPixel(100, 200), Color.White), "outside empty");
            Assert.True(Near(bmp.GetPixel(370, 150), Color.Lime), "ring filled");
            Assert.True(Near(bmp.GetPixel(450, 150), Color.White), "hole unfilled");
            Assert.True(Near(bmp.GetPixel(450, 300), Color.White), "outside the ring empty");
        }

        [Fact]
        public void Tooltips_are_drawn_beside_their_marker_or_polygon()
        {
            map.RenderTooltipsOnTop = true;
            // Always mode makes the tooltips draw without hovering, on top because of
            // RenderTooltipsOnTop.
            var textMarker = new GMapMarkerCircle(At(100, 300), 20, "") { ToolTipText = "Hallo", ToolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.Always };
            textMarker.ToolTip = new GMapToolTipTextOnly(textMarker) { DrawBackground = true, Fill = new SolidBrush(Color.Yellow) };
            var imageMarker = new GMapMarkerCircle(At(300, 300), 20, "") { ToolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.Always };
            imageMarker.ToolTip = new GMapToolTipMultipleImage(imageMarker, new List<Image> { Solid(16, 16, Color.Red) }, new List<string> { "Zeile" })
            { Fill = new SolidBrush(Color.Yellow) };
            overlay.Markers.Add(textMarker);
            overlay.Markers.Add(imageMarker);
            var poly = new GMapPolygonEnhanced(new List<PointLatLng> { At(400, 150), At(500, 150), At(500, 250), At(400, 250) }, "zone")
            {
                ToolTipText = "Zone",
                ToolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.Always,
                TooltipCenterPoint = At(450, 200),
            };
            poly.ToolTip = new GMapToolTipPolygon(poly, true) { PositionOfTooltip = TooltipPositionMode.PolygonCenter, Fill = new SolidBrush(Color.Yellow) };
            poly.SetPolygonColor(Color.LightBlue, Color.Black);
            overlay.Polygons.Add(poly);

            Bitmap bmp = Render(map);

            // text only: box from the circle's right edge, ending above its top edge
            Rectangle box = Bounds(bmp, Color.Yellow, new Rectangle(0, 200, 250, 110));
            // The circle at (100, 300) built with 20 has its right edge at 110 and its top at 290,
            // where the box starts and ends.
            Assert.Equal(110, box.Left);
            Assert.Equal(290, box.Bottom);
            Assert.True(Bounds(bmp, Color.Navy, box).Width > 0, "tooltip text");
            // images: box at the anchor (top of the circle) + (14,-44), the image 5 px inside it
            Rectangle image = Bounds(bmp, Color.Red, new Rectangle(250, 150, 200, 140));
            Assert.Equal(new Size(16, 16), image.Size);
            // 300 + 14 for the box offset, plus 5 inside it, puts the image's left edge at 319.
            Assert.Equal(300 + 14 + 5, image.Left);
            // A pixel 3 px left of the image and halfway down must belong to the yellow box around
            // it.
            Assert.True(Near(bmp.GetPixel(image.Left - 3, image.Top + 8), Color.Yellow), "image tooltip box");
            Assert.True(Bounds(bmp, Color.Navy, new Rectangle(image.Right, image.Top - 5, 100, 30)).Width > 0, "image tooltip text");
            // polygon: box at the polygon centre + (14,-44)
            Rectangle zone = Bounds(bmp, Color.Yellow, new Rectangle(420, 100, 180, 120));
            // The first yellow pixel is at 465, one right of the centre's 450 + 14.
            Assert.Equal(450 + 14 + 1, zone.Left);
        }

        [Fact]
        public void LatLng_to_local_and_back_at_two_zooms()
        {
            var p = new PointLatLng(47.0123, 15.0456);
            var offsets = new List<long>();
            foreach (int zoom in new[] { 10, 12 })
            {
                map.Zoom = zoom;
                GPoint local = map.FromLatLngToLocal(p);
                // Casting to int drops the sub-pixel part, so the round trip can be off by up to a
                // pixel.
                PointLatLng back = map.FromLocalToLatLng((int)local.X, (int)local.Y);
                // One pixel in degrees of longitude is 360 over the world width: 256 << 10 is
                // 262144 px at zoom 10, so about 0.00137 degrees. The same value bounds latitude
                // too.
                double degPerPx = 360.0 / (256 << zoom);
                Assert.InRange(back.Lng, p.Lng - degPerPx, p.Lng + degPerPx);
                Assert.InRange(back.Lat, p.Lat - degPerPx, p.Lat + degPerPx);
                offsets.Add(local.X - W / 2);
            }
            // Two zoom levels up scale offsets by 4: 0.0456 degrees east is about 33 px at zoom 10
            // and about 133 px at zoom 12, with ±3 allowing for truncation.
            Assert.InRange(offsets[1], 4 * offsets[0] - 3, 4 * offsets[0] + 3);
        }
    }
}
