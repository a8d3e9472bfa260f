using System;
using System.Collections.Generic;
using System.Drawing;
using GMapEnhanced;
using Xunit;
using static AsDim.Tests.MapTestKit;

namespace AsDim.Tests
{
    public class MapMeasureScaleTests
    {
        [Fact]
        public void CtrlClick_MeasuresAlongARedLine_PlainClickHidesIt()
        {
            Map map = NewMap();
            map.AllowMeasuring = true;

            WithCtrl(() => Click(map, 100, 200));
            Assert.True(map.IsMeasuring);
            Move(map, 400, 200);

            // The start marker's tooltip carries the distance: 300 px on the ground.
            string text = map.TopOverlay.Markers[0].ToolTipText;
            Assert.StartsWith("Distanz: ", text);
            Assert.EndsWith(" km", text);
            double km = double.Parse(text.Split(' ')[1]);
            Assert.InRange(km, 300 * MetresPerPixel(map) / 1000 * 0.99, 300 * MetresPerPixel(map) / 1000 * 1.01);
            Assert.True(Near(Render(map).GetPixel(250, 200), Color.Red, 60));

            // A second Ctrl+click fixes the end; the line stays until a plain click.
            WithCtrl(() => Click(map, 400, 200));
            Assert.False(map.IsMeasuring);
            Move(map, 500, 300);
            Assert.Equal(text, map.TopOverlay.Markers[0].ToolTipText);
            Assert.True(map.MeasureLineVisible);
            Click(map, 300, 300);
            Assert.False(map.MeasureLineVisible);
            Assert.False(Near(Render(map).GetPixel(250, 200), Color.Red, 60));
        }

        [Fact]
        public void CustomScale_DrawsSegmentsThatFitTheBoxAtBottomRight()
        {
            Map map = NewMap();
            map.ShowCustomScale = true;
            Bitmap bmp = Render(map);

            // The 300 x 50 box sits 10 px from the bottom-right corner; nothing at bottom-left.
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(15, 345).ToArgb());
            Color box = bmp.GetPixel(295, 345);
            Assert.True(box.B > box.R + 30, box.ToString());

            // The first ground length (10, 25, 50, 100, 250, 500 m ...) giving at most 6 segments
            // in the 280 px bar; filled and open segments alternate on the bar row.
            double res = MetresPerPixel(map);
            int seg = 0;
            foreach (int m in new[] { 10, 25, 50, 100, 250, 500, 1000, 2000 })
            {
                seg = (int)(m / res);
                if (seg > 0 && 280 / seg <= 6) break;
            }
            var runs = new List<int>();
            int run = 0;
            for (int x = 295; x < 585; x++)
            {
                if (Near(bmp.GetPixel(x, 378), Color.FromArgb(20, 65, 140))) run++;
                else if (run > 0) { runs.Add(run); run = 0; }
            }
            Assert.Equal((280 / seg + 1) / 2, runs.Count);
            Assert.All(runs, r => Assert.InRange(r, seg - 1, seg + 2));
        }
    }
}
