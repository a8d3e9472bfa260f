/*
 * Runs the generated table adapters, a TableAdapterManager and the typed data set against a new
 * database that each test creates with TestDatabase. Rows are built in a data set, written with
 * Update or UpdateAll, and then read back into a fresh data set so the asserts see what was
 * stored. ZeroDoubles fills unset double columns before rows are added, and SaveCalculation writes
 * a whole calculation tree in parent-before-child order. The tests cover insert, update and
 * delete, a concurrency failure that writes nothing, loading children by calculation ID, and
 * per-table Update on the temperature zones.
 */
using System.Data;
using System.Linq;
using AsDim.AsDimDataSetTableAdapters;
using Xunit;
using static AsDim.AsDimDataSet;

namespace AsDim.Tests
{
    /// <summary>The adapters, TableAdapterManager and DataSet against a fresh database made from the script.</summary>
    public class DataAdapterTests
    {
        /// <summary>
        /// Reads the vehicle catalogue with its axles and weight classes, the three tables that
        /// VehicleManager writes.
        /// </summary>
        private static AsDimDataSet LoadVehicles()
        {
            var ds = new AsDimDataSet();
            new FahrzeugTableAdapter().Fill(ds.Fahrzeug);
            new FahrzeugAchseTableAdapter().Fill(ds.FahrzeugAchse);
            new FahrzeugGesamtgewichtTableAdapter().Fill(ds.FahrzeugGesamtgewicht);
            return ds;
        }

        /// <summary>
        /// InsertUpdateDelete runs every insert before any update or delete, so a new vehicle
        /// exists before its axles and weight classes are written.
        /// </summary>
        private static TableAdapterManager VehicleManager() => new TableAdapterManager
        {
            FahrzeugTableAdapter = new FahrzeugTableAdapter(),
            FahrzeugAchseTableAdapter = new FahrzeugAchseTableAdapter(),
            FahrzeugGesamtgewichtTableAdapter = new FahrzeugGesamtgewichtTableAdapter(),
            UpdateOrder = TableAdapterManager.UpdateOrderOption.InsertUpdateDelete,
        };

        /// <summary>Sets every unset double column of the row to 0, as the program's NOT NULL columns need.</summary>
        private static void ZeroDoubles(DataRow row)
        {
            // Computed columns (non-empty Expression) are read-only and would throw if assigned,
            // so they are skipped; values that are already set are kept, because only null cells
            // are filled.
            foreach (DataColumn column in row.Table.Columns)
                if (column.DataType == typeof(double) && column.Expression == "" && row.IsNull(column)) row[column] = 0.0;
        }

