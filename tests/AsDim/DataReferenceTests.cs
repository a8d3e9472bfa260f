/*
 * Checks the reference data that a fresh test database ships with. It fills one typed dataset
 * table by table, in the order the calculation form loads them, and then asserts the counts, keys
 * and relations the calculation depends on. Every adapter runs inside one TestDatabase scope, so
 * all of them read the same fresh database.
 */
using System.Linq;
using AsDim.AsDimDataSetTableAdapters;
using Xunit;

namespace AsDim.Tests
{
    public class DataReferenceTests
    {
        [Fact]
        public void ReferenceRowsLoadAsTheCalculationFormLoadsThem()
        {
            // Disposing this scope at the end of the block ends the test database; every fill and
            // assertion below must stay inside it.
            using (new TestDatabase())
            {
                // The order of AddEditBerechnung's Load.
                var ds = new AsDimDataSet();
                new BerechnungEModKonstantenTableAdapter().Fill(ds.BerechnungEModKonstanten);
                new BerechnungTableAdapter().Fill(ds.Berechnung);
                new BerechnungFahrzeugTableAdapter().Fill(ds.BerechnungFahrzeug);
                new BemessungsstufeVerkehrTableAdapter().Fill(ds.BemessungsstufeVerkehr);
                new FahrzeugTableAdapter().Fill(ds.Fahrzeug);
                new FahrzeugAchseTableAdapter().Fill(ds.FahrzeugAchse);
                new FahrzeugGesamtgewichtTableAdapter().Fill(ds.FahrzeugGesamtgewicht);
                new TempzoneTableAdapter().Fill(ds.Tempzone);
                new TempprofilTableAdapter().Fill(ds.Tempprofil);
                new TempzonePolygonTableAdapter().Fill(ds.TempzonePolygon);
                new TempzonePolygonPointTableAdapter().Fill(ds.TempzonePolygonPoint);
                new TempzoneOrtTableAdapter().Fill(ds.TempzoneOrt);
                new BitumenTableAdapter().Fill(ds.Bitumen);
                new KonstantenTableAdapter().Fill(ds.Konstanten);

                // Single throws unless the Konstanten table holds exactly one row, so this line
                // asserts without calling Assert.
                ds.Konstanten.Single();
                new RVSVersionTableAdapter().Fill(ds.RVSVersion);
                Assert.Single(ds.RVSVersion, r => r.Bezeichnung == Utils.RVSVersion);
                Assert.Equal(new[] { 1, 2, 3 }, ds.BemessungsstufeVerkehr.Select(r => r.ID_bemessungsstufe_verkehr));
                foreach (string name in new[] { "Temperaturzone I", "Temperaturzone II" })
                {
                    AsDimDataSet.TempzoneRow zone = ds.Tempzone.Single(z => z.Bezeichnung == name);
                    // A zone's profile needs one row per whole centimetre from 0 up to Max_hoehe
                    // inclusive, in that order. With a Max_hoehe of 50, for example, h1 must run
                    // 0, 1, …, 50, which is 51 rows.
                    Assert.Equal(Enumerable.Range(0, (int)zone.Max_hoehe + 1).Select(h => (double)h), zone.GetTempprofilRows().Select(r => r.h1));
                    Assert.NotEmpty(zone.GetTempzonePolygonRows().Single().GetTempzonePolygonPointRows());
                }
                Assert.Equal("Temperaturzone II", ds.Tempzone.FindByID_tempzone(2).Bezeichnung);
                // Single throws if a bitumen type and confidence level pair is missing or doubled.
                // The count of 8 (2 types × 4 levels) then rules out any rows beyond these pairs.
                foreach (int type in new[] { 1, 2 })
                    foreach (double level in new[] { 68.0, 85, 90, 95 })
                        ds.BerechnungEModKonstanten.Single(x => x.Bitumentyp == type && x.Vertrauensniveau == level);
                Assert.Equal(8, ds.BerechnungEModKonstanten.Count);

                AsDimDataSet.FahrzeugRow slw = ds.Fahrzeug.FindByID_fahrzeug(1);
                Assert.Equal("SLW", slw.Bezeichnung);
                // Once sorted, the axle numbers must run 1..Anzahl_achsen with no gap or repeat.
                Assert.Equal(Enumerable.Range(1, slw.Anzahl_achsen), slw.GetFahrzeugAchseRows().Select(a => a.Nummer).OrderBy(n => n));
                // The total-weight shares of vehicle 1 must add up to 1, to six decimal places.
                Assert.Equal(1.0, slw.GetFahrzeugGesamtgewichtRows().Sum(g => g.q), 6);
                // Across all vehicles, the distinct axle counts are exactly 2, 3 and 5.
                Assert.Equal(new[] { 2, 3, 5 }, ds.Fahrzeug.Select(f => f.Anzahl_achsen).Distinct().OrderBy(n => n));
            }
        }
    }
}
