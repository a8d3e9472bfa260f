// Stand-in for the row, cell, column and header elements of the DotNetBar SuperGrid
// (DevComponents.DotNetBar.SuperGrid): façade objects over the bound list items that SuperGridControl paints.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public abstract class GridElement
    {
        /// <summary>The panel the element belongs to (a panel is its own).</summary>
        public GridPanel GridPanel { get; internal set; }
    }

    public abstract class GridContainer : GridElement
    {
        public virtual bool Expanded { get; set; }
    }

    /// <summary>One bound list item of a panel, with its nested panels (one per child relation).</summary>
    public class GridRow : GridContainer
    {
        bool selected, expanded;
        List<GridPanel> children;

        internal GridRow(GridPanel panel, object item) { GridPanel = panel; DataItem = item; Cells = new GridCellCollection(this); }

        public object DataItem { get; }
        public GridCellCollection Cells { get; }
        public int Index => GridPanel.Rows.IndexOf(this);

        public bool IsSelected
        {
            get { return selected; }
            set
            {
                selected = value;
                // The selected row of a panel bound to a BindingSource is its current item.
                if (value && GridPanel.List is BindingSource bs && bs.Position != Index) bs.Position = Index;
                GridPanel.Grid?.Invalidate();
            }
        }

        /// <summary>Expanding raises BeforeExpand first; a cancelled expand leaves the row closed.</summary>
        public override bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value && !expanded && GridPanel.Grid != null)
                {
                    var e = new GridBeforeExpandEventArgs(this);
                    GridPanel.Grid.OnBeforeExpand(e);
                    if (e.Cancel) return;
                }
                expanded = value;
                GridPanel.Grid?.Invalidate();
            }
        }

        public GridPanel FindGridPanel(string name) => ChildPanels.FirstOrDefault(p => p.Name == name);

        /// <summary>The nested panels, made on first use from the child relations of a DataRowView item.</summary>
        internal List<GridPanel> ChildPanels
        {
            get
            {
                if (children != null) return children;
                children = new List<GridPanel>();
                if (DataItem is DataRowView drv)
                    foreach (DataRelation rel in drv.Row.Table.ChildRelations)
                    {
                        var p = new GridPanel { Name = rel.ChildTable.TableName, Grid = GridPanel.Grid, ParentRow = this,
                            ReadOnly = GridPanel.ReadOnly, ShowTreeButtons = GridPanel.ShowTreeButtons, ShowTreeLines = GridPanel.ShowTreeLines };
                        var e = new GridDataBindingStartEventArgs(p, rel.ChildTable.TableName);
                        GridPanel.Grid?.OnDataBindingStart(e);
                        if (e.Cancel) continue;
                        p.DataSource = drv.CreateChildView(rel);
                        children.Add(p);
                    }
                return children;
            }
        }
    }

    public class GridCellCollection
    {
        readonly GridRow row;
        readonly Dictionary<GridColumn, GridCell> cells = new Dictionary<GridColumn, GridCell>();
        internal GridCellCollection(GridRow row) { this.row = row; }

        public GridCell this[int index] => this[row.GridPanel.Columns[index]];
        public GridCell this[string name] => this[row.GridPanel.Columns[name]];

        internal GridCell this[GridColumn col]
        {
            get
            {
                if (!cells.TryGetValue(col, out var c)) cells[col] = c = new GridCell(row, col);
                return c;
            }
        }
    }

    public class GridCell : GridElement
    {
        Type editorType;
        internal GridCell(GridRow row, GridColumn col) { GridRow = row; GridColumn = col; GridPanel = row.GridPanel; }

        public GridRow GridRow { get; }
        public GridColumn GridColumn { get; }

        PropertyDescriptor Property => GridPanel.Properties?.Find(GridColumn.DataPropertyName ?? GridColumn.Name ?? "", true);
        internal Type ValueType => Property?.PropertyType ?? typeof(object);
        internal bool IsReadOnly => GridPanel.ReadOnly || GridColumn.ReadOnly;

        /// <summary>The bound value; null is written to a DataRowView as DBNull, and the row's edit is ended.</summary>
        public object Value
        {
            get { return Property?.GetValue(GridRow.DataItem); }
            set
            {
                Property?.SetValue(GridRow.DataItem, value ?? (GridRow.DataItem is DataRowView ? DBNull.Value : null));
                (GridRow.DataItem as IEditableObject)?.EndEdit();
                GridPanel.Grid?.Invalidate();
            }
        }

        /// <summary>The editor of this cell; null means the column's.</summary>
        public Type EditorType
        {
            get { return editorType; }
            set { editorType = value; GridPanel.Grid?.Invalidate(); }
        }

        internal Type EffectiveEditorType => editorType ?? GridColumn.EditorType ?? typeof(GridTextBoxXEditControl);

        public void BeginEdit(bool selectAll, EventArgs e) => GridPanel.Grid?.BeginEdit(this, selectAll);

        public CellVisualStyle GetEffectiveStyle() => GridPanel.Grid.CellStyleOf(this, null);
    }

    public class GridColumn : GridElement
    {
        public string Name { get; set; }
        public string DataPropertyName { get; set; }
        public string HeaderText { get; set; }
        public int Width { get; set; } = 100;
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public Type EditorType { get; set; }
        public bool ReadOnly { get; set; }
        public bool Visible { get; set; } = true;
        public VisualStyles HeaderStyles { get; } = new VisualStyles();
        public VisualStyles CellStyles { get; } = new VisualStyles();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridPanel panel;
        internal GridColumnCollection(GridPanel panel) { this.panel = panel; }

        public GridColumn this[string name] => this.FirstOrDefault(c => c.Name == name);

        protected override void InsertItem(int index, GridColumn item)
        {
            item.GridPanel = panel;
            base.InsertItem(index, item);
            panel.Grid?.Invalidate();
        }
    }

    /// <summary>A caption spanning the columns StartDisplayIndex..EndDisplayIndex above their headers.</summary>
    public class ColumnGroupHeader
    {
        public string HeaderText { get; set; }
        public int MinRowHeight { get; set; }
        public int StartDisplayIndex { get; set; }
        public int EndDisplayIndex { get; set; }
    }

    public class GridCaption
    {
        public string Text { get; set; }
        public int RowHeight { get; set; } = 24;
    }

    public class GridColumnHeader
    {
        /// <summary>
        /// The grid never reads this flag, so clicking a column header selects nothing in this
        /// stub, whereas in SuperGrid a header click can select the column.
        /// </summary>
        public bool AllowSelection { get; set; } = true;
        public int RowHeight { get; set; } = 24;
        public List<ColumnGroupHeader> GroupHeaders { get; } = new List<ColumnGroupHeader>();
    }
}
