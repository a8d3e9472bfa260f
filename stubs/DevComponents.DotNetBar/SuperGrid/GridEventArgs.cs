// Stand-in for the enums and event arguments of the DotNetBar SuperGrid (DevComponents.DotNetBar.SuperGrid).
using System;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>NotSet takes the width as it is; Fill shares the free width of the panel among Fill columns.</summary>
    public enum ColumnAutoSizeMode { NotSet, None, Fill }

    /// <summary>Clicking a header never sorts here; the value is kept only.</summary>
    public enum ColumnHeaderClickBehavior { NotSet, NormalSelect }

    public enum RelativeSelection { None, Row }

    public enum SelectionGranularity { Cell, Row }

    [Flags]
    public enum RenderParts { Nothing = 0, Background = 1, Content = 2 }

    /// <summary>Raised before a nested panel is bound to a child relation; Cancel leaves the panel out.</summary>
    public class GridDataBindingStartEventArgs : CancelEventArgs
    {
        public GridDataBindingStartEventArgs(GridPanel panel, string tableName) { GridPanel = panel; TableName = tableName; }
        public GridPanel GridPanel { get; }
        public string TableName { get; }
    }

    public class GridGetRowStyleEventArgs : EventArgs
    {
        public GridGetRowStyleEventArgs(GridPanel panel, GridContainer row, StyleType type, RowVisualStyle style)
        { GridPanel = panel; GridRow = row; StyleType = type; Style = style; }
        public GridPanel GridPanel { get; }
        public GridContainer GridRow { get; }
        public StyleType StyleType { get; }
        public RowVisualStyle Style { get; }
    }

    public class GridGetCellStyleEventArgs : EventArgs
    {
        public GridGetCellStyleEventArgs(GridPanel panel, GridCell cell, StyleType type, CellVisualStyle style)
        { GridPanel = panel; GridCell = cell; StyleType = type; Style = style; }
        public GridPanel GridPanel { get; }
        public GridCell GridCell { get; }
        public StyleType StyleType { get; }
        public CellVisualStyle Style { get; }
    }

    /// <summary>Raised before each part of a cell is painted; Cancel skips the grid's own painting of that part.</summary>
    public class GridPreRenderCellEventArgs : CancelEventArgs
    {
        public GridPreRenderCellEventArgs(Graphics g, GridCell cell, RenderParts parts, Rectangle bounds)
        { Graphics = g; GridCell = cell; RenderParts = parts; Bounds = bounds; }
        public GridPanel GridPanel => GridCell.GridPanel;
        public GridCell GridCell { get; }
        public RenderParts RenderParts { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }

    public class GridBeforeExpandEventArgs : CancelEventArgs
    {
        public GridBeforeExpandEventArgs(GridContainer container) { GridContainer = container; }
        public GridPanel GridPanel => GridContainer.GridPanel;
        public GridContainer GridContainer { get; }
    }
}
