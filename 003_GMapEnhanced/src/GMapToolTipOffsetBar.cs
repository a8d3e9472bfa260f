using System;
using System.Drawing;

namespace GMapEnhanced
{
    /// <summary>
    /// The Tooltip for show when you hover the mouse to an offset bar part
    /// </summary>
    public class GMapToolTipOffsetBar : IDisposable
    {
        public readonly StringFormat Format = new StringFormat();
        public Size TextPadding = new Size(2, 2);
        public Point Offset = new Point(14, -44);

        public GMapOffsetBarPart OffsetBarPart { get; }

        public TooltipPositions PositionOfTooltip { get; set; }

        public Font Font { get; set; }
        public Pen Stroke { get; set; }
        public Brush Fill { get; set; }

        protected bool disposed = false;

        public GMapToolTipOffsetBar(GMapOffsetBarPart part)
        {
            OffsetBarPart = part;
            PositionOfTooltip = TooltipPositions.MouseEnterPoint;
            Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold, GraphicsUnit.Pixel);
            Stroke = new Pen(Color.Black);
            Fill = new SolidBrush(Color.White);
        }

        /// <summary>
        /// Draws the text in a box, joined by a line to the path centre (LeftMiddle) or to the
        /// point where the mouse entered the part.
        /// </summary>
        public virtual void OnRender(Graphics g)
        {
            Size s = g.MeasureString(OffsetBarPart.ToolTipText, Font).ToSize();
            PointF anchor = PositionOfTooltip == TooltipPositions.LeftMiddle ? OffsetBarPart.LocalPathCenterPoint : OffsetBarPart.TooltipStartPoint;

            Rectangle rect = new Rectangle((int)anchor.X, (int)anchor.Y - s.Height, s.Width + TextPadding.Width, s.Height + TextPadding.Height);
            rect.Offset(Offset.X, Offset.Y);
            g.DrawLine(Stroke, anchor.X, anchor.Y, rect.X, rect.Y + (rect.Height / 2));

            g.FillRectangle(Fill, rect);
            g.DrawRectangle(Stroke, rect);
            g.DrawString(OffsetBarPart.ToolTipText, Font, Brushes.Navy, rect, Format);
        }

        public virtual void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                Format.Dispose();
                Font?.Dispose();
                Stroke?.Dispose();
                Fill?.Dispose();
            }
        }
    }
}
