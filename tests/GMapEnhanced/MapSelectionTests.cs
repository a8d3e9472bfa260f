using System;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using GMapEnhanced;
using Xunit;
using static AsDim.Tests.MapTestKit;

namespace AsDim.Tests
{
    public class MapSelectionTests
    {
        static void AssertPx(Point expected, Point actual, int tol = 2)
        {
            Assert.InRange(actual.X, expected.X - tol, expected.X + tol);
            Assert.InRange(actual.Y, expected.Y - tol, expected.Y + tol);
        }

        [Fact]
        public void PdfSelection_DrawMoveResizeAndScale_GivePrintAreaAndSelectionChanged()
        {
            Map map = NewMap();
            map.AllowPDFSelection = true;
            map.SelectionFormat = SelectionPageFormat.A4;
            map.SelectionOrientation = SelectionPageOrientation.Landscape;
            map.FillUnselectedArea = true;
            int changed = 0;
            map.OnSelectionChanged += () => changed++;

            // First drag: the page keeps the A4 ratio, 283 px wide gives 200 px high (landscape).
            Drag(map, new Point(100, 100), new Point(383, 180));
            AssertPx(new Point(100, 100), Px(map, map.SelectedArea.LocationTopLeft));
            AssertPx(new Point(383, 300), Px(map, map.SelectedArea.LocationRightBottom));

            int before = changed;
            Bitmap bmp = Render(map);
            Assert.Equal(before + 1, changed);
            // Print area inside the 1.5 / 2.5 cm margins at 283 px / 29.7 cm.
            AssertPx(new Point(114, 123), Px(map, map.SelectedPDFArea.LocationTopLeft));
            AssertPx(new Point(369, 286), Px(map, map.SelectedPDFArea.LocationRightBottom));
            Assert.Equal(new SizeF(26.7f, 17f), map.PDFSelectionSizeInCm);
            // ScaleFactor follows the print area: its width on the ground over 26.7 cm.
            double expectedScale = (369 - 114) * MetresPerPixel(map) * 100 / 26.7;
            Assert.InRange(map.ScaleFactor, expectedScale - 150, expectedScale + 150);
            // Outside the page dimmed grey, inside tinted blue.
            Color outside = bmp.GetPixel(50, 50), inside = bmp.GetPixel(200, 200);
            Assert.True(outside.R == outside.G && outside.G == outside.B && outside.R < 235, outside.ToString());
            Assert.True(inside.B > inside.R + 10, inside.ToString());

            // Move: press inside, drag by (50, 30).
            Move(map, 200, 200);
            Drag(map, new Point(200, 200), new Point(250, 230));
            AssertPx(new Point(150, 130), Px(map, map.SelectedArea.LocationTopLeft));
            AssertPx(new Point(433, 330), Px(map, map.SelectedArea.LocationRightBottom));

            // Resize at the bottom-right corner: the ratio is kept about the top-left corner.
            Move(map, 433, 330);
            Drag(map, new Point(433, 330), new Point(533, 330));
            AssertPx(new Point(150, 130), Px(map, map.SelectedArea.LocationTopLeft));
            AssertPx(new Point(533, 400), Px(map, map.SelectedArea.LocationRightBottom), 3);

            // Panning with the right button leaves the page where it is on the ground.
            RectLatLng page = map.SelectedArea;
            Move(map, 20, 20);
            Drag(map, MouseButtons.Right, new Point(20, 20), new Point(60, 40));
            Assert.Equal(page, map.SelectedArea);

            // Halving the scale denominator halves the page.
            Render(map);
            map.ScaleFactor = map.ScaleFactor / 2;
            Assert.Equal(page.WidthLng / 2, map.SelectedArea.WidthLng, 9);
            Assert.True(changed > before + 1);
        }

        [Fact]
        public void FreeSelection_DragDrawsRectangleAndZoomsToIt()
        {
            Map map = NewMap();
            map.LeftMouseSelection = true;
            map.ZoomToSelectedArea = true;
            int changed = 0;
            map.OnSelectionChanged += () => changed++;

            Down(map, 100, 100);
            Move(map, 250, 180, MouseButtons.Left);
            AssertPx(new Point(100, 100), Px(map, map.SelectedArea.LocationTopLeft), 1);
            AssertPx(new Point(250, 180), Px(map, map.SelectedArea.LocationRightBottom), 1);
            Assert.Equal(1, changed);
            Color inside = Render(map).GetPixel(175, 140);
            Assert.True(inside.B > inside.R + 10, inside.ToString());

            // Release: 150 x 80 px at zoom 14 fits 600 x 400 at zoom 16, centred.
            Up(map, 250, 180);
            Assert.Equal(16, map.Zoom);
            RectLatLng a = map.SelectedArea;
            AssertPx(new Point(300, 200), Px(map, new PointLatLng(a.Lat - a.HeightLat / 2, a.Lng + a.WidthLng / 2)));
        }
    }
}
