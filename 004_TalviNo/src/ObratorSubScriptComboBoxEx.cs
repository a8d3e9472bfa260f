using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using DevComponents.DotNetBar.Controls;
 



namespace TalviNo
{
    /// <summary>
    /// https://stackoverflow.com/questions/19735964/c-sharp-combobox-with-subscript
    /// </summary>
    [ToolboxItem(true), Description("Custom ComboBoxEx control with Subscript.")]
    public class ObratorSubScriptComboBoxEx : ObratorComboBoxEx
    {

        #region Members initialization

        private IContainer components = null;
        private System.Drawing.Font _subFont;
        /// <summary>
        /// The default subscript font made in the constructor, the only one the control disposes.
        /// </summary>
        private System.Drawing.Font _defaultSubFont;
        /// <summary>
        /// Text between two of these markers is drawn in the subscript font, e.g. "H#2#O".
        /// </summary>
        private char _subMark = '#';
        private char[] chrs;
        private string norm = "";
        private string sub = "";
        /// <summary>
        /// Running x position of the next text run; it restarts at 0 for each item.
        /// </summary>
        private float wid;

        /// <summary>
        /// This is never assigned, so it stays 0.
        /// </summary>
        private float topPadding;
        private float baseline;

        private Color selectionBackColor;

        #endregion



        #region Properties

