/*
 * Draws a text box with a leader line for a GMapPolygonEnhanced, reading its ToolTipText and one
 * of three anchor points chosen by PositionOfTooltip. The constructor either creates its own font,
 * pen and brushes or leaves them for the caller to assign, and Dispose releases them only in the
 * first case. OnRender measures the text each time it is called, so changes to the text or font
 * take effect on the next draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GMapEnhanced
{
    /// <summary>
    /// The Tooltip for show when you hover the mouse to the polygon
    /// </summary>
    public class GMapToolTipPolygon : IDisposable
    {
        GMapPolygonEnhanced poly;
        public readonly StringFormat Format = new StringFormat();
        public Size TextPadding = new Size(10, 10);
        public Point Offset;

        /// <summary>
        /// Polygon Layer for render the tooltip
        /// </summary>
        public GMapPolygonEnhanced Polygon
        {
            get => poly;
            internal set => poly = value;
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
        public GMapToolTipPolygon(GMapPolygonEnhanced p, bool setupGraphics)
        {
            Polygon = p;
            // Default shift of the box from its anchor is 14 pixels right and 44 up, so the leader
            // line runs up and to the right.
            Offset = new Point(14, -44);
            this.PositionOfTooltip = TooltipPositionMode.MouseEnterPoint;

            // Without setupGraphics the tooltip is marked as disposed at once, so Dispose will not
            // release a font, pen or brushes that the caller assigns; these must be set before
            // OnRender.
            if (setupGraphics)
            {
                this.TooltipFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                Stroke = new Pen(Color.Black);
                Fill = new SolidBrush(Color.White);
                Foreground = new SolidBrush(Color.Navy);
            }
            else
                disposed = true;
        }

        /// <summary>
        /// Render the Tooltip
        /// </summary>
        /// <param name="g"></param>
        public virtual void OnRender(Graphics g)
        {
            Size s = g.MeasureString(Polygon.ToolTipText, this.TooltipFont).ToSize();
            Rectangle rect = Rectangle.Empty;

            // Each case places the box's top-left at the anchor raised by the text height, sizes
            // it to the text plus TextPadding, shifts it by Offset and draws a line from the
            // anchor to the middle of its left edge. Example: anchor (200, 300) and text 60×16
            // give (200, 284, 70, 26), offset to (214, 240), with the line ending at (214, 253).
            switch (this.PositionOfTooltip)
            {
                // Uses the middle entry of LocalPoints (index Count/2), so the polygon needs at
                // least one local point.
                case TooltipPositionMode.CenterPath:
                    rect = new Rectangle((int)Polygon.LocalPoints[Polygon.LocalPoints.Count / 2].X, (int)Polygon.LocalPoints[Polygon.LocalPoints.Count / 2].Y - s.Height, s.Width + this.TextPadding.Width, s.Height + this.TextPadding.Height);
                    rect.Offset(this.Offset.X, this.Offset.Y);
                    g.DrawLine(this.Stroke, Polygon.LocalPoints[Polygon.LocalPoints.Count / 2].X, Polygon.LocalPoints[Polygon.LocalPoints.Count / 2].Y, rect.X, rect.Y + (rect.Height / 2));
                    break;

                case TooltipPositionMode.MouseEnterPoint:
                    rect = new Rectangle((int)Polygon.TooltipStartPoint.X, (int)Polygon.TooltipStartPoint.Y - s.Height, s.Width + TextPadding.Width, s.Height + TextPadding.Height);
                    rect.Offset(this.Offset.X, this.Offset.Y);
                    g.DrawLine(this.Stroke, Polygon.TooltipStartPoint.X, Polygon.TooltipStartPoint.Y, rect.X, rect.Y + (rect.Height / 2));
                    break;

                case TooltipPositionMode.PolygonCenter:
                    rect = new Rectangle((int)Polygon.TooltipCenterPointLocal.X, (int)Polygon.TooltipCenterPointLocal.Y - s.Height, s.Width + this.TextPadding.Width, s.Height + this.TextPadding.Height);
                    rect.Offset(this.Offset.X, this.Offset.Y);
                    g.DrawLine(this.Stroke, Polygon.TooltipCenterPointLocal.X, Polygon.TooltipCenterPointLocal.Y, rect.X, rect.Y + (rect.Height / 2));
                    break;
            }

            // For a mode not matched above, rect stays Rectangle.Empty and no leader line is
            // drawn.
            g.FillRectangle(this.Fill, rect);
            g.DrawRectangle(this.Stroke, rect);
            g.DrawString(Polygon.ToolTipText, this.TooltipFont, this.Foreground, rect, Format);
        }

        public virtual void Dispose()
        {
            // Format is disposed on every call, outside the disposed check, including when the
            // graphics were not set up here.
            Format.Dispose();

            if (!disposed)
            {
                disposed = true;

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
