/*
 * Builds and paints one band that runs alongside a map route. The band is made of parts, and each
 * part covers a stretch of the route's points. AddPart creates a part and chains it to existing
 * parts whose GPS start and end points meet it. UpdateLocalPosition then rebuilds every part's
 * GraphicsPath from the route's screen-space points, and Draw paints those stored paths, so paths
 * must be rebuilt before drawing whenever the route's local points or bar settings change. The
 * band's side and its distance from the route come from the bar's current position and width, the
 * route's offset-width settings and how many of the route's bars are visible. Below the map's
 * minimum zoom for offset bars, both path building and drawing fall back to a plain line along the
 * route.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace GMapEnhanced
{
    /// <summary>
    /// Holds one bar's placement state and its parts; every part's geometry is derived on demand
    /// from the owning route's local points.
    /// </summary>
    public class GMapOffsetBar : IDisposable
    {
        private GMapRouteEnhanced route;
        /// <summary>
        /// Band thickness in pixels; used instead of the route's OffsetWidth only when the route's
        /// AllowDifferentOffsetWidths is set.
        /// </summary>
        private double dblBarOffsetWidth = 10d;
        /// <summary>
        /// Position the bar was created with (BarPosition); it is copied back into the current
        /// position whenever the bar is made visible again.
        /// </summary>
        private int intOriginalPosition;
        /// <summary>
        /// Position UpdateGraphicsPath actually uses to choose the side and distance from the
        /// route; it can differ from the original through BarVisibilityPosition.
        /// </summary>
        private int intCurrentPosition;
        private bool isVis = true;
        /// <summary>
        /// Parts in insertion order; AddPart sorts them by StartIndex only while searching for
        /// neighbours.
        /// </summary>
        private List<GMapOffsetBarPart> lstParts = new List<GMapOffsetBarPart>();
        private bool disposed = false;

        public double BarOffsetWidth
        {
            get
            {
                return dblBarOffsetWidth;
            }
            set
            {
                // Only a real change triggers a rebuild, and the rebuild is skipped while the
                // control holds invalidation or the route has no overlay control.
                if (value != dblBarOffsetWidth)
                {
                    dblBarOffsetWidth = value;

                    if(Route.Overlay != null && Route.Overlay.Control != null && !Route.Overlay.Control.HoldInvalidation)
                        Route.UpdateOffsetBars();
                }
            }
        }

        public bool IsVisible
        {
            get
            {
                return isVis;
            }
            set
            {
                if (value != isVis)
                {
                    isVis = value;

                    // Showing the bar again puts it back in its original slot, dropping any
                    // position set through BarVisibilityPosition while it was hidden.
                    if (isVis)
                        intCurrentPosition = intOriginalPosition;

                    if (Route.Overlay != null && Route.Overlay.Control != null && !Route.Overlay.Control.HoldInvalidation)
                        Route.UpdateOffsetBars();
                }
            }
        }
        public object Tag { get; set; }
        public object Tag2 { get; set; }

        /// <summary>
        /// Returns the live list, so callers that add or remove parts here bypass the neighbour
        /// linking done in AddPart.
        /// </summary>
        public List<GMapOffsetBarPart> Parts
        {
            get
            {
                return lstParts;
            }
        }
        /// <summary>
        /// Setting this changes only the original position; layout keeps using the current position
        /// until the bar is shown again.
        /// </summary>
        public int BarPosition {
            get
            {
                return this.intOriginalPosition;
            }
            set
            {
                this.intOriginalPosition = value;
            }

        }

        public int BarVisibilityPosition {
            get
            {
                return this.intCurrentPosition;
            }
            set
            {
                this.intCurrentPosition = value;
            }
        }

        public GMapRouteEnhanced Route
        {
            get
            {
                return route;
            }
        }
        

        /// <summary>
        /// Both positions start at pos; no geometry exists until UpdateLocalPosition runs.
        /// </summary>
        public GMapOffsetBar(GMapRouteEnhanced r, int pos)
        {
            route = r;
            this.intOriginalPosition = pos;
            this.intCurrentPosition = pos;
        }

        /// <summary>
        /// Paints every visible part from the path UpdateGraphicsPath last built. Both methods
        /// apply the same zoom test, so below the minimum zoom the stored path is an open route
        /// line rather than a closed band.
        /// </summary>
        public void Draw(Graphics g)
        {
            bool drawFull = true;

            // The overlay control must be a Map; the cast throws InvalidCastException otherwise.
            Map map = (Map)route.Overlay.Control;

            if(map.Zoom < map.MinZoomLevelForOffsetBars)
                drawFull = false;

            if (drawFull)
            {
                foreach (GMapOffsetBarPart part in Parts.Where(x => x.IsVisible == true))
                {
                    g.FillPath(part.BrushFill, part.Path);
                    g.DrawPath(part.PenOutline, part.Path);

                    // The text position comes from UpdateGraphicsPath, which centres the measured
                    // text on the part's path centre.
                    if (!string.IsNullOrEmpty(part.Text) && part.Path.PointCount > 0)
                    {
                        if (!part.AutoScaleFont)
                        {
                            g.DrawString(part.Text, part.TextFont, part.TextBrush, part.LocalTextStartPoint);
                        }
                        else
                        {
                            //auto resize the text according to the scale
                            g.DrawString(part.Text, part.AutoScaleTextFont, part.TextBrush, part.LocalTextStartPoint);
                        }
                    }


                    // Handles need both flags. The start handle is checked first, so at most one
                    // handle is painted per part.
                    if (part.SupportResizeHandles == true && part.DrawResizeHandlesOnMouseEnter)
                    {
                        if(part.ForceDrawStartResizeHandle || part.IsMouseOverStartResizeHandle)
                        {
                            g.FillEllipse(part.BrushResizeHandle,part.LocalResizeHandleStartArea);

                            //draw an image in the handle
                            g.DrawImage(Properties.Resources.MoveBlack16, new Point(part.LocalResizeHandleStartArea.Left, part.LocalResizeHandleStartArea.Top));
                        }
                        else if (part.ForceDrawEndResizeHandle || part.IsMouseOverEndResizeHandle)
                        {
                            g.FillEllipse(part.BrushResizeHandle,part.LocalResizeHandleEndArea);

                            //draw an image in the handle
                            g.DrawImage(Properties.Resources.MoveBlack16, new Point(part.LocalResizeHandleEndArea.Left, part.LocalResizeHandleEndArea.Top));
                        }
                    }
                }
            }
            else
            {
                // Low zoom: only the outline line along the route is drawn, with no fill, text or
                // handles.
                foreach (GMapOffsetBarPart part in Parts.Where(x => x.IsVisible == true))
                {
                    g.DrawPath(part.PenLine, part.Path);
                }
            }
        }

        /// <summary>
        /// Creates a part over route indexes fromIDx..toIdx and links it to neighbours by exact GPS
        /// equality. An existing part ending at start becomes the previous part, and one starting
        /// at end becomes the next; only the first match in StartIndex order is linked. All parts
        /// are then rebuilt, not just the new one, because linking changes the joins of the
        /// neighbouring parts.
        /// </summary>
        internal GMapOffsetBarPart AddPart(GMap.NET.PointLatLng start, GMap.NET.PointLatLng end, int fromIDx, int toIdx, string text, Font font)
        {
            var part = new GMapOffsetBarPart(this, start, end, fromIDx, toIdx, text, font);

            foreach (GMapOffsetBarPart p in Parts.OrderBy(x => x.StartIndex))
            {
                if (p.EndGPSPoint == start)
                {
                    part.PreviousPart = p;
                    p.NextPart = part;
                    break;
                }
            }

            foreach (GMapOffsetBarPart p in Parts.OrderBy(x => x.StartIndex))
            {
                if (p.StartGPSPoint == end)
                {
                    part.NextPart = p;
                    p.PreviousPart = part;
                    break;
                }
            }
            
            Parts.Add(part);

            // While invalidation is held or no control exists, paths are left stale until
            // UpdateLocalPosition is called again.
            if (Route.Overlay != null && Route.Overlay.Control != null && !route.Overlay.Control.HoldInvalidation)
            {
                UpdateLocalPosition();
            }

            return part;
        }
        internal GMapOffsetBarPart AddPart(GMap.NET.PointLatLng start, GMap.NET.PointLatLng end, int fromIDx, int toIdx, string text)
        {
            // Default font for parts created without one; a new Font object is made on every call.
            Font f = new Font("Arial", 8);

            return AddPart(start, end, fromIDx, toIdx, text, f);
        }

        /// <summary>
        /// Rebuilds part.Path in screen pixels. At normal zoom it collects the part's route points
        /// plus one borrowed point from each linked neighbour. It shifts that polyline with
        /// GetOffsetPoints to get the band's near and far edges and joins them into a closed
        /// polygon. Finally it sets the label centre, the resize handles and the text position.
        /// </summary>
        private void UpdateGraphicsPath(GMapOffsetBarPart part)
        {
            var visCount = route.OffsetBars.Where(x => x.IsVisible).Count();
            // With no visible bar on the route, the method returns before Path is reset, so the
            // part keeps its previous geometry.
            if (visCount == 0)
                return;

            List<Point> points = new List<Point>();
            Point p;
            int idx1, idx2;


            idx1 = part.StartIndex;
            idx2 = part.EndIndex;

            // An index of -1 means the part has no route-point range; the path then uses only the
            // part's own local start and end points.
            bool hasrange = idx1 > -1 && idx2 > -1;

            System.Drawing.Drawing2D.GraphicsPath path;

            path = part.Path;

            path.Reset();


            Map map = (Map)(route.Overlay.Control);


            // Below the minimum zoom, the path is just the route line from start to end with no
            // offset, matching the PenLine-only drawing in Draw.
            if (map.Zoom < map.MinZoomLevelForOffsetBars)
            {
                points.Add(new Point((int)part.LocalStartPoint.X, (int)part.LocalStartPoint.Y));

                if (hasrange && route.LocalPoints.Count > 0)
                {
                    for (int i = idx1; i <= idx2; i++)
                    {
                        p = new Point((int)route.LocalPoints[i].X, (int)route.LocalPoints[i].Y);

                        if (!points.Contains(p))
                            points.Add(p);
                    }
                }


                p = new Point((int)part.LocalEndPoint.X, (int)part.LocalEndPoint.Y);
                if (!points.Contains(p))
                    points.Add(p);
 
                path.AddLines(points.ToArray());

                part.LocalPathCenterPoint = new PointF(part.LocalMiddlePoint.X, part.LocalMiddlePoint.Y);

                return;
            }

            bool addprevSegment, addnextSegment;

            // A point is borrowed only from a linked part that has length; a part whose start and
            // end GPS points coincide gives no direction.
            addprevSegment = (part.PreviousPart != null && route.LocalPoints.Count > 0) && part.PreviousPart.StartGPSPoint != part.PreviousPart.EndGPSPoint;
                
            addnextSegment = (part.NextPart != null && route.LocalPoints.Count > 0) && part.NextPart.StartGPSPoint != part.NextPart.EndGPSPoint;

            // If this part already starts on the previous part's last route point, the borrowed
            // point would equal the start. The later RemoveAt(0) would then strip the part's own
            // start, so nothing is borrowed.
            if(addprevSegment && part.PreviousPart.EndIndex > -1 && part.LocalStartPoint == route.LocalPoints[part.PreviousPart.EndIndex])
                addprevSegment = false;

            if (addprevSegment)
            {
                if (part.PreviousPart.EndIndex > -1)
                    p = new Point((int)route.LocalPoints[part.PreviousPart.EndIndex].X, (int)route.LocalPoints[part.PreviousPart.EndIndex].Y);
                else
                    p = new Point((int)part.PreviousPart.LocalStartPoint.X, (int)part.PreviousPart.LocalStartPoint.Y);

                // With the neighbour's point first, this part's start becomes an inner vertex in
                // GetOffsetPoints. It gets a mitred corner that matches the neighbour's, so
                // adjacent bands meet flush, and the extra vertex is cut off again after
                // offsetting.
                points.Add(p);
            }

            p = new Point((int)part.LocalStartPoint.X, (int)part.LocalStartPoint.Y);

            // Duplicates are dropped throughout, because a repeated consecutive point would make a
            // zero-length segment that GetOffsetPoints divides by.
            if (!points.Contains(p))
                points.Add(p);

            if (hasrange && route.LocalPoints.Count > 0)
            {
                for (int i = idx1; i <= idx2; i++)
                {
                    p = new Point((int)route.LocalPoints[i].X, (int)route.LocalPoints[i].Y);

                    if (!points.Contains(p))
                        points.Add(p);
                }
            }

            p = new Point((int)part.LocalEndPoint.X, (int)part.LocalEndPoint.Y);
            if (!points.Contains(p))
                points.Add(p);

            if (addnextSegment)
            {
                //positions are not always in order!
                if (part.NextPart.StartIndex > -1)
                    p = new Point((int)route.LocalPoints[part.NextPart.StartIndex].X, (int)route.LocalPoints[part.NextPart.StartIndex].Y);
                else
                    p = new Point((int)part.NextPart.LocalEndPoint.X, (int)part.NextPart.LocalEndPoint.Y);

                // If the neighbour point was already present, nothing was appended, so the flag is
                // cleared to stop the later RemoveAt from trimming this part's own end.
                if (!points.Contains(p))
                    points.Add(p);
                else
                    addnextSegment = false;
            }

            // Fewer than two points cannot be offset, and the path stays empty after the earlier
            // Reset.
            if (points.Count < 2)
                return;

            // Offsets below are in pixels perpendicular to the route. startPoints is the edge
            // nearer the route, endPoints the far edge, and startOffset the band's centre line
            // used for the label.
            var offset = route.OffsetWidth;
            double startOffset = 0d;
            List<Point> startPoints = new List<Point>();
            List<Point> endPoints = new List<Point>();

            // Even visible count, or no centred first bar: positions 0 and 1 lie directly against
            // the route on opposite sides. Higher positions stack outward, even ones on position
            // 0's side and odd ones on position 1's side.
            if (route.DrawFirstOffsetBarOverMainRoute == false || visCount % 2 == 0)
            {
                //first odds beneath route:
                if (intCurrentPosition <= 1)
                {
                    if (route.AllowDifferentOffsetWidths)
                        offset = BarOffsetWidth;

                    // Example: width 10 gives position 0 the band 0..10 centred at 5, and position
                    // 1 the band 0..-10 centred at -5.
                    if (intCurrentPosition % 2 != 0) // |+|+|
                        offset *= -1; //    |+|
                                      //    |+|

                    startPoints.AddRange(points);

                    // The near edge is the route line itself, so only the far edge needs shifting.
                    endPoints = GetOffsetPoints(offset, points);

                    startOffset = offset/2;
                }

                else //alternate between top and bottom
                {
                    bool isOdd = true;

                    if (intCurrentPosition % 2 == 0)
                        isOdd = false;

                    // Without per-bar widths, the near edge sits position/2 widths out, using
                    // integer division. With width 10, position 2 gets 10 and position 3 gets 10,
                    // later negated. Each band then extends one more width outward: position 2
                    // spans 10..20 centred at 15, and position 3 spans -10..-20 centred at -15.
                    offset *= intCurrentPosition / 2; // |+|+| 


                    // With per-bar widths, the near edge is the sum of the widths of all lower
                    // positions on the same side. Position 4 with widths {0:10, 1:12, 2:8, 3:6}
                    // gives 10 + 8 = 18, while odd positions sum the odd keys.
                    if (route.AllowDifferentOffsetWidths)
                    {
                        offset = 0;
                        foreach (var item in route.OffsetBarWidthDictionary)
                        {
                            if (item.Key < intCurrentPosition)
                            {
                                var isEvenKey = item.Key % 2 == 0; //boven

                                if (isEvenKey != isOdd)
                                    offset += item.Value;
                            }
                        }
                    }

                    if (isOdd) // if odd
                        offset *= -1; //    |+|
                                      //    |+|

                    startPoints = GetOffsetPoints(offset, points);

                    startOffset = 0;

                    // Moves outward by the bar's own width, subtracting on the negative (odd) side
                    // and adding on the positive side, and places the label centre halfway across.
                    if (route.AllowDifferentOffsetWidths)
                    {
                        if (intCurrentPosition % 2 != 0)
                        {
                            startOffset = offset - (BarOffsetWidth / 2);
                            offset -= BarOffsetWidth;
                        }
                        else
                        {
                            startOffset = offset + (BarOffsetWidth / 2);
                            offset += BarOffsetWidth;
                        }
                    }
                    else
                    {
                        if (intCurrentPosition % 2 != 0)
                        {
                            startOffset = offset - (route.OffsetWidth/2);
                            offset -= route.OffsetWidth;
                        }
                        else
                        {
                            startOffset = offset + (route.OffsetWidth/2);
                            offset += route.OffsetWidth;
                        }
                    }

                    endPoints = GetOffsetPoints(offset, points);
                }
            }
            //odd amount of bars with drawfirstoffsetbarovermainroute option
            else
            {
                // Odd visible count with the first bar drawn over the route: position 0 straddles
                // the route, half its width on each side. Its startOffset stays 0, so the label
                // uses the route's middle point.
                if (intCurrentPosition == 0)
                {
                    // |+|
                    // |+|
                    offset = offset / 2;

                    if(route.AllowDifferentOffsetWidths)
                        offset = BarOffsetWidth / 2;

                    startPoints = GetOffsetPoints(offset, points);

                    offset *= -1;

                    endPoints = GetOffsetPoints(offset, points);

                    startOffset = 0;
                }

                else //alternate between top and bottom
                {
                    bool isOdd = true;

                    if (intCurrentPosition % 2 == 0)
                        isOdd = false;

                    if (route.AllowDifferentOffsetWidths)
                    {
                        offset = 0;
                        foreach (var item in route.OffsetBarWidthDictionary)
                        {
                            // Position 0 straddles the route, so it contributes only half its
                            // width; lower positions of the same parity add their full width.
                            if (item.Key == 0)
                                offset += item.Value / 2;
                            else
                            {
                                if (item.Key < intCurrentPosition)
                                {
                                    var isEvenKey = item.Key % 2 == 0; //boven

                                    if (isEvenKey == (intCurrentPosition % 2 == 0))
                                        offset += item.Value;
                                }
                            }
                        }

                        if (isOdd)
                            offset *= -1;
                    }
                    else
                    {
                        // Without per-bar widths, width 10 puts position 1 at -5..-15, position 2
                        // at 5..15, position 3 at -15..-25 and position 4 at 15..25, each starting
                        // past the centred bar 0.
                        if (isOdd)//odd
                        {
                            offset = (offset / 2) + ((intCurrentPosition / 2) * offset); // | |
                            offset *= -1; // +   -
                        }
                        else // even
                        {
                            offset = (offset / 2) + (((intCurrentPosition - 1) / 2) * offset); // | |
                                                                                               // -   +
                        }
                    }

                    startPoints = GetOffsetPoints(offset, points);

                    startOffset = 0;

                    if (route.AllowDifferentOffsetWidths)
                    {
                        if (isOdd)
                        {
                            startOffset = offset - (BarOffsetWidth / 2);
                            offset -= BarOffsetWidth;
                        }
                        else
                        {
                            startOffset = offset + (BarOffsetWidth / 2);
                            offset += BarOffsetWidth;
                        }
                    }
                    else
                    {
                        if (isOdd)
                        {
                            startOffset = offset - (route.OffsetWidth / 2);
                            offset -= route.OffsetWidth;
                        }
                        else
                        {
                            startOffset = offset + (route.OffsetWidth / 2);
                            offset += route.OffsetWidth;
                        }
                    }

                    endPoints = GetOffsetPoints(offset, points);
                }
            }

            //if part is segmented to reflect sections of the route or split with SplitPartAtGPSPoint
            if (addprevSegment)
            {
                // The borrowed neighbour vertex has shaped the corner, so its shifted copy is
                // removed from both edges.
                startPoints.RemoveAt(0);
                endPoints.RemoveAt(0);
            }

            if(addnextSegment)
            {
                startPoints.RemoveAt(startPoints.Count - 1);
                endPoints.RemoveAt(endPoints.Count - 1);
            }

            // Guards against both edges having been trimmed to nothing by the removals above.
            if (startPoints.Count >0)
            {
                path.AddLines(startPoints.ToArray());

                // Reversing the far edge makes the outline run out along the near edge and back
                // along the far one, giving a band instead of a crossed shape.
                endPoints.Reverse();

                path.AddLines(endPoints.ToArray());

                // A zero startOffset means the band is centred on the route, so the route's middle
                // point serves as the label centre.
                if (0 == startOffset)
                    part.LocalPathCenterPoint = new PointF(part.LocalMiddlePoint.X, part.LocalMiddlePoint.Y);
                else
                {
                    //use a midpoint from the route. if midpoint == startpoint or midpoint==endpoint use next/previous point
                    if (part.MiddleIndex > -1)
                    {
                        GMap.NET.GPoint p1, p2;

                        p1 = route.LocalPoints[part.MiddleIndex];

                        p2 = part.LocalMiddlePoint;

                        // The direction from p1 to p2 needs length. When the middle route point
                        // equals the middle point, the previous route point is used instead.
                        if (p1 == p2 && part.MiddleIndex > 0)
                        {
                            p1 = route.LocalPoints[part.MiddleIndex - 1];
                        }

                        // Shifts p2 sideways by startOffset with the same sign convention as
                        // GetOffsetPoints, which lands it on the band's centre line.
                        part.LocalPathCenterPoint = GetCenterPoint(p1, p2, startOffset);

                    }
                    else
                    {
                        part.LocalPathCenterPoint = GetCenterPoint(part.LocalStartPoint, part.LocalMiddlePoint, startOffset);
                    }
                }
            }
            

            // Joins the far edge's last point back to the near edge's first point.
            path.CloseFigure();

            if (path.PointCount > 1)
            {
                if (part.SupportResizeHandles == true)
                {
                    SetResizeHandles(path, part);
                }

                if(!string.IsNullOrEmpty(part.Text))
                {
                    _ = this.route.disposed;
                    _ = this.route.Overlay.Control.Name;

                    // A temporary Graphics from the control is used only to measure text and is
                    // disposed below.
                    var g = route.Overlay.Control.CreateGraphics();

                    if (!part.AutoScaleFont)
                    {
                        SizeF size = g.MeasureString(part.Text, part.TextFont);

                        // The measured text box is centred on the band's centre point.
                        part.LocalTextStartPoint = new PointF(part.LocalPathCenterPoint.X - size.Width / 2, part.LocalPathCenterPoint.Y - size.Height / 2);
                    }
                    else
                    {
                        // Font sizes are in points, so the pixel target is converted with the
                        // average DPI. At 96 DPI one point is 1.333 px, so a 15 px band gives 15 ×
                        // 0.6666667 / 1.333 = 7.5 pt, about two thirds of the band's thickness.
                        // Sizes below 4 pt are raised to 4.
                        var dpi = (g.DpiX+g.DpiY)/2;
                        var pixelsForPoint = dpi /72; 

                        float fontSize = (float)(route.OffsetWidth * 0.6666667 / pixelsForPoint);

                        if (route.AllowDifferentOffsetWidths)
                            fontSize = (float)(BarOffsetWidth * 0.6666667 / pixelsForPoint);

                        if (fontSize < 4)
                            fontSize = 4;

                        //auto resize the text according to the scale
                        part.AutoScaleTextFont = new Font(part.TextFont.FontFamily, fontSize, part.TextFont.Style);

                        SizeF size = g.MeasureString(part.Text, part.AutoScaleTextFont);

                        part.LocalTextStartPoint = new PointF(part.LocalPathCenterPoint.X - size.Width / 2, part.LocalPathCenterPoint.Y - size.Height / 2);

                    }

                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// Recomputes every part's path from the route's current local points and bar settings;
        /// Draw only paints what this last produced.
        /// </summary>
        internal void UpdateLocalPosition()
        {
            foreach (GMapOffsetBarPart part in lstParts)
            {
                UpdateGraphicsPath(part);
            }
        }

        /// <summary>
        /// Returns the polyline shifted sideways by offset pixels. Each segment gets a unit
        /// direction (dX, dY), and a point moves along (-dY, dX), so a positive offset lies right
        /// of travel with y pointing down. Inner vertices use a mitre: the summed neighbouring
        /// directions, rotated and scaled by offset/(1+dot), keep both adjacent edges exactly
        /// offset away. Example: (0,0),(10,0),(10,10) with offset 2 gives (0,2),(8,2),(8,10).
        /// Results are truncated to int.
        /// </summary>
        private List<Point> GetOffsetPoints(double offset, List<Point> originalPoints)
        {
            int pointCount = originalPoints.Count;

            // A single point has no direction, so an empty list comes back and the caller builds
            // no band.
            if (pointCount <= 1)
                return new List<Point>();

            List<Point> shiftedPoints = new List<Point>(pointCount);

            PointDouble[] normalUnitVectors = new PointDouble[pointCount - 1];
            for (int arrayIndex = 0; arrayIndex < pointCount - 1; arrayIndex++)
            {
                double dX = originalPoints[arrayIndex + 1].X - originalPoints[arrayIndex].X;
                double dY = originalPoints[arrayIndex + 1].Y - originalPoints[arrayIndex].Y;

                double dYX = Math.Sqrt(dX * dX + dY * dY);

                normalUnitVectors[arrayIndex].X = dX / dYX;
                normalUnitVectors[arrayIndex].Y = dY / dYX;
            }


            // first point
            shiftedPoints.Add(new Point(
                               (int)(originalPoints[0].X - offset * normalUnitVectors[0].Y),
                               (int)(originalPoints[0].Y + offset * normalUnitVectors[0].X)));

            for (int arrayIndex = 1; arrayIndex < pointCount - 1; arrayIndex++)
            {
                double normalizedOffset = offset / (1 + normalUnitVectors[arrayIndex].X * normalUnitVectors[arrayIndex - 1].X + normalUnitVectors[arrayIndex].Y * normalUnitVectors[arrayIndex - 1].Y);

                // A full reversal (dot product -1) makes the divisor zero, so the vertex is left
                // on the original point instead of moving to infinity.
                if (double.IsNegativeInfinity(normalizedOffset) || double.IsInfinity(normalizedOffset))
                    normalizedOffset = 0;

                int newX = (int)(originalPoints[arrayIndex].X - normalizedOffset * (normalUnitVectors[arrayIndex].Y + normalUnitVectors[arrayIndex - 1].Y));
                int newY = (int)(originalPoints[arrayIndex].Y + normalizedOffset * (normalUnitVectors[arrayIndex].X + normalUnitVectors[arrayIndex - 1].X));

                shiftedPoints.Add(new Point(newX, newY));
            }

            // last point
            shiftedPoints.Add(new Point(
                                (int)(originalPoints[pointCount - 1].X - offset * normalUnitVectors[pointCount - 2].Y),
                                (int)(originalPoints[pointCount - 1].Y + offset * normalUnitVectors[pointCount - 2].X)));
            return shiftedPoints;
        }

      
        private PointF GetCenterPoint(GraphicsPath gp)
        {
            if (gp.PointCount == 2)
            {
                return GetMidPoint(gp.PathPoints[0], gp.PathPoints[1]);
            }
            else
            {
                var count = (gp.PointCount / 4);

                if((gp.PointCount/2) % 2 != 0)
                    return GetMidPoint(gp.PathPoints[count], gp.PathPoints[gp.PointCount - (count+1)]);
                else
                    return GetMidPoint(gp.PathPoints[count], gp.PathPoints[gp.PointCount - (count)]);
            }
        }

        /// <summary>
        /// Shifts p2 perpendicular to the p1→p2 direction by offset, like the end point in
        /// GetOffsetPoints. p1 and p2 must differ, or the direction divides by zero.
        /// </summary>
        private PointF GetCenterPoint(GMap.NET.GPoint p1, GMap.NET.GPoint p2, double offset)
        {
            PointDouble normalUnitVectors = default(PointDouble);

            double dX = p2.X - p1.X;
            double dY = p2.Y - p1.Y;

            double dYX = Math.Sqrt(dX * dX + dY * dY);

            normalUnitVectors.X = dX / dYX;
            normalUnitVectors.Y = dY / dYX;

            return new PointF(
                               (float)(p2.X - offset * normalUnitVectors.Y),
                               (float)(p2.Y + offset * normalUnitVectors.X));
        }

        /// <summary>
        /// Places each handle rectangle by its top-left corner so it is centred on one end of the
        /// band. The path holds the near edge (n points) followed by the reversed far edge (n
        /// points). Points 0 and last are therefore the two edge starts, and points n-1 and n the
        /// two edge ends, found as PointCount/2. With 6 points, the handles sit at the midpoints of
        /// 0 and 5, and of 2 and 3.
        /// </summary>
        private void SetResizeHandles(GraphicsPath gp, GMapOffsetBarPart part)
        {
            PointF pStart;

            // A two-point path puts both handles on the same midpoint.
            if (gp.PointCount == 2)
            {
                pStart = GetMidPoint(gp.PathPoints[0], gp.PathPoints[1]);

                part.LocalResizeHandleStartArea.X = (int)pStart.X - part.ResizeHandleWidth / 2;
                part.LocalResizeHandleStartArea.Y = (int)pStart.Y - part.ResizeHandleWidth / 2;

                part.LocalResizeHandleEndArea.X = (int)pStart.X - part.ResizeHandleWidth / 2;
                part.LocalResizeHandleEndArea.Y = (int)pStart.Y - part.ResizeHandleWidth / 2;
            }
            else
            {
                pStart = GetMidPoint(gp.PathPoints[0], gp.PathPoints[gp.PointCount-1]);

                part.LocalResizeHandleStartArea.X = (int)pStart.X - part.ResizeHandleWidth / 2;
                part.LocalResizeHandleStartArea.Y = (int)pStart.Y - part.ResizeHandleWidth / 2;

                var idx = gp.PointCount / 2;

                pStart = GetMidPoint(gp.PathPoints[idx], gp.PathPoints[idx - 1]);

                part.LocalResizeHandleEndArea.X = (int)pStart.X - part.ResizeHandleWidth / 2;
                part.LocalResizeHandleEndArea.Y = (int)pStart.Y - part.ResizeHandleWidth / 2;
            }
        }

        private PointF GetMidPoint(PointF p1, PointF p2)
        {
            return new PointF((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
        }
        private double GetDistance(PointF p1, PointF p2)
        {
            return Math.Sqrt(((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y)));
        }
        private PointF GetPointOnLinesegment(float x1, float y1, float x2, float y2, double distance)
        {
            // getting the angle from Horiztonal
            double angle = Math.Atan((y2 - y1) / (x2 - x1));

            //There are 2 points in the either side of the segment lets find the positive one
            double xPos1 = x1 + distance * Math.Cos(angle);
            double yPos1 = y1 + distance * Math.Sin(angle);

            double xPos2 = x1 - distance * Math.Cos(angle);
            double yPos2 = y1 - distance * Math.Sin(angle);

            double distance1 = Math.Sqrt((xPos1 - x2) * (xPos1 - x2) + (yPos1 - y2) * (yPos1 - y2));
            double distance2 = Math.Sqrt((xPos2 - x2) * (xPos2 - x2) + (yPos2 - y2) * (yPos2 - y2));

            if (distance1 > distance2)
            {
                xPos1 = xPos2;
                yPos1 = yPos2;
            }

            return new PointF((float)xPos1, (float)yPos1);
        }

        private PointF GetPointOnLinesegment(PointF p1, PointF p2, double distance)
        {
            return GetPointOnLinesegment(p1.X, p1.Y, p2.X, p2.Y, distance);
        }

      
        /// <summary>
        /// Repeated calls do nothing because of the disposed flag. It clears the tags and disposes
        /// and drops every part, but leaves the route untouched.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;

                Tag = null;
                Tag2 = null;

                foreach (var part in Parts)
                {
                    part.Dispose();
                }

                Parts.Clear();
            }
        }

    }

}
