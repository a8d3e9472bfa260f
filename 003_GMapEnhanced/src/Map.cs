/*
 * Extends the GMap.NET WinForms map control with a page-shaped selection for PDF output, a free
 * rectangle selection, Ctrl+click distance measuring, hover and click tracking of offset bars on
 * enhanced routes, and a drawn scale box. The mouse handlers keep shared selection state up to
 * date: selectionStart, selectionEnd, the mode flags and SelectedArea. OnPaintOverlays turns
 * SelectedArea into pixels, derives the printable SelectedPDFArea from the page margins and raises
 * OnSelectionChanged, whose handler recomputes ScaleFactor from that area. MouseMove sets
 * selectionSizeMode outside left-button selection work, and MouseDown reads it to start resizing,
 * so a hover must come before a resize. SetSelectionSizes runs from the SelectionFormat and
 * SelectionOrientation setters and must fill the page size in centimetres before a PDF selection
 * is painted, because the paint scales everything by it.
 */
using GMap.NET;
using GMap.NET.Internals;
using GMap.NET.MapProviders;
using GMap.NET.Projections;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace GMapEnhanced
{
    /// <summary>
    /// Carries no arguments, so handlers read SelectedArea, SelectedPDFArea or ScaleFactor from the
    /// control. The mouse handlers raise it while a selection changes, and every paint that draws a
    /// PDF selection raises it too, so it can fire many times per second.
    /// </summary>
    public delegate void SelectionChanged();

    /// <summary>
    /// Signature of the hover-enter event. MouseMove raises it once when the pointer moves onto a
    /// part's path and the part's IsMouseOver flag turns from false to true, so staying on the part
    /// does not raise it again.
    /// </summary>
    public delegate void OffsetBarPartEnter(GMapOffsetBar Bar, GMapOffsetBarPart Part);
    /// <summary>
    /// Signature for entering a resize handle area of a part; the third argument tells whether the
    /// start or the end handle was reached. MouseMove raises it once per entry, guarded by the
    /// part's IsMouseOverStartResizeHandle or IsMouseOverEndResizeHandle flag.
    /// </summary>
    public delegate void OffsetBarPartResizeAreaEnter(GMapOffsetBar Bar, GMapOffsetBarPart Part, ResizeHandleAreaType Point);
    /// <summary>
    /// Counterpart of the enter event. It is raised when IsMouseOver of a part flips back to false
    /// because the pointer left its path.
    /// </summary>
    public delegate void OffsetBarPartLeave(GMapOffsetBar Bar, GMapOffsetBarPart Part);
    /// <summary>
    /// Raised when the pointer leaves a start or end handle area that was flagged as hovered; the
    /// third argument names which handle.
    /// </summary>
    public delegate void OffsetBarPartResizeAreaLeave(GMapOffsetBar Bar, GMapOffsetBarPart Part, ResizeHandleAreaType Point);
    /// <summary>
    /// MouseClick raises this for every visible, hit-testable part whose path contains the click
    /// point. Overlapping parts on several bars or routes each get their own call for one click.
    /// </summary>
    public delegate void OffsetBarPartClick(GMapOffsetBar Bar, GMapOffsetBarPart Part, MouseEventArgs e);

    /// <summary>
    /// The mouse events are wired in the constructor to handlers of this class rather than through
    /// overrides, so the base control's own mouse handling still runs. IsDragging from the base
    /// tells map panning apart from selection and hover work.
    /// </summary>
    public class Map : GMapControl
    {
        #region Events

        /// <summary>
        /// When AllowPDFSelection is true, this event carries Map_OnSelectionChanged, so every
        /// raise recomputes the ScaleFactor field from SelectedPDFArea. The paint raises it only
        /// after writing SelectedPDFArea, so the scale follows the freshly painted selection.
        /// </summary>
        public event SelectionChanged OnSelectionChanged;

        [Category("GMap.NET")]
        public event OffsetBarPartEnter OnOffsetBarPartEnter;

        [Category("GMap.NET")]
        public event OffsetBarPartResizeAreaEnter OnOffsetBarPartResizeAreaEnter;

        [Category("GMap.NET")]
        public event OffsetBarPartLeave OnOffsetBarPartLeave;

        [Category("GMap.NET")]
        public event OffsetBarPartResizeAreaLeave OnOffsetBarPartResizeAreaLeave;

        /// <summary>
        /// MouseClick walks the overlays for offset bar parts only when this event has a subscriber
        /// and the map is not being dragged.
        /// </summary>
        [Category("GMap.NET")]
        public event OffsetBarPartClick OnOffsetBarPartMouseClick;

        #endregion

        /// <summary>
        /// Pixel width and height of the outer page rectangle. Each paint of a PDF selection writes
        /// it, and it keeps the last painted value after the selection is cleared.
        /// </summary>
        public Size SelectionSizeInPixel { get; set; }
        public bool AllowPDFSelection
        {
            get { return bAllowPDFSel; }
            set
            {
                // Subscribing here makes ScaleFactor follow the selection. Setting true twice adds
                // the handler twice, so it then runs twice per raise, and a single false removes
                // only one copy.
                bAllowPDFSel = value;
                if (bAllowPDFSel)  // event-handler zuweisen 
                    OnSelectionChanged += Map_OnSelectionChanged;
                else
                    OnSelectionChanged -= Map_OnSelectionChanged;
            }
        }

        public Color SelectedPDFOuterAreaFillColor
        {
            get
            {
                return colSelectedPDFOuterAreaFillColor;
            }
            set
            {
                // The brush is rebuilt only when the colour actually changes, so assigning the
                // same colour again keeps the existing brush. The old brush is disposed before the
                // new one replaces it. The paint uses this brush to tint the whole page rectangle,
                // margins included.
                if (colSelectedPDFOuterAreaFillColor != value)
                {
                    colSelectedPDFOuterAreaFillColor = value;
                    if (SelectedPDFOuterAreaFillColor != null)
                    {
                        brushSelectedPDFOuterAreaFill.Dispose();
                        brushSelectedPDFOuterAreaFill = null;
                    }
                    brushSelectedPDFOuterAreaFill = new SolidBrush(colSelectedPDFOuterAreaFillColor);
                }
            }
        }

        /// <summary>
        /// When true, the paint shades the whole control except the selection. In the free
        /// selection mode it also stops the selection itself from being filled with
        /// SelectedAreaFill.
        /// </summary>
        public bool FillUnselectedArea { get; set; }

        [Category("GMap.NET")]
        [Description("Background color of the area that is not selected")]
        public Color UnselectedAreaFillColor 
        { 
            get
            { 
                return unselectedAreaFillColor; 
            }
            set
            {
                // Same pattern as the PDF outer fill: the old brush is disposed and replaced only
                // on a real colour change. The paint fills everything outside the selection with
                // this brush when FillUnselectedArea is set.
                if (unselectedAreaFillColor != value)
                {
                    unselectedAreaFillColor = value;
                    if (brushUnselectedAreaFill != null)
                    {
                        brushUnselectedAreaFill.Dispose();
                        brushUnselectedAreaFill = null;
                    }
                    brushUnselectedAreaFill = new SolidBrush(unselectedAreaFillColor);
                }
            }
        }
        /// <summary>
        /// Turns the Plankopf box in the bottom-right corner of the printable area on or off. The
        /// box is drawn only if it is smaller than the page rectangle in both directions.
        /// </summary>
        public bool DrawPDFPlankopf { get; set; }

        /// <summary>
        /// Box width in centimetres, 10.5 by 4.9 cm by default. The paint multiplies it by the
        /// current pixels per centimetre, so the box keeps its paper size at any zoom.
        /// </summary>
        public float PlanKopfWidthCm
        {
            get { return fPlanKopfWidth; }
            set { fPlanKopfWidth = value; }
        }
        /// <summary>
        /// Box height in centimetres, scaled the same way as the width; a quarter of it becomes the
        /// header row.
        /// </summary>
        public float PlaKopfHeightCm
        {
            get { return fPlanKopfHeight; }
            set { fPlanKopfHeight = value; }
        }
        /// <summary>
        /// Turns the legend box in the bottom-left corner of the printable area on or off, under
        /// the same fits-in-page test as the Plankopf.
        /// </summary>
        public bool DrawPDFLegend { get; set; }

        /// <summary>
        /// Legend size in centimetres, 5 by 5 by default; its bottom centimetre is split off as a
        /// separate strip for a smaller caption.
        /// </summary>
        public float LegendWidthCm
        {
            get { return fLegendWidth; }
            set { fLegendWidth = value; }
        }
        public float LegendHeightCm
        {
            get { return fLegendHeight; }
            set { fLegendHeight = value; }
        }

        public SelectionPageFormat SelectionFormat
        {
            get
            {
                return selFormat;
            }

            set
            {
                // Changing the format recomputes the printable size and the page size used for
                // pixel scaling, and Invalidate(false) repaints the map but not its child
                // controls. The selection rectangle on the map is not resized; the same pixels now
                // stand for a different paper size, so the derived scale changes.
                selFormat = value;
                SetSelectionSizes();
                Invalidate(false);
            }
        }
        /// <summary>
        /// Selected area in map
        /// </summary>
        [Browsable(false)]
        public RectLatLng SelectedArea
        {
            get { return selectedArea; }
            // Setting the area also moves selectionStart and selectionEnd to its top-left and
            // bottom-right corners. A later move, which shifts those two points, therefore starts
            // from the rectangle just set instead of from older drag points.
            set
            {
                selectedArea = value;
                selectionStart = selectedArea.LocationTopLeft;
                selectionEnd = selectedArea.LocationRightBottom;
                Invalidate();
            }
        }
        /// <summary>
        /// Geographic rectangle of the printable area inside the page margins. Only the paint
        /// writes it, from the inner pixel corners, and MouseDown clears it when a new free
        /// selection starts; GetCurrentScaleOfMap measures its top edge.
        /// </summary>
        [Browsable(false)]
        public RectLatLng SelectedPDFArea { get; set; }

        /// <summary>
        /// Each PDF paint writes this as the page's pixel width over the printable width in inches.
        /// Example: A4 portrait prints 17 cm wide, about 6.70 in, so a 600 px page rectangle gives
        /// 600 / 6.70, truncated to 89.
        /// </summary>
        public int SelectionResolutionInDPI { get; set; }

        public SelectionPageOrientation SelectionOrientation
        {
            get
            {
                return selOrient;
            }
            set
            {
                // Only a real change does anything. With an existing selection, the pixel width
                // and height are swapped around the fixed top-left corner, so a 200 by 300 px area
                // becomes 300 by 200 px. selectionEnd is placed at the top-left plus (height,
                // width) in pixels and converted back to latitude and longitude.
                if (selOrient != value)
                {
                    selOrient = value;
                    if (SelectedArea != RectLatLng.Empty)
                    {
                        Point sa1 = new Point((int)FromLatLngToLocal(SelectedArea.LocationTopLeft).X, (int)FromLatLngToLocal(SelectedArea.LocationTopLeft).Y);
                        Point sa2 = new Point((int)FromLatLngToLocal(SelectedArea.LocationRightBottom).X, (int)FromLatLngToLocal(SelectedArea.LocationRightBottom).Y);
                        int iWidth = sa2.X - sa1.X;
                        int iHeight = sa2.Y - sa1.Y;
                        selectionStart = SelectedArea.LocationTopLeft;
                        selectionEnd = FromLocalToLatLng(sa1.X + iHeight, sa1.Y + iWidth);

                        // Here 'top' holds the smaller latitude and 'bottom' the larger one. The
                        // first argument below is therefore the larger latitude, the same anchor
                        // the mouse handlers pass as 'top'. Assigning SelectedArea also resets the
                        // drag points and repaints.
                        double left = Math.Min(selectionStart.Lng, selectionEnd.Lng);
                        double right = Math.Max(selectionStart.Lng, selectionEnd.Lng);
                        double top = Math.Min(selectionStart.Lat, selectionEnd.Lat);
                        double bottom = Math.Max(selectionStart.Lat, selectionEnd.Lat);
                        SelectedArea = new RectLatLng(bottom, left, right - left, bottom - top);
                    }
                    // Recomputed last so the page size swaps its long and short sides to match the
                    // new orientation. Without a selection this is the only effect, and no repaint
                    // is requested here.
                    SetSelectionSizes();
                }
            }
        }

        /// <summary>
        /// Handler attached by AllowPDFSelection. It writes the field and not the ScaleFactor
        /// property, because the property setter would resize SelectedArea, which repaints and
        /// raises this event again. With no selection the field becomes -1.
        /// </summary>
        private void Map_OnSelectionChanged()
        {
            intScaleFactor = GetCurrentScaleOfMap();
        }

        public int ScaleFactor
        {
            get
            {
                return intScaleFactor;
            }

            // Setting a scale rescales the selection around its top-left corner by the ratio of
            // the measured scale to the wanted one. Example: the page currently measures 1:2000
            // and 1000 is set, so dDenom is 2 and the geographic width and height are halved; the
            // next paint measures again. The value is stored even with no selection, but the next
            // raise of OnSelectionChanged overwrites it when AllowPDFSelection is on.
            set
            {
                intScaleFactor = value;
                if (!SelectedArea.IsEmpty)
                {
                    double dDenom = (GetCurrentScaleOfMap() / (double)intScaleFactor);
                    SelectedArea = new RectLatLng(SelectedArea.LocationTopLeft.Lat, SelectedArea.LocationTopLeft.Lng, SelectedArea.WidthLng / dDenom, SelectedArea.HeightLat / dDenom);
                }
            }
        }

        /// <summary>
        /// Printable size converted from centimetres by dividing by 2.539; the paint reads its
        /// width to derive SelectionResolutionInDPI.
        /// </summary>
        public SizeF PDFSelectionSizeInInch { get; set; }

        /// <summary>
        /// Printable width and height in centimetres, the page minus its margins;
        /// GetCurrentScaleOfMap divides by the width.
        /// </summary>
        public SizeF PDFSelectionSizeInCm { get; set; }

        /// <summary>
        /// Bold font the paint passes to DrawScale for the caption at the top of the scale box.
        /// </summary>
        public Font CustomScaleFontBold
        {
            get { return fontCustomScaleBold; }
            set { fontCustomScaleBold = value; }
        }

        /// <summary>
        /// Derives a scale denominator from the selection. The top edge of SelectedPDFArea is
        /// measured with the projection's distance in kilometres, multiplied by 100000 to get
        /// centimetres and divided by the printable width in centimetres. Example: a 0.85 km edge
        /// on 17 cm gives 85000 / 17 = 5000. Returns -1 when no area is selected.
        /// </summary>
        private int GetCurrentScaleOfMap()
        {
            if (SelectedArea.IsEmpty)
                return -1;
            PointLatLng pTopLeft = SelectedPDFArea.LocationTopLeft;
            PointLatLng pTopRight = new PointLatLng(SelectedPDFArea.LocationTopLeft.Lat, SelectedPDFArea.LocationTopLeft.Lng + SelectedPDFArea.WidthLng);
            // The division result is truncated to int before rounding, so 5230 cm over 17 cm is
            // 307.6, kept as 307.
            int iScale = (int)(Math.Round(GMapProviders.EmptyProvider.Projection.GetDistance(pTopLeft, pTopRight) * 100000) / PDFSelectionSizeInCm.Width);
            // Values below 1000 are rounded to tens and larger ones to hundreds: 307 becomes 310
            // and 5047 becomes 5000.
            if (iScale < 1000)
                iScale = ((int)Math.Round((iScale / 10.0)) * 10);
            else
                iScale = ((int)Math.Round((iScale / 100.0)) * 100);
            return iScale;
        }

        /// <summary>
        /// Returns a point such that the rectangle from startPoint to it keeps the paper ratio of
        /// the square root of 2 in screen pixels. With restrainHeight false, the pointer's X is
        /// kept and the height comes from the horizontal distance: Landscape divides it by √2,
        /// Portrait multiplies. Example, Landscape, start at (100, 100) px and pointer at (383,
        /// 250): the width is 283 and the height 200, and because the pointer is below the start
        /// the result is (383, 300).
        /// </summary>
        private PointLatLng GetRestrainedPoint(PointLatLng startPoint, PointLatLng currentPoint, bool restrainHeight)
        {
            GPoint sa1 = FromLatLngToLocal(startPoint);
            GPoint sa2 = FromLatLngToLocal(currentPoint);
            double dsqrt2 = Math.Sqrt(2);
            if (!restrainHeight)
            {
                int iWidth = Math.Abs((int)sa2.X - (int)sa1.X);
                int xy = 0;
                if (SelectionOrientation == SelectionPageOrientation.Landscape)
                    xy = (int)(iWidth / dsqrt2);
                else if (SelectionOrientation == SelectionPageOrientation.Portrait)
                    xy = (int)(iWidth * dsqrt2);
                // The height goes toward the pointer's side: for a pointer below the start the
                // sign flips so the result lies below, otherwise above. An orientation other than
                // Landscape or Portrait leaves the height at 0.
                if (sa2.Y > sa1.Y)
                    xy *= -1;
                return FromLocalToLatLng((int)sa2.X, (int)sa1.Y - xy);
            }
            else
            {
                // With restrainHeight true, the pointer's Y is kept and the width comes from the
                // vertical distance, times √2 for Landscape and divided by √2 otherwise. The
                // result is always to the right of the start point, whichever side the pointer is
                // on.
                int iHeight = Math.Abs((int)sa2.Y - (int)sa1.Y);
                int xy = 0;
                if (SelectionOrientation == SelectionPageOrientation.Landscape)
                    xy = (int)(iHeight * dsqrt2);
                else
                    xy = (int)(iHeight / dsqrt2);
                return FromLocalToLatLng((int)sa1.X + xy, (int)sa2.Y);
            }
        }

        /// <summary>
        /// Prepares the PDF mode for a fresh rectangle: bSelectionMode makes the next MouseMove
        /// draw from selectionStart, and sizing stops. The callers set selectionStart again right
        /// after, because this clears it.
        /// </summary>
        private void ResetSelection()
        {
            bSizeSelection = false;
            bSelectionMode = true;
            SelectedArea = RectLatLng.Empty;
            selectionEnd = PointLatLng.Empty;
            selectionStart = PointLatLng.Empty;
        }

        /// <summary>
        /// Fills the page size in centimetres (fWidthInCmTotal, fHeightInCmTotal) and the printable
        /// size in centimetres and inches from the format and orientation. The A sizes below are
        /// long and short sides in centimetres. Custom and None leave both at 0, so the page is 0
        /// by 0 and the printable size is 0 minus the margins.
        /// </summary>
        private void SetSelectionSizes()
        {
            float fShortSide = 0f;
            float fLongSide = 0f;
            switch (SelectionFormat)
            {
                case SelectionPageFormat.A4:
                    fLongSide = 29.7f;
                    fShortSide = 21f;
                    break;
                case SelectionPageFormat.A3:
                    fLongSide = 42f;
                    fShortSide = 29.7f;
                    break;
                case SelectionPageFormat.A2:
                    fLongSide = 59.4f;
                    fShortSide = 42f;
                    break;
                case SelectionPageFormat.A1:
                    fLongSide = 84.1f;
                    fShortSide = 59.4f;
                    break;
                case SelectionPageFormat.A0:
                    fLongSide = 118.9f;
                    fShortSide = 84.1f;
                    break;
                case SelectionPageFormat.Custom:
                    break;
                case SelectionPageFormat.None:
                    break;
            }

            // Landscape lays the long side horizontally; any other orientation, None included, is
            // treated as upright.
            if (SelectionOrientation == SelectionPageOrientation.Landscape)
            {
                fHeightInCmTotal = fShortSide;
                fWidthInCmTotal = fLongSide;
            }
            else
            {
                fHeightInCmTotal = fLongSide;
                fWidthInCmTotal = fShortSide;
            }

            float fPrintHeight;
            float fPrintWidth;
            // The printable size subtracts a margin on each side. A4 carries the large margin
            // across its short side and A3 across its long side, and the other formats get the
            // small margin everywhere. Example, A4 landscape with 1.5 and 2.5 cm margins: height
            // 21 - 4 = 17 cm and width 29.7 - 3 = 26.7 cm. These cases match where the paint puts
            // the large margin: on top for A4 landscape and A3 portrait, on the left for A4
            // portrait and A3 landscape.
            if (SelectionOrientation == SelectionPageOrientation.Landscape)
            {
                if (SelectionFormat == SelectionPageFormat.A4)
                {
                    fPrintHeight = fShortSide - (fSmallPageMargin + fLargePageMargin);
                    fPrintWidth = fLongSide - 2f * fSmallPageMargin;
                }
                else if (SelectionFormat == SelectionPageFormat.A3)
                {
                    fPrintHeight = fShortSide - 2f * fSmallPageMargin;
                    fPrintWidth = fLongSide - (fSmallPageMargin + fLargePageMargin);
                }
                else
                {
                    fPrintHeight = fShortSide - 2f * fSmallPageMargin;
                    fPrintWidth = fLongSide - 2f * fSmallPageMargin;
                }
            }
            else if (SelectionFormat == SelectionPageFormat.A4)
            {
                fPrintWidth = fShortSide - (fSmallPageMargin + fLargePageMargin);
                fPrintHeight = fLongSide - 2f * fSmallPageMargin;
            }
            else if (SelectionFormat == SelectionPageFormat.A3)
            {
                fPrintWidth = fShortSide - 2f * fSmallPageMargin;
                fPrintHeight = fLongSide - (fSmallPageMargin + fLargePageMargin);
            }
            else
            {
                fPrintWidth = fShortSide - 2f * fSmallPageMargin;
                fPrintHeight = fLongSide - 2f * fSmallPageMargin;
            }

            PDFSelectionSizeInCm = new SizeF(fPrintWidth, fPrintHeight);
            // The conversion uses 2.539 cm per inch, so 17 cm becomes about 6.70 in.
            PDFSelectionSizeInInch = new SizeF(fPrintWidth / 2.539f, fPrintHeight / 2.539f);
        }

        /// <summary>
        /// Where DrawScale puts its box: BottomRight places it in the bottom-right corner, and
        /// every other value in the bottom-left one.
        /// </summary>
        public MapScalePosition CustomScalePosition { get; set; }
        /// <summary>
        /// Which corner or edge of the selection the pointer is over. MouseMove sets it outside
        /// left-button drags, MouseDown starts sizing when it is not None, and MouseMove then moves
        /// only the matching side.
        /// </summary>
        private SelectionSizeMode selectionSizeMode = SelectionSizeMode.None;
        /// <summary>
        /// Margins in centimetres. The paint reads them on every call, but the printable size picks
        /// up a change only at the next SetSelectionSizes, which runs when the format or
        /// orientation is set.
        /// </summary>
        public float fLargePageMargin = 2.5f;

        public float fSmallPageMargin = 1.5f;

        /// <summary>
        /// Brush and colour start with the same translucent value, and the colour setters keep them
        /// in step by rebuilding the brush.
        /// </summary>
        private Brush brushSelectedPDFOuterAreaFill = new SolidBrush(Color.FromArgb(20, Color.RoyalBlue));
        private Color colSelectedPDFOuterAreaFillColor = Color.FromArgb(20, Color.RoyalBlue);
        private Brush brushUnselectedAreaFill = new SolidBrush(Color.FromArgb(100, Color.DarkGray));

        private Color unselectedAreaFillColor = Color.FromArgb(100, Color.DarkGray);

        /// <summary>
        /// Plankopf and legend sizes in centimetres, behind the four size properties.
        /// </summary>
        private float fPlanKopfWidth = 10.5f;
        private float fPlanKopfHeight = 4.9f;
        private float fLegendWidth = 5.0f;
        private float fLegendHeight = 5.0f;

        /// <summary>
        /// True from the Ctrl+click that fixes the start point until the Ctrl+click that fixes the
        /// end point. While true, every MouseMove drags the end point and updates the distance
        /// text.
        /// </summary>
        public bool IsMeasuring;

        /// <summary>
        /// Two-point route: index 0 is the start and index 1 the end. The constructor adds both
        /// points, so the handlers can write to either index directly.
        /// </summary>
        private GMapRoute measureLine;
        private GMapMarkerCircle markerStartMeasure;
        private GMapMarkerCircle markerEndMeasure;

        /// <summary>
        /// Overlay built and added in the constructor, holding the measure line and both measure
        /// markers.
        /// </summary>
        public GMapOverlay TopOverlay;

        private bool _showOffset = false;
        private bool _allowMeasuring = false;

        /// <summary>
        /// Scale denominator. It stays 1000 until an explicit assignment or the first raise of
        /// OnSelectionChanged with AllowPDFSelection on.
        /// </summary>
        private int intScaleFactor = 1000;

        private Font fontCustomScale = new Font("Arial", 6);
        private Font fontCustomScaleBold = new Font("Arial", 10, FontStyle.Bold);
        private Brush brushCustomScaleBackColor = new SolidBrush(Color.FromArgb(200, 185, 215, 255));
        private Color colorCustomScaleText = Color.FromArgb(20, 65, 140);

        /// <summary>
        /// Scale box in pixels: 300 wide and 50 high, with 10 px bars and 10 px padding, which
        /// leaves 300 - 2 * 10 = 280 px for the bars.
        /// </summary>
        private int intScaleRectWidth = 300;
        private int intScaleRectHeight = 50;
        private int intScaleBarHeight = 10;
        private int intScaleLeftPadding = 10;

        private Font fontTooltip = new Font("Arial", 8);

        private int _minZoomOffset = 10;
        private Font _ScaleFont = new Font(FontFamily.GenericSansSerif, 5.0f, FontStyle.Italic);
        private bool _showCustomScale = false;
        /// <summary>
        /// Labels built by InitializeComponent and anchored to the bottom-left corner.
        /// </summary>
        private LinkLabel lblBasemap;
        private Label lblBasemapHeader;
        private bool _leftMouseSelection = false;

        /// <summary>
        /// Wires the mouse handlers, builds the measuring layer in TopOverlay with its line and two
        /// hidden markers, and sets defaults. AllowSelection is switched on here, but neither
        /// selection mode reacts to the mouse until LeftMouseSelection or AllowPDFSelection is also
        /// set.
        /// </summary>
        public Map()
        {
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(Map_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(Map_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(Map_MouseUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(Map_MouseClick);

            TopOverlay = new GMapOverlay("topOverlay");
            this.Overlays.Add(this.TopOverlay);

            // Measure-line
            measureLine = new GMapRoute(new List<PointLatLng>(), "measurepolyline");
            measureLine.Stroke.Color = Color.Red;
            measureLine.Stroke.Width = 2;
            // Two placeholder points, so Points[0] and Points[1] exist before the first
            // measurement writes them.
            measureLine.Points.Add(new PointLatLng());
            measureLine.Points.Add(new PointLatLng());
            TopOverlay.Routes.Add(measureLine);

            // Marker for the Start of the line
            markerStartMeasure = new GMapMarkerCircle(new PointLatLng(), 6, "");
            ((SolidBrush)markerStartMeasure.FillBrush).Color = Color.Red;
            // The start marker's tooltip is shown permanently and carries the running distance
            // text that MouseMove rewrites.
            GMapToolTip tooltipStart = new GMapToolTip(markerStartMeasure);
            ((SolidBrush)tooltipStart.Fill).Color = Color.FromArgb(240, Color.White);
            tooltipStart.Font = fontTooltip;
            tooltipStart.Stroke.Color = Color.Black;
            tooltipStart.Stroke.Width = 1;
            tooltipStart.Format.Alignment = StringAlignment.Near;
            markerStartMeasure.ToolTip = tooltipStart;
            markerStartMeasure.ToolTipMode = MarkerTooltipMode.Always;
            // Both markers stay hidden until a measurement starts and are kept out of hit testing,
            // so the pointer does not count as over a marker when it is on them.
            markerStartMeasure.IsVisible = false;
            markerStartMeasure.IsHitTestVisible = false;
            TopOverlay.Markers.Add(markerStartMeasure);

            // Marker for the End of the Line
            markerEndMeasure = new GMapMarkerCircle(new PointLatLng(), 6, "");
            ((SolidBrush)markerEndMeasure.FillBrush).Color = Color.Red;
            markerEndMeasure.IsVisible = false;
            markerEndMeasure.IsHitTestVisible = false;
            TopOverlay.Markers.Add(markerEndMeasure);

            this.IsMouseOverOffsetBarPart = false;

            pageSetupFont = new Font("Arial", 10);

            // The dashed page outline takes SelectionPen's colour at construction time only, so
            // later changes to SelectionPen do not reach it. The pattern draws 3 pen widths and
            // leaves 5.
            penOuterPDFSelection = new Pen(SelectionPen.Color, 1);
            penOuterPDFSelection.DashStyle = DashStyle.Dash;
            penOuterPDFSelection.DashPattern = new float[] { 3, 5 };
            // Scale box border and text colour; its Brush also fills every other bar.
            penScaleOuterRect = new Pen(colorCustomScaleText, 1);
            CustomScalePosition = MapScalePosition.BottomRight;

            // Both PDF boxes are drawn by default.
            DrawPDFPlankopf = true;
            DrawPDFLegend = true;
            this.AllowSelection = true;
        }


        /// <summary>
        /// Pointer position in the same frame as the offset bar paths: client coordinates minus the
        /// render offset. MouseMove and MouseClick share it, and each refills it before use.
        /// </summary>
        private GPoint mousePosition = GPoint.Empty;

        [Browsable(false)]
        public bool IsMouseOverOffsetBarPart { get; set; }

        #region Minimum Zoom
        [Category("GMap.NET"), Description("The minimum Zoomlevel to display the Offset Bars.")]
        public int MinZoomLevelForOffsetBars { get { return this._minZoomOffset; } set { this._minZoomOffset = value; } }

        #endregion

        #region Local Position Calculation

        /// <summary>
        /// After the base projects the route line, each offset bar part's start, middle and end are
        /// projected and shifted by the render offset, the frame of the base's local points.
        /// UpdateOffsetBars then rebuilds the bar shapes from them. With ShowOffsetBars off, the
        /// parts keep their previous local points.
        /// </summary>
        public override void UpdateRouteLocalPosition(GMapRoute route)
        {
            base.UpdateRouteLocalPosition(route);

            if (this.ShowOffsetBars == true && route is GMapRouteEnhanced)
            {
                foreach (GMapOffsetBar bar in ((GMapRouteEnhanced)route).OffsetBars)
                {
                    foreach (GMapOffsetBarPart part in bar.Parts)
                    {
                        GPoint pOffsetValue = this.GetRenderOffset();

                        GPoint start = this.FromLatLngToLocal(part.StartGPSPoint);
                        start.OffsetNegative(pOffsetValue);
                        part.LocalStartPoint = start;

                        GPoint end = this.FromLatLngToLocal(part.EndGPSPoint);
                        end.OffsetNegative(pOffsetValue);
                        part.LocalEndPoint = end;

                        GPoint middle = this.FromLatLngToLocal(part.MiddleGPSPoint);
                        middle.OffsetNegative(pOffsetValue);
                        part.LocalMiddlePoint = middle;
                    }
                }

                ((GMapRouteEnhanced)route).UpdateOffsetBars();
            }
        }

        /// <summary>
        /// Handles three cases. A polygon with holes is projected here entirely, without the base.
        /// An enhanced polygon gets its tooltip centre projected before the base runs. Any other
        /// polygon goes straight to the base. Every local point is shifted by the render offset so
        /// it lines up with the drawn map.
        /// </summary>
        public override void UpdatePolygonLocalPosition(GMapPolygon poly)
        {
            if (poly is GMapPolygonHole)
            {
                GPoint pOffsetValue = this.GetRenderOffset();

                GMapPolygonHole polyhole = (GMapPolygonHole)poly;

                // Cleared first because the loops append; without this the points would pile up on
                // every reprojection.
                polyhole.LocalPoints.Clear();

                if (poly.TypeOfProjection == ProjectionType.Spherical)
                {
                    foreach (PointLatLng point in polyhole.Points)
                    {
                        GPoint gp = this.FromLatLngToLocal(point);
                        gp.OffsetNegative(pOffsetValue);
                        polyhole.LocalPoints.Add(gp);
                    }
                }
                else
                {
                    foreach (PointLatLng point in polyhole.Points)
                    {
                        GPoint gp = this.FromWebMercatorToLocal(point);
                        gp.OffsetNegative(pOffsetValue);
                        polyhole.LocalPoints.Add(gp);
                    }
                }

                // Each hole ring becomes its own list of local points in LstPointsLocalHoles, in
                // the same order as LstPointHoles.
                polyhole.LstPointsLocalHoles.Clear();
                foreach (var holeArray in polyhole.LstPointHoles)
                {
                    var setOfPoints = new List<GPoint>(holeArray.Count);
                    if (poly.TypeOfProjection == ProjectionType.Spherical)
                    {
                        foreach (var point in holeArray)
                        {
                            GPoint gp = this.FromLatLngToLocal(point);
                            gp.OffsetNegative(pOffsetValue);
                            setOfPoints.Add(gp);
                        }
                    }
                    else
                    {
                        foreach (var point in holeArray)
                        {
                            GPoint gp = this.FromWebMercatorToLocal(point);
                            gp.OffsetNegative(pOffsetValue);
                            setOfPoints.Add(gp);
                        }
                    }
                    polyhole.LstPointsLocalHoles.Add(setOfPoints);
                }

                // The bounding box is projected only when one is set; an empty top-left skips it.
                if (polyhole.BoundingBoxTopLeft != PointLatLng.Empty)
                {
                    if (poly.TypeOfProjection == ProjectionType.Spherical)
                    {
                        polyhole.BoundingBoxTopLeftLocal = this.FromLatLngToLocal(polyhole.BoundingBoxTopLeft);
                        polyhole.BoundingBoxBottomRightLocal = this.FromLatLngToLocal(polyhole.BoundingBoxBottomRight);
                        polyhole.BoundingBoxCenterLocal = this.FromLatLngToLocal(polyhole.BoundingBoxCenter);
                    }
                    else
                    {
                        polyhole.BoundingBoxTopLeftLocal = this.FromWebMercatorToLocal(polyhole.BoundingBoxTopLeft);
                        polyhole.BoundingBoxBottomRightLocal = this.FromWebMercatorToLocal(polyhole.BoundingBoxBottomRight);
                        polyhole.BoundingBoxCenterLocal = this.FromWebMercatorToLocal(polyhole.BoundingBoxCenter);
                    }

                    polyhole.BoundingBoxTopLeftLocal.OffsetNegative(pOffsetValue);
                    polyhole.BoundingBoxBottomRightLocal.OffsetNegative(pOffsetValue);
                    polyhole.BoundingBoxCenterLocal.OffsetNegative(pOffsetValue);
                }

                // Rebuilds the drawing path from the local points just computed, so it must come
                // after all of them are filled.
                polyhole.UpdateGraphicsPath();
            }
            else if (poly is GMapPolygonEnhanced)
            {
                // A tooltip centre is projected only when one is set, and it is stored as floats
                // for drawing; the base call then projects the outline itself.
                if (((GMapPolygonEnhanced)poly).TooltipCenterPoint != PointLatLng.Empty)
                {
                    GPoint pOffsetValue = this.GetRenderOffset();

                    PointLatLng point = ((GMapPolygonEnhanced)poly).TooltipCenterPoint;

                    GPoint gp = GPoint.Empty;
                    if (poly.TypeOfProjection == ProjectionType.Spherical)
                    {
                        gp = this.FromLatLngToLocal(point);
                    }
                    else
                    {
                        gp = this.FromWebMercatorToLocal(point);
                    }

                    gp.OffsetNegative(pOffsetValue);

                    ((GMapPolygonEnhanced)poly).TooltipCenterPointLocal = new System.Drawing.PointF((float)gp.X, (float)gp.Y);
                    base.UpdatePolygonLocalPosition(poly);
                }
                else
                {
                    base.UpdatePolygonLocalPosition(poly);
                }
            }
            else
            {
                base.UpdatePolygonLocalPosition(poly);
            }
        }

        /// <summary>
        /// Projects a route at a zoom and pixel offset supplied by the caller instead of the
        /// control's current view. The projection's pixel coordinates at that zoom are shifted by
        /// adding offset, not by subtracting the render offset. Web Mercator routes go through the
        /// empty provider's projection cast to MercatorProjection.
        /// </summary>
        public void UpdateRouteLocalPosition(GMapRoute route, GPoint offset, int zoom)
        {
            route.LocalPoints.Clear();

            if (route.TypeOfProjection == ProjectionType.Spherical)
            {
                foreach (var point in route.Points)
                {
                    GPoint p = this.MapProvider.Projection.FromLatLngToPixel(point, zoom);
                    p.Offset(offset);
                    route.LocalPoints.Add(p);
                }
            }
            else
            {
                foreach (var point in route.Points)
                {
                    GPoint p = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(point, zoom);
                    p.Offset(offset);
                    route.LocalPoints.Add(p);
                }
            }
            // The graphics path is rebuilt before the offset bar parts, which are handled
            // separately below.
            route.UpdateGraphicsPath();

            // Offset bar parts use the same projection choice and the same offset as the route,
            // and UpdateOffsetBars then rebuilds the bars.
            if (this.ShowOffsetBars == true && route is GMapRouteEnhanced)
            {
                if (route.TypeOfProjection == ProjectionType.Spherical)
                {
                    foreach (GMapOffsetBar bar in ((GMapRouteEnhanced)route).OffsetBars)
                    {
                        foreach (GMapOffsetBarPart part in bar.Parts)
                        {
                            GPoint p = this.MapProvider.Projection.FromLatLngToPixel(part.StartGPSPoint, zoom);
                            p.Offset(offset);
                            part.LocalStartPoint = p;

                            p = this.MapProvider.Projection.FromLatLngToPixel(part.MiddleGPSPoint, zoom);
                            p.Offset(offset);
                            part.LocalMiddlePoint = p;

                            p = this.MapProvider.Projection.FromLatLngToPixel(part.EndGPSPoint, zoom);
                            p.Offset(offset);
                            part.LocalEndPoint = p;
                        }
                    }
                }
                else
                {
                    foreach (GMapOffsetBar bar in ((GMapRouteEnhanced)route).OffsetBars)
                    {
                        foreach (GMapOffsetBarPart part in bar.Parts)
                        {
                            GPoint p = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(part.StartGPSPoint, zoom);
                            p.Offset(offset);
                            part.LocalStartPoint = p;

                            p = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(part.MiddleGPSPoint, zoom);
                            p.Offset(offset);
                            part.LocalMiddlePoint = p;

                            p = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(part.EndGPSPoint, zoom);
                            p.Offset(offset);
                            part.LocalEndPoint = p;
                        }
                    }
                }

                ((GMapRouteEnhanced)route).UpdateOffsetBars();
            }
        }

        /// <summary>
        /// Version for polygons with a zoom and offset supplied by the caller. Hole polygons
        /// project their outline, every hole ring and the bounding box; other polygons project only
        /// their outline. Neither branch calls the base, and the bounding box block after the
        /// branches runs for both kinds.
        /// </summary>
        public void UpdatePolygonLocalPosition(GMapPolygon poly, GPoint offset, int zoom)
        {
            if (poly is GMapPolygonHole)
            {
                GMapPolygonHole polyhole = (GMapPolygonHole)poly;

                polyhole.LocalPoints.Clear();

                if (poly.TypeOfProjection == ProjectionType.Spherical)
                {
                    foreach (var point in polyhole.Points)
                    {
                        GPoint p = this.MapProvider.Projection.FromLatLngToPixel(point, zoom);
                        p.Offset(offset);
                        polyhole.LocalPoints.Add(p);
                    }
                }
                else
                {
                    foreach (var point in polyhole.Points)
                    {
                        GPoint p = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(point, zoom);
                        p.Offset(offset);
                        polyhole.LocalPoints.Add(p);
                    }
                }

                polyhole.LstPointsLocalHoles.Clear();
                foreach (var holeArray in polyhole.LstPointHoles)
                {
                    var setOfPoints = new List<GPoint>(holeArray.Count);
                    if (poly.TypeOfProjection == ProjectionType.Spherical)
                    {
                        foreach (var point in holeArray)
                        {
                            GPoint p = this.MapProvider.Projection.FromLatLngToPixel(point, zoom);
                            p.Offset(offset);
                            setOfPoints.Add(p);
                        }
                    }
                    else
                    {
                        foreach (var point in holeArray)
                        {
                            GPoint p = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(point, zoom);
                            p.Offset(offset);
                            setOfPoints.Add(p);
                        }
                    }
                    polyhole.LstPointsLocalHoles.Add(setOfPoints);
                }

                if (polyhole.BoundingBoxTopLeft != PointLatLng.Empty)
                {
                    if (poly.TypeOfProjection == ProjectionType.Spherical)
                    {
                        polyhole.BoundingBoxTopLeftLocal = this.MapProvider.Projection.FromLatLngToPixel(polyhole.BoundingBoxTopLeft, zoom);
                        polyhole.BoundingBoxBottomRightLocal = this.MapProvider.Projection.FromLatLngToPixel(polyhole.BoundingBoxBottomRight, zoom);
                        polyhole.BoundingBoxCenterLocal = this.MapProvider.Projection.FromLatLngToPixel(polyhole.BoundingBoxCenter, zoom);
                    }
                    else
                    {
                        polyhole.BoundingBoxTopLeftLocal = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(polyhole.BoundingBoxTopLeft, zoom);
                        polyhole.BoundingBoxBottomRightLocal = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(polyhole.BoundingBoxBottomRight, zoom);
                        polyhole.BoundingBoxCenterLocal = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(polyhole.BoundingBoxCenter, zoom);
                    }
                    polyhole.BoundingBoxTopLeftLocal.Offset(offset);
                    polyhole.BoundingBoxBottomRightLocal.Offset(offset);
                    polyhole.BoundingBoxCenterLocal.Offset(offset);
                }


                polyhole.UpdateGraphicsPath();
            }
            else
            {
                poly.LocalPoints.Clear();

                if (poly.TypeOfProjection == ProjectionType.Spherical)
                {
                    foreach (var point in poly.Points)
                    {
                        GPoint p = this.MapProvider.Projection.FromLatLngToPixel(point, zoom);
                        p.Offset(offset);
                        poly.LocalPoints.Add(p);
                    }
                }
                else
                {
                    foreach (var point in poly.Points)
                    {
                        GPoint p = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(point, zoom);
                        p.Offset(offset);
                        poly.LocalPoints.Add(p);
                    }
                }
                poly.UpdateGraphicsPath();
            }
            if (poly.BoundingBoxTopLeft != PointLatLng.Empty)
            {
                if (poly.TypeOfProjection == ProjectionType.Spherical)
                {
                    poly.BoundingBoxTopLeftLocal = this.MapProvider.Projection.FromLatLngToPixel(poly.BoundingBoxTopLeft, zoom);
                    poly.BoundingBoxBottomRightLocal = this.MapProvider.Projection.FromLatLngToPixel(poly.BoundingBoxBottomRight, zoom);
                    poly.BoundingBoxCenterLocal = this.MapProvider.Projection.FromLatLngToPixel(poly.BoundingBoxCenter, zoom);
                }
                else
                {
                    poly.BoundingBoxTopLeftLocal = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(poly.BoundingBoxTopLeft, zoom);
                    poly.BoundingBoxBottomRightLocal = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(poly.BoundingBoxBottomRight, zoom);
                    poly.BoundingBoxCenterLocal = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(poly.BoundingBoxCenter, zoom);
                }
                poly.BoundingBoxTopLeftLocal.Offset(offset);
                poly.BoundingBoxBottomRightLocal.Offset(offset);
                poly.BoundingBoxCenterLocal.Offset(offset);
            }
        }

        /// <summary>
        /// Places a marker for a zoom and offset supplied by the caller: the projected pixel plus
        /// offset plus the marker's own Offset, truncated to int. Example: projected (1000, 500),
        /// offset (-200, -100) and marker offset (-8, -8) give (792, 392).
        /// </summary>
        public void UpdateMarkerLocalPosition(GMapMarker marker, GPoint offset, int zoom)
        {
            GPoint localpos = GPoint.Empty;
            if (marker.TypeOfProjection == ProjectionType.Spherical)
            {
                localpos = this.MapProvider.Projection.FromLatLngToPixel(marker.Position, zoom);
            }
            else
            {
                localpos = ((MercatorProjection)GMapProviders.EmptyProvider.Projection).FromWebMercatorToPixel(marker.Position, zoom);
            }

            localpos.Offset(offset);
            marker.LocalPosition = new Point((int)(localpos.X + marker.Offset.X), (int)(localpos.Y + marker.Offset.Y));
        }
        #endregion

        #region routefunctions
        [Category("GMap.NET"), Description("Allow the displaying of colored offset bars on routes of this control.")]
        public bool ShowOffsetBars
        {
            get { return this._showOffset; }
            set
            {
                // Repaints at once. The hover pass in MouseMove and the offset bar projections
                // check this flag, so turning it off also stops hover events and freezes the
                // parts' local points.
                this._showOffset = value;

                this.Invalidate();
            }
        }
        #endregion
        #region measurefunctions

        [Category("GMap.NET"), Description("Allow the user to measure distances by right-clicking on the map and dragging.")]
        public bool AllowMeasuring
        {
            get { return this._allowMeasuring; }
            set
            {
                // Turning measuring off hides the line and both markers and ends a running
                // measurement. Turning it on shows nothing until the first Ctrl+click.
                this._allowMeasuring = value;

                if (this._allowMeasuring == false)
                {
                    this.measureLine.IsVisible = false;
                    this.markerStartMeasure.IsVisible = false;
                    this.markerEndMeasure.IsVisible = false;
                    this.IsMeasuring = false;
                }
            }
        }

        /// <summary>
        /// Stays true after a measurement is finished, until a plain left click or switching
        /// measuring off hides the line.
        /// </summary>
        public bool MeasureLineVisible
        {
            get { return this.measureLine.IsVisible; }
        }

        #endregion

        [Category("GMap.NET"), Description("The Font for the Scale.")]
        public Font ScaleFont
        {
            get { return this._ScaleFont; }
            set { this._ScaleFont = value; }
        }

        [Category("GMap.NET"), Description("Show a custom scale.")]
        public bool ShowCustomScale
        {
            get { return this._showCustomScale; }
            set
            {
                // Turning the custom scale on switches off the base control's own scale info, so
                // only one scale shows. Turning it off does not switch that back on.
                this._showCustomScale = value;
                if (this._showCustomScale)
                {
                    this.MapScaleInfoEnabled = false;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// When set, the left button draws, moves and resizes a free rectangle. The mouse handlers
        /// test this mode before the PDF mode, so with both enabled the free mode handles the left
        /// button. The paint still draws the PDF page, because it checks AllowPDFSelection first.
        /// </summary>
        [Category("GMap.NET"), Description("Allow the selection of an area with the left mouse button only")]
        public bool LeftMouseSelection
        {
            get { return this._leftMouseSelection; }
            set { this._leftMouseSelection = value; }
        }

        /// <summary>
        /// Does two jobs on each click. A plain left click ends and hides a finished or running
        /// measurement; a Ctrl+click is left alone because MouseUp uses it to start or stop
        /// measuring. Then, if a part-click handler exists and the map is not being dragged, the
        /// click point is tested against every visible part on visible enhanced routes of overlays
        /// that do route hit testing.
        /// </summary>
        private void Map_MouseClick(object sender, MouseEventArgs e)
        {
            if (_allowMeasuring)
            {
                // Only the Control key alone counts as a Ctrl+click, so Ctrl+Shift is treated like
                // a plain click and hides the line.
                if (e.Button == System.Windows.Forms.MouseButtons.Left && this.measureLine.IsVisible == true && System.Windows.Forms.Control.ModifierKeys != Keys.Control)
                {
                    this.measureLine.IsVisible = false;
                    this.markerStartMeasure.IsVisible = false;
                    this.markerEndMeasure.IsVisible = false;
                    this.IsMeasuring = false;
                }
            }

            if (this.OnOffsetBarPartMouseClick != null && this.IsDragging == false)
            {
                // The click point is moved into the render-offset frame of the part paths.
                mousePosition.X = e.X;
                mousePosition.Y = e.Y;
                GPoint pOffsetValue = this.GetRenderOffset();
                mousePosition.OffsetNegative(pOffsetValue);

                foreach (GMapOverlay o in Overlays)
                {
                    if (o != null && o.IsVisible == true && o.PerformRouteHitTest == true)
                    {
                        foreach (GMapRoute r in o.Routes)
                        {
                            if (r.IsVisible == true && r is GMapRouteEnhanced)
                            {
                                GMapRouteEnhanced route = (GMapRouteEnhanced)r;

                                // A visible enhanced route that is not hit-test visible is skipped;
                                // the search goes on with the next route.
                                if (route.HitTestVisibleEnhanced == false)
                                {
                                    continue;
                                }

                                foreach (GMapOffsetBar bar in route.OffsetBars)
                                {
                                    if (bar.IsVisible == true)
                                    {
                                        foreach (GMapOffsetBarPart part in bar.Parts)
                                        {
                                            if (part.IsHitTestVisible == true && part.IsVisible == true)
                                            {
                                                // Every hit raises the event; the search does not
                                                // stop at the first part.
                                                if (part.Path.IsVisible(mousePosition.X, mousePosition.Y))
                                                {
                                                    this.OnOffsetBarPartMouseClick(bar, part, e);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Font for the size and format labels around the page rectangle.
        /// </summary>
        private Font pageSetupFont;
        private Font plankopfPDFFont;

        private Pen penOuterPDFSelection;

        /// <summary>
        /// Last pointer position while a selection is moved. Each MouseMove adds only the change
        /// since this point and then stores the new position.
        /// </summary>
        private PointLatLng selectionMoveStart;
        private SelectionPageFormat selFormat;
        private RectLatLng selectedArea;
        private SelectionPageOrientation selOrient;
        /// <summary>
        /// Free mode: true from the MouseDown that starts a new rectangle until MouseUp.
        /// </summary>
        private bool isSelectingArea;
        private PointLatLng selectionEnd;
        private PointLatLng selectionStart;
        /// <summary>
        /// PDF mode: true after ResetSelection until MouseUp. While true, MouseMove draws a new
        /// ratio-locked rectangle from selectionStart.
        /// </summary>
        private bool bSelectionMode;
        /// <summary>
        /// Both modes: MouseDown sets it when pressed inside the selection, and MouseUp clears it.
        /// </summary>
        private bool bMoveSelection;
        /// <summary>
        /// Set by MouseDown when selectionSizeMode names an edge or corner; MouseMove then resizes
        /// instead of drawing or moving.
        /// </summary>
        private bool bSizeSelection;

        /// <summary>
        /// Page size in centimetres including margins, written by SetSelectionSizes. The paint
        /// divides the page's pixel width by the width to get pixels per centimetre.
        /// </summary>
        private float fWidthInCmTotal;
        private float fHeightInCmTotal;
        private bool bAllowPDFSel;

        /// <summary>
        /// Starts the left-button action for whichever selection mode is active. In free mode, a
        /// selection with a hovered edge starts resizing, and a press inside the selection starts
        /// moving with the SizeAll cursor. Otherwise, unless a marker is under the mouse, it clears
        /// both areas and anchors a new rectangle at the press point.
        /// </summary>
        private void Map_MouseDown(object sender, MouseEventArgs e)
        {
            if (AllowSelection && _leftMouseSelection && e.Button == MouseButtons.Left)
            {
                // Resizing is considered only while no new rectangle is being drawn. When it does
                // not apply, the move and new-rectangle checks still run.
                if (!isSelectingArea)
                    if (!SelectedArea.IsEmpty && selectionSizeMode != SelectionSizeMode.None)
                    {
                        bSizeSelection = true;
                        return;
                    }
                if (SelectedArea.Contains(FromLocalToLatLng(e.X, e.Y)))
                {
                    bMoveSelection = true;
                    selectionMoveStart = FromLocalToLatLng(e.X, e.Y);
                    this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                    return;
                }
                else if(!IsMouseOverMarker && !isSelectingArea)
                {
                    isSelectingArea = true;
                    SelectedArea = RectLatLng.Empty;
                    SelectedPDFArea = RectLatLng.Empty;
                    selectionEnd = PointLatLng.Empty;
                    selectionStart = FromLocalToLatLng(e.X, e.Y);
                }
            }
            else if (AllowSelection && bAllowPDFSel && e.Button == MouseButtons.Left)
            {
                // PDF mode. With an existing selection, the press resizes it, moves it, or
                // discards it and anchors a new page at the press point, and each case returns. A
                // press with no selection falls through to the block below, which does the same
                // reset and anchoring.
                if (!bSelectionMode)
                {
                    if (!SelectedArea.IsEmpty)
                    {
                        if (selectionSizeMode != SelectionSizeMode.None)
                        {
                            bSizeSelection = true;
                            return;
                        }
                        if (SelectedArea.Contains(FromLocalToLatLng(e.X, e.Y)))
                        {
                            bMoveSelection = true;
                            selectionMoveStart = FromLocalToLatLng(e.X, e.Y);
                            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                            return;
                        }
                        else
                        {
                            ResetSelection();
                            selectionStart = FromLocalToLatLng(e.X, e.Y);
                            // Raised so listeners learn the old selection is gone; with
                            // AllowPDFSelection on, ScaleFactor becomes -1 here.
                            if (OnSelectionChanged != null)
                                OnSelectionChanged();
                            return;
                        }
                    }
                }
                // Reached only when no selection exists or a drawing pass is already running. In
                // the second case bSelectionMode is true and the press is ignored.
                if (bSelectionMode == false && AllowPDFSelection == true)
                {
                    ResetSelection();
                    selectionStart = FromLocalToLatLng(e.X, e.Y);
                    if (OnSelectionChanged != null)
                        OnSelectionChanged();
                }
                return;
            }
        }

        /// <summary>
        /// Works in this order: offset bar hover tracking and tooltip anchors (only while the map
        /// is not being dragged), the running measurement, left-button selection work for the free
        /// or the PDF mode, and, when that selection work does not apply, detection of the
        /// selection edge or corner under the pointer.
        /// </summary>
        private void Map_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsDragging == false)
            {
                mousePosition.X = e.X;
                mousePosition.Y = e.Y;
                GPoint pOffsetValue = this.GetRenderOffset();
                mousePosition.OffsetNegative(pOffsetValue);

                // Hover pass over every part of every visible, hit-testable enhanced route.
                // isMouseOverAnyBarPart records whether any part claimed the pointer in this pass
                // and finally becomes IsMouseOverOffsetBarPart, which MouseUp checks before
                // starting a measurement.
                if (this.ShowOffsetBars == true)
                {
                    bool isMouseOverAnyBarPart = false;
                    foreach (GMapOverlay o in Overlays)
                    {
                        if (o != null && o.IsVisible == true && o.PerformRouteHitTest == true)
                        {
                            foreach (GMapRoute r in o.Routes)
                            {
                                if (r.IsVisible == true && r is GMapRouteEnhanced)
                                {
                                    GMapRouteEnhanced route = (GMapRouteEnhanced)r;

                                    if (route.IsHitTestVisible == true)
                                    {
                                        foreach (GMapOffsetBar bar in route.OffsetBars)
                                        {
                                            if (bar.IsVisible == true)
                                            {
                                                foreach (GMapOffsetBarPart part in bar.Parts)
                                                {
                                                    if (part.IsHitTestVisible == true && part.IsVisible == true)
                                                    {
                                                        // Parts with resize handles check the two handle
                                                        // areas before the body, so a pointer on a handle
                                                        // never counts as over the part itself.
                                                        if (part.SupportResizeHandles == true)
                                                        {
                                                            GraphicsPath path = part.Path;

                                                            bool isOverStart = part.LocalResizeHandleStartArea.Contains((int)mousePosition.X, (int)mousePosition.Y);
                                                            bool isOverEnd = part.LocalResizeHandleEndArea.Contains((int)mousePosition.X, (int)mousePosition.Y);

                                                            // The start handle is active only while the part
                                                            // does not force its end handle. The enter work runs
                                                            // once per entry, guarded by
                                                            // IsMouseOverStartResizeHandle, so the event and the
                                                            // repaint are not repeated on every move.
                                                            if (isOverStart == true && part.ForceDrawEndResizeHandle == false)
                                                            {
                                                                this.IsMouseOverOffsetBarPart = true;
                                                                isMouseOverAnyBarPart = true;

                                                                if (part.IsMouseOverStartResizeHandle == false)
                                                                {
                                                                    part.IsMouseOverStartResizeHandle = true;

                                                                    if (part.ChangeCursorOnPartEnter)
                                                                    {
                                                                        this.Cursor = System.Windows.Forms.Cursors.Hand;
                                                                    }

                                                                    if (this.OnOffsetBarPartResizeAreaEnter != null)
                                                                    {
                                                                        this.OnOffsetBarPartResizeAreaEnter(bar, part, ResizeHandleAreaType.StartArea);
                                                                    }

                                                                    this.Invalidate();
                                                                }
                                                            }
                                                            else if (isOverStart == false && part.ForceDrawEndResizeHandle == false && part.IsMouseOverStartResizeHandle == true)
                                                            {
                                                                part.IsMouseOverStartResizeHandle = false;

                                                                if (part.ChangeCursorOnPartEnter)
                                                                {
                                                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                }

                                                                if (this.OnOffsetBarPartResizeAreaLeave != null)
                                                                {
                                                                    this.OnOffsetBarPartResizeAreaLeave(bar, part, ResizeHandleAreaType.StartArea);
                                                                }

                                                                this.Invalidate();
                                                            }

                                                            // The end handle is checked only when the start
                                                            // handle is not hit, so the start handle wins where
                                                            // the two areas overlap. It is also checked only
                                                            // while the part does not force its start handle.
                                                            if (!isOverStart && isOverEnd && part.ForceDrawStartResizeHandle == false)
                                                            {
                                                                this.IsMouseOverOffsetBarPart = true;
                                                                isMouseOverAnyBarPart = true;

                                                                if (part.IsMouseOverEndResizeHandle == false)
                                                                {
                                                                    part.IsMouseOverEndResizeHandle = true;

                                                                    if (part.ChangeCursorOnPartEnter)
                                                                    {
                                                                        this.Cursor = System.Windows.Forms.Cursors.Hand;
                                                                    }

                                                                    if (this.OnOffsetBarPartResizeAreaEnter != null)
                                                                    {
                                                                        this.OnOffsetBarPartResizeAreaEnter(bar, part, ResizeHandleAreaType.EndArea);
                                                                    }

                                                                    this.Invalidate();
                                                                }
                                                            }
                                                            else if (isOverStart == false && isOverEnd == false && part.ForceDrawStartResizeHandle == false && part.IsMouseOverEndResizeHandle == true)
                                                            {
                                                                part.IsMouseOverEndResizeHandle = false;

                                                                if (part.ChangeCursorOnPartEnter)
                                                                {
                                                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                }

                                                                if (this.OnOffsetBarPartResizeAreaLeave != null)
                                                                {
                                                                    this.OnOffsetBarPartResizeAreaLeave(bar, part, ResizeHandleAreaType.EndArea);
                                                                }

                                                                this.Invalidate();
                                                            }

                                                            // The body counts only when the pointer is off both
                                                            // handles. TooltipStartPoint is fixed at the entry
                                                            // point and is not updated while the pointer stays
                                                            // on the part.
                                                            if (isOverStart == false && isOverEnd == false && path.IsVisible(mousePosition.X, mousePosition.Y))
                                                            {
                                                                this.IsMouseOverOffsetBarPart = true;
                                                                isMouseOverAnyBarPart = true;

                                                                if (part.IsMouseOver == false)
                                                                {
                                                                    if (part.ChangeCursorOnPartEnter)
                                                                    {
                                                                        this.Cursor = System.Windows.Forms.Cursors.Hand;
                                                                    }

                                                                    part.IsMouseOver = true;
                                                                    part.TooltipStartPoint = new System.Drawing.PointF(mousePosition.X, mousePosition.Y);

                                                                    if (this.OnOffsetBarPartEnter != null)
                                                                    {
                                                                        this.OnOffsetBarPartEnter(bar, part);
                                                                    }

                                                                    this.Invalidate();
                                                                }
                                                            }
                                                            else if (isOverStart == false && isOverEnd == false && part.IsMouseOver == true)
                                                            {
                                                                // The cursor goes back to default only if no part
                                                                // handled earlier in this pass claimed the pointer.
                                                                // Leaving one part while staying on an earlier one
                                                                // therefore keeps the hand cursor.
                                                                if (isMouseOverAnyBarPart == false)
                                                                {
                                                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                }

                                                                part.IsMouseOver = false;

                                                                if (this.OnOffsetBarPartLeave != null)
                                                                {
                                                                    this.OnOffsetBarPartLeave(bar, part);
                                                                }

                                                                this.Invalidate();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Recomputes the same offset-corrected point as
                                                            // above. A path needs more than two points to be
                                                            // tested, so paths with two or fewer points never
                                                            // count as hovered.
                                                            mousePosition.X = e.X;
                                                            mousePosition.Y = e.Y;
                                                            pOffsetValue = this.GetRenderOffset();
                                                            mousePosition.OffsetNegative(pOffsetValue);

                                                            if (part.Path.PointCount > 2 && part.Path.IsVisible(mousePosition.X, mousePosition.Y))
                                                            {
                                                                this.IsMouseOverOffsetBarPart = true;
                                                                isMouseOverAnyBarPart = true;

                                                                if (part.IsMouseOver == false)
                                                                {
                                                                    if (part.ChangeCursorOnPartEnter)
                                                                    {
                                                                        this.Cursor = System.Windows.Forms.Cursors.Hand;
                                                                    }

                                                                    part.IsMouseOver = true;
                                                                    part.TooltipStartPoint = new System.Drawing.PointF(mousePosition.X, mousePosition.Y);

                                                                    if (this.OnOffsetBarPartEnter != null)
                                                                    {
                                                                        this.OnOffsetBarPartEnter(bar, part);
                                                                    }

                                                                    this.Invalidate();
                                                                }
                                                            }
                                                            else if (part.IsMouseOver == true)
                                                            {
                                                                if (isMouseOverAnyBarPart == false)
                                                                {
                                                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                }

                                                                part.IsMouseOver = false;

                                                                if (this.OnOffsetBarPartLeave != null)
                                                                {
                                                                    this.OnOffsetBarPartLeave(bar, part);
                                                                }

                                                                this.Invalidate();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Written after the whole pass, so it reflects every part and not just the
                    // last one tested.
                    this.IsMouseOverOffsetBarPart = isMouseOverAnyBarPart;
                }

                // Tooltip
                foreach (GMapOverlay o in Overlays)
                {
                    // Route tooltips are anchored at the pointer on every move for each visible,
                    // hit-testable enhanced route that has a tooltip, whether or not the pointer
                    // is over that route.
                    if (o != null && o.IsVisible == true && o.PerformRouteHitTest == true)
                    {
                        foreach (GMapRoute r in o.Routes)
                        {
                            if (r.IsVisible == true && r.IsHitTestVisible == true && r is GMapRouteEnhanced)
                            {
                                GMapRouteEnhanced route = (GMapRouteEnhanced)r;
                                if (route.ToolTip != null)
                                {
                                    route.TooltipStartPoint = new System.Drawing.PointF(mousePosition.X, mousePosition.Y);
                                }
                            }
                        }
                    }
                }

                // Polygon tooltips follow the pointer only when their position mode is
                // MouseEnterPoint.
                foreach (GMapOverlay o in Overlays)
                {
                    if (o != null && o.IsVisible == true && o.PerformPolygonHitTest == true)
                    {
                        foreach (GMapPolygon p in o.Polygons)
                        {
                            if (p.IsVisible == true && p.IsHitTestVisible == true && p is GMapPolygonEnhanced)
                            {
                                GMapPolygonEnhanced polygon = (GMapPolygonEnhanced)p;
                                if (polygon.ToolTip != null && polygon.ToolTip.PositionOfTooltip == TooltipPositionMode.MouseEnterPoint)
                                {
                                    polygon.TooltipStartPoint = new System.Drawing.PointF(mousePosition.X, mousePosition.Y);
                                }
                            }
                        }
                    }
                }
            }

            // the measure-function
            if (this.IsMeasuring == true)
            {
                // the marker and the endpont of the textline
                PointLatLng latLonPoint = this.FromLocalToLatLng(e.X, e.Y);
                // While measuring, the end marker and line point 1 follow the pointer. Only these
                // two objects are reprojected to local pixels, rather than every overlay.
                this.markerEndMeasure.Position = latLonPoint;
                this.measureLine.Points[1] = latLonPoint;

                // the real position on the map
                this.UpdateMarkerLocalPosition(this.markerEndMeasure);
                this.UpdateRouteLocalPosition(this.measureLine);

                // The distance is in kilometres. Below 1 km it is shown in metres with one
                // decimal, so 0.4372 becomes 437.2 m; from 1 km on it is shown in kilometres with
                // two decimals, so 1.2468 becomes 1.25 km. The text goes on the start marker,
                // whose tooltip is always shown.
                double dDistance = this.measureLine.Distance;

                if (dDistance < 1)
                {
                    dDistance = dDistance * 1000;
                    this.markerStartMeasure.ToolTipText = string.Format("Distanz: {0:0.0} m", dDistance);
                }
                else
                {
                    this.markerStartMeasure.ToolTipText = string.Format("Distanz: {0:0.00} km", dDistance);
                }
            }

            // Free mode with the left button held. While drawing, the rectangle spans the anchor
            // and the pointer, normalised so the first argument is the larger latitude and the
            // width and height are positive. Example: anchor (48.2, 16.3) and pointer (48.1, 16.5)
            // give top 48.2, left 16.3, width 0.2 and height 0.1.
            if (AllowSelection && _leftMouseSelection && e.Button == MouseButtons.Left)
            {
                if (isSelectingArea && !selectionStart.IsEmpty)
                {
                    selectionEnd = FromLocalToLatLng(e.X, e.Y);
                    PointLatLng p1 = selectionStart;
                    PointLatLng p2 = selectionEnd;

                    double left = Math.Min(p1.Lng, p2.Lng);
                    double top = Math.Max(p1.Lat, p2.Lat);
                    double right = Math.Max(p1.Lng, p2.Lng);
                    double bottom = Math.Min(p1.Lat, p2.Lat);

                    SelectedArea = new RectLatLng(top, left, right - left, top - bottom);
                    if (OnSelectionChanged != null)
                        OnSelectionChanged();
                }
                else if(bMoveSelection)
                {
                    // Moving adds the change since selectionMoveStart to both drag points and
                    // rebuilds the rectangle from them. Example: a move from longitude 16.30 to
                    // 16.32 shifts both points by +0.02, and storing the new pointer position
                    // keeps the next event from adding that 0.02 again.
                    PointLatLng tmpPoint = FromLocalToLatLng(e.X, e.Y);
                    double dMoveLat = tmpPoint.Lat - selectionMoveStart.Lat;
                    double dMoveLon = tmpPoint.Lng - selectionMoveStart.Lng;
                    selectionStart.Lat += dMoveLat;
                    selectionStart.Lng += dMoveLon;
                    selectionEnd.Lat += dMoveLat;
                    selectionEnd.Lng += dMoveLon;
                    PointLatLng p1 = selectionStart;
                    PointLatLng p2 = selectionEnd;

                    double left = Math.Min(p1.Lng, p2.Lng);
                    double top = Math.Max(p1.Lat, p2.Lat);
                    double right = Math.Max(p1.Lng, p2.Lng);
                    double bottom = Math.Min(p1.Lat, p2.Lat);

                    selectionMoveStart = tmpPoint;

                    SelectedArea = new RectLatLng(top, left, right - left, top - bottom); if (OnSelectionChanged != null)
                        OnSelectionChanged();
                }
                else if (bSizeSelection)
                {
                    // Resizing starts from the current corners. Corner modes move both coordinates
                    // of one corner and edge modes only one coordinate. The result is normalised,
                    // so dragging an edge past the opposite one flips the rectangle instead of
                    // giving it a negative size. The drag points are then reset to the new corners
                    // for a later move.
                    PointLatLng p1 = SelectedArea.LocationTopLeft;
                    PointLatLng p2 = SelectedArea.LocationRightBottom;
                    PointLatLng lCurrent = FromLocalToLatLng(e.X, e.Y);

                    switch (selectionSizeMode)
                    {
                        case SelectionSizeMode.TopLeft:
                            p1 = lCurrent;
                            break;

                        case SelectionSizeMode.TopRight:
                            p1.Lat = lCurrent.Lat;
                            p2.Lng = lCurrent.Lng;
                            break;

                        case SelectionSizeMode.BottomLeft:
                            p1.Lng = lCurrent.Lng;
                            p2.Lat = lCurrent.Lat;
                            break;

                        case SelectionSizeMode.BottomRight:
                            p2 = lCurrent;
                            break;
                        case SelectionSizeMode.Top:
                            p1 = new PointLatLng(lCurrent.Lat, p1.Lng);
                            break;
                        case SelectionSizeMode.Right:
                            p2 = new PointLatLng(p2.Lat, lCurrent.Lng);
                            break;
                        case SelectionSizeMode.Bottom:
                            p2 = new PointLatLng(lCurrent.Lat, p2.Lng);
                            break;
                        case SelectionSizeMode.Left:
                            p1 = new PointLatLng(p1.Lat, lCurrent.Lng);
                            break;
                        case SelectionSizeMode.None:
                            break;
                    }

                    double left = Math.Min(p1.Lng, p2.Lng);
                    double top = Math.Max(p1.Lat, p2.Lat);
                    double right = Math.Max(p1.Lng, p2.Lng);
                    double bottom = Math.Min(p1.Lat, p2.Lat);

                    selectionStart = new PointLatLng(top, left);
                    selectionEnd = new PointLatLng(bottom, right);
                    SelectedArea = new RectLatLng(top, left, right - left, top - bottom);
                    if (OnSelectionChanged != null)
                        OnSelectionChanged();
                    return;
                }
            }
            else if (AllowSelection && bAllowPDFSel && e.Button == MouseButtons.Left)
            {
                // PDF mode. Drawing differs from the free mode in that the pointer is passed
                // through GetRestrainedPoint, so the page keeps its paper ratio in screen pixels.
                // None of these branches raises OnSelectionChanged; the paint does that after it
                // has recomputed SelectedPDFArea.
                if (bSelectionMode)
                {
                    if (!selectionStart.IsEmpty)
                    {
                        PointLatLng p = FromLocalToLatLng(e.X, e.Y);
                        selectionEnd = GetRestrainedPoint(selectionStart, p, false);
                        PointLatLng p1 = selectionStart;
                        PointLatLng p2 = selectionEnd;

                        double left = Math.Min(p1.Lng, p2.Lng);
                        double top = Math.Max(p1.Lat, p2.Lat);
                        double right = Math.Max(p1.Lng, p2.Lng);
                        double bottom = Math.Min(p1.Lat, p2.Lat);

                        SelectedArea = new RectLatLng(top, left, right - left, top - bottom);
                    }
                }
                else if (bMoveSelection)
                {
                    PointLatLng tmpPoint = FromLocalToLatLng(e.X, e.Y);
                    double dMoveLat = tmpPoint.Lat - selectionMoveStart.Lat;
                    double dMoveLon = tmpPoint.Lng - selectionMoveStart.Lng;
                    selectionStart.Lat += dMoveLat;
                    selectionStart.Lng += dMoveLon;
                    selectionEnd.Lat += dMoveLat;
                    selectionEnd.Lng += dMoveLon;
                    PointLatLng p1 = selectionStart;
                    PointLatLng p2 = selectionEnd;

                    double left = Math.Min(p1.Lng, p2.Lng);
                    double top = Math.Max(p1.Lat, p2.Lat);
                    double right = Math.Max(p1.Lng, p2.Lng);
                    double bottom = Math.Min(p1.Lat, p2.Lat);

                    selectionMoveStart = tmpPoint;


                    SelectedArea = new RectLatLng(top, left, right - left, top - bottom);
                }
                else if (bSizeSelection)
                {
                    // Each corner drag anchors at the opposite corner: TopRight restrains from the
                    // bottom-left corner and takes the new top and right from the result, and
                    // BottomLeft restrains from the top-right corner. Left and Right edges
                    // restrain by width, and Top and Bottom by height, with the other side
                    // following the ratio; a Top drag therefore changes the right edge as well.
                    PointLatLng p1 = SelectedArea.LocationTopLeft;
                    PointLatLng p2 = SelectedArea.LocationRightBottom;
                    PointLatLng lCurrent = FromLocalToLatLng(e.X, e.Y);
                    PointLatLng tempPrev = PointLatLng.Empty;
                    PointLatLng tempCurr = PointLatLng.Empty;

                    switch (selectionSizeMode)
                    {
                        case SelectionSizeMode.TopLeft:
                            p1 = GetRestrainedPoint(p2, lCurrent, false);
                            break;

                        case SelectionSizeMode.TopRight:
                            tempPrev = new PointLatLng(p2.Lat, p1.Lng);
                            tempCurr = GetRestrainedPoint(tempPrev, lCurrent, false);
                            p1.Lat = tempCurr.Lat;
                            p2.Lng = tempCurr.Lng;
                            break;

                        case SelectionSizeMode.BottomLeft:
                            tempPrev = new PointLatLng(p1.Lat, p2.Lng);
                            tempCurr = GetRestrainedPoint(tempPrev, lCurrent, false);
                            p1.Lng = tempCurr.Lng;
                            p2.Lat = tempCurr.Lat;
                            break;

                        case SelectionSizeMode.BottomRight:
                            p2 = GetRestrainedPoint(p1, lCurrent, false);
                            break;

                        case SelectionSizeMode.Top:
                            tempPrev = new PointLatLng(p2.Lat, p1.Lng);
                            tempCurr = GetRestrainedPoint(tempPrev, lCurrent, true);
                            p1.Lat = tempCurr.Lat;
                            p2.Lng = tempCurr.Lng;
                            break;
                        case SelectionSizeMode.Right:
                            p2 = GetRestrainedPoint(p1, lCurrent, false);
                            break;
                        case SelectionSizeMode.Bottom:
                            p2 = GetRestrainedPoint(p1, lCurrent, true);
                            break;
                        case SelectionSizeMode.Left:
                            p1 = GetRestrainedPoint(p2, lCurrent, false);
                            break;
                        case SelectionSizeMode.None:
                            break;
                    }

                    double left = Math.Min(p1.Lng, p2.Lng);
                    double top = Math.Max(p1.Lat, p2.Lat);
                    double right = Math.Max(p1.Lng, p2.Lng);
                    double bottom = Math.Min(p1.Lat, p2.Lat);

                    selectionStart = new PointLatLng(top, left);
                    selectionEnd = new PointLatLng(bottom, right);
                    SelectedArea = new RectLatLng(top, left, right - left, top - bottom);
                }
            }
            else if (!SelectedArea.IsEmpty)
            {
                // Hover detection runs when no left-button selection work applies. The 12 px
                // squares centred on the corners (i = 6) are tested first, then 12 px bands along
                // the edges between the corners, in the order top, right, bottom, left. The
                // matching cursor and selectionSizeMode are set so the next MouseDown can start
                // resizing, and anywhere else resets both.
                int i = 6;
                Point pta = new Point((int)FromLatLngToLocal(SelectedArea.LocationTopLeft).X, (int)FromLatLngToLocal(SelectedArea.LocationTopLeft).Y);
                Rectangle ptaRect = new Rectangle(pta.X - i, pta.Y - i, 2 * i, 2 * i);
                Point ptb = new Point((int)FromLatLngToLocal(new PointLatLng(SelectedArea.Top, SelectedArea.Right)).X, (int)FromLatLngToLocal(new PointLatLng(SelectedArea.Top, SelectedArea.Right)).Y);
                Rectangle ptbRect = new Rectangle(ptb.X - i, ptb.Y - i, 2 * i, 2 * i);
                Point ptc = new Point((int)FromLatLngToLocal(new PointLatLng(SelectedArea.Bottom, SelectedArea.Left)).X, (int)FromLatLngToLocal(new PointLatLng(SelectedArea.Bottom, SelectedArea.Left)).Y);
                Rectangle ptcRect = new Rectangle(ptc.X - i, ptc.Y - i, 2 * i, 2 * i);
                Point ptd = new Point((int)FromLatLngToLocal(SelectedArea.LocationRightBottom).X, (int)FromLatLngToLocal(SelectedArea.LocationRightBottom).Y);
                Rectangle ptdRect = new Rectangle(ptd.X - i, ptd.Y - i, 2 * i, 2 * i);

                if (ptaRect.Contains(e.X, e.Y))
                {
                    Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                    selectionSizeMode = SelectionSizeMode.TopLeft;
                }
                else if (ptbRect.Contains(e.X, e.Y))
                {
                    Cursor = System.Windows.Forms.Cursors.SizeNESW;
                    selectionSizeMode = SelectionSizeMode.TopRight;
                }
                else if (ptcRect.Contains(e.X, e.Y))
                {
                    Cursor = System.Windows.Forms.Cursors.SizeNESW;
                    selectionSizeMode = SelectionSizeMode.BottomLeft;
                }
                else if (ptdRect.Contains(e.X, e.Y))
                {
                    Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                    selectionSizeMode = SelectionSizeMode.BottomRight;
                }
                else if ((e.X > pta.X && e.X < ptb.X) && ((e.Y < pta.Y + i) && (e.Y > pta.Y - i)))
                {
                    // Top band: the edge bands exclude the corner points, which the corner squares
                    // above already took. Example: with the top-left at (100, 100) and the
                    // top-right at (400, 100), a pointer at (250, 104) falls in this band.
                    Cursor = System.Windows.Forms.Cursors.SizeNS;
                    selectionSizeMode = SelectionSizeMode.Top;
                }
                else if ((e.X > ptb.X - i && e.X < ptb.X + i) && (e.Y > ptb.Y && e.Y < ptc.Y))
                {
                    Cursor = System.Windows.Forms.Cursors.SizeWE;
                    selectionSizeMode = SelectionSizeMode.Right;
                }
                else if ((e.X > pta.X && e.X < ptb.X) && ((e.Y < ptc.Y + i) && (e.Y > ptc.Y - i)))
                {
                    Cursor = System.Windows.Forms.Cursors.SizeNS;
                    selectionSizeMode = SelectionSizeMode.Bottom;
                }
                else if ((e.X > pta.X - i && e.X < pta.X + i) && (e.Y > ptb.Y && e.Y < ptc.Y))
                {
                    Cursor = System.Windows.Forms.Cursors.SizeWE;
                    selectionSizeMode = SelectionSizeMode.Left;
                }
                else
                {
                    Cursor = System.Windows.Forms.Cursors.Default;
                    selectionSizeMode = SelectionSizeMode.None;
                }
            }
        }

        /// <summary>
        /// Ends left-button drags and handles Ctrl+click measuring. In free mode it stops drawing
        /// and moving and, once both drag points exist and a selection is present, zooms to the
        /// selection when ZoomToSelectedArea is set. In PDF mode, the release of any button ends
        /// drawing and moving.
        /// </summary>
        private void Map_MouseUp(object sender, MouseEventArgs e)
        {
            if (AllowSelection && _leftMouseSelection && e.Button == MouseButtons.Left)
            {
                if (isSelectingArea)
                {
                    isSelectingArea = false;
                }
                if (bMoveSelection)
                {
                    bMoveSelection = false;
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                if (!selectionEnd.IsEmpty && !selectionStart.IsEmpty)
                {
                    if (!SelectedArea.IsEmpty)
                    {
                        if (ZoomToSelectedArea)
                            SetZoomToFitRect(SelectedArea);
                    }
                }
            }
            else if (AllowSelection && bAllowPDFSel)
            {
                if (bSelectionMode)
                {
                    bSelectionMode = false;
                }
                if (bMoveSelection)
                {
                    bMoveSelection = false;
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            // A Ctrl+left release starts a measurement when there is no selection, no running
            // measurement, no map drag and no marker or offset bar part under the pointer. Both
            // line points and markers go to the release point, and the distance text starts at
            // zero. The return keeps the block below from ending the measurement at once.
            if (_allowMeasuring && !IsMouseOverOffsetBarPart)
            {
                if (this.SelectedArea.IsEmpty && e.Button == System.Windows.Forms.MouseButtons.Left && System.Windows.Forms.Control.ModifierKeys == Keys.Control && this.IsMeasuring == false && this.IsDragging == false && this.IsMouseOverMarker == false)
                {
                    // fix measure line at this point
                    PointLatLng latLonPoint = this.FromLocalToLatLng(e.X, e.Y);
                    this.measureLine.Points[0] = latLonPoint;
                    this.measureLine.Points[1] = latLonPoint;

                    // fix marker at this point
                    this.markerStartMeasure.Position = latLonPoint;
                    this.markerStartMeasure.ToolTipText = "Distanz: 0 m";
                    this.markerEndMeasure.Position = latLonPoint;

                    // switch marker and line visible
                    this.markerStartMeasure.IsVisible = true;
                    this.markerEndMeasure.IsVisible = true;
                    this.measureLine.IsVisible = true;

                    this.IsMeasuring = true;
                    return;
                }
            }

            // A second Ctrl+left release fixes the end point and ends tracking; the line stays
            // visible until a plain left click hides it.
            if (_allowMeasuring && e.Button == System.Windows.Forms.MouseButtons.Left && System.Windows.Forms.Control.ModifierKeys == Keys.Control && this.IsMeasuring == true)
            {
                // fix marker at this point
                PointLatLng latLonPoint = this.FromLocalToLatLng(e.X, e.Y);
                this.markerEndMeasure.Position = latLonPoint;
                this.measureLine.Points[1] = latLonPoint;
                this.IsMeasuring = false;
            }
        }

        /// <summary>
        /// Draws on top of the overlays the base has just painted. In PDF mode with a selection, it
        /// computes the page and printable rectangles, sets SelectedPDFArea and
        /// SelectionSizeInPixel, draws the page, margins and labels, raises OnSelectionChanged and
        /// returns. Otherwise a selection is drawn as a plain rectangle.
        /// </summary>
        protected override void OnPaintOverlays(Graphics g)
        {
            base.OnPaintOverlays(g);
            // antialiasing
            g.SmoothingMode = SmoothingMode.HighQuality;
            if (ShowCustomScale)
            {
                DrawScale(g, (int)Zoom, this.Position.Lat, intScaleBarHeight, intScaleRectWidth, intScaleRectHeight, intScaleLeftPadding, Width, Height, 10, fontCustomScaleBold, fontCustomScale, 5, CustomScalePosition, false);
            }
            if (AllowPDFSelection)
            {
                if (!SelectedArea.IsEmpty)
                {
                    #region calculation
                    GPoint p1 = FromLatLngToLocal(SelectedArea.LocationTopLeft);
                    GPoint p2 = FromLatLngToLocal(SelectedArea.LocationRightBottom);

                    // Page rectangle in pixels, from the selection's corners; its size is the
                    // paper size at the current zoom.
                    Rectangle r = new Rectangle(new Point((int)p1.X, (int)p1.Y), new Size((int)p2.X - (int)p1.X, (int)p2.Y - (int)p1.Y));
                    int iHeightTotal = r.Height;
                    int iWidthTotal = r.Width;

                    SelectionSizeInPixel = new Size(iWidthTotal, iHeightTotal);

                    // pPRms is pixels per centimetre of paper: the page's pixel width over its
                    // width in centimetres. Example: a 420 px wide A4 portrait page gives 420 / 21
                    // = 20 px/cm, so the 1.5 cm margin is 30 px and the 2.5 cm margin 50 px.
                    float pPRms = 0;
                    pPRms = iWidthTotal / fWidthInCmTotal;

                    Point coordTopLeft = new Point();
                    Point coordTopRight = new Point();
                    Point coordBottomRight = new Point();
                    Point coordBottomLeft = new Point();
                    // The large margin goes on top for A4 landscape and A3 portrait and on the
                    // left for A4 portrait and A3 landscape, matching SetSelectionSizes. In the 20
                    // px/cm A4 portrait example, the printable rectangle starts 50 px in from the
                    // left and 30 px in from the other three sides.
                    if ((SelectionFormat == SelectionPageFormat.A4 && SelectionOrientation == SelectionPageOrientation.Landscape) || SelectionFormat == SelectionPageFormat.A3 && SelectionOrientation == SelectionPageOrientation.Portrait)
                    {
                        coordTopLeft = new Point(r.Left + (int)(fSmallPageMargin * pPRms), r.Top + (int)(fLargePageMargin * pPRms));
                        coordTopRight = new Point(r.Right - (int)(fSmallPageMargin * pPRms), r.Top + (int)(fLargePageMargin * pPRms));
                        coordBottomRight = new Point(r.Right - (int)(fSmallPageMargin * pPRms), r.Bottom - (int)(fSmallPageMargin * pPRms));
                        coordBottomLeft = new Point(r.Left + (int)(fSmallPageMargin * pPRms), r.Bottom - (int)(fSmallPageMargin * pPRms));
                    }
                    else if ((SelectionFormat == SelectionPageFormat.A4 && SelectionOrientation == SelectionPageOrientation.Portrait) || SelectionFormat == SelectionPageFormat.A3 && SelectionOrientation == SelectionPageOrientation.Landscape)
                    {
                        coordTopLeft = new Point(r.Left + (int)(fLargePageMargin * pPRms), r.Top + (int)(fSmallPageMargin * pPRms));
                        coordTopRight = new Point(r.Right - (int)(fSmallPageMargin * pPRms), r.Top + (int)(fSmallPageMargin * pPRms));
                        coordBottomRight = new Point(r.Right - (int)(fSmallPageMargin * pPRms), r.Bottom - (int)(fSmallPageMargin * pPRms));
                        coordBottomLeft = new Point(r.Left + (int)(fLargePageMargin * pPRms), r.Bottom - (int)(fSmallPageMargin * pPRms));
                    }
                    else
                    {
                        coordTopLeft = new Point(r.Left + (int)(fSmallPageMargin * pPRms), r.Top + (int)(fSmallPageMargin * pPRms));
                        coordTopRight = new Point(r.Right - (int)(fSmallPageMargin * pPRms), r.Top + (int)(fSmallPageMargin * pPRms));
                        coordBottomRight = new Point(r.Right - (int)(fSmallPageMargin * pPRms), r.Bottom - (int)(fSmallPageMargin * pPRms));
                        coordBottomLeft = new Point(r.Left + (int)(fSmallPageMargin * pPRms), r.Bottom - (int)(fSmallPageMargin * pPRms));
                    }
                    // The printable area is read back from the pixel corners into latitude and
                    // longitude. It must be set before OnSelectionChanged is raised below, because
                    // the handler measures it.
                    PointLatLng selTopLeft = FromLocalToLatLng(coordTopLeft.X, coordTopLeft.Y);
                    PointLatLng selBottomRight = FromLocalToLatLng(coordBottomRight.X, coordBottomRight.Y);
                    SelectedPDFArea = RectLatLng.FromLTRB(selTopLeft.Lng, selTopLeft.Lat, selBottomRight.Lng, selBottomRight.Lat);
                    #endregion
                    #region draw rectangles
                    // The page-sized shape and the inner rectangle are filled together with the
                    // Alternate rule. The inner rectangle is covered twice and so left clear,
                    // which shades only what lies outside the printable area.
                    if (FillUnselectedArea)
                    {
                        var selectedRect = coordTopLeft;
                        var oY = selectedRect.Y;
                        var eY = coordBottomRight.Y;

                        var selectedWidth = coordBottomRight.X - selectedRect.X;
                        var selectedHeight = eY- oY;

                        using (var path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] selectedPoints =
                            {
                        new PointF(selectedRect.X, selectedRect.Y),
                        new PointF(selectedRect.X + selectedWidth, selectedRect.Y),
                        new PointF(selectedRect.X + selectedWidth, selectedRect.Y + selectedHeight),
                        new PointF(selectedRect.X, selectedRect.Y + selectedHeight),
                    };
                            path.AddPolygon(selectedPoints);

                            PointF[] pts =
                            {
                        new PointF(0, 0),
                        new PointF(Width, 0),
                        new PointF(Width, Height),
                        new PointF(0, Height),
                    };
                            path.AddPolygon(pts);

                            path.FillMode = FillMode.Alternate;
                            g.FillPath(brushUnselectedAreaFill, path);
                        }
                    }
                    // The printable area is filled and outlined first, then the whole page is
                    // tinted and outlined with the dashed pen. The margins get only the page tint,
                    // while the printable area gets both fills.
                    g.FillRectangle(SelectedAreaFill, coordTopLeft.X, coordTopLeft.Y, (coordBottomRight.X - coordTopLeft.X), (coordBottomRight.Y - coordTopLeft.Y));

                    g.DrawRectangle(SelectionPen, coordTopLeft.X, coordTopLeft.Y, (coordBottomRight.X - coordTopLeft.X), (coordBottomRight.Y - coordTopLeft.Y));

                    g.FillRectangle(brushSelectedPDFOuterAreaFill, r);
                    g.DrawRectangle(penOuterPDFSelection, r);
                    #endregion
                    #region draw points
                    // Draws two half-centimetre circles at 10.5 and 18.5 cm along the edge with
                    // the large margin, 1 cm in from it. They are skipped below 1 px, and other
                    // format and orientation pairs get none.
                    SizeF size45 = new SizeF(0.5f * pPRms, 0.5f * pPRms);
                    if (size45.Height >= 1 && size45.Width >= 1)
                    {
                        if ((SelectionFormat == SelectionPageFormat.A4 && SelectionOrientation == SelectionPageOrientation.Landscape) || SelectionFormat == SelectionPageFormat.A3 && SelectionOrientation == SelectionPageOrientation.Portrait)
                        {
                            PointF ptfFolderStart = new PointF(r.Left + 10.5f * pPRms, r.Top + 1 * pPRms);
                            PointF ptfFolderEnd = new PointF(r.Left + 18.5f * pPRms, r.Top + 1 * pPRms);
                            RectangleF rfFolder = new RectangleF(ptfFolderStart, size45);
                            g.DrawEllipse(penOuterPDFSelection, rfFolder);
                            rfFolder = new RectangleF(ptfFolderEnd, size45);
                            g.DrawEllipse(penOuterPDFSelection, rfFolder);
                        }
                        else if ((SelectionFormat == SelectionPageFormat.A4 && SelectionOrientation == SelectionPageOrientation.Portrait) || SelectionFormat == SelectionPageFormat.A3 && SelectionOrientation == SelectionPageOrientation.Landscape)
                        {
                            PointF ptFolderStart = new PointF(r.Left + 1 * pPRms, r.Top + 10.5f * pPRms);
                            PointF ptFolderEnd = new PointF(r.Left + 1 * pPRms, r.Top + 18.5f * pPRms);

                            RectangleF rfFolder = new RectangleF(ptFolderStart, size45);
                            g.DrawEllipse(penOuterPDFSelection, rfFolder);
                            rfFolder = new RectangleF(ptFolderEnd, size45);
                            g.DrawEllipse(penOuterPDFSelection, rfFolder);
                        }
                    }
                    SizeF s;
                    s = new SizeF();

                    // SelectionResolutionInDPI sets the full page width in pixels against the
                    // printable width in inches.
                    Single sWidth = r.Width;
                    SelectionResolutionInDPI = (int)(sWidth / PDFSelectionSizeInInch.Width);

                    // Page size labels go above and to the right of the page, drawn only when the
                    // width label fits inside the page rectangle; the height label is not measured
                    // for that test. Rounding to one decimal gives 29.7cm for an A4 long side.
                    string sWidthc = Math.Round(fWidthInCmTotal, 1).ToString() + "cm";
                    string sHeightc = Math.Round(fHeightInCmTotal, 1).ToString() + "cm";

                    s = g.MeasureString(sWidthc, pageSetupFont);
                    if (s.Width < r.Width && s.Height < r.Height)
                    {
                        g.DrawString(sWidthc, pageSetupFont, SelectionPen.Brush, p1.X + r.Width / 2 - (s.Width / 2), p1.Y - (s.Height / 2 + 10));
                        s = g.MeasureString(sHeightc, pageSetupFont);
                        g.DrawString(sHeightc, pageSetupFont, SelectionPen.Brush, p2.X + 5, p1.Y + (r.Height / 2 - s.Height / 2));

                    }
                    // The format label is centred just above the middle of the page, again only
                    // when it fits; its text includes the enum name, such as A4.
                    string sSeitenformat = "Seite 1 (" + SelectionFormat.ToString() + ")"; ;
                    s = g.MeasureString(sSeitenformat, pageSetupFont);
                    if (s.Width < r.Width && s.Height < r.Height)
                    {
                        var x = (int)p1.X + (r.Width / 2) - (int)(s.Width / 2);
                        var y = (int)p1.Y + (r.Height / 2) - (int)s.Height;
                        g.DrawString(sSeitenformat, pageSetupFont, SelectionPen.Brush, x, y);
                    }

                    #endregion

                    // Raised on every such paint, after SelectedPDFArea is updated, so ScaleFactor
                    // is recomputed whenever the selection is redrawn.
                    if (OnSelectionChanged != null)
                        OnSelectionChanged();

                    #region Plankopf und Legende
                    if (DrawPDFPlankopf)
                    {
                        #region Plankopf
                        int x;
                        int y;
                        // The Plankopf sits in the bottom-right corner of the printable area,
                        // inset by 0.3 cm rounded up to whole pixels. At 20 px/cm the default 10.5
                        // by 4.9 cm box is 210 by 98 px with a 6 px inset, and the header line
                        // lies a quarter of the way down, at 98 / 4 = 24 px.
                        int rows = 4;
                        int iPlankopfWidth = (int)(pPRms * fPlanKopfWidth);
                        int iPlankopfHeight = (int)(pPRms * fPlanKopfHeight);
                        int iBorderInset = (int)Math.Ceiling(pPRms * 0.3f);

                        Rectangle planKopfRect = new Rectangle(coordBottomRight.X - iPlankopfWidth - iBorderInset, coordBottomRight.Y - iPlankopfHeight - iBorderInset, iPlankopfWidth, iPlankopfHeight);
                        if (planKopfRect.Height < r.Height && planKopfRect.Width < r.Width)
                        {
                            using (var b = new SolidBrush(Color.FromArgb(60, Color.RoyalBlue))) g.FillRectangle(b, planKopfRect);

                            g.DrawRectangle(SelectionPen, planKopfRect);
                            g.DrawLine(SelectionPen, planKopfRect.Left, planKopfRect.Top + (planKopfRect.Height / rows), planKopfRect.Right, planKopfRect.Top + (planKopfRect.Height / rows));

                            // The title font is a sixth of the box height, 98 / 6 ≈ 16.3 at 20
                            // px/cm, and never below 1. The title is centred in the header row and
                            // drawn only if its height plus 6 px stays below the box height.
                            float fontSize = planKopfRect.Height / (float)(rows * 1.5);
                            if (fontSize < 1)
                                fontSize = 1;
                            // A new Font is made on each paint; the previous one held in
                            // plankopfPDFFont is disposed first.
                            plankopfPDFFont?.Dispose();
                            plankopfPDFFont = new Font("Arial", fontSize);
                            s = new SizeF();
                            s = g.MeasureString("Plankopf", plankopfPDFFont);
                            if ((s.Height + 6) < planKopfRect.Height)
                            {
                                x = planKopfRect.Left + (planKopfRect.Width / 2) - (int)(s.Width / 2);
                                y = planKopfRect.Top + (planKopfRect.Height / (rows * 2)) - (int)(s.Height / 2);
                                g.DrawString("Plankopf", plankopfPDFFont, SelectionPen.Brush, x, y);
                            }
                        }
                        #endregion
                    }
                    if (DrawPDFLegend)
                    {
                        #region Legend
                        int iLegendWidth = (int)(pPRms * fLegendWidth);
                        int iLegendHeight = (int)(pPRms * fLegendHeight);
                        int iBorderInset = (int)Math.Ceiling(pPRms * 0.3f);

                        Rectangle legendRect = new Rectangle(coordBottomLeft.X + iBorderInset, coordBottomLeft.Y - iLegendHeight - iBorderInset, iLegendWidth, iLegendHeight);
                        int y;
                        int x;
                        if (!(legendRect.Height >= r.Height || legendRect.Width >= r.Width))

                        {
                            using (var b = new SolidBrush(Color.FromArgb(60, Color.RoyalBlue))) g.FillRectangle(b, legendRect);

                            g.DrawRectangle(SelectionPen, legendRect);
                            g.DrawLine(SelectionPen, legendRect.Left, legendRect.Bottom - (int)pPRms, legendRect.Right, legendRect.Bottom - (int)pPRms);

                            // The title font is a sixth of the part above the strip, (100 - 20) /
                            // 6 ≈ 13.3, and the title is centred in that part if it fits with 6 px
                            // to spare.
                            float fontSize = (legendRect.Height - (int)pPRms) / (float)6;
                            if (fontSize < 1)
                                fontSize = 1;
                            plankopfPDFFont?.Dispose();
                            plankopfPDFFont = new Font("Arial", fontSize);
                            s = new SizeF();
                            s = g.MeasureString("Legende", plankopfPDFFont);
                            if ((s.Height + 6) < legendRect.Height - (int)pPRms)
                            {
                                x = legendRect.Left + (legendRect.Width / 2) - (int)(s.Width / 2);
                                y = legendRect.Top + ((legendRect.Height - (int)pPRms) / 2) - (int)(s.Height / 2);
                                g.DrawString("Legende", plankopfPDFFont, SelectionPen.Brush, x, y);
                            }


                            // A second caption at half that size goes centred into the bottom
                            // strip, but only if its height plus 2 px is below one centimetre in
                            // pixels. The return skips only that caption, since nothing else
                            // follows in this paint.
                            fontSize *= 0.5f;
                            plankopfPDFFont?.Dispose();
                            plankopfPDFFont = new Font("Arial", fontSize);
                            s = new SizeF();
                            s = g.MeasureString("Maßstab", plankopfPDFFont);
                            if (!((s.Height + 2) < (int)pPRms))
                                return;

                            x = legendRect.Left + (legendRect.Width / 2) - (int)(s.Width / 2);
                            y = legendRect.Bottom - (int)(pPRms / 2) - (int)(s.Height / 2);
                            g.DrawString("Maßstab", plankopfPDFFont, SelectionPen.Brush, x, y);
                        }
                        #endregion
                    }
                    #endregion
                    return;
                }
            }
            // Covers the free selection, or a PDF mode that is off. The selection is drawn as its
            // own rectangle, and the outside is shaded with the same Alternate-fill method when
            // FillUnselectedArea is set; in that case the inside is left unfilled.
            if (!SelectedArea.IsEmpty)
            {
                GPoint p1 = FromLatLngToLocal(SelectedArea.LocationTopLeft);
                GPoint p2 = FromLatLngToLocal(SelectedArea.LocationRightBottom);
                long x1 = p1.X;
                long y1 = p1.Y;
                long x2 = p2.X;
                long y2 = p2.Y;
                if (FillUnselectedArea)
                {
                    using (var path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        PointF[] selectedPoints =
                            {
                        new PointF(x1, y1),
                        new PointF(x1 + (x2 - x1), y1),
                        new PointF(x1 + (x2 - x1), y1 + (y2 - y1)),
                        new PointF(x1, y1 + (y2 - y1)),
                    };
                        path.AddPolygon(selectedPoints);

                        PointF[] pts =
                        {
                        new PointF(0, 0),
                        new PointF(Width, 0),
                        new PointF(Width, Height),
                        new PointF(0, Height),
                    };
                        path.AddPolygon(pts);

                        path.FillMode = FillMode.Alternate;
                        g.FillPath(brushUnselectedAreaFill, path);
                    }
                }

                g.DrawRectangle(SelectionPen, x1, y1, (x2 - x1), (y2 - y1));
                if (!FillUnselectedArea)
                    g.FillRectangle(SelectedAreaFill, x1, y1, (x2 - x1), (y2 - y1));
            }
        }

        /// <summary>
        /// Read by MouseUp in the free mode, so after a drag, move or resize the view zooms to fit
        /// the selection.
        /// </summary>
        public bool ZoomToSelectedArea { get; set; }

        /// <summary>
        /// Picks a scale bar length and draws it. The ground resolution at the given zoom and
        /// latitude feeds candidate lengths from 10 m to 10000 km, tried from shortest up, and the
        /// first whose PixelWidth fits between one and six times into the bar room wins. Example
        /// with 280 px of room: a candidate of 40 px fits 7 times and is skipped, and a later one
        /// of 60 px fits 4 times and is drawn. If none fits, nothing is drawn.
        /// </summary>
        public void DrawScale(Graphics g, int zoom, double lat, int scaleBarHeight, int scaleWidth, int scaleHeight, int scaleLeftPadding, int canvasWidth, int canvasHeight, int padding, Font fontBold, Font fontStandard, int tickLineLength, MapScalePosition position, bool showScaleFactor)
        {
            double groundResolution = MapProvider.Projection.GetGroundResolution(zoom, lat);

            // Each entry pairs a length in metres with a display unit and the value shown per bar,
            // so 1000 m is shown as 1 km. OrderBy sorts them by ScaleInMeters.
            IEnumerable<ScaleBarSettings> orderedDimensions = new List<ScaleBarSettings>()
                {
                    new ScaleBarSettings(10, groundResolution, "m", 10),
                    new ScaleBarSettings(25, groundResolution, "m", 25),
                    new ScaleBarSettings(50, groundResolution, "m", 50),
                    new ScaleBarSettings(100, groundResolution, "m", 100),
                    new ScaleBarSettings(250, groundResolution, "m", 250),
                    new ScaleBarSettings(500, groundResolution, "m", 500),
                    new ScaleBarSettings(1000, groundResolution, "km", 1),
                    new ScaleBarSettings(2000, groundResolution, "km", 2),
                    new ScaleBarSettings(5000, groundResolution, "km", 5),
                    new ScaleBarSettings(10000, groundResolution, "km", 10),
                    new ScaleBarSettings(25000, groundResolution, "km", 25),
                    new ScaleBarSettings(50000, groundResolution, "km", 50),
                    new ScaleBarSettings(100000, groundResolution, "km", 100),
                    new ScaleBarSettings(250000, groundResolution, "km", 250),
                    new ScaleBarSettings(500000, groundResolution, "km", 500),
                    new ScaleBarSettings(1000000, groundResolution, "km", 1000),
                    new ScaleBarSettings(2500000, groundResolution, "km", 2500),
                    new ScaleBarSettings(5000000, groundResolution, "km", 5000),
                    new ScaleBarSettings(10000000, groundResolution, "km", 10000),
                }.OrderBy(x => x.ScaleInMeters);

            int maxBarWidth = scaleWidth - 2 * scaleLeftPadding;

            foreach (ScaleBarSettings setting in orderedDimensions)
            {
                // Candidates with no positive pixel width are skipped, which also keeps the
                // division below from dividing by zero.
                if (setting.PixelWidth <= 0)
                    continue;
                int barCount = maxBarWidth / setting.PixelWidth;

                if (barCount > 0 && barCount <= 6)
                {
                    DrawSpecificScale(g, setting.PixelWidth, maxBarWidth, setting.TotalDimension, setting.Unit, scaleBarHeight, scaleWidth, scaleHeight, canvasWidth, canvasHeight, padding, fontBold, fontStandard, tickLineLength, position, showScaleFactor);
                    break;
                }
            }
        }

        public Pen ScaleRectanglePen
        {
            get { return penScaleOuterRect; }
            set { penScaleOuterRect = value; }
        }

        private Pen penScaleOuterRect;

        /// <summary>
        /// Draws the box, the caption and barCount bars of resLength pixels, alternating in style
        /// and centred in the available width, with a tick and a label at each bar start and one
        /// more at the end. Example: 280 px of room and 60 px bars give 4 bars, 40 px spare and a
        /// 20 px shift, and with 1 km per bar the labels read 0 to 4 km.
        /// </summary>
        private void DrawSpecificScale(Graphics g,
            int resLength,
            int availableWidth,
            int totalDimenson,
            string unit, int scaleBarHeight, int scaleWidth, int scaleHeight, int canvasWidth, int canvasHeight, int padding, Font fontBold, Font fontStandard, int tickLineLength, MapScalePosition scalePos, bool showScaleFactor)
        {
            // draw rectangle area
            Point scaleTopLeft = new Point();
            // The box sits padding pixels from the bottom and from the right edge for BottomRight,
            // and from the left edge otherwise.
            if (scalePos == MapScalePosition.BottomRight)
            {
                scaleTopLeft = new Point(canvasWidth - (scaleWidth + padding), canvasHeight - (scaleHeight + padding));
            }
            else
            {
                scaleTopLeft = new Point(padding, canvasHeight - (scaleHeight + padding));
            }
            Rectangle scaleRec = new Rectangle(scaleTopLeft, new Size(scaleWidth, scaleHeight));
            g.FillRectangle(brushCustomScaleBackColor, scaleRec);
            g.DrawRectangle(penScaleOuterRect, scaleRec);

            SizeF s = new SizeF();
            Point scaleRecPnt = new Point();

            string sScale = "Maßstab";
            // The paint passes false, so the ratio from ScaleFactor is appended only when a caller
            // passes true.
            if (showScaleFactor)
            {
                sScale = sScale + string.Format(" 1 : {0:N0}", ScaleFactor);
            }
            s = g.MeasureString(sScale, fontBold);
            scaleRecPnt = new Point(scaleTopLeft.X + (scaleRec.Width - (int)s.Width) / 2, scaleTopLeft.Y + 3);
            g.DrawString(sScale, fontBold, penScaleOuterRect.Brush, scaleRecPnt);

            // Bars start padding pixels in from the box edge and three bar heights below the
            // caption's top.
            scaleRecPnt = new Point(scaleTopLeft.X + padding, scaleRecPnt.Y + (3 * scaleBarHeight));

            int barCount = availableWidth / resLength;
            Size barSize = new Size(resLength, scaleBarHeight);
            scaleRecPnt.X += (availableWidth - (resLength * barCount)) / 2;

            for (int i = 0; i < barCount; i++)
            {
                Rectangle barRectangle = new Rectangle(scaleRecPnt, barSize);

                // Even bars are filled and odd ones outlined, which gives alternating bars; each
                // label is centred on its tick above the bar.
                if (i % 2 == 0)
                    g.FillRectangle(penScaleOuterRect.Brush, barRectangle);
                else
                    g.DrawRectangle(penScaleOuterRect, barRectangle);

                // tick
                g.DrawLine(penScaleOuterRect, scaleRecPnt, new Point(scaleRecPnt.X, scaleRecPnt.Y - tickLineLength));
                // Labels count up in bar steps, so bar i starts at i times the value per bar.
                int dim = i * totalDimenson;
                s = g.MeasureString(dim.ToString() + " " + unit, fontStandard);

                g.DrawString(dim.ToString() + " " + unit, fontStandard, penScaleOuterRect.Brush, new Point(scaleRecPnt.X - ((int)s.Width) / 2, scaleRecPnt.Y - (tickLineLength + (int)s.Height)));

                scaleRecPnt = new Point(scaleRecPnt.X + resLength, scaleRecPnt.Y);
            }
            // also draw the last tick
            g.DrawLine(penScaleOuterRect, scaleRecPnt, new Point(scaleRecPnt.X, scaleRecPnt.Y - tickLineLength));
            int maxDim = barCount * totalDimenson;

            s = g.MeasureString(maxDim.ToString() + " " + unit, fontStandard);
            g.DrawString(maxDim.ToString() + " " + unit, fontStandard, penScaleOuterRect.Brush, new Point(scaleRecPnt.X - ((int)s.Width) / 2, scaleRecPnt.Y - (tickLineLength + (int)s.Height)));
        }

        /// <summary>
        /// An exact vertex match counts as inside without any projection. Otherwise the point is
        /// projected to local pixels of the current view and tested against the polygon's local
        /// shape, so the answer depends on the view's zoom and on those local points being up to
        /// date.
        /// </summary>
        public bool IsPointInsidePolygon(GMapPolygonEnhanced polygon, PointLatLng point)
        {
            if (polygon.Points.Contains(point)) { return true; }

            GPoint pOffsetValue = this.GetRenderOffset();
            GPoint p = FromLatLngToLocal(point);
            p.OffsetNegative(pOffsetValue);

            return polygon.IsInsideLocal(p);
        }

        #region Designer-Code

        /// <summary>
        /// Designer layout that adds two labels anchored to the bottom-left corner of the control
        /// and hooks the link label's click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBasemap = new System.Windows.Forms.LinkLabel();
            this.lblBasemapHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBasemap
            // 
            this.lblBasemap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBasemap.AutoSize = true;
            this.lblBasemap.BackColor = System.Drawing.Color.Transparent;
            this.lblBasemap.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblBasemap.Location = new System.Drawing.Point(68, 432);
            this.lblBasemap.Name = "lblBasemap";
            this.lblBasemap.Size = new System.Drawing.Size(62, 13);
            this.lblBasemap.TabIndex = 0;
            this.lblBasemap.TabStop = true;
            this.lblBasemap.Text = "basemap.at";
            this.lblBasemap.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBasemap_LinkClicked);
            // 
            // lblBasemapHeader
            // 
            this.lblBasemapHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBasemapHeader.AutoSize = true;
            this.lblBasemapHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblBasemapHeader.Location = new System.Drawing.Point(4, 432);
            this.lblBasemapHeader.Name = "lblBasemapHeader";
            this.lblBasemapHeader.Size = new System.Drawing.Size(67, 13);
            this.lblBasemapHeader.TabIndex = 1;
            this.lblBasemapHeader.Text = "Datenquelle:";
            // 
            // Map
            // 
            this.Controls.Add(this.lblBasemapHeader);
            this.Controls.Add(this.lblBasemap);
            this.Name = "Map";
            this.Size = new System.Drawing.Size(619, 448);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Opens the link label's web address through Process.Start. Any exception from starting it
        /// is caught and ignored, so the click never throws.
        /// </summary>
        private void lblBasemap_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.basemap.at");
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
