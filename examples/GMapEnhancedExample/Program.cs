/*
 * Builds the whole demo in code: one Map, a single GMapOverlayEnhanced, and in it a polygon, a
 * route with one offset bar of two parts, and three markers, all shown in a plain form. The
 * overlay is added to map.Overlays before the shapes go into it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using GMapEnhanced;

namespace GMapEnhancedExample
{
    /// <summary>
    /// A Map with a few markers, a polygon and a route with an offset bar. Ctrl+click measures,
    /// hovering the bar shows its tooltip.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Zoom is set to 13 below, one level above MinZoomLevelForOffsetBars.
            var map = new Map { Dock = DockStyle.Fill, AllowMeasuring = true, ShowOffsetBars = true, ShowCustomScale = true, MinZoomLevelForOffsetBars = 12 };
            map.Position = new PointLatLng(47.07, 15.44);
            map.Zoom = 13;

            var overlay = new GMapOverlayEnhanced(map, "example");
            map.Overlays.Add(overlay);

            var polygon = new GMapPolygonEnhanced(new List<PointLatLng> { new PointLatLng(47.09, 15.40), new PointLatLng(47.09, 15.43), new PointLatLng(47.075, 15.43), new PointLatLng(47.075, 15.40) }, "area");
            // An alpha of 80 out of 255 makes the fill translucent, so the tiles show through.
            polygon.SetPolygonColor(Color.FromArgb(80, Color.Green), Color.DarkGreen);
            overlay.Polygons.Add(polygon);

            var route = new GMapRouteEnhanced(new List<PointLatLng> { new PointLatLng(47.06, 15.40), new PointLatLng(47.065, 15.44), new PointLatLng(47.055, 15.48) }, "route");
            route.Stroke.Color = Color.Blue;
            route.Stroke.Width = 3;
            // GMap.NET reports mouse hits only on routes whose IsHitTestVisible is set.
            route.IsHitTestVisible = true;
            // AllowDifferentOffsetWidths stays false, so every bar of this route is 14 pixels
            // wide.
            route.OffsetWidth = 14;
            var bar = new GMapOffsetBar(route, 0);
            route.OffsetBars.Add(bar);
            // Vertices 0..1 are the first segment; the second part covers 1..2, so the two parts
            // share vertex 1 and span the whole route.
            GMapOffsetBarPart part = route.AddOffsetBarPart(bar, 0, 1, "A 1");
            part.ToolTipText = "Abschnitt A 1";
            // Only part A 1 gets a tooltip. It draws ToolTipText, not the part's label, and is
            // anchored at the mouse entry point.
            part.ToolTip = new GMapToolTipOffsetBar(part);
            route.AddOffsetBarPart(bar, 1, 2, "A 2");
            overlay.Routes.Add(route);

            overlay.Markers.Add(new GMapMarkerCircle(new PointLatLng(47.07, 15.45), 16, "1"));
            overlay.Markers.Add(new GMapMarkerRect(new PointLatLng(47.08, 15.46), 40, 16, "Graz"));
            overlay.Markers.Add(new GMapMarkerCircle(new PointLatLng(47.085, 15.47), 16, "2"));

            var form = new Form { Text = "GMapEnhanced example", ClientSize = new Size(800, 600) };
            form.Controls.Add(map);
            // Application.Run blocks until the form is closed.
            Application.Run(form);
        }
    }
}
