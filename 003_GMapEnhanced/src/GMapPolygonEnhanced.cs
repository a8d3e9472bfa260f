using System;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.WindowsForms;
using System.Drawing;
using GMap.NET.WindowsForms.ToolTips;
using System.Drawing.Drawing2D;

namespace GMapEnhanced
{
    public class GMapPolygonEnhanced : GMapPolygon
    {

		#region properties

		/// <summary>
		/// is the tooltip displayed or not
		/// </summary>
		public MarkerTooltipMode ToolTipMode;

		/// <summary>
		/// how does the tooltip look like
		/// </summary>
		public GMapToolTipPolygon ToolTip { get; set; }
		public string ToolTipText { get; set; }

        /// <summary>
        /// how many polygon parts are in this polygon
        /// </summary>
        public int NumberOfPolygons { get; set; }
        /// <summary>
        /// a list with all last points of parts in this polygon
        /// </summary>
        public int[] PolygonOffsetArray { get; set; }

        /// <summary>
        /// the point where the tooltip is starting (TooltipStartPoint and TooltipCenterPointLocal
        /// together will form the tooltip window
        /// </summary>
        internal PointF TooltipStartPoint;

        /// <summary>
        /// the point where the tooltip is starting (TooltipStartPoin and TooltipCenterPointLocal
        /// together will form the tooltip window
        /// </summary>
        internal PointF TooltipCenterPointLocal;

        /// <summary>
        /// point wher the tooltip should be placed (= the center of the polygon)
        /// </summary>
        public PointLatLng TooltipCenterPoint { get; set; }
		#endregion


		#region constructor

		public GMapPolygonEnhanced(List<PointLatLng> points, string name) : base(points, name)
        {
            this.NumberOfPolygons = 1;
            // Each entry in PolygonOffsetArray is the index of the last point of a part,
            // inclusive. A single part of N points gives {N-1}. An empty list gives -1, which
            // makes a zero-length part.
            this.PolygonOffsetArray = new int[] { points.Count - 1 };
            this.TooltipCenterPoint = PointLatLng.Empty;
        }

		#endregion constructor

		#region methods

		public void SetPolygonColor(Color colFill, Color colBorder)
		{
			this.Stroke.Color = colBorder;
			((SolidBrush)this.Fill).Color = colFill;
		}

		/// <summary>
		/// While there is only one part, its end index is resynced with Points, because Points can
		/// change after the polygon is built. With several parts, the offsets from AddSubPolygon
		/// are used as they are.
		/// </summary>
		public override void UpdateGraphicsPath()
        {
            // is NumberOfPolygons > 1 that means we already have the offset array, but that only includes the last polygon
            // so add the main array's last point to the array
            if (this.NumberOfPolygons == 1)
            {
                this.PolygonOffsetArray[0] = this.Points.Count - 1;
            }

            // Initialize graph path
            if (graphicsPath == null)
            {
                graphicsPath = new GraphicsPath();
            }
            else
            {
                graphicsPath.Reset();
            }

            // Add points as graph path and draw lines between each point if Stroke is exist.
            int startOffset = 0;
            for (int partNo = 0; partNo < this.NumberOfPolygons; partNo++)
            { 
                int endOffset = this.PolygonOffsetArray[partNo];
                // Each part is copied in reverse order. For a part covering indices 3..5, index 3
                // goes to slot 2 and index 5 to slot 0.
                Point[] pnts = new Point[endOffset + 1 - startOffset];
                // do the points in inverse mode
                for (int i = startOffset; i <= endOffset; i++)
                {
                    Point p = new Point((int)LocalPoints[i].X, (int)LocalPoints[i].Y);
                    pnts[endOffset - i] = p;
                }

                // dont draw path when exporting to template (because of ArgumentException: At least 2 points are need to draw a path.)
                if (pnts.Length > 0)
                {
                    // AddPolygon needs at least 3 points, so parts with 1 or 2 points are added as
                    // open lines.
                    if (pnts.Length > 2)
                    {
                        graphicsPath.AddPolygon(pnts);
                    }
                    else
                    {
                        graphicsPath.AddLines(pnts);
                    }
                }

                startOffset = endOffset + 1;
            }
        }

        /// <summary>
        /// The new points are added to the end of Points and their last index is recorded as the
        /// end of a new part. This relies on Overlay being set, because local positions are
        /// recalculated immediately.
        /// </summary>
        public void AddSubPolygon(List<PointLatLng> newPoints)
        {
            this.NumberOfPolygons++;
            this.Points.AddRange(newPoints);

            // get the old array's points
            int[] oldArr = new int[this.NumberOfPolygons];
            for (int i = 0; i < this.PolygonOffsetArray.Length; i++)
            {
                oldArr[i] = this.PolygonOffsetArray[i];
            }
            // set the last point
            oldArr[this.NumberOfPolygons - 1] = this.Points.Count - 1;
            this.PolygonOffsetArray = oldArr;

            this.Overlay.Control.UpdatePolygonLocalPosition(this);
        }

		#endregion methods

	}
}
