// Stands in for GMap.NET's marker tooltip: a text box beside the marker with a leader line.
using System;
using System.Drawing;

namespace GMap.NET.WindowsForms
{
  public class GMapToolTip : IDisposable
  {
    static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold, GraphicsUnit.Pixel);
    static readonly Pen DefaultStroke = new Pen(Color.FromArgb(140, Color.MidnightBlue));
    static readonly Brush DefaultFill = new SolidBrush(Color.FromArgb(222, Color.AliceBlue));
    static readonly StringFormat DefaultFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
    readonly IDisposable[] owned = new IDisposable[0];

    public GMapToolTip(GMapMarker marker)
      : this(marker, true)
    {
    }

    /// <summary>With setupDrawing the tooltip makes (and disposes) its own font, pen, brushes and format; otherwise it shares fixed defaults.</summary>
    public GMapToolTip(GMapMarker marker, bool setupDrawing)
    {
      Marker = marker;
      if (setupDrawing)
      {
        Font = (Font)DefaultFont.Clone();
        Stroke = (Pen)DefaultStroke.Clone();
        Fill = (Brush)DefaultFill.Clone();
        Foreground = new SolidBrush(Color.Navy);
        Format = (StringFormat)DefaultFormat.Clone();
        owned = new IDisposable[] { Font, Stroke, Fill, Foreground, Format };
      }
      else
      {
        Font = DefaultFont;
        Stroke = DefaultStroke;
        Fill = DefaultFill;
        Foreground = Brushes.Navy;
        Format = DefaultFormat;
      }
    }

    public GMapMarker Marker { get; }
    public Point Offset = new Point(14, -44);
    public Font Font { get; set; }
    public Pen Stroke;
    public Brush Fill;
    public Brush Foreground;
    public readonly StringFormat Format;
    public Size TextPadding { get; set; } = new Size(10, 10);

    /// <summary>Draws the marker's ToolTipText in a box at ToolTipPosition + Offset, joined to the anchor by a line.</summary>
    public virtual void OnRender(Graphics g)
    {
      Point anchor = Marker.ToolTipPosition;
      Size s = g.MeasureString(Marker.ToolTipText, Font).ToSize();
      Rectangle rect = new Rectangle(anchor.X, anchor.Y - s.Height, s.Width + TextPadding.Width, s.Height + TextPadding.Height);
      rect.Offset(Offset);
      g.DrawLine(Stroke, anchor.X, anchor.Y, rect.X, rect.Y + rect.Height / 2);
      g.FillRectangle(Fill, rect);
      g.DrawRectangle(Stroke, rect);
      g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
    }

    /// <summary>Releases what the constructor made; fonts or brushes the caller assigned stay theirs.</summary>
    public virtual void Dispose()
    {
      foreach (IDisposable d in owned)
        d.Dispose();
    }
  }
}
