// Stand-in for the SuperGridControl of the DotNetBar SuperGrid (DevComponents.DotNetBar.SuperGrid): a scrolling
// control that paints its PrimaryGrid (caption, group headers, column headers, rows) and the nested panels of
// expanded rows, raises the style and render events while painting, selects rows and edits a cell by placing an
// instance of the cell's editor type over it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class SuperGridControl : UserControl
    {
        const int TreeWidth = 16;
        static readonly Color SelectedColor = Color.FromArgb(204, 228, 247), HotColor = Color.FromArgb(229, 241, 251),
            LineColor = Color.FromArgb(218, 220, 224), HeaderColor = Color.FromArgb(240, 240, 240);

        /// <summary>One painted line: a panel's caption, group header or column header line, or a row.</summary>
        class Line { public GridPanel Panel; public GridRow Row; public int Kind, Y, Height; }
        const int CaptionLine = 0, GroupLine = 1, HeaderLine = 2, RowLine = 3;
        /// <summary>Where a panel's lines start (Indent), its columns' left edges and widths, and its right edge.</summary>
        class PanelLayout { public int Indent, Left, Right; public int[] X, W; }

        readonly List<Line> lines = new List<Line>();
        readonly Dictionary<GridPanel, PanelLayout> layouts = new Dictionary<GridPanel, PanelLayout>();
        readonly Dictionary<Type, IGridEditor> renderers = new Dictionary<Type, IGridEditor>();
        IGridEditor editor;
        GridCell activeCell;
        GridRow hotRow, anchorRow;

        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel { Grid = this };
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
            BackColor = Color.White;
        }

        public GridPanel PrimaryGrid { get; }
        public DefaultVisualStyles DefaultVisualStyles { get; } = new DefaultVisualStyles();
        public FilterExprColors FilterExprColors { get; } = new FilterExprColors();
        /// <summary>
        /// The key is only stored in this stub and nothing checks it, whereas DotNetBar controls
        /// read their LicenseKey for licensing.
        /// </summary>
        public string LicenseKey { get; set; }
        /// <summary>
        /// The stub never reads this flag, so it adds no touch handling, whereas in SuperGrid it
        /// turns on touch scrolling.
        /// </summary>
        public bool TouchEnabled { get; set; }

        public event EventHandler<GridDataBindingStartEventArgs> DataBindingStart;
        public event EventHandler<GridGetRowStyleEventArgs> GetRowStyle;
        public event EventHandler<GridGetCellStyleEventArgs> GetCellStyle;
        public event EventHandler<GridPreRenderCellEventArgs> PreRenderCell;
        public event EventHandler<GridBeforeExpandEventArgs> BeforeExpand;

        internal void OnDataBindingStart(GridDataBindingStartEventArgs e) => DataBindingStart?.Invoke(this, e);
        internal void OnBeforeExpand(GridBeforeExpandEventArgs e) => BeforeExpand?.Invoke(this, e);

        // ---- layout ----

        void LayoutGrid()
        {
            lines.Clear();
            layouts.Clear();
            int y = 0, width = 0;
            LayoutPanel(PrimaryGrid, 0, ref y, ref width);
            AutoScrollMinSize = new Size(width, y);
        }

        void LayoutPanel(GridPanel p, int indent, ref int y, ref int width)
        {
            var L = new PanelLayout { Indent = indent, Left = indent + (p.ShowTreeButtons ? TreeWidth : 0),
                X = new int[p.Columns.Count], W = new int[p.Columns.Count] };
            var shown = p.Columns.Where(c => c.Visible).ToList();
            int fill = shown.Where(c => c.AutoSizeMode == ColumnAutoSizeMode.Fill).Sum(c => c.Width);
            int free = ClientSize.Width - L.Left - shown.Where(c => c.AutoSizeMode != ColumnAutoSizeMode.Fill).Sum(c => c.Width);
            int x = L.Left;
            for (int i = 0; i < p.Columns.Count; i++)
            {
                var c = p.Columns[i];
                L.X[i] = x;
                L.W[i] = !c.Visible ? 0 : c.AutoSizeMode == ColumnAutoSizeMode.Fill ? Math.Max(c.Width, free * c.Width / fill) : c.Width;
                x += L.W[i];
            }
            L.Right = x;
            layouts[p] = L;
            width = Math.Max(width, x);
            if (!string.IsNullOrEmpty(p.Caption.Text)) AddLine(p, null, CaptionLine, p.Caption.RowHeight, ref y);
            if (p.ColumnHeader.GroupHeaders.Count > 0) AddLine(p, null, GroupLine, p.ColumnHeader.GroupHeaders.Max(h => Math.Max(h.MinRowHeight, 20)), ref y);
            AddLine(p, null, HeaderLine, p.ColumnHeader.RowHeight, ref y);
            foreach (var row in p.Rows)
            {
                AddLine(p, row, RowLine, p.DefaultRowHeight, ref y);
                if (row.Expanded)
                    foreach (var child in row.ChildPanels) LayoutPanel(child, L.Left, ref y, ref width);
            }
        }

        void AddLine(GridPanel p, GridRow row, int kind, int height, ref int y)
        {
            lines.Add(new Line { Panel = p, Row = row, Kind = kind, Y = y, Height = height });
            y += height;
        }

        Line LineAt(int clientY) => lines.FirstOrDefault(l => clientY - AutoScrollPosition.Y >= l.Y && clientY - AutoScrollPosition.Y < l.Y + l.Height);

        Rectangle Bounds(PanelLayout L, Line ln, int i) => new Rectangle(L.X[i] + AutoScrollPosition.X, ln.Y + AutoScrollPosition.Y, L.W[i], ln.Height);

        // ---- styles and painting ----

        StyleType TypeOf(GridRow row, bool readOnly) => (StyleType)((row.IsSelected ? 2 : row == hotRow ? 1 : 0) + (readOnly ? 3 : 0));

        RowVisualStyle RowStyleOf(GridRow row)
        {
            var s = new RowVisualStyle();
            s.Background.Color1 = row.IsSelected ? SelectedColor : row == hotRow ? HotColor : BackColor;
            GetRowStyle?.Invoke(this, new GridGetRowStyleEventArgs(row.GridPanel, row, TypeOf(row, false), s));
            return s;
        }

        internal CellVisualStyle CellStyleOf(GridCell cell, RowVisualStyle rowStyle)
        {
            var d = cell.GridColumn.CellStyles.Default;
            var s = new CellVisualStyle { Font = d.Font ?? Font, TextColor = d.TextColor.IsEmpty ? ForeColor : d.TextColor, Alignment = d.Alignment, AllowWrap = d.AllowWrap };
            s.Background.Color1 = (rowStyle ?? RowStyleOf(cell.GridRow)).Background.Color1;
            GetCellStyle?.Invoke(this, new GridGetCellStyleEventArgs(cell.GridPanel, cell, TypeOf(cell.GridRow, cell.IsReadOnly), s));
            return s;
        }

        static TextFormatFlags Flags(Alignment a, bool wrap) =>
            (a == Alignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : a == Alignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.Left)
            | TextFormatFlags.VerticalCenter | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            LayoutGrid();
            var g = e.Graphics;
            using (var pen = new Pen(LineColor))
            using (var header = new SolidBrush(HeaderColor))
                foreach (var ln in lines)
                {
                    var L = layouts[ln.Panel];
                    var r = new Rectangle(L.Indent + AutoScrollPosition.X, ln.Y + AutoScrollPosition.Y, L.Right - L.Indent, ln.Height);
                    if (!r.IntersectsWith(e.ClipRectangle)) continue;
                    if (ln.Kind == RowLine) { PaintRow(g, pen, ln, L, r); continue; }
                    g.FillRectangle(header, r);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                    if (ln.Kind == CaptionLine)
                    {
                        var cs = DefaultVisualStyles.CaptionStyles.Default;
                        TextRenderer.DrawText(g, ln.Panel.Caption.Text, cs.Font ?? Font, r, ForeColor, Flags(cs.Alignment, false));
                    }
                    else if (ln.Kind == GroupLine)
                        foreach (var h in ln.Panel.ColumnHeader.GroupHeaders.Where(h => h.StartDisplayIndex >= 0 && h.EndDisplayIndex < L.X.Length))
                        {
                            var hr = Rectangle.Union(Bounds(L, ln, h.StartDisplayIndex), Bounds(L, ln, h.EndDisplayIndex));
                            g.DrawRectangle(pen, hr.X, hr.Y, hr.Width - 1, hr.Height - 1);
                            TextRenderer.DrawText(g, h.HeaderText, Font, hr, ForeColor, Flags(Alignment.MiddleCenter, true));
                        }
                    else
                        for (int i = 0; i < L.X.Length; i++)
                        {
                            var c = ln.Panel.Columns[i];
                            if (L.W[i] == 0) continue;
                            var cr = Bounds(L, ln, i);
                            g.DrawRectangle(pen, cr.X, cr.Y, cr.Width - 1, cr.Height - 1);
                            var hs = c.HeaderStyles.Default;
                            TextRenderer.DrawText(g, c.HeaderText ?? c.Name, hs.Font ?? Font, Rectangle.Inflate(cr, -2, 0), ForeColor, Flags(hs.Alignment, hs.AllowWrap == Tbool.True));
                        }
                }
        }

        void PaintRow(Graphics g, Pen pen, Line ln, PanelLayout L, Rectangle r)
        {
            var row = ln.Row;
            var rowStyle = RowStyleOf(row);
            using (var b = new SolidBrush(rowStyle.Background.Color1)) g.FillRectangle(b, r);
            if (ln.Panel.ShowTreeButtons && row.ChildPanels.Any(p => p.Rows.Count > 0))
            {
                var tb = new Rectangle(L.Left - TreeWidth + 4 + AutoScrollPosition.X, r.Y + r.Height / 2 - 4, 8, 8);
                g.FillRectangle(Brushes.White, tb);
                g.DrawRectangle(Pens.Gray, tb);
                g.DrawLine(Pens.Black, tb.X + 2, tb.Y + 4, tb.X + 6, tb.Y + 4);
                if (!row.Expanded) g.DrawLine(Pens.Black, tb.X + 4, tb.Y + 2, tb.X + 4, tb.Y + 6);
            }
            for (int i = 0; i < L.X.Length; i++)
            {
                if (L.W[i] == 0) continue;
                var cell = row.Cells[i];
                var cr = Bounds(L, ln, i);
                var style = CellStyleOf(cell, rowStyle);
                var pre = new GridPreRenderCellEventArgs(g, cell, RenderParts.Background, cr);
                PreRenderCell?.Invoke(this, pre);
                if (!pre.Cancel)
                    using (var b = new SolidBrush(style.Background.Color1)) g.FillRectangle(b, cr);
                pre = new GridPreRenderCellEventArgs(g, cell, RenderParts.Content, cr);
                PreRenderCell?.Invoke(this, pre);
                if (!pre.Cancel) PaintContent(g, cell, cr, style);
                g.DrawRectangle(pen, cr.X, cr.Y, cr.Width - 1, cr.Height - 1);
            }
        }

        void PaintContent(Graphics g, GridCell cell, Rectangle r, CellVisualStyle style)
        {
            var ed = Renderer(cell);
            if (ed is GridImageEditControl)
            {
                using (var img = EditorHelper.ToImage(cell.Value))
                    if (img != null)
                    {
                        float k = Math.Min(1f, Math.Min((r.Width - 2f) / img.Width, (r.Height - 2f) / img.Height));
                        g.DrawImage(img, r.X + 1, r.Y + 1, img.Width * k, img.Height * k);
                    }
                return;
            }
            // Every editor type other than the image and label ones is painted as its formatted
            // text in this stub, whereas SuperGrid has editors such as a check box paint their own
            // look.
            var text = ed.EditorFormattedValue;
            var color = style.TextColor;
            if (ed is GridLabelXEditControl)
            {
                if (EditorHelper.HRef(text) != null) color = Color.Blue;
                text = Regex.Replace(text, "<[^>]*>", "");
            }
            TextRenderer.DrawText(g, text, style.Font, Rectangle.Inflate(r, -2, 0), color, Flags(style.Alignment, style.AllowWrap == Tbool.True));
        }

        /// <summary>The editor instance of the cell's editor type that formats the cell for painting.</summary>
        IGridEditor Renderer(GridCell cell)
        {
            var t = cell.EffectiveEditorType;
            if (!renderers.TryGetValue(t, out var ed)) renderers[t] = ed = (IGridEditor)Activator.CreateInstance(t);
            ed.EditorCell = cell;
            return ed;
        }

        // ---- selection, expanding, keys ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (editor != null && !editor.EndEdit()) return;
            LayoutGrid();
            var ln = LineAt(e.Y);
            // A click on a caption, group-header or column-header line does nothing in this stub,
            // whereas SuperGrid lets the mouse size, move or select columns there.
            if (ln?.Row == null) return;
            var L = layouts[ln.Panel];
            int x = e.X - AutoScrollPosition.X;
            if (x < L.Left)
            {
                if (x >= L.Left - TreeWidth && ln.Row.ChildPanels.Any(p => p.Rows.Count > 0)) ln.Row.Expanded = !ln.Row.Expanded;
                return;
            }
            SelectRow(ln.Row);
            int i = Enumerable.Range(0, L.X.Length).Where(k => x >= L.X[k] && x < L.X[k] + L.W[k]).DefaultIfEmpty(-1).First();
            activeCell = i < 0 ? null : ln.Row.Cells[i];
            if (activeCell != null && Renderer(activeCell) is GridLabelXEditControl label && EditorHelper.HRef(label.EditorFormattedValue) is string href)
                label.RaiseMarkupLinkClick(href);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (activeCell != null && editor == null) BeginEdit(activeCell, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var row = LineAt(e.Y)?.Row;
            if (row != hotRow) { hotRow = row; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotRow = null;
            Invalidate();
        }

        /// <summary>Selects a row as a click does (Ctrl toggles, Shift extends where MultiSelect allows), and the
        /// rows its panel is nested in.</summary>
        void SelectRow(GridRow row)
        {
            var p = row.GridPanel;
            if (p.MultiSelect && ModifierKeys == Keys.Control) row.IsSelected = !row.IsSelected;
            else if (p.MultiSelect && ModifierKeys == Keys.Shift && anchorRow?.GridPanel == p)
            {
                int a = Math.Min(anchorRow.Index, row.Index), b = Math.Max(anchorRow.Index, row.Index);
                for (int i = 0; i < p.Rows.Count; i++) p.Rows[i].IsSelected = i >= a && i <= b;
                return;
            }
            else { p.ClearSelectedRows(); row.IsSelected = true; }
            anchorRow = row;
            for (var parent = p.ParentRow; parent != null; parent = parent.GridPanel.ParentRow)
                if (!parent.IsSelected) { parent.GridPanel.ClearSelectedRows(); parent.IsSelected = true; }
        }

        /// <summary>
        /// Only Up and Down move the selection in this stub; SuperGrid also moves with keys such as
        /// Page Up, Page Down, Home and End.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) => keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);

        /// <summary>Up/Down move the selection; other keys go to the current cell's editor (CellKeyDown).</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || activeCell == null || editor != null) return;
            var rows = activeCell.GridPanel.Rows;
            int i = activeCell.GridRow.Index + (e.KeyCode == Keys.Up ? -1 : e.KeyCode == Keys.Down ? 1 : 0);
            if (i != activeCell.GridRow.Index && i >= 0 && i < rows.Count)
            {
                SelectRow(rows[i]);
                activeCell = rows[i].Cells[activeCell.GridPanel.Columns.IndexOf(activeCell.GridColumn)];
            }
            else if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) Renderer(activeCell).CellKeyDown(e);
        }

        /// <summary>A typed character starts editing the current cell and goes into its editor.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || activeCell == null) return;
            if (editor == null) BeginEdit(activeCell, true);
            var tb = EditorHelper.TextBoxOf(editor as Control);
            if (tb == null) return;
            tb.SelectedText = e.KeyChar.ToString();
            e.Handled = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (editor != null && (keyData == Keys.Enter || keyData == Keys.Escape))
            {
                if (keyData == Keys.Enter) editor.EndEdit(); else editor.CancelEdit();
                if (editor == null) Focus();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLeave(EventArgs e)
        {
            editor?.EndEdit();
            base.OnLeave(e);
        }

        // ---- editing ----

        /// <summary>Places a new editor of the cell's editor type over the cell, holding the cell's value.</summary>
        internal void BeginEdit(GridCell cell, bool selectAll)
        {
            if (cell.IsReadOnly || (editor != null && !editor.EndEdit())) return;
            LayoutGrid();
            var ln = lines.FirstOrDefault(l => l.Row == cell.GridRow);
            if (ln == null) return;
            var ed = (IGridEditor)Activator.CreateInstance(cell.EffectiveEditorType);
            ed.EditorCell = cell;
            ed.EditorValue = cell.Value;
            var c = (Control)ed;
            c.Bounds = Bounds(layouts[ln.Panel], ln, cell.GridPanel.Columns.IndexOf(cell.GridColumn));
            editor = ed;
            activeCell = cell;
            Controls.Add(c);
            c.Focus();
            if (selectAll) EditorHelper.TextBoxOf(c)?.SelectAll();
        }

        /// <summary>Closes the active editor, first writing its value to the cell when <paramref name="commit"/>;
        /// false when the value does not fit the cell (the editor then stays).</summary>
        internal bool CloseEditor(IGridEditor ed, bool commit)
        {
            if (ed != editor) return true;
            if (commit)
                try
                {
                    var cell = ed.EditorCell;
                    var value = ToValueType(ed.EditorValue, cell.ValueType);
                    if (!Equals(cell.Value ?? DBNull.Value, value ?? DBNull.Value)) cell.Value = value;
                }
                catch (Exception) { return false; }
            editor = null;
            Controls.Remove((Control)ed);
            ((Control)ed).Dispose();
            Invalidate();
            return true;
        }

        static object ToValueType(object v, Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (v is string s && t != typeof(string) && t != typeof(object))
                return s.Trim().Length == 0 ? null : Convert.ChangeType(s, t, CultureInfo.CurrentCulture);
            return v == null || v is DBNull || t == typeof(object) || t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t, CultureInfo.CurrentCulture);
        }

        /// <summary>A panel's rows are made anew: its editor and current cell go.</summary>
        internal void Reloading(GridPanel p)
        {
            if (editor != null && editor.EditorCell.GridPanel == p) CloseEditor(editor, false);
            if (activeCell?.GridPanel == p) activeCell = null;
            hotRow = anchorRow = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var r in renderers.Values) ((Control)r).Dispose();
            base.Dispose(disposing);
        }
    }
}
