/*
 * Draws a text label centred on the marker's local position, using a font and brush supplied at
 * construction, which the marker then owns and releases on Dispose. The label is excluded from
 * mouse hit testing, so it only displays text.
 */
using System;
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    public class GMapMarkerText : GMapMarkerBase
    {
        /// <summary>
        /// Marker Text
        /// </summary>
        protected string markerTxt;

        /// <summary>
        /// The Font of the Text
        /// </summary>
        protected Font font;

        [NonSerialized]
        public Brush TextBrush;

        #region Properties

        /// <summary>
        /// Text on the marker
        /// </summary>
        public string MarkerText
        {
            get
            {
                return markerTxt;
            }
            set
            {
                // Assigning the text does not request a redraw; the new text appears at the next
                // OnRender.
                if (value != markerTxt)
                {
                    markerTxt = value;
                }
            }
        }

        public Font Font
        {
            get => font;
            set
            {
                font = value;
            }
        }

        #endregion

        public GMapMarkerText(PointLatLng p, string text, Font textFont, Brush textBrush) : base(p)
        {
            font = textFont;
            markerTxt = text;
            TextBrush = textBrush;
            IsHitTestVisible = false;
        }

        public override void OnRender(Graphics g)
        {
            // The measured size centres the text on LocalPosition: for a text measuring 40×16 at
            // (100, 50), drawing starts at (80, 42).
            SizeF size = g.MeasureString(markerTxt, font);
            int xpoint = LocalPosition.X - (int)(size.Width / 2);
            int ypoint = LocalPosition.Y - (int)(size.Height / 2);

            g.DrawString(markerTxt, this.font, TextBrush, xpoint, ypoint);
        }

        private bool disposed;
        /// <summary>
        /// releases the brush and the font of the marker
        /// </summary>
        public override void Dispose()
        {
            // The flag makes repeated Dispose calls do nothing after the first. The brush and font
            // passed to the constructor are disposed here, so they must not be shared with other
            // code that is still using them.
            if (!this.disposed)
            {
                this.disposed = true;
                if (TextBrush != null)
                {
                    TextBrush.Dispose();
                    TextBrush = null;
                }
                if (font != null)
                {
                    font.Dispose();
                    font = null;
                }
                base.Dispose();
            }
        }
    }
}
