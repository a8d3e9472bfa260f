namespace GMapEnhanced
{
    /// <summary>
    /// Where the tooltip of a route or polygon is anchored.
    /// </summary>
    public enum TooltipPositionMode
    {
        MouseEnterPoint,
        CenterPath,
        PolygonCenter
    }

    /// <summary>
    /// Where the tooltip of an offset bar part is anchored: the mouse entry point or the part's
    /// path centre.
    /// </summary>
    public enum TooltipPositions
    {
        MouseEnterPoint,
        LeftMiddle
    }

    public enum MarkerType
    {
        None
    }

    public enum ResizeHandleAreaType
    {
        StartArea,
        EndArea
    }

    public enum MapScalePosition
    {
        BottomLeft,
        BottomRight
    }

    public enum SelectionPageFormat
    {
        A4,
        A3,
        A2,
        A1,
        A0,
        Custom,
        None
    }

    public enum SelectionPageOrientation
    {
        Landscape,
        Portrait
    }

    /// <summary>
    /// The handle of the selection rectangle under the mouse.
    /// </summary>
    public enum SelectionSizeMode
    {
        None,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Top,
        Right,
        Bottom,
        Left
    }

    /// <summary>
    /// One candidate segment of the custom scale bar: its ground length, its length in pixels at
    /// the given ground resolution (metres per pixel) and the label value in the unit.
    /// </summary>
    public class ScaleBarSettings
    {
        public int ScaleInMeters { get; }
        public int PixelWidth { get; }
        public string Unit { get; }
        public int TotalDimension { get; }

        public ScaleBarSettings(int scaleInMeters, double groundResolution, string unit, int totalDimension)
        {
            ScaleInMeters = scaleInMeters;
            PixelWidth = (int)(scaleInMeters / groundResolution);
            Unit = unit;
            TotalDimension = totalDimension;
        }
    }

    public struct PointDouble
    {
        public double X;
        public double Y;
    }
}
