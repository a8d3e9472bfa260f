// Stands in for MigraDoc's document object model (MigraDoc.DocumentObjectModel): the font description,
// the unit value and the unit kinds that TalviNo.TextMeasurement reads.
namespace MigraDoc.DocumentObjectModel
{
    public enum UnitType { Point, Centimeter, Inch, Millimeter, Pica }

    /// <summary>A length, held in points.</summary>
    public struct Unit
    {
        public Unit(double point) { Point = point; }

        public double Point { get; }

        public static implicit operator Unit(double point) => new Unit(point);
    }

    public class Font
    {
        public string Name { get; set; }
        public Unit Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
    }
}
