/*
 * Draws an offset-bar tooltip with its text on top and up to two images in a row below it. With no
 * images it falls back to the base tooltip drawing. Otherwise it measures the text, grows the box
 * to fit the images, anchors the box above a point taken from the offset bar part, joins that
 * point to the box's left middle with a line, and then draws the box, the text and the images.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GMapEnhanced
{
  public class GMapToolTipImageOffsetBar : GMapToolTipOffsetBar
  {
    public Image ImageLeft { get; set; }
    public Image ImageRight { get; set; }

    /// <summary>
    /// constructor to initialize ToolTip
    /// </summary>
    /// <param name="part"></param>
    public GMapToolTipImageOffsetBar(GMapOffsetBarPart part) : base(part)
    {
    }

    public override void OnRender(Graphics g)
    {
      Size textSize = g.MeasureString(OffsetBarPart.ToolTipText, Font).ToSize();
      Rectangle rect = Rectangle.Empty;
      if (ImageLeft != null || ImageRight != null)
      {
        bool bHasImageLeft = ImageLeft != null;
        bool bHasImageRight = ImageRight != null;
        int width = textSize.Width;
        int height = textSize.Height;
        Point pImageLeft = new Point();
        Point pImageRight = new Point();
        // The box is at least as wide as the images plus padding for each image, and as tall as
        // the text plus the taller image plus padding. For example, text 50x12, a 16x16 left and a
        // 20x20 right image and padding 4x2 keep width 50, since 44 is smaller, and give height
        // 34.
        if (bHasImageLeft && !bHasImageRight)
        {
          if (width < ImageLeft.Width + TextPadding.Width)
            width = ImageLeft.Width + TextPadding.Width;
          height = height + ImageLeft.Height + TextPadding.Height;
        }
        else if (bHasImageRight && !bHasImageLeft)
        {
          if (width < ImageRight.Width + TextPadding.Width)
            width = ImageRight.Width + TextPadding.Width;
          height = height + ImageRight.Height + TextPadding.Height;
        }
        else if (bHasImageRight & bHasImageLeft)
        {
          if (width < (ImageRight.Width + TextPadding.Width + ImageLeft.Width + TextPadding.Width))
            width = ImageRight.Width + TextPadding.Width + ImageLeft.Width + TextPadding.Width;
          height = height + (ImageRight.Height > ImageLeft.Height ? ImageRight.Height : ImageLeft.Height) + TextPadding.Height;
        }

        // LeftMiddle anchors at the path centre point and every other position at the tooltip
        // start point. The box's top is the anchor's Y minus the content height, and the box adds
        // padding to both sides.
        if (PositionOfTooltip == TooltipPositions.LeftMiddle)
        {
          rect = new Rectangle((int)OffsetBarPart.LocalPathCenterPoint.X, (int)OffsetBarPart.LocalPathCenterPoint.Y - height, width + TextPadding.Width, height + TextPadding.Height);
          rect.Offset(Offset.X, Offset.Y);
          g.DrawLine(Stroke, OffsetBarPart.LocalPathCenterPoint.X, OffsetBarPart.LocalPathCenterPoint.Y, rect.X, rect.Y + (rect.Height / 2));
        }
        else
        {
          rect = new Rectangle((int)OffsetBarPart.TooltipStartPoint.X, (int)OffsetBarPart.TooltipStartPoint.Y - height, width + TextPadding.Width, height + TextPadding.Height);
          rect.Offset(Offset.X, Offset.Y);
          g.DrawLine(Stroke, OffsetBarPart.TooltipStartPoint.X, OffsetBarPart.TooltipStartPoint.Y, rect.X, rect.Y + (rect.Height / 2));
        }

        {
          // The text is centred horizontally in the box and drawn along its top edge.
          Point pText = new Point(rect.Left + (rect.Width - textSize.Width) / 2 - TextPadding.Width / 2, rect.Top);
          Rectangle textSizeRect = new Rectangle(pText, new Size(textSize.Width + TextPadding.Width, textSize.Height + TextPadding.Height));

          if (bHasImageLeft && !bHasImageRight)
          {
            // An image narrower than the text is centred under it; a wider one starts one padding
            // width from the box's left edge.
            if (ImageLeft.Width <= textSize.Width)
              pImageLeft.X = rect.Left + (textSize.Width - ImageLeft.Width) / 2 + TextPadding.Width / 2;
            else
              pImageLeft.X = rect.Left + TextPadding.Width;
          }
          else if (bHasImageRight && !bHasImageLeft)
          {
            if (ImageRight.Width <= textSize.Width)
              pImageRight.X = rect.Left + (textSize.Width - ImageRight.Width) / 2 + TextPadding.Width / 2;
            else
              pImageRight.X = rect.Left + TextPadding.Width;
          }
          else if (bHasImageRight & bHasImageLeft)
          {
            // With two images, the pair is centred under the text only if both widths plus one
            // padding fit. The right image always follows the left one after one padding.
            if (ImageRight.Width + ImageLeft.Width + TextPadding.Width <= textSize.Width)
              pImageLeft.X = rect.Left + (textSize.Width - (ImageLeft.Width + TextPadding.Width + ImageRight.Width)) / 2 + TextPadding.Width / 2;
            else
              pImageLeft.X = rect.Left + TextPadding.Width;
            pImageRight.X = pImageLeft.X + ImageLeft.Width + TextPadding.Width;
          }
          // images ready Place.
          pImageLeft.Y = rect.Top + textSize.Height + TextPadding.Height;
          pImageRight.Y = pImageLeft.Y;
          g.FillRectangle(Fill, rect);
          g.DrawRectangle(Stroke, rect);
          // The text brush is fixed to navy instead of a property.
          g.DrawString(OffsetBarPart.ToolTipText, Font, Brushes.Navy, textSizeRect, Format);

          //set the highest quality for the image
          InterpolationMode previousInterpolationMode = g.InterpolationMode;
          g.InterpolationMode = InterpolationMode.HighQualityBicubic;
          if (bHasImageLeft)
            g.DrawImage(ImageLeft, pImageLeft.X, pImageLeft.Y, ImageLeft.Width, ImageLeft.Height);
          if (bHasImageRight)
            g.DrawImage(ImageRight, pImageRight.X, pImageRight.Y, ImageRight.Width, ImageRight.Height);
          g.InterpolationMode = previousInterpolationMode;
        }
      }
      else
        base.OnRender(g);
    }

    /// <summary>
    /// Because this hides the base Dispose instead of overriding it, it runs only when called
    /// through a reference of this class. It disposes both images and then calls the base Dispose.
    /// </summary>
    new public void Dispose()
    {
      if (ImageLeft != null)
      {
        ImageLeft.Dispose();
        ImageLeft = null;
      }
      if (ImageRight != null)
      {
        ImageRight.Dispose();
        ImageRight = null;
      }
      base.Dispose();
    }
  }
}
