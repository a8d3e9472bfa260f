/*
 * Writes one calculation straight into a fresh database through the table adapter, then opens
 * MainForm and checks how its list grid shows that row. The checks cover the raw key, the comment,
 * the zone name looked up from FID_tempzone, the traffic value, and the numbers formatted as N0
 * and F1 in the current culture. It then touches Utils values the form relies on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AsDim.AsDimDataSetTableAdapters;
using Xunit;
using static AsDim.Tests.FormKit;

namespace AsDim.Tests
{
    /// <summary>MainForm (behind the licence, constructed directly) on a fresh database.</summary>
    public class MainFormTests
    {
        [Fact]
        public void ListShowsTheSavedCalculationsWithZoneAndResults()
        {
            using (new TestDatabase())
            {
                var ds = new AsDimDataSet();
                AsDimDataSet.BerechnungRow row = ds.Berechnung.NewBerechnungRow();
                // Every double column is set to 0.0 first, so all of them hold a value before the
                // named fields below are filled in.
                foreach (DataColumn column in ds.Berechnung.Columns)
                    if (column.DataType == typeof(double)) row[column] = 0.0;
                row.ID_berechnung = 7;
                row.Datum = new DateTime(2024, 5, 1, 10, 30, 0);
                row.Anmerkung = "B 17, Abschnitt 3";
                row.FID_tempzone = 2;
                row.Bemessungsstufe_verkehr = 1;
                row.Achsabstand = 2;
                row.Zementstabilisiert = false;
                row.JDTLV = 5000;
                row.N_erwartet = 1234567;
                row.N_zulaessig = 2345678;
                row.TechnischeLebensdauer = 41.26;
                row.FID_RVSVersion = 1;
                ds.Berechnung.AddBerechnungRow(row);
                // Update inserts the row into the test database, where MainForm's own load will
                // find it.
                new BerechnungTableAdapter().Update(ds.Berechnung);

                using (var form = new MainForm())
                {
                    form.Show();
                    // DoEvents lets the form's load handlers run and fill the grid before the
                    // cells are read.
                    Application.DoEvents();
                    var grid = Field<DataGridView>(form, "dgvBerechnung");
                    Assert.Equal(1, grid.Rows.Count);
                    DataGridViewCellCollection cells = grid.Rows[0].Cells;
                    Assert.Equal(7L, cells[0].Value);
                    Assert.Equal("B 17, Abschnitt 3", cells[2].FormattedValue);
                    // A FID_tempzone of 2 is shown as that zone's name from the reference data,
                    // not as the number.
                    Assert.Equal("Temperaturzone II", cells[3].FormattedValue);
                    Assert.Equal(5000, cells[4].Value);
                    // The expected strings are formatted on this machine too, so separators follow
                    // the current culture on both sides.
                    Assert.Equal(1234567.0.ToString("N0"), cells[5].FormattedValue);
                    Assert.Equal(41.26.ToString("F1"), cells[7].FormattedValue);
                    // What a new calculation is stamped with and what the vehicle grids are coloured with.
                    Assert.Equal(Utils.RVSVersion, Utils.CurrentRVSVersionDataRow.Bezeichnung);
                    // The two vehicle groups must get different grid colours.
                    Assert.NotEqual(Utils.colorGruppe2Achser, Utils.colorGruppe3Achser);
                }
            }
        }
    }
}
