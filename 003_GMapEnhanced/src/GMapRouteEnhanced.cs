using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    /// <summary>
    /// A route with offset bars beside it and its own tooltip. The bars are drawn by
    /// GMapOverlayEnhanced on a Map with ShowOffsetBars set.
    /// </summary>
    public class GMapRouteEnhanced : GMapRoute
    {
        internal bool disposed;

        /// <summary>
        /// the point where the tooltip is starting (set by the map on mouse move)
        /// </summary>
        internal PointF TooltipStartPoint;

        public List<GMapOffsetBar> OffsetBars { get; } = new List<GMapOffsetBar>();

        public bool DrawMainRoute { get; set; } = true;
        public bool HitTestVisibleEnhanced { get; set; } = true;

        public GMapToolTipRoute ToolTip { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;
        public string ToolTipText { get; set; }

        /// <summary>
        /// Width in pixels of every bar, unless AllowDifferentOffsetWidths uses each bar's own
        /// BarOffsetWidth.
        /// </summary>
        public double OffsetWidth { get; set; } = 10d;
        public bool AllowDifferentOffsetWidths { get; set; }
        public bool DrawFirstOffsetBarOverMainRoute { get; set; }

        /// <summary>
        /// The width of each visible bar by its current position.
        /// </summary>
        public Dictionary<int, double> OffsetBarWidthDictionary
        {
            get
            {
                var widths = new Dictionary<int, double>();
                foreach (GMapOffsetBar bar in OffsetBars.Where(x => x.IsVisible))
                    widths[bar.BarVisibilityPosition] = bar.BarOffsetWidth;
                return widths;
            }
        }

        public GMapRouteEnhanced(List<PointLatLng> points, string name) : base(points, name)
        {
        }

        /// <summary>
        /// Adds a part to the bar covering the route's vertices fromIdx..toIdx. On a map the
        /// part is placed at once.
        /// </summary>
        public GMapOffsetBarPart AddOffsetBarPart(GMapOffsetBar bar, int fromIdx, int toIdx, string text)
        {
            GMapOffsetBarPart part = bar.AddPart(Points[fromIdx], Points[toIdx], fromIdx, toIdx, text);
            Overlay?.Control?.UpdateRouteLocalPosition(this);
            return part;
        }

        public void UpdateOffsetBars()
        {
            foreach (GMapOffsetBar bar in OffsetBars)
                bar.UpdateLocalPosition();
        }

        public void RenderOffsetBars(Graphics g)
        {
            foreach (GMapOffsetBar bar in OffsetBars.Where(x => x.IsVisible))
                bar.Draw(g);
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                foreach (GMapOffsetBar bar in OffsetBars)
                    bar.Dispose();
                OffsetBars.Clear();
                ToolTip?.Dispose();
                ToolTip = null;
            }
        }
    }
}