        [Fact]
        public void NewVehicleIsSavedChangedAndDeletedThroughUpdateAll()
        {
            using (new TestDatabase())
            {
                var ds = LoadVehicles();
                // Rows are created untyped and then cast; the data set hands out -1 as the key of
                // this new vehicle, and the axles below use that key.
                var vehicle = (FahrzeugRow)ds.Fahrzeug.NewRow();
                vehicle.Bezeichnung = "Lastzug";
                ZeroDoubles(vehicle);
                ds.Fahrzeug.Rows.Add(vehicle);
                Assert.Equal(-1, vehicle.ID_fahrzeug);
                for (int n = 1; n <= 3; n++)
                {
                    FahrzeugAchseRow axle = ds.FahrzeugAchse.NewFahrzeugAchseRow();
                    // Links by key value before anything is saved; the weight classes below link
                    // through the relation property instead.
                    axle.FID_fahrzeug = vehicle.ID_fahrzeug;
                    axle.Nummer = n;
                    ZeroDoubles(axle);
                    ds.FahrzeugAchse.AddFahrzeugAchseRow(axle);
                }
                foreach (int weight in new[] { 100, 120 })
                {
                    FahrzeugGesamtgewichtRow gw = ds.FahrzeugGesamtgewicht.NewFahrzeugGesamtgewichtRow();
                    gw.FahrzeugRow = vehicle;
                    gw.Gesamtgewicht = weight;
                    gw.q = 0.5;
                    // Every load is the weight divided by 10000, e.g. 100 gives 0.01 and 120 gives
                    // 0.012, so the reload can check Last5 against the weight.
                    gw.Last1 = gw.Last2 = gw.Last3 = gw.Last4 = gw.Last5 = weight / 10000.0;
                    ds.FahrzeugGesamtgewicht.AddFahrzeugGesamtgewichtRow(gw);
                }
                VehicleManager().UpdateAll(ds);
                // UpdateAll accepts the changes after writing, so nothing is left pending.
                Assert.False(ds.HasChanges());

                ds = LoadVehicles();
                // The reloaded vehicle is found under -1, so the key assigned in the data set is
                // the one that was stored.
                vehicle = ds.Fahrzeug.FindByID_fahrzeug(-1);
                Assert.Equal("Lastzug", vehicle.Bezeichnung);
                // Anzahl_achsen is never set here, yet it reads 3, the number of axles saved with
                // the vehicle.
                Assert.Equal(3, vehicle.Anzahl_achsen);
                Assert.Equal(new[] { 100, 120 }, vehicle.GetFahrzeugGesamtgewichtRows().Select(r => r.Gesamtgewicht).OrderBy(g => g));
                Assert.All(vehicle.GetFahrzeugGesamtgewichtRows(), r => Assert.Equal(r.Gesamtgewicht / 10000.0, r.Last5));

                vehicle.Bezeichnung = "Lastzug 3 Achsen";
                foreach (FahrzeugGesamtgewichtRow gw in vehicle.GetFahrzeugGesamtgewichtRows())
                {
                    // Clears three loads so the next UpdateAll has to write nulls into existing
                    // rows.
                    gw.SetLast3Null();
                    gw.SetLast4Null();
                    gw.SetLast5Null();
                }
                VehicleManager().UpdateAll(ds);

                ds = LoadVehicles();
                vehicle = ds.Fahrzeug.FindByID_fahrzeug(-1);
                Assert.Equal("Lastzug 3 Achsen", vehicle.Bezeichnung);
                Assert.All(vehicle.GetFahrzeugGesamtgewichtRows(), r => Assert.True(r.IsNull("Last3") && r.IsNull("Last4") && r.IsNull("Last5")));

                // The weight classes with their null loads are deleted by the given adapter's SQL.
                vehicle.Delete();
                VehicleManager().UpdateAll(ds);

                ds = LoadVehicles();
                Assert.Null(ds.Fahrzeug.FindByID_fahrzeug(-1));
                Assert.DoesNotContain(ds.FahrzeugAchse, r => r.FID_fahrzeug == -1);
                Assert.DoesNotContain(ds.FahrzeugGesamtgewicht, r => (long)r["FID_fahrzeug"] == -1);
                // Only the catalogue's original four vehicles remain.
                Assert.Equal(4, ds.Fahrzeug.Count);
            }
        }

        /// <summary>
        /// Makes a weight class change in the database between load and save, so UpdateAll fails
        /// part-way and must leave neither the database nor the data set changed.
        /// </summary>
        [Fact]
        public void FailedUpdateAllWritesNothingAndKeepsTheChanges()
        {
            using (new TestDatabase())
            {
                var ds = LoadVehicles();
                FahrzeugRow vehicle = ds.Fahrzeug.FindByID_fahrzeug(1);
                vehicle.Bezeichnung = "geändert";
                // Two pending changes in one UpdateAll: the vehicle's name and one weight class's
                // q.
                vehicle.GetFahrzeugGesamtgewichtRows().First().q = 0.5;

                // The weight class changes in the database meanwhile, so its optimistic UPDATE finds no row.
                var other = LoadVehicles();
                other.Fahrzeug.FindByID_fahrzeug(1).GetFahrzeugGesamtgewichtRows().First().q = 0.25;
                new FahrzeugGesamtgewichtTableAdapter().Update(other.FahrzeugGesamtgewicht);

                // Because no rows are accepted on failure, the vehicle stays Modified and could be
                // saved again.
                Assert.Throws<DBConcurrencyException>(() => VehicleManager().UpdateAll(ds));
                Assert.Equal(DataRowState.Modified, vehicle.RowState);
                // The rename, though part of the same UpdateAll, is not in the database.
                Assert.Equal("SLW", LoadVehicles().Fahrzeug.FindByID_fahrzeug(1).Bezeichnung);
            }
        }

