/*
 * Holds one section of an offset bar drawn along a GMap.NET route: its start, end and middle as
 * geographic and local points, the route vertices it spans, and the brushes, pens, fonts and
 * resize-handle areas used to draw it. The constructor finds the middle point by summing segment
 * lengths over the path and interpolating inside the segment that crosses half of it. Dispose
 * frees the drawing objects and tooltip the part holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    /// <summary>
    /// One section of an offset bar, from StartGPSPoint to EndGPSPoint along the bar's route.
    /// StartIndex..EndIndex are the route vertices it covers (-1 = none). Its band outline (Path)
    /// and the local points are rebuilt by the bar and the map on every view change.
    /// </summary>
    public class GMapOffsetBarPart : IDisposable
    {
        private int resizeHandleWidth = 16;
        private bool disposed;

        public bool IsVisible { get; set; } = true;
        public bool IsHitTestVisible { get; set; } = true;
        public bool IsMouseOver { get; set; }

        public GraphicsPath Path { get; } = new GraphicsPath();

        public Brush BrushFill { get; set; } = new SolidBrush(Color.FromArgb(180, Color.LightSkyBlue));
        public Brush TextBrush { get; set; } = new SolidBrush(Color.Black);
        public Brush BrushResizeHandle { get; set; } = new SolidBrush(Color.White);
        public Pen PenOutline { get; set; } = new Pen(Color.Black, 1);
        public Pen PenLine { get; set; } = new Pen(Color.SteelBlue, 3);

        public string Text { get; set; }
        public Font TextFont { get; set; }
        public bool AutoScaleFont { get; set; }
        public Font AutoScaleTextFont { get; set; }

        public PointF LocalTextStartPoint { get; set; }
        public PointF LocalPathCenterPoint { get; set; }
        public PointF TooltipStartPoint { get; set; }

        public bool SupportResizeHandles { get; set; }
        public bool DrawResizeHandlesOnMouseEnter { get; set; } = true;
        public bool ForceDrawStartResizeHandle { get; set; }
        public bool ForceDrawEndResizeHandle { get; set; }
        public bool IsMouseOverStartResizeHandle { get; set; }
        public bool IsMouseOverEndResizeHandle { get; set; }
        public bool ChangeCursorOnPartEnter { get; set; } = true;

        /// <summary>
        /// As fields, these Rectangle structs can have their Size set in place by
        /// ResizeHandleWidth; the 16 here matches the initial handle width.
        /// </summary>
        public Rectangle LocalResizeHandleStartArea = new Rectangle(0, 0, 16, 16);
        public Rectangle LocalResizeHandleEndArea = new Rectangle(0, 0, 16, 16);

        public int ResizeHandleWidth
        {
            get { return resizeHandleWidth; }
            set
            {
                resizeHandleWidth = value;
                LocalResizeHandleStartArea.Size = new Size(value, value);
                LocalResizeHandleEndArea.Size = new Size(value, value);
            }
        }

        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public int MiddleIndex { get; set; }

        public PointLatLng StartGPSPoint { get; set; }
        public PointLatLng EndGPSPoint { get; set; }
        public PointLatLng MiddleGPSPoint { get; set; }

        public GPoint LocalStartPoint { get; set; }
        public GPoint LocalEndPoint { get; set; }
        public GPoint LocalMiddlePoint { get; set; }

        public GMapOffsetBarPart PreviousPart { get; set; }
        public GMapOffsetBarPart NextPart { get; set; }

        public GMapToolTipOffsetBar ToolTip { get; set; }
        public string ToolTipText { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;

        /// <summary>
        /// The middle point is the point halfway along start, route vertices fromIdx..toIdx, end.
        /// MiddleIndex is the route vertex just before it, or -1 when it lies before fromIdx.
        /// </summary>
        public GMapOffsetBarPart(GMapOffsetBar bar, PointLatLng start, PointLatLng end, int fromIdx, int toIdx, string text, Font font)
        {
            StartGPSPoint = start;
            EndGPSPoint = end;
            StartIndex = fromIdx;
            EndIndex = toIdx;
            Text = text;
            TextFont = font;

            // points and indices run in parallel: the start carries -1, each covered vertex its
            // own index and the end carries toIdx.
            var points = new List<PointLatLng> { start };
            var indices = new List<int> { -1 };
            // With either index at -1 the path is just start to end.
            if (fromIdx > -1 && toIdx > -1)
            {
                for (int i = fromIdx; i <= toIdx; i++)
                {
                    points.Add(bar.Route.Points[i]);
                    indices.Add(i);
                }
            }
            points.Add(end);
            indices.Add(toIdx);

            var projection = GMapProviders.EmptyProvider.Projection;
            // total is the length of the whole path, summed segment by segment with the
            // projection's distance.
            double total = 0;
            for (int i = 0; i < points.Count - 1; i++)
                total += projection.GetDistance(points[i], points[i + 1]);

            // Kept when every segment has zero length, such as a start equal to the end with no
            // vertices between.
            MiddleGPSPoint = start;
            MiddleIndex = -1;
            double walked = 0;
            for (int i = 0; i < points.Count - 1; i++)
            {
                double len = projection.GetDistance(points[i], points[i + 1]);
                // Zero-length segments are skipped, which also keeps the division below from
                // dividing by zero.
                if (len > 0 && walked + len >= total / 2)
                {
                    // Example: segments 2, 4 and 2 long through vertices 3 and 4 give a total of 8
                    // and a half of 4; the first segment ends at 2, the second reaches 6, so t =
                    // (4 - 2) / 4 = 0.5, the midpoint lies halfway from vertex 3 to vertex 4 and
                    // MiddleIndex is 3.
                    double t = (total / 2 - walked) / len;
                    // Linear interpolation in latitude and longitude, not along the great circle.
                    MiddleGPSPoint = new PointLatLng(points[i].Lat + t * (points[i + 1].Lat - points[i].Lat), points[i].Lng + t * (points[i + 1].Lng - points[i].Lng));
                    MiddleIndex = indices[i];
                    break;
                }
                walked += len;
            }
        }

        public void Dispose()
        {
            // The flag makes repeated calls do nothing.
            if (!disposed)
            {
                disposed = true;
                Path.Dispose();
                // Brushes and pens assigned from outside are disposed here too; TextFont is not
                // disposed, AutoScaleTextFont is.
                BrushFill?.Dispose();
                TextBrush?.Dispose();
                BrushResizeHandle?.Dispose();
                PenOutline?.Dispose();
                PenLine?.Dispose();
                AutoScaleTextFont?.Dispose();
                ToolTip?.Dispose();
            }
        }
    }
}
