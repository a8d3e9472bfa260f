/*
 * Draws a filled, outlined circle marker with optional text centred in it. The diameter sets both
 * the marker's size and an offset of half that size, so the circle is centred on its map position.
 * The constructors build the pen, brushes and font the marker owns, and Dispose releases all of
 * them once.
 */
using GMap.NET;
using System;
using System.Drawing;

namespace GMapEnhanced
{
  public class GMapMarkerCircle : GMapMarkerBase
  {
    [NonSerialized]
    public Pen OuterPen;
    [NonSerialized]
    public Brush FillBrush;
    [NonSerialized]
    public Brush TextBrush;
    [NonSerialized]
    public Font TextFont;

    /// <summary>
    /// Offset.X is minus half the width, so a 10 pixel circle puts the tooltip 5 pixels right of
    /// its left edge, at the horizontal centre.
    /// </summary>
    public override Point ToolTipPosition
    {
      get
      {
        Point pp = area.Location;
        pp.Offset(-Offset.X, 0);
        return pp;
      }
    }

    /// <summary>
    /// Only recolours an existing SolidBrush; other brush types and a null brush ignore the value.
    /// </summary>
    public Color FillColor
    {
      set
      {
        if (FillBrush != null && FillBrush is SolidBrush)
          ((SolidBrush)FillBrush).Color = value;
      }
    }

    public int CircleDiameter
    {
      get
      {
        return diameter;
      }
      // Keeping Size and Offset in step with the diameter centres the circle; diameter 20 gives
      // Size 20x20 and Offset (-10,-10).
      set
      {
        diameter = value;
        Size = new Size(diameter, diameter);
        Offset = new Point(-Size.Width / 2, -Size.Height / 2);
      }
    }
    public string Text = "";
    private int diameter = 10;
    private bool disposed;

    /// <summary>
    /// When setupDrawing is false the pen, brushes and font stay null and must be assigned before
    /// the marker renders.
    /// </summary>
    public GMapMarkerCircle(PointLatLng p, bool setupDrawing)
        : base(p)
    {
      if (setupDrawing)
      {
        OuterPen = new Pen(Color.Black, 1f);
        FillBrush = new SolidBrush(Color.White);
        TextBrush = new SolidBrush(Color.Black);
        TextFont = new Font("Arial", 8f);
      }
    }

    public GMapMarkerCircle(PointLatLng p)
        : this(p, true)
    {
    }

    public GMapMarkerCircle(PointLatLng p, int diam, string text)
        : this(p, true)
    {
      this.CircleDiameter = diam;
      this.Text = text;
      // Font size is half the diameter; integer division turns a diameter of 9 into 4 points, and
      // a diameter below 2 still gets 1 point, as a font needs a positive size.
      TextFont.Dispose();
      TextFont = new Font("Arial", (float)Math.Max(diameter / 2, 1));
      TextBrush.Dispose();
      TextBrush = new SolidBrush(Color.Black);
      Offset = new Point(-Size.Width / 2, -Size.Height / 2);
    }

    /// <summary>
    /// The given font replaces the half-diameter font and is then owned by the marker, which
    /// disposes it in Dispose.
    /// </summary>
    public GMapMarkerCircle(PointLatLng p, int diam, string text, Font textFont)
        : this(p, diam, text)
    {
      TextFont.Dispose();
      TextFont = textFont;
    }

    public override void OnRender(Graphics g)
    {
      g.FillEllipse(FillBrush, new Rectangle(LocalPosition.X, LocalPosition.Y, diameter, diameter));
      g.DrawEllipse(OuterPen, new Rectangle(LocalPosition.X, LocalPosition.Y, diameter, diameter));
      // Text is centred by halving both sizes: diameter 20 and text measuring 30x14 give x = X +
      // 10 - 15 and y = Y + 10 - 7.
      if (!string.IsNullOrEmpty(Text))
      {
        SizeF textSize = g.MeasureString(Text, TextFont);
        int x = LocalPosition.X + diameter / 2 - (int)(textSize.Width / 2.0);
        int y = LocalPosition.Y + diameter / 2 - (int)(textSize.Height / 2.0);
        g.DrawString(Text, TextFont, TextBrush, x, y);
      }
    }

    public override void Dispose()
    {
      // The disposed flag makes repeated calls do nothing, so the drawing objects are released
      // only once.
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
