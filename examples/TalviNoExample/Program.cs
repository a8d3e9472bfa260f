/*
 * Builds a two-table DataSet in memory and fills the top strip and the grid from it. The grid is
 * bound to the vehicle table, and the relation lets its rows expand to their axle rows. The window
 * shows the vehicle rows under the row of controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using TalviNo;
using TalviNo.UserControls;

namespace TalviNoExample
{
    /// <summary>
    /// TalviNo's controls in one window: the combo boxes and the chart axis control above, and an
    /// ObratorSuperGrid below whose columns use TalviNo's grid editors; a row expands to its axles.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var ds = new DataSet();
            var fz = ds.Tables.Add("Fahrzeug");
            fz.Columns.Add("ID", typeof(long));
            fz.Columns.Add("Bezeichnung");
            fz.Columns.Add("Aktiv", typeof(bool));
            fz.Columns.Add("Achsen", typeof(int));
            fz.Columns.Add("Link");
            var achse = ds.Tables.Add("Achse");
            achse.Columns.Add("ID_fahrzeug", typeof(long));
            achse.Columns.Add("Last [kN]", typeof(double));
            // The relation links Fahrzeug.ID to Achse.ID_fahrzeug. The grid's tree buttons expand
            // a vehicle row through this relation.
            ds.Relations.Add(fz.Columns["ID"], achse.Columns["ID_fahrzeug"]);
            fz.Rows.Add(1L, "Lkw 2 Achsen", true, 2, "<a href=\"https://example.org/lkw\">Datenblatt</a>");
            fz.Rows.Add(2L, "Bus", false, 3, "Bus");
            // DBNull.Value and null both leave the cell empty, because neither column has a
            // default value. This row shows the boolean and integer editors with no value.
            fz.Rows.Add(3L, "Sattelzug", DBNull.Value, null, "");
            // Both axle rows belong to vehicle 1, so only that vehicle has child rows.
            achse.Rows.Add(1L, 60.0);
            achse.Rows.Add(1L, 100.0);

            var nullable = new ObratorComboBoxXNullable { Width = 200 };
            nullable.SetComboBoxDataSource(fz, "Bezeichnung", "ID");
            // With DropDownList the text cannot be typed, and SelectedIndex 0 shows the first
            // item.
            var subscript = new ObratorSubScriptComboBoxEx { Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            subscript.Items.AddRange(new object[] { "E#1#", "h#2#", "CO#2#" });
            subscript.SelectedIndex = 0;
            var listButton = new ObratorListButtonComboBox { Width = 200 };
            // The items go into the inner ComboBoxIntern, not into the control itself.
            listButton.ComboBoxIntern.Items.AddRange(new object[] { "Asphalt", "Beton" });
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 110 };
            top.Controls.AddRange(new Control[] { nullable, subscript, listButton, new ChartAxisControl() });

            var grid = new ObratorSuperGrid { Dock = DockStyle.Fill };
            grid.PrimaryGrid.ShowTreeButtons = true;
            grid.PrimaryGrid.Caption.Text = "ObratorSuperGrid";
            grid.PrimaryGrid.DataSource = new BindingSource(ds, "Fahrzeug");
            // The columns are found by the DataTable's column names, so these lookups rely on the
            // columns made from the binding set just above.
            grid.PrimaryGrid.Columns["Aktiv"].EditorType = typeof(GridBooleanEditControl);
            grid.PrimaryGrid.Columns["Achsen"].EditorType = typeof(GridInputIntegerEditControlClear);
            grid.PrimaryGrid.Columns["Link"].EditorType = typeof(GridLinkLabelEditControl);
            grid.PrimaryGrid.Columns["Bezeichnung"].AutoSizeMode = ColumnAutoSizeMode.Fill;
            // Row 0 is vehicle 1, the only one with axles, so it opens showing its 60 and 100 kN
            // rows.
            grid.PrimaryGrid.Rows[0].Expanded = true;

            var form = new Form { Text = "TalviNo example", ClientSize = new Size(800, 500) };
            // WinForms docks controls from the last added to the first. The top panel, added after
            // the grid, therefore takes the upper edge first, and the Fill grid gets the rest.
            form.Controls.Add(grid);
            form.Controls.Add(top);
            Application.Run(form);
        }
    }
}
