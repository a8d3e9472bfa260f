using System;
using PdfSharp.Drawing;

namespace TalviNo
{
  /// <summary>
  /// Provides methods to determine the size of a text string. It mimics the  
  /// MeasureString functionality of System.Drawing.Graphics.
  /// </summary>
  public sealed class TextMeasurement
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TextMeasurement"/> class.
    /// </summary>
    /// <param name="font">The font to be examined.</param>
    public TextMeasurement(MigraDoc.DocumentObjectModel.Font font)
    {
      if (font == null)
        throw new ArgumentNullException("font");

      this._font = font;
    }

    /// <summary>
    /// Measures the size of a string.
    /// </summary>
    /// <param name="text">The text string to be measured.</param>
    /// <param name="unitType">Type of the unit used for the result.</param>
    public XSize MeasureString(string text, MigraDoc.DocumentObjectModel.UnitType unitType)
    {
      if (text == null)
        throw new ArgumentNullException("text");

      if (!Enum.IsDefined(typeof(MigraDoc.DocumentObjectModel.UnitType), unitType))
        throw new System.ComponentModel.InvalidEnumArgumentException();

      // PDFsharp returns the size in points; the switch below converts it from 72 points per inch.
      XSize size = Realize().MeasureString(text, this._gdiFont);
      switch (unitType)
      {
        case MigraDoc.DocumentObjectModel.UnitType.Centimeter:
          // Example: 72 pt wide gives 72 * 2.54 / 72 = 2.54 cm.
          size.Width = (float)(size.Width * 2.54 / 72.0);
          size.Height = (float)(size.Height * 2.54 / 72.0);
          break;

        case MigraDoc.DocumentObjectModel.UnitType.Inch:
          // 144 pt gives 2 inches.
          size.Width = size.Width / 72.0;
          size.Height = size.Height / 72.0;
          break;

        case MigraDoc.DocumentObjectModel.UnitType.Millimeter:
          // 36 pt gives 36 * 25.4 / 72 = 12.7 mm.
          size.Width = (float)(size.Width * 25.4 / 72.0);
          size.Height = (float)(size.Height * 25.4 / 72.0);
          break;

        case MigraDoc.DocumentObjectModel.UnitType.Pica:
          // One pica is 12 points, so 24 pt gives 2 pica.
          size.Width = size.Width / 12.0;
          size.Height = size.Height / 12.0;
          break;

        case MigraDoc.DocumentObjectModel.UnitType.Point:
          break;

      }

      return size;
    }

    /// <summary>
    /// Measures the size of a string.
    /// </summary>
    /// <param name="text">The text string to be measured.</param>
    /// <returns>Size of the text string in point.</returns>
    public XSize MeasureString(string text)
    {
      return this.MeasureString(text, MigraDoc.DocumentObjectModel.UnitType.Point);
    }

    /// <summary>
    /// Gets or sets the font to be measured.
    /// </summary>
    /// <value>The font.</value>
    public MigraDoc.DocumentObjectModel.Font Font
    {
      get { return this._font; }
      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        // A new font object drops the cached XFont so that the next measurement rebuilds it;
        // assigning the same instance keeps the cache.
        if (!ReferenceEquals(this._font, value))
        {
          this._font = value;
          this._gdiFont = null;
        }
      }
    }
    private MigraDoc.DocumentObjectModel.Font _font;

    /// <summary>
    /// Creates the PDFsharp font at the latest possible moment.
    /// </summary>
    XGraphics Realize()
    {
      // The measure context is created once and reused for every call; its 2000 x 2000 point page
      // only sets up the context.
      if (this._graphics == null)
        this._graphics = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);

      // The XFont is built lazily from the MigraDoc font's name, point size, bold and italic, and
      // is cached until Font changes.
      if (this._gdiFont == null)
      {
        XFontStyleEx style = XFontStyleEx.Regular;
        if (this._font.Bold) style |= XFontStyleEx.Bold;
        if (this._font.Italic) style |= XFontStyleEx.Italic;
        this._gdiFont = new XFont(this._font.Name, this._font.Size.Point, style);
      }
      return this._graphics;
    }
    private PdfSharp.Drawing.XFont _gdiFont;

    private PdfSharp.Drawing.XGraphics _graphics;
  }
}
