// Stand-in for the style types of the DotNetBar SuperGrid (DevComponents.DotNetBar.SuperGrid.Style):
// the values the grid paints a row, cell, header or caption with.
using System.Drawing;

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    /// <summary>Which state of an element a style is asked for.</summary>
    public enum StyleType { Default, MouseOver, Selected, ReadOnly, ReadOnlyMouseOver, ReadOnlySelected }

    public enum Alignment { NotSet, MiddleLeft, MiddleCenter, MiddleRight }

    public enum Tbool { NotSet, True, False }

    public class Background
    {
        public Color Color1 { get; set; }
    }

    public class RowVisualStyle
    {
        public Background Background { get; } = new Background();
    }

    public class CellVisualStyle
    {
        public Background Background { get; } = new Background();
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public Alignment Alignment { get; set; }
        public Tbool AllowWrap { get; set; }
    }

    /// <summary>The styles of one kind of element; only the default state is kept.</summary>
    public class VisualStyles
    {
        public CellVisualStyle Default { get; } = new CellVisualStyle();
    }

    public class DefaultVisualStyles
    {
        public VisualStyles CaptionStyles { get; } = new VisualStyles();
    }

    /// <summary>Colours of the filter expression editor (the grid has no filter row; kept only).</summary>
    public class FilterExprColors
    {
        public Color SysFunction { get; set; }
    }
}
