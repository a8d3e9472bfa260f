// Stand-in for the GridPanel of the DotNetBar SuperGrid (DevComponents.DotNetBar.SuperGrid): a table of rows bound
// to a list (DataTable, DataView, BindingSource), used as the grid's primary panel and as nested child panels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class GridPanel : GridContainer
    {
        object dataSource;
        string dataMember;
        int updating;

        public GridPanel() { GridPanel = this; Columns = new GridColumnCollection(this); }

        internal SuperGridControl Grid;
        internal GridRow ParentRow;
        internal IList List;
        internal PropertyDescriptorCollection Properties;

        public string Name { get; set; }
        public GridColumnCollection Columns { get; }
        public List<GridRow> Rows { get; } = new List<GridRow>();
        public GridCaption Caption { get; } = new GridCaption();
        public GridColumnHeader ColumnHeader { get; } = new GridColumnHeader();

        public bool AutoGenerateColumns { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool MultiSelect { get; set; } = true;
        /// <summary>
        /// Only whole rows are ever selected in this stub, whatever this is set to, whereas
        /// SuperGrid selects single cells when it is Cell.
        /// </summary>
        public SelectionGranularity SelectionGranularity { get; set; }
        public RelativeSelection InitialSelection { get; set; }
        /// <summary>
        /// This flag is kept only: the stub never gives a panel a row-header column, whereas
        /// SuperGrid draws one when it is true.
        /// </summary>
        public bool ShowRowHeaders { get; set; } = true;
        public bool ShowTreeButtons { get; set; }
        /// <summary>
        /// This flag is kept only: no tree lines are drawn in this stub, whereas SuperGrid draws
        /// lines linking nested rows when it is set.
        /// </summary>
        public bool ShowTreeLines { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public int DefaultRowHeight { get; set; } = 22;
        public ColumnHeaderClickBehavior ColumnHeaderClickBehavior { get; set; }
        public ColumnHeaderClickBehavior ColumnGroupHeaderClickBehavior { get; set; }

        public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value; Bind(); } }

        public int SelectedRowCount => Rows.Count(r => r.IsSelected);
        public List<GridElement> GetSelectedRows() => Rows.Where(r => r.IsSelected).Cast<GridElement>().ToList();
        public void ClearSelectedRows() { foreach (var r in Rows) r.IsSelected = false; }

        /// <summary>Holds the rows as they are while the bound data is changed; EndDataUpdate reads them anew.</summary>
        public void BeginDataUpdate() => updating++;
        public void EndDataUpdate() { if (--updating <= 0) { updating = 0; LoadRows(); } }

        /// <summary>Copies the selected rows' visible cells as text lines, the values split by <paramref name="separator"/>.</summary>
        public void CopySelectedCellsToClipboard(bool includeColumnHeaders, bool includeRowHeaders, char separator, bool quoteValues, bool visibleOnly)
        {
            // includeRowHeaders is ignored in this stub, so no row-header text is copied, whereas
            // SuperGrid can add it to each copied line.
            var cols = Columns.Where(c => c.Visible || !visibleOnly).ToList();
            var lines = Rows.Where(r => r.IsSelected).Select(r => string.Join(separator.ToString(), cols.Select(c => Text(r.Cells[c], quoteValues)))).ToList();
            if (includeColumnHeaders) lines.Insert(0, string.Join(separator.ToString(), cols.Select(c => c.HeaderText ?? c.Name)));
            Clipboard.SetText(string.Join(Environment.NewLine, lines));
        }

        static string Text(GridCell c, bool quote)
        {
            var s = Convert.ToString(c.Value);
            return quote ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }

        void Bind()
        {
            if (List is IBindingList old) old.ListChanged -= List_ListChanged;
            if (List is BindingSource oldBs) oldBs.PositionChanged -= BindingSource_PositionChanged;
            List = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
            Properties = List == null ? null : ListBindingHelper.GetListItemProperties(List);
            if (List is IBindingList bl) bl.ListChanged += List_ListChanged;
            if (List is BindingSource bs) bs.PositionChanged += BindingSource_PositionChanged;
            LoadRows();
        }

        /// <summary>Makes the rows from the list; generated columns are added for properties no column shows yet.</summary>
        void LoadRows()
        {
            Grid?.Reloading(this);
            Rows.Clear();
            if (List != null)
            {
                if (AutoGenerateColumns)
                    foreach (PropertyDescriptor pd in Properties)
                        if (!typeof(IBindingList).IsAssignableFrom(pd.PropertyType) && !Columns.Any(c => (c.DataPropertyName ?? c.Name) == pd.Name))
                            Columns.Add(new GridColumn { Name = pd.Name, DataPropertyName = pd.Name, HeaderText = pd.DisplayName });
                foreach (var item in List) Rows.Add(new GridRow(this, item));
                if (List is BindingSource bs && bs.Position >= 0 && bs.Position < Rows.Count && InitialSelection == RelativeSelection.Row)
                    Rows[bs.Position].IsSelected = true;
            }
            Grid?.Invalidate();
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (updating > 0) return;
            if (e.ListChangedType == ListChangedType.ItemChanged) Grid?.Invalidate();
            else if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted
                || e.ListChangedType == ListChangedType.ItemMoved) LoadRows();
            else Bind();
        }

        void BindingSource_PositionChanged(object sender, EventArgs e)
        {
            int pos = ((BindingSource)List).Position;
            if (updating > 0 || pos < 0 || pos >= Rows.Count || Rows[pos].IsSelected) return;
            ClearSelectedRows();
            Rows[pos].IsSelected = true;
        }
    }
}
