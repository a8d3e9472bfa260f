/*
 * Draws a text box with a leader line for a GMapRouteEnhanced, reading its ToolTipText and
 * anchoring either at the route's middle local point or at its TooltipStartPoint. Graphics objects
 * are created by the constructor when setupGraphics is true; otherwise the caller assigns them
 * before OnRender. Dispose releases Format and whichever font, pen and brushes are set at that
 * time, wherever they came from.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GMapEnhanced
{
    /// <summary>
    /// The Tooltip for show when you hover the mouse to the route
    /// </summary>
    public class GMapToolTipRoute : IDisposable
    {
        GMapRouteEnhanced route;

        /// <summary>
        /// Format is created once per tooltip and passed to DrawString on every render; it is
        /// released in Dispose.
        /// </summary>
        public readonly StringFormat Format = new StringFormat();
        public Size TextPadding = new Size(10, 10);
        public Point Offset;

        /// <summary>
        /// Route Layer for render the tooltip
        /// </summary>
        public GMapRouteEnhanced Route
        {
            get => route;
            internal set => route = value;
        }

        /// <summary>
        /// The PositionOfTooltip, use to tell the tooltip should locate exactly where?
        /// </summary>
        public TooltipPositionMode PositionOfTooltip { get; set; }

        /// <summary>
        /// The Font used to render the text for the tooltip
        /// </summary>
        public Font TooltipFont { get; set; }

        public Pen Stroke { get; set; }
        public Brush Fill { get; set; }
        public Brush Foreground { get; set; }

        protected bool disposed = false;

        /// <summary>
        /// Constuctor
        /// </summary>
        public GMapToolTipRoute(GMapRouteEnhanced r, bool setupGraphics)
        {
            Route = r;
            Offset = new Point(14, -44);
            this.PositionOfTooltip = TooltipPositionMode.MouseEnterPoint;

            // Unlike the polygon tooltip, passing false does not set disposed, so Dispose still
            // releases graphics the caller assigns later.
            if (setupGraphics)
            {
                this.TooltipFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                Stroke = new Pen(Color.Black);
                Fill = new SolidBrush(Color.White);
                Foreground = new SolidBrush(Color.Navy);
            }
        }

        /// <summary>
        /// Render the Tooltip
        /// </summary>
        /// <param name="g"></param>
        public virtual void OnRender(Graphics g)
        {
            Size s = g.MeasureString(Route.ToolTipText, this.TooltipFont).ToSize();
            Rectangle rect = Rectangle.Empty;

            // CenterPath anchors at LocalPoints[Count/2] and needs at least one point; every other
            // mode, including MouseEnterPoint, anchors at TooltipStartPoint.
            if (this.PositionOfTooltip == TooltipPositionMode.CenterPath)
            {
                // The box sits above and to the right of the anchor: with the default Offset (14,
                // -44) and TextPadding 10×10, a 60×16 text at (200, 300) fills (214, 240, 70, 26),
                // and the leader line ends at (214, 253).
                rect = new Rectangle((int)Route.LocalPoints[Route.LocalPoints.Count / 2].X, (int)Route.LocalPoints[Route.LocalPoints.Count / 2].Y - s.Height, s.Width + this.TextPadding.Width, s.Height + this.TextPadding.Height);
                rect.Offset(this.Offset.X, this.Offset.Y);
                g.DrawLine(this.Stroke, Route.LocalPoints[Route.LocalPoints.Count / 2].X, Route.LocalPoints[Route.LocalPoints.Count / 2].Y, rect.X, rect.Y + (rect.Height / 2));
            }
            else
            {
                rect = new Rectangle((int)Route.TooltipStartPoint.X, (int)Route.TooltipStartPoint.Y - s.Height, s.Width + TextPadding.Width, s.Height + TextPadding.Height);
                rect.Offset(this.Offset.X, this.Offset.Y);
                g.DrawLine(this.Stroke, Route.TooltipStartPoint.X, Route.TooltipStartPoint.Y, rect.X, rect.Y + (rect.Height / 2));
            }

            g.FillRectangle(this.Fill, rect);
            g.DrawRectangle(this.Stroke, rect);
            g.DrawString(Route.ToolTipText, this.TooltipFont, this.Foreground, rect, Format);
        }

        public virtual void Dispose()
        {
            // After the first call the flag makes Dispose do nothing; Format is disposed only
            // inside this check, so only once.
            if (!disposed)
            {
                disposed = true;
                Format.Dispose();

                if (TooltipFont != null)
                {
                    TooltipFont.Dispose();
                    TooltipFont = null;
                }

                if (Stroke != null)
                {
                    Stroke.Dispose();
                    Stroke = null;
                }

                if (Fill != null)
                {
                    Fill.Dispose();
                    Fill = null;
                }

                if (Foreground != null)
                {
                    Foreground.Dispose();
                    Foreground = null;
                }
            }
        }
    }
}
