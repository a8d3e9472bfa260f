/*
 * Tests TalviNo's SuperGrid editor controls and ObratorSuperGrid by hosting a grid in a shown form
 * bound to a small DataTable or DataSet. Each test then drives the grid with BeginEdit or with the
 * grid's protected OnMouseDown and OnKeyDown, invoked through reflection. Show must run before an
 * editor is fetched, because Editor looks for the active editor among the grid's child controls
 * and expects exactly one. Click turns a row index into pixel coordinates, so it depends on the
 * header and row heights stated above it. Each test checks both what the editor shows and what
 * ends up in the bound table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using TalviNo;
using Xunit;

namespace AsDim.Tests
{
    /// <summary>TalviNo's grid editors and ObratorSuperGrid in a shown grid, driven through the grid's own mouse and key handlers.</summary>
    public class SuperGridTests
    {
        /// <summary>
        /// Docks the grid in a 600 by 400 form, binds it and pumps messages once so the grid is
        /// laid out and its rows exist before a test clicks or edits; the caller disposes the
        /// returned form, which disposes the grid with it.
        /// </summary>
        static Form Show(SuperGridControl grid, object dataSource)
        {
            var form = new Form { Size = new System.Drawing.Size(600, 400) };
            grid.Dock = DockStyle.Fill;
            form.Controls.Add(grid);
            grid.PrimaryGrid.DataSource = dataSource;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Builds a one-column table named T with one row per value: Table("Anzahl", typeof(int),
        /// 5) gives a single row holding 5, and DBNull.Value gives a row whose cell is null.
        /// </summary>
        static DataTable Table(string column, Type type, params object[] values)
        {
            var t = new DataTable("T");
            t.Columns.Add(column, type);
            foreach (var v in values) t.Rows.Add(v);
            return t;
        }

        /// <summary>
        /// Looks up the non-public instance method by name and by the exact runtime type of e, so a
        /// MouseEventArgs selects the OnMouseDown(MouseEventArgs) overload, including one inherited
        /// from a base class.
        /// </summary>
        static void Call(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        // Column headers are 24 px high and rows 22 px: row i is clicked at y = 35 + 22 * i.
        static void Click(Control c, int x, int row) => Call(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 35 + 22 * row, 0));

        /// <summary>
        /// Single throws unless exactly one control of type T is hosted in the grid, so a test
        /// fetches an editor only after BeginEdit or a key press has put one there.
        /// </summary>
        static T Editor<T>(SuperGridControl grid) => grid.Controls.OfType<T>().Single();

        /// <summary>
        /// Cells holding true, false and DBNull are opened one after another with
        /// GridBooleanEditControl, and their texts must read Ja, Nein and - in row order;
        /// CancelEdit closes each editor before the next row is opened.
        /// </summary>
        [Fact]
        public void BooleanEditor_ShowsJaNeinAndDash()
        {
            var grid = new SuperGridControl();
            using (Show(grid, Table("Aktiv", typeof(bool), true, false, DBNull.Value)))
            {
                // The column is looked up only after Show, where binding the table has produced
                // it.
                grid.PrimaryGrid.Columns["Aktiv"].EditorType = typeof(GridBooleanEditControl);
                var shown = new List<string>();
                foreach (var row in grid.PrimaryGrid.Rows)
                {
                    row.Cells["Aktiv"].BeginEdit(true, null);
                    var editor = Editor<GridBooleanEditControl>(grid);
                    shown.Add(editor.Text);
                    editor.CancelEdit();
                }
                Assert.Equal(new[] { "Ja", "Nein", "-" }, shown);
            }
        }

        /// <summary>
        /// The clear button writes DBNull into the bound row at once, before EndEdit, and a
        /// successful EndEdit keeps it null rather than writing back the 5 the editor was opened
        /// with.
        /// </summary>
        [Fact]
        public void IntegerClearEditor_ClearButtonSetsCellToNull()
        {
            var grid = new SuperGridControl();
            var table = Table("Anzahl", typeof(int), 5);
            using (Show(grid, table))
            {
                grid.PrimaryGrid.Columns["Anzahl"].EditorType = typeof(GridInputIntegerEditControlClear);
                grid.PrimaryGrid.Rows[0].Cells["Anzahl"].BeginEdit(true, null);
                var editor = Editor<GridInputIntegerEditControlClear>(grid);
                Assert.True(editor.ButtonClear.Visible);
                // The clear button is the editor's only Button child and is clicked directly.
                editor.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(DBNull.Value, table.Rows[0]["Anzahl"]);
                Assert.True(editor.EndEdit());
                Assert.Equal(DBNull.Value, table.Rows[0]["Anzahl"]);
            }
        }

        /// <summary>
        /// A key press on a link-label cell swaps that cell's EditorType to GridTextBoxXEditControl
        /// for one edit only. Whether the edit ends, is cancelled or fails to end, the cell's
        /// EditorType goes back to null, so the column's link-label editor applies again.
        /// </summary>
        [Fact]
        public void LinkLabelEditor_KeyPressSwapsToTextEditor_EndCancelAndFailedEndReset()
        {
            var grid = new SuperGridControl();
            var table = Table("Link", typeof(string), "Web");
            table.Columns.Add("Nr", typeof(int));
            table.Rows[0]["Nr"] = 1;
            using (Show(grid, table))
            {
                foreach (var col in grid.PrimaryGrid.Columns) col.EditorType = typeof(GridLinkLabelEditControl);
                var cell = grid.PrimaryGrid.Rows[0].Cells["Link"];
                // Clicking row 0 at y = 35 makes one of its cells current so the following
                // OnKeyDown acts on it; x = 50 falls in the Link column.
                Click(grid, 50, 0);
                Call(grid, "OnKeyDown", new KeyEventArgs(Keys.A));
                var editor = Editor<GridTextBoxXEditControl>(grid);
                // The swap is made on the cell itself: the cell now names the text editor, while
                // the column still names the link label.
                Assert.Equal(editor.GetType(), cell.EditorType);
                Assert.Equal("Web", editor.Text);
                editor.Text = "Neu";
                Assert.True(editor.EndEdit());
                Assert.Equal("Neu", table.Rows[0]["Link"]);
                // The link label is the cell's editor again, and the next key press swaps anew.
                Assert.Null(cell.EditorType);
                cell.BeginEdit(true, null);
                Editor<GridLinkLabelEditControl>(grid).CancelEdit();

                Call(grid, "OnKeyDown", new KeyEventArgs(Keys.A));
                editor = Editor<GridTextBoxXEditControl>(grid);
                editor.Text = "Alt";
                // A cancelled edit writes nothing back: the row keeps Neu rather than Alt, and the
                // cell's editor type is reset all the same.
                Assert.False(editor.CancelEdit());
                Assert.Null(cell.EditorType);
                Assert.Equal("Neu", table.Rows[0]["Link"]);

                // x = 150 in the same row makes the Nr cell current.
                Click(grid, 150, 0);
                Call(grid, "OnKeyDown", new KeyEventArgs(Keys.A));
                editor = Editor<GridTextBoxXEditControl>(grid);
                editor.Text = "zwei";
                // zwei cannot be stored in the int column Nr, so EndEdit returns false; the cell's
                // editor type is still reset and the row keeps 1.
                Assert.False(editor.EndEdit());
                Assert.Null(grid.PrimaryGrid.Rows[0].Cells["Nr"].EditorType);
                Assert.Equal(1, table.Rows[0]["Nr"]);
            }
        }

        /// <summary>
        /// Fahrzeug has two child tables, Achse and Berechnung. The DataBindingStart handler stops
        /// Berechnung from being bound, so the expanded Lkw row shows only its Achse panel, holding
        /// the loads 60 and 100.
        /// </summary>
        [Fact]
        public void ObratorSuperGrid_ShowsParents_ExpandsToChildRows_RaisesStyleAndRenderEvents()
        {
            var ds = new DataSet();
            var fz = ds.Tables.Add("Fahrzeug");
            fz.Columns.Add("ID", typeof(long));
            fz.Columns.Add("Bezeichnung");
            var achse = ds.Tables.Add("Achse");
            achse.Columns.Add("ID_fahrzeug", typeof(long));
            achse.Columns.Add("Last", typeof(double));
            var rechnung = ds.Tables.Add("Berechnung");
            rechnung.Columns.Add("ID_fahrzeug", typeof(long));
            ds.Relations.Add("FK_Achse", fz.Columns["ID"], achse.Columns["ID_fahrzeug"]);
            ds.Relations.Add("FK_Berechnung", fz.Columns["ID"], rechnung.Columns["ID_fahrzeug"]);
            fz.Rows.Add(1L, "Lkw");
            fz.Rows.Add(2L, "Bus");
            achse.Rows.Add(1L, 60.0);
            achse.Rows.Add(1L, 100.0);
            rechnung.Rows.Add(1L);

            var grid = new ObratorSuperGrid();
            grid.PrimaryGrid.ShowTreeButtons = true;
            grid.PrimaryGrid.MultiSelect = false;
            var styled = new List<GridPanel>();
            var rendered = new List<GridPanel>();
            // Cancelling binding for the Berechnung table keeps that relation from becoming a
            // child panel, so FindGridPanel returns null for it.
            grid.DataBindingStart += (s, e) => e.Cancel = e.TableName == "Berechnung";
            grid.GetRowStyle += (s, e) => styled.Add(e.GridPanel);
            grid.PreRenderCell += (s, e) => rendered.Add(e.GridPanel);
            var bs = new BindingSource(ds, "Fahrzeug");
            using (Show(grid, bs))
            {
                Assert.Equal(new object[] { "Lkw", "Bus" }, grid.PrimaryGrid.Rows.Select(r => r.Cells["Bezeichnung"].Value));
                // Clicking the second row at y = 35 + 22 = 57 moves the BindingSource to position
                // 1, so a selection in the grid moves the currency of the bound source.
                Click(grid, 100, 1);
                Assert.Equal(1, bs.Position);

                var row = grid.PrimaryGrid.Rows[0];
                // A click at x = 8, y = 35 expands row 0, the Lkw row, where ShowTreeButtons puts
                // its tree button.
                Click(grid, 8, 0);
                Assert.True(row.Expanded);
                Assert.Null(row.FindGridPanel("Berechnung"));
                var child = row.FindGridPanel("Achse");
                Assert.Equal(new object[] { 60.0, 100.0 }, child.Rows.Select(r => r.Cells["Last"].Value));

                // Repainting with the child panel open must raise GetRowStyle and PreRenderCell
                // for the child panel as well, not only for the primary one.
                grid.Refresh();
                Application.DoEvents();
                Assert.Contains(child, styled);
                Assert.Contains(child, rendered);
            }
        }
    }
}
