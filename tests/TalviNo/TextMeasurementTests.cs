/*
 * Checks that TextMeasurement measures a string in points, converts the size into the other
 * MigraDoc units and rejects a null text or an unknown unit; when no font resolver is set, it
 * installs one that serves DejaVu Sans.
 */
using System;
using System.ComponentModel;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using TalviNo;
using Xunit;
using MigraFont = MigraDoc.DocumentObjectModel.Font;
using UnitType = MigraDoc.DocumentObjectModel.UnitType;

namespace AsDim.Tests
{
    public class TextMeasurementTests
    {
        /// <summary>What a caller of TextMeasurement hands PDFsharp on Linux: every face read from DejaVu Sans.</summary>
        class DejaVuResolver : IFontResolver
        {
            /// <summary>
            /// Every family and style maps to the one face name DejaVuSans, and GetFont returns the
            /// same file for it, so bold and italic requests also get the regular face.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo("DejaVuSans");
            public byte[] GetFont(string faceName) => File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf");
        }

        [Fact]
        public void MeasureStringGivesTheSizeInEachUnitAndRejectsBadArguments()
        {
            // The resolver is global to PDFsharp, so one that is already set is kept.
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new DejaVuResolver();
            var tm = new TextMeasurement(new MigraFont { Name = "DejaVu Sans", Size = 12 });

            XSize pt = tm.MeasureString("Schichtdicke");
            // The bounds are loose because exact widths depend on the font file.
            Assert.True(pt.Width > 40 && pt.Width < 150, "width " + pt.Width);
            Assert.True(pt.Height > 10 && pt.Height < 20, "height " + pt.Height);
            Assert.Equal(pt, tm.MeasureString("Schichtdicke", UnitType.Point));
            // 72 points make an inch and 12 make a pica, so a 72 pt width is 1 in, 6 pc and 2.54
            // cm; the centimetre and millimetre results are compared to 4 decimal places.
            Assert.Equal(pt.Width / 72, tm.MeasureString("Schichtdicke", UnitType.Inch).Width, 6);
            Assert.Equal(pt.Width / 12, tm.MeasureString("Schichtdicke", UnitType.Pica).Width, 6);
            Assert.Equal(pt.Width * 2.54 / 72, tm.MeasureString("Schichtdicke", UnitType.Centimeter).Width, 4);
            Assert.Equal(pt.Height * 25.4 / 72, tm.MeasureString("Schichtdicke", UnitType.Millimeter).Height, 4);

            // A null text and a value outside UnitType are each expected to throw their own
            // exception type.
            Assert.Throws<ArgumentNullException>(() => tm.MeasureString(null, UnitType.Point));
            Assert.Throws<InvalidEnumArgumentException>(() => tm.MeasureString("x", (UnitType)99));
        }
    }
}