        /// <summary>
        /// Font of the subscript text.
        /// </summary>
        [Description("Font of the subscript text."), Category("Appearance")]
        public System.Drawing.Font SubscriptFont
        {
            get { return _subFont; }
            set
            {
                if (_defaultSubFont != null && value != _defaultSubFont)
                {
                    _defaultSubFont.Dispose();
                    _defaultSubFont = null;
                }
                _subFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Use a marker symbol for start and end of subscript text (e.g. '#text#').
        /// </summary>
        [Description("Marker for start/end of subscript text."), Category("Appearance")]
        public char SubscriptMarker
        {
            get { return _subMark; }
            set
            {
                _subMark = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Hidden and made read-only so that the owner drawing set in the constructor cannot be
        /// switched off from outside.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool DisableInternalDrawing
        {
            get { return base.DisableInternalDrawing; }
            private set { base.DisableInternalDrawing = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DrawMode DrawMode
        {
            get { return ((ComboBox)this).DrawMode; }
            private set { ((ComboBox)this).DrawMode = value; }
        }

        /// <summary>
        /// Selection back color
        /// </summary>
        [Description("Back color of selection."), Category("Appearance")]
        public Color SelectionBackColor
        {
            get { return selectionBackColor; }
            set
            {
                selectionBackColor = value;
                Invalidate();
            }
        }

        #endregion

        #region Constructor


        public ObratorSubScriptComboBoxEx() : base()
        {
            // Set Item Font
            _subFont = _defaultSubFont = new System.Drawing.Font("Microsoft Sans Serif",
                                        7.0f,
                                        FontStyle.Regular,
                                        GraphicsUnit.Point);

            this.DrawItem += new DrawItemEventHandler(SubScriptComboBoxEx_DrawItem);

            // Owner drawing must be on for DrawItem to fire; the subscript rendering depends on
            // it.
            this.DrawMode = DrawMode.OwnerDrawFixed;

            DisableInternalDrawing = true;
            FontFamily f = this.Font.FontFamily;
            float fontLineSpacing = f.GetLineSpacing(this.Font.Style);
            float fontAscent = f.GetCellAscent(this.Font.Style);

            using (Graphics g = this.CreateGraphics())
            {
                // Baseline offset from the item top is the font height times ascent over line
                // spacing; the subscript run is centred vertically on this line.
                baseline = this.Font.GetHeight() * fontAscent / fontLineSpacing;
            }
            selectionBackColor = Color.FromArgb(213, 225, 243);
        }

        #endregion


        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Only the default subscript font belongs to this control; a font the caller assigned
            // stays the caller's.
            if (_defaultSubFont != null) _defaultSubFont.Dispose();
            base.Dispose(disposing);
        }

        private Rectangle InflateRect(Rectangle rect, Padding padding)
        { // x -= Left, y -= top, width+=horizontal, height +=vertical 
            rect.X -= padding.Left;
            rect.Y -= padding.Top;
            rect.Width += padding.Horizontal;
            rect.Height += padding.Vertical;
            return rect;
        }

        /// <summary>
        /// Draw every visible item.
        /// For rendering related to Text only, p = padding width  from e.Bounds.X  
        /// For rich markup, x visible position already included padding width in DrawText().
        /// </summary>
        private void SubScriptComboBoxEx_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                if (e.State.HasFlag(DrawItemState.Selected))
                {
                    using (Brush backBrush = new SolidBrush(selectionBackColor))
                    {
                        // subscript exceeds bounds  
                        if (e.Index == 0)
                        {
                            Rectangle rc = InflateRect(e.Bounds, new Padding(1));
                            e.Graphics.FillRectangle(backBrush, rc);
                        }
                        else
                            e.Graphics.FillRectangle(backBrush, e.Bounds);
                    }
                    
                }
                else
                    e.DrawBackground();

                wid = 0;
                using (Brush foreBrush = new
                            SolidBrush(this.ForeColor))
                {

                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                    // The item text is split into runs at each marker. Each helper returns the
                    // index where its run ends, and the loop then steps one further.
                    chrs = this.GetItemText(this.Items[e.Index]).ToCharArray();
                    for (int i = 0; i <= chrs.Length - 1; i++)
                    {
                        if (chrs[i].Equals(_subMark))
                        {
                            // Retrieve Subscript text
                            i = ProcessSubText(i + 1);

                            // An empty pair such as "##" produces no run and draws nothing.
                            if (sub != "")
                            {
                                SizeF size = MeasureDSW(e.Graphics, sub, _subFont);
                                // The subscript is centred on the normal font's baseline, which
                                // places it lower than the normal text.
                                float y = e.Bounds.Top + topPadding + baseline - size.Height / 2;
                                // Draw
                                e.Graphics.DrawString(sub, _subFont, foreBrush, wid, y);
                                //increment character "pointer"
                                wid += size.Width;
                                //re-initialize
                                sub = "";
                            }
                        }
                        else
                        {
                            // Retrieve normal text
                            i = ProcessNormalText(i);

                            if (norm != "")
                            {
                                SizeF size = MeasureDSW(e.Graphics, norm, this.Font);
                                e.Graphics.DrawString(
                                norm, this.Font, foreBrush, wid, e.Bounds.Top + topPadding);
                                wid += size.Width;
                                //re-initialize
                                norm = "";
                            }
                        }
                    }
                }

                // Shows 'Tab' navigation focus cues
                // Focus.Width is twice.
                if (FocusCuesEnabled)
                    e.DrawFocusRectangle();


            }
        }


        private int ProcessNormalText(int i)
        {
            for (; i <= chrs.Length - 1 && !chrs[i].Equals(_subMark); i++)
            {
                norm += chrs[i].ToString();
            }
            return i - 1; // last normal character; the loop's increment lands on the marker
        }

        /// <summary>
        /// Starts just after an opening marker and collects up to the closing one. The returned
        /// index is that of the closing marker, so the loop's own increment moves past it.
        /// </summary>
        private int ProcessSubText(int i)
        {
            for (; i <= chrs.Length - 1 && !chrs[i].Equals(_subMark); i++)
            {
                sub += chrs[i].ToString();
            }
            return i; // the closing marker; the loop's increment moves past it
        }

        private SizeF MeasureDSW(Graphics g, string text, System.Drawing.Font font)
        {
            SizeF measure = g.MeasureString(text, font);
            // GDI+ MeasureString adds padding, so a third of the font size is taken off the width
            // so that the runs fit closer together. Example: a 9 pt font removes 3 from the width.
            return new SizeF(measure.Width - font.Size / 3.0f, measure.Height);
        }
        #endregion

    }
}
