/*
 * Draws one image, or two images side by side, as a map marker, with optional rotation and an
 * optional border around a single image. Every setter that changes an image, size, border or
 * visibility recomputes Size and Offset, so the drawn block stays centred on the marker's
 * position. Rotation only draws the first image. Dispose releases the images and the border pen it
 * holds, once.
 */
using GMap.NET;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GMapEnhanced
{
  public class GMapMarkerImage : GMapMarkerBase
  {
    private float rot;
    private Image img;
    private Image img2;
    private bool markImg2Visible = true;
    private Size imgSize = Size.Empty;
    private Size imgSize2 = Size.Empty;

    private bool bDrawBorder;
    private Pen penBorder;

    private bool disposed;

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
    /// Setting the angle redraws the map control at once, unless the marker has no overlay or
    /// control or the control is holding invalidation.
    /// </summary>
    public float RotationAngle
    {
      get
      {
        return rot;
      }
      set
      {
        rot = value;
        if (Overlay != null && Overlay.Control != null && !Overlay.Control.HoldInvalidation)
          ((Control)Overlay.Control).Refresh();
      }
    }

    public Size ImageSize
    {
      get
      {
        return imgSize;
      }
      set
      {
        imgSize = value;
        SetNewSize();
      }
    }

    public Size ImageSize2
    {
      get
      {
        return imgSize2;
      }
      set
      {
        imgSize2 = value;
        SetNewSize();
      }
    }

    public Image MarkerImage
    {
      get
      {
        return this.img;
      }
      // A null image is stored but leaves ImageSize and the layout as they were.
      set
      {
        this.img = value;
        if (this.img != null)
        {
          this.ImageSize = this.img.Size;
          if (Overlay != null && Overlay.Control != null)
            Overlay.Control.UpdateMarkerLocalPosition(this);
        }
      }
    }
    public Image MarkerImage2
    {
      get
      {
        return this.img2;
      }
      set
      {
        this.img2 = value;
        if (this.img2 != null)
        {
          this.ImageSize2 = this.img2.Size;
          if (Overlay != null && Overlay.Control != null)
            Overlay.Control.UpdateMarkerLocalPosition(this);
        }
      }
    }

    public bool MarkerImage2Visible
    {
      get
      {
        return this.markImg2Visible;
      }
      set
      {
        this.markImg2Visible = value;
        this.SetNewSize();
      }
    }

    public int ImageMargin { get; set; }

    public bool DrawBorder
    {
      get
      {
        return this.bDrawBorder;
      }
      set
      {
        this.bDrawBorder = value;
        this.SetSizeAndOffset();
      }
    }
    /// <summary>
    /// The border adds its pen width on each side: a 16x16 image with a 2 pixel pen gives Size
    /// 20x20 and Offset (-10,-10). With the border on, penBorder must be non-null.
    /// </summary>
    private void SetSizeAndOffset()
    {
      if (this.bDrawBorder)
      {
        this.Size = new Size(this.imgSize.Width + 2 * (int)this.penBorder.Width, this.imgSize.Height + 2 * (int)this.penBorder.Width);
        this.Offset = new Point(-Size.Width / 2, -Size.Height / 2);
      }
      else
      {
        this.Size = new Size(this.imgSize.Width, this.imgSize.Height);
        this.Offset = new Point(-Size.Width / 2, -Size.Height / 2);
      }
    }
    public Pen PenBorder
    {
      get
      {
        return this.penBorder;
      }
      set
      {
        this.penBorder = value;
        this.SetSizeAndOffset();
      }
    }

    public GMapMarkerImage(PointLatLng p, Image image, MarkerType typ)
        : this(p, image, true)
    {
      TypeOfMarker = typ;
    }


    public GMapMarkerImage(PointLatLng p, Image image)
        : this(p, image, true)
    {
    }

    /// <summary>
    /// The image must be non-null, since its size is read straight away. Without setupDrawing there
    /// is no border pen, so DrawBorder must not be turned on until PenBorder is set.
    /// </summary>
    public GMapMarkerImage(PointLatLng p, Image image, bool setupDrawing)
        : base(p)
    {
      img = image;
      ImageSize = img.Size;
      rot = 0f;
      ImageMargin = 1;
      this.MarkerImage2Visible = true;

      if (setupDrawing)
      {
        penBorder = new Pen(Color.Red, 2f);
      }
    }

    public GMapMarkerImage(PointLatLng p, Image image, MarkerType typ, float angle)
        : this(p, image, typ)
    {
      rot = angle;
    }

    /// <summary>
    /// set new size for the markers and marker offset
    /// </summary>
    private void SetNewSize()
    {
      // Two images sit side by side: the widths add together with the margin, and the height is
      // the taller one. A 16x16 and a 24x12 image with margin 1 give 41x16. One image keeps the
      // border width on every side when the border is on.
      if (MarkerImage2 == null || !markImg2Visible)
      {
        SetSizeAndOffset();
      }
      else
      {
        int height = imgSize.Height > imgSize2.Height ? imgSize.Height : imgSize2.Height;
        int width = imgSize.Width + imgSize2.Width + ImageMargin;
        Size = new Size(width, height);
      }
      // The offset is set again here because the two-image branch changes Size without going
      // through SetSizeAndOffset.
      Offset = new Point(-Size.Width / 2, -Size.Height / 2);
    }

    public override void OnRender(Graphics g)
    {
      //set the highest quality for the image
      InterpolationMode previousInterpolationMode = g.InterpolationMode;
      g.InterpolationMode = InterpolationMode.HighQualityBicubic;
      // A rotated marker draws only the first image, with no border and no second image.
      if (rot != 0f)
      {
        // The graphics offset plus the local position minus the negative Offset gives the marker's
        // centre in device space, which becomes the pivot.
        float ofx = g.Transform.OffsetX + LocalPosition.X - Offset.X;
        float ofy = g.Transform.OffsetY + LocalPosition.Y - Offset.Y;
        // Saving and restoring the state keeps the reset transform and the rotation from affecting
        // later drawing on the same Graphics.
        GraphicsState g_prev = g.Save();
        g.ResetTransform();
        g.TranslateTransform(ofx, ofy);
        g.RotateTransform(rot);
        // Drawing at Offset from the pivot, which is minus half the size, centres the rotated
        // image on it.
        g.DrawImage(img, Offset.X, Offset.Y, imgSize.Width, imgSize.Height);
        g.Restore(g_prev);
      }
      else
      {
        if (MarkerImage2 == null)
        {
          if (bDrawBorder)
          {
            // The image sits inside the frame, inset by the pen width on its left and top.
            g.DrawRectangle(penBorder, LocalPosition.X, this.LocalPosition.Y, Size.Width - (int)(penBorder.Width / 2f), Size.Height - (int)(penBorder.Width / 2f));
            g.DrawImage(img, LocalPosition.X + penBorder.Width, LocalPosition.Y + penBorder.Width, (float)imgSize.Width, (float)imgSize.Height);
          }
          else
            g.DrawImage(img, LocalPosition.X, LocalPosition.Y, imgSize.Width, imgSize.Height);
        }
        else
        {
          // When a second image is set, no border is drawn, even if that image is hidden.
          g.DrawImage(img, LocalPosition.X, LocalPosition.Y, imgSize.Width, imgSize.Height);
          if (MarkerImage2Visible)
            g.DrawImage(img2, LocalPosition.X + imgSize.Width + ImageMargin, LocalPosition.Y, imgSize2.Width, imgSize2.Height);
        }
      }
      //restore the previous quality for the image
      g.InterpolationMode = previousInterpolationMode;
    }

    public override void Dispose()
    {
      if (disposed)
        return;
      disposed = true;
      // Going through the properties sets both fields to null; the null assignment leaves the
      // stored sizes unchanged.
      if (MarkerImage != null)
      {
        MarkerImage.Dispose();
        MarkerImage = null;
      }
      if (MarkerImage2 != null)
      {
        MarkerImage2.Dispose();
        MarkerImage2 = null;
      }
      if (penBorder != null)
      {
        penBorder.Dispose();
        penBorder = null;
      }
      base.Dispose();
    }
  }
}
