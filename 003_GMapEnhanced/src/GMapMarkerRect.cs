/*
 * Draws a filled, outlined rectangle marker with optional centred text. Width and height setters
 * keep Size in step and set an offset of minus half the size, so the rectangle is centred on its
 * map position. Field initializers create a default pen, brushes and font, which the sized
 * constructors replace and the marker later disposes once in Dispose.
 */
using GMap.NET;
using System;
using System.Drawing;

namespace GMapEnhanced
{
  public class GMapMarkerRect : GMapMarkerBase
  {
    [NonSerialized]
    public Pen OuterPen = new Pen(Color.Black, 1f);
    [NonSerialized]
    public SolidBrush FillBrush = new SolidBrush(Color.White);
    [NonSerialized]
    public SolidBrush TextBrush = new SolidBrush(Color.Black);
    [NonSerialized]
    public Font TextFont = new Font("Arial", 8f);
    /// <summary>
    /// Each setter rebuilds Size from both fields, so setting only the width keeps the current
    /// height.
    /// </summary>
    public int RectWidth
    {
      get
      {
        return width;
      }
      set
      {
        width = value;
        Size = new Size(width, height);
        Offset = new Point(-Size.Width / 2, -Size.Height / 2);
      }
    }
    public int RectHeight
    {
      get
      {
        return height;
      }
      set
      {
        height = value;
        Size = new Size(width, height);
        Offset = new Point(-Size.Width / 2, -Size.Height / 2);
      }
    }
    public string Text = "";
    private int width = 10;
    private int height = 10;
    private bool disposed;

    /// <summary>
    /// This constructor never sets Size or Offset, yet OnRender still draws the 10x10 default from
    /// the fields.
    /// </summary>
    public GMapMarkerRect(PointLatLng p)
        : base(p)
    {
    }

    public GMapMarkerRect(PointLatLng p, int w, int h, string text)
        : base(p)
    {
      // The objects made by the field initializers are disposed before being replaced with equal
      // new ones.
      OuterPen.Dispose();
      OuterPen = new Pen(Color.Black, 1f);
      FillBrush.Dispose();
      FillBrush = new SolidBrush(Color.White);
      TextBrush.Dispose();
      TextBrush = new SolidBrush(Color.Black);
      TextFont.Dispose();
      TextFont = new Font("Arial", 8f);

      // Resetting the fields first means the property setters below start from the 10x10 default.
      Text = "";
      width = 10;
      height = 10;
      RectWidth = w;
      RectHeight = h;
      Text = text;
      // Font size is half the height, so a 20 pixel rectangle gets 10 point text; a height below 2
      // still gets 1 point, as a font needs a positive size.
      TextFont.Dispose();
      TextFont = new Font("Arial", Math.Max(h / 2, 1));
      TextBrush.Dispose();
      TextBrush = new SolidBrush(Color.Black);
      Offset = new Point(-Size.Width / 2, -Size.Height / 2);
    }

    /// <summary>
    /// The given font replaces the half-height font and is then owned and disposed by the marker.
    /// </summary>
    public GMapMarkerRect(PointLatLng p, int w, int h, string text, Font textFont)
        : this(p, w, h, text)
    {
      TextFont.Dispose();
      TextFont = textFont;
    }

    public override void OnRender(Graphics g)
    {
      g.FillRectangle(FillBrush, new Rectangle(LocalPosition.X, LocalPosition.Y, width, height));
      g.DrawRectangle(OuterPen, new Rectangle(LocalPosition.X, LocalPosition.Y, width, height));
      // Text is centred on the rectangle: a 40x20 rectangle with text measuring 30x14 puts it at X
      // + 20 - 15 and Y + 10 - 7.
      if (!string.IsNullOrEmpty(Text))
      {
        SizeF textSize = g.MeasureString(Text, TextFont);
        int x = LocalPosition.X + width / 2 - (int)(textSize.Width / 2.0);
        int y = LocalPosition.Y + height / 2 - (int)(textSize.Height / 2.0);
        g.DrawString(Text, TextFont, TextBrush, x, y);
      }
    }

    public override void Dispose()
    {
      // The disposed flag makes a second call a no-op, so each drawing object is disposed only
      // once.
      if (disposed)
        return;
      disposed = true;
      if (OuterPen != null)
      {
        OuterPen.Dispose();
        OuterPen = null;
      }
      if (FillBrush != null)
      {
        FillBrush.Dispose();
        FillBrush = null;
      }
      if (TextBrush != null)
      {
        TextBrush.Dispose();
        TextBrush = null;
      }
      if (TextFont != null)
      {
        TextFont.Dispose();
        TextFont = null;
      }
      Text = null;
      base.Dispose();
    }
  }
}
