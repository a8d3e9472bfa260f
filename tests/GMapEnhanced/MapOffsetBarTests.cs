/*
 * Tests offset bars on routes through mouse events and rendered pixels. BarRoute puts a
 * four-vertex horizontal route on a new map, carrying one bar with two labelled parts. The event
 * test moves and clicks over the parts and records enter, leave and click events for the parts and
 * their resize handles. It also checks that a route that is not hit-test visible is skipped, and
 * that Ctrl+click over a handle starts no measurement. The drawing test checks where the bands,
 * the route line and the part text appear, and what is left once the zoom falls below the bars'
 * minimum.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GMapEnhanced;
using Xunit;
using static AsDim.Tests.MapTestKit;

namespace AsDim.Tests
{
    public class MapOffsetBarTests
    {
        /// <summary>
        /// A Map with offset bars on and a route along y = 200 through x = 100, 250, 350, 500;
        /// its bar at position 0 has part A over vertices 0..1 and part B over 2..3.
        /// </summary>
        internal static GMapRouteEnhanced BarRoute(out Map map, out GMapOverlayEnhanced overlay, out GMapOffsetBar bar)
        {
            map = NewMap();
            map.ShowOffsetBars = true;
            overlay = new GMapOverlayEnhanced(map, "bars");
            map.Overlays.Add(overlay);
            // An out parameter cannot be used inside a lambda, so the map is copied to a local for
            // the Select below.
            Map m = map;
            var route = new GMapRouteEnhanced(new[] { 100, 250, 350, 500 }.Select(x => m.FromLocalToLatLng(x, 200)).ToList(), "route");
            // Without this the route would not take part in hit-testing, and the bar events would
            // never fire.
            route.IsHitTestVisible = true;
            bar = new GMapOffsetBar(route, 0);
            route.OffsetBars.Add(bar);
            // The numbers are vertex indexes: A covers x 100 to 250 and B covers x 350 to 500.
            route.AddOffsetBarPart(bar, 0, 1, "A");
            route.AddOffsetBarPart(bar, 2, 3, "B");
            overlay.Routes.Add(route);
            return route;
        }

        [Fact]
        public void BarPartsAndTheirResizeHandles_RaiseEventsWithThePartUnderTheMouse()
        {
            BarRoute(out Map map, out GMapOverlayEnhanced overlay, out GMapOffsetBar bar);
            GMapOffsetBarPart a = bar.Parts[0];
            var events = new List<string>();
            // Each entry starts with whether the event reported this very bar, followed by the
            // event and the part text.
            map.OnOffsetBarPartEnter += (b, p) => events.Add((b == bar) + " enter " + p.Text);
            map.OnOffsetBarPartLeave += (b, p) => events.Add((b == bar) + " leave " + p.Text);
            map.OnOffsetBarPartMouseClick += (b, p, e) => events.Add((b == bar) + " click " + p.Text);
            map.OnOffsetBarPartResizeAreaEnter += (b, p, t) => events.Add((b == bar) + " enter " + p.Text + " " + t);
            map.OnOffsetBarPartResizeAreaLeave += (b, p, t) => events.Add((b == bar) + " leave " + p.Text + " " + t);

            // The bar lies beside the route, y 200..210.
            Move(map, 175, 205);
            // Moving straight from A's middle to B's middle raises a leave for A before the enter
            // for B.
            Move(map, 425, 205);
            // Moving below the band at y 300 leaves B; the click then lands inside B again.
            Move(map, 425, 300);
            Click(map, 425, 207);
            Assert.Equal(new[] { "True enter A", "True leave A", "True enter B", "True leave B", "True click B" }, events);

            // A route before it that is not hit-test visible is passed over, not the end of the search.
            events.Clear();
            overlay.Routes.Insert(0, new GMapRouteEnhanced(new List<GMap.NET.PointLatLng> { map.FromLocalToLatLng(100, 50), map.FromLocalToLatLng(500, 50) }, "off") { HitTestVisibleEnhanced = false });
            Click(map, 425, 207);
            Assert.Equal(new[] { "True click B" }, events);

            // Resize handles sit at the part's ends, in the middle of the band.
            events.Clear();
            a.SupportResizeHandles = true;
            // Refreshes the overlay so the handles are present before the moves that follow.
            map.Overlays[1].ForceUpdate();
            // x 100 is A's start, 250 its end, and 175 its middle, giving the handle events in
            // that order.
            Move(map, 100, 205);
            Move(map, 250, 205);
            Move(map, 175, 205);
            Assert.Equal(new[] { "True enter A StartArea", "True leave A StartArea", "True enter A EndArea", "True leave A EndArea", "True enter A" }, events);

            // Over a start handle, Ctrl+click belongs to the bar and starts no measurement.
            map.AllowMeasuring = true;
            Move(map, 100, 205);
            Assert.True(map.IsMouseOverOffsetBarPart);
            WithCtrl(() => Click(map, 100, 205));
            Assert.False(map.IsMeasuring);
        }

        [Fact]
        public void RouteWithBars_DrawsBandsBesideTheLineWithText_AndOnlyALineBelowMinZoom()
        {
            GMapRouteEnhanced route = BarRoute(out Map map, out GMapOverlayEnhanced overlay, out GMapOffsetBar bar);
            route.Stroke = new Pen(Color.Red, 2);
            // A second bar at position 1 draws on the other side of the line, running over all
            // four vertices.
            var second = new GMapOffsetBar(route, 1);
            route.OffsetBars.Add(second);
            route.AddOffsetBarPart(second, 0, 3, "").BrushFill = new SolidBrush(Color.Orange);
            bar.Parts[0].BrushFill = new SolidBrush(Color.LightGreen);

            Bitmap bmp = Render(map);
            Assert.True(Near(bmp.GetPixel(140, 207), Color.LightGreen, 20), "position 0 below the line");
            Assert.True(Near(bmp.GetPixel(140, 194), Color.Orange, 20), "position 1 above the line");
            Assert.True(Near(bmp.GetPixel(140, 200), Color.Red, 60), "route line drawn over the bars");
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(140, 220).ToArgb());
            // Part text "A" centred in its band at x 175.
            Assert.Contains(Enumerable.Range(168, 14), x => Enumerable.Range(201, 9).Any(y => bmp.GetPixel(x, y).GetBrightness() < 0.3f));

            // Raising the minimum zoom to 15 hides the bands; the test then expects only a
            // steel-blue line near y 200.
            map.MinZoomLevelForOffsetBars = 15;
            overlay.ForceUpdate();
            bmp = Render(map);
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(140, 207).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(140, 194).ToArgb());
            Assert.Contains(Enumerable.Range(196, 8), y => Near(bmp.GetPixel(140, y), Color.SteelBlue, 30));
        }
    }
}