        /// <summary>Makes and saves a calculation as a new one is made and saved, in a data set of its own.</summary>
        private static long SaveCalculation(double layerHeight)
        {
            var ds = new AsDimDataSet();
            new BerechnungTableAdapter().Fill(ds.Berechnung);
            new BerechnungFahrzeugTableAdapter().Fill(ds.BerechnungFahrzeug);
            // The next ID is one above the highest stored, or 1 on an empty table; called twice,
            // this gives 1 and then 2.
            long id = ds.Berechnung.Count > 0 ? ds.Berechnung.Max(x => x.ID_berechnung) + 1 : 1;

            BerechnungRow calculation = ds.Berechnung.NewBerechnungRow();
            calculation.ID_berechnung = id;
            calculation.Datum = new System.DateTime(2024, 5, 1);
            calculation.FID_tempzone = 2;
            calculation.Bemessungsstufe_verkehr = 1;
            calculation.Achsabstand = 2;
            calculation.Zementstabilisiert = false;
            calculation.JDTLV = 5000;
            calculation.FID_RVSVersion = 1;
            ZeroDoubles(calculation);
            ds.Berechnung.AddBerechnungRow(calculation);
            for (int i = 1; i <= 12; i++)
            {
                BerechnungTemperaturRow temperature = ds.BerechnungTemperatur.NewBerechnungTemperaturRow();
                temperature.FID_berechnung = id;
                temperature.Periode = i;
                ZeroDoubles(temperature);
                ds.BerechnungTemperatur.AddBerechnungTemperaturRow(temperature);
            }
            // Six layers of equal height; only layer 3 is a Tragschicht, and S_min is cleared
            // after the zeroing so it is stored as null.
            for (int i = 1; i <= 6; i++)
            {
                BerechnungSchichtRow layer = ds.BerechnungSchicht.NewBerechnungSchichtRow();
                layer.BerechnungRow = calculation;
                layer.Schichtnummer = i;
                layer.Bezeichnung = "Schicht " + i;
                layer.Tragschicht = i == 3;
                layer.Schichthoehe = layerHeight;
                ZeroDoubles(layer);
                layer.SetS_minNull();
                ds.BerechnungSchicht.AddBerechnungSchichtRow(layer);
            }
            BerechnungFahrzeugRow vehicle = ds.BerechnungFahrzeug.NewBerechnungFahrzeugRow();
            // Same rule as the calculation ID: highest stored plus one, or 1.
            vehicle.ID_berechnung_fahrzeug = ds.BerechnungFahrzeug.Count > 0 ? ds.BerechnungFahrzeug.Max(x => x.ID_berechnung_fahrzeug) + 1 : 1;
            vehicle.FID_berechnung = id;
            vehicle.FID_fahrzeug = 2;
            ZeroDoubles(vehicle);
            ds.BerechnungFahrzeug.AddBerechnungFahrzeugRow(vehicle);
            for (int n = 1; n <= 2; n++)
            {
                BerechnungFahrzeugAchseRow axle = ds.BerechnungFahrzeugAchse.NewBerechnungFahrzeugAchseRow();
                axle.FID_berechnung_fahrzeug = vehicle.ID_berechnung_fahrzeug;
                axle.Nummer_achse = n;
                ZeroDoubles(axle);
                ds.BerechnungFahrzeugAchse.AddBerechnungFahrzeugAchseRow(axle);
            }

            // The parent calculation is written first, then its children, so each child's key
            // points at a row that already exists.
            new BerechnungTableAdapter().Update(ds.Berechnung);
            new BerechnungSchichtTableAdapter().Update(ds.BerechnungSchicht);
            new BerechnungTemperaturTableAdapter().Update(ds.BerechnungTemperatur);
            new BerechnungFahrzeugTableAdapter().Update(ds.BerechnungFahrzeug);
            new BerechnungFahrzeugAchseTableAdapter().Update(ds.BerechnungFahrzeugAchse);
            return id;
        }

