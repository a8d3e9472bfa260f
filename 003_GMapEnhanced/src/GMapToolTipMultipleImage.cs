using System;
using System.Collections.Generic;
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    /// <summary>
    /// Custom tooltip for the markers which can show multiple images with associated text
    /// </summary>
    public class GMapToolTipMultipleImage : GMapToolTip
    {
        /// <summary>
        /// indicates whether dispose of the resources or not
        /// </summary>
        bool bDisposeDrawing;

        /// <summary>
        /// Text rectangles from the last layout pass, one per LstText entry. Only their sizes are
        /// reused; X and Y are reset on every render.
        /// </summary>
        List<Rectangle> lstRectText;

        /// <summary>
        /// indicates the ShowDividerLines are visible or not
        /// </summary>
        public bool ShowDividerLines { get; set; }

        /// <summary>
        /// used to show the all images inside the tooltip
        /// </summary>
        public List<Image> LstImages { get; private set; }

        /// <summary>
        /// used to show the all text inside the tooltip
        /// </summary>
        public List<string> LstText { get; private set; }

        /// <summary>
        /// get the space between each item of tooltip ( both image and Text )
        /// </summary>
        public int ImageSpacing { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="marker"></param>
        /// <param name="lstImg"></param>
        /// <param name="lstTxt"></param>
        public GMapToolTipMultipleImage(GMapMarker marker, List<Image> lstImg, List<string> lstTxt) : base(marker, false)
        {
            // Images and texts are paired by index, and every render loop reads both lists with
            // the same index. Counts are checked only here, so keep them equal when editing the
            // lists later.
            if (lstImg.Count != lstTxt.Count)
                throw new ArgumentException("The number of Images must be the same as the number of Text!");

            LstImages = lstImg;
            LstText = lstTxt;
            ImageSpacing = 5;

            // Only marks the layout as stale. Text measuring needs a Graphics, so sizes are
            // computed on the first OnRender.
            SetupTooltipSize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="marker"></param>
        /// <param name="lstImg"></param>
        /// <param name="lstTxt"></param>
        /// <param name="setupDrawing"></param>
        public GMapToolTipMultipleImage(GMapMarker marker, List<Image> lstImg, List<string> lstTxt, bool setupDrawing) : base(marker, setupDrawing)
        {
            if (lstImg.Count != lstTxt.Count)
                throw new ArgumentException("The number of Images must be the same as the number of Text!");

            LstImages = lstImg;
            LstText = lstTxt;
            ImageSpacing = 5;
            bDisposeDrawing = setupDrawing;

            SetupTooltipSize();
        }

        /// <summary>
        /// setups the tooltip's size
        /// </summary>
        public void SetupTooltipSize()
        {
            // Call after changing the lists, fonts or ImageSpacing; the next render rebuilds sizes
            // and text rectangles.
            bSetupSize = true;
        }

        bool bSetupSize;
        int maxImgWidth;
        Rectangle rectTooltip;

        /// <summary>
        /// renders the tooltip
        /// </summary>
        /// <param name="g"></param>
        public override void OnRender(Graphics g)
        {
            int X, Y;

            if (bSetupSize)
            {
                bSetupSize = false;
                maxImgWidth = int.MinValue;

                // One spacing above each item plus one below the last: three images at spacing 5
                // give 20 plus their heights.
                int imgTotalHeight = ImageSpacing * LstImages.Count + ImageSpacing;
                foreach (Image img in LstImages)
                {
                    imgTotalHeight += img.Height;

                    if (maxImgWidth < img.Width)
                        maxImgWidth = img.Width;
                }

                int textMaxWidth = int.MinValue;
                int textTotalHeight = ImageSpacing * LstText.Count + ImageSpacing;
                foreach (string txt in LstText)
                {
                    Size strSize = g.MeasureString(txt, Font).ToSize();
                    textTotalHeight += strSize.Height;

                    if (textMaxWidth < strSize.Width)
                        textMaxWidth = strSize.Width;
                }

                int maxHeight = Math.Max(imgTotalHeight, textTotalHeight);

                // Spacing, image column, spacing, text column, spacing: images 32 wide, text 100
                // wide and spacing 5 give 147.
                int width = ImageSpacing + maxImgWidth + ImageSpacing + textMaxWidth + ImageSpacing;
                // The box grows upward so its bottom edge sits on the marker's tooltip position
                // before Offset is applied.
                rectTooltip = new Rectangle(this.Marker.ToolTipPosition.X, this.Marker.ToolTipPosition.Y - maxHeight, width, maxHeight);
                rectTooltip.Offset(Offset.X, Offset.Y);

                //setup the rect of the text
                lstRectText = new List<Rectangle>();

                Y = rectTooltip.Y + ImageSpacing;
                X = rectTooltip.X + ImageSpacing + maxImgWidth + ImageSpacing;

                for (int i = 0; i < LstText.Count; i++)
                {
                    Size strSize = g.MeasureString(LstText[i], Font).ToSize();
                    // ToSize truncates the measured width, and the extra pixel keeps DrawString
                    // from clipping or wrapping inside this rectangle.
                    strSize.Width++;

                    Rectangle rect = new Rectangle(X, Y, strSize.Width, strSize.Height);
                    lstRectText.Add(rect);

                    // Each row is as tall as the taller of its image and its text, so both columns
                    // step down together.
                    if (LstImages[i].Height > rect.Height)
                        Y += LstImages[i].Height + ImageSpacing;
                    else
                        Y += rect.Height + ImageSpacing;
                }

                //not only increase offset ( this->Spacing ) value after call MeasureString but also if height of image is more than height of text then simply increase image's height instead of height of text
                maxHeight = ImageSpacing * LstImages.Count + ImageSpacing;
                for (int i = 0; i < LstText.Count; i++)
                {
                    if (LstImages[i].Height > lstRectText[i].Height)
                        maxHeight += LstImages[i].Height;
                    else
                        maxHeight += lstRectText[i].Height;
                }
                // The per-row sum replaces the column totals above. Image heights 40,10 with text
                // heights 10,40 give 65 from the columns but 95 from the rows.
                rectTooltip.Height = maxHeight;
            }

            // Only the size is cached. The position is taken from the marker every frame so the
            // box follows it.
            rectTooltip.X = this.Marker.ToolTipPosition.X;
            rectTooltip.Y = this.Marker.ToolTipPosition.Y - rectTooltip.Height;
            rectTooltip.Offset(Offset.X, Offset.Y);

            //draw line 
            g.DrawLine(Stroke, this.Marker.ToolTipPosition.X, this.Marker.ToolTipPosition.Y, rectTooltip.X, rectTooltip.Y + rectTooltip.Height / 2);

            g.FillRectangle(Fill, rectTooltip);
            g.DrawRectangle(Stroke, rectTooltip);

            Y = rectTooltip.Y + ImageSpacing;
            X = rectTooltip.X + ImageSpacing;

            //draw all images
            for (int i = 0; i < LstImages.Count; i++)
            {
                Image img = LstImages[i];

                g.DrawImage(img, X, Y, img.Width, img.Height);

                // Same row step as the layout pass, which keeps each image level with its caption.
                if (img.Height > lstRectText[i].Height)
                    Y += img.Height + ImageSpacing;
                else
                    Y += lstRectText[i].Height + ImageSpacing;

                //if ShowDividerLines is 'true' then draw lines between N and N+1 images
                if (ShowDividerLines && i < LstImages.Count - 1)
                {
                    // The divider sits in the middle of the spacing gap below the current row.
                    int dividerY = Y - ImageSpacing / 2;
                    g.DrawLine(Stroke, rectTooltip.X, dividerY, rectTooltip.Right, dividerY);
                }
            }

            Y = rectTooltip.Y + ImageSpacing;

            //draw all text's with associated images
            for (int i = 0; i < LstText.Count; i++)
            {
                Rectangle rect = lstRectText[i];
                // X and Y are recomputed because the box moves each frame.
                rect.X = rectTooltip.X + ImageSpacing + maxImgWidth + ImageSpacing;
                rect.Y = Y;

                g.DrawString(LstText[i], Font, Brushes.Navy, rect, Format);

                if (LstImages[i].Height > rect.Height)
                    Y += LstImages[i].Height + ImageSpacing;
                else
                    Y += rect.Height + ImageSpacing;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            // Base resources are released only when this tooltip created them through
            // setupDrawing.
            if (bDisposeDrawing)
                base.Dispose();
        }
    }
}