        [Fact]
        public void CalculationsAreSavedAndLoadedEachByItsOwnID()
        {
            using (new TestDatabase())
            {
                long first = SaveCalculation(4);
                long second = SaveCalculation(7);

                var ds = new AsDimDataSet();
                new BerechnungTableAdapter().Fill(ds.Berechnung);
                new BerechnungFahrzeugTableAdapter().Fill(ds.BerechnungFahrzeug);
                var schichtAdapter = new BerechnungSchichtTableAdapter();
                // The ByBerechnungID fills load only the first calculation's children, although
                // both calculations are stored.
                schichtAdapter.FillByBerechnungID(ds.BerechnungSchicht, first);
                new BerechnungTemperaturTableAdapter().FillByBerechnungID(ds.BerechnungTemperatur, first);
                new BerechnungFahrzeugAchseTableAdapter().FillByBerechnungID(ds.BerechnungFahrzeugAchse, first);

                BerechnungRow calculation = ds.Berechnung.FindByID_berechnung(first);
                Assert.Equal(2, ds.Berechnung.Count);
                Assert.Equal(new[] { 4.0 }, ds.BerechnungSchicht.Select(r => r.Schichthoehe).Distinct());
                Assert.Equal(6, calculation.GetBerechnungSchichtRows().Length);
                Assert.Equal(Enumerable.Range(1, 12), calculation.GetBerechnungTemperaturRows().Select(r => r.Periode).OrderBy(p => p));
                // Each calculation has two axle rows; 2 rather than 4 shows the second
                // calculation's axles were not loaded.
                Assert.Equal(2, ds.BerechnungFahrzeugAchse.Count);
                Assert.Equal(2, calculation.GetBerechnungFahrzeugRows().Single().GetBerechnungFahrzeugAchseRows().Length);

                // GetDataByBerechnungID returns a new table, so it reads the second calculation
                // without touching the data set.
                Assert.Equal(new[] { 7.0 }, schichtAdapter.GetDataByBerechnungID(second).Select(r => r.Schichthoehe).Distinct());
                Assert.Equal(12, new BerechnungTemperaturTableAdapter().GetDataByBerechnungID(second).Count);
                Assert.Equal(2, new BerechnungFahrzeugAchseTableAdapter().GetDataByBerechnungID(second).Count);

                // An edit of the loaded calculation reaches its own layer only.
                calculation.GetBerechnungSchichtRows().Single(r => r.Schichtnummer == 1).Schichthoehe = 5;
                schichtAdapter.Update(ds.BerechnungSchicht);
                Assert.Equal(new[] { 4.0, 5.0 }, schichtAdapter.GetDataByBerechnungID(first).Select(r => r.Schichthoehe).Distinct().OrderBy(h => h));
                Assert.Equal(new[] { 7.0 }, schichtAdapter.GetDataByBerechnungID(second).Select(r => r.Schichthoehe).Distinct());
            }
        }

        /// <summary>
        /// Each adapter's Update(ds) writes only its own table of the data set, so the zone and
        /// profile changes are saved by two separate calls.
        /// </summary>
        [Fact]
        public void TemperatureZonesAndProfilesAreSavedThroughUpdateOfTheDataSet()
        {
            using (new TestDatabase())
            {
                var ds = new AsDimDataSet();
                var zoneAdapter = new TempzoneTableAdapter();
                var profileAdapter = new TempprofilTableAdapter();
                zoneAdapter.Fill(ds.Tempzone);
                profileAdapter.Fill(ds.Tempprofil);
                TempzoneRow zone = ds.Tempzone.Single(z => z.Bezeichnung == "Temperaturzone I");
                zone["Anmerkung"] = "geändert";
                zone.GetTempprofilRows().Single(r => r.h1 == 0).Bemessungstemperatur7 = 31.5;
                // Deletes the profile row at depth 50 and adds one at 60.
                zone.GetTempprofilRows().Single(r => r.h1 == 50).Delete();
                var added = (TempprofilRow)ds.Tempprofil.NewRow();
                added["FID_tempzone"] = zone.ID_tempzone;
                added.h1 = 60;
                ZeroDoubles(added);
                ds.Tempprofil.Rows.Add(added);

                zoneAdapter.Update(ds);
                profileAdapter.Update(ds);

                ds = new AsDimDataSet();
                zoneAdapter.Fill(ds.Tempzone);
                profileAdapter.Fill(ds.Tempprofil);
                zone = ds.Tempzone.Single(z => z.Bezeichnung == "Temperaturzone I");
                Assert.Equal("geändert", zone["Anmerkung"]);
                Assert.Equal(31.5, zone.GetTempprofilRows().Single(r => r.h1 == 0).Bemessungstemperatur7);
                // The zone had 51 rows at depths 0 to 50, as zone II still does; after removing 50
                // and adding 60 the sorted depths end with 49 and 60, which are what is left after
                // skipping the first 49.
                Assert.Equal(new[] { 49.0, 60.0 }, zone.GetTempprofilRows().Select(r => r.h1).OrderBy(h => h).Skip(49));
                Assert.Equal(51, ds.Tempzone.Single(z => z.Bezeichnung == "Temperaturzone II").GetTempprofilRows().Length);
            }
        }
    }
}
