/*
 * Each test opens MainForm through WithMainForm, clicks "new" and drives the modal calculation
 * form inside ModalCloser's handler, starting on the Klima tab. The helpers reach private controls
 * and the form's dataset by field name through Field, and set them as a user would. Save reads the
 * result back through new adapters, so assertions see what reached the database. Temperatures and
 * Profile both turn rows into 12×3 arrays rounded to 9 decimals, one row per period and one column
 * per layer, so the expected and saved values compare directly. The search tests run a local
 * geocoding process and point the URL setting at it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AsDim.AsDimDataSetTableAdapters;
using AsDim.Berechnung;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GMap.NET;
using GMap.NET.WindowsForms;
using Xunit;
using static AsDim.Tests.FormKit;

namespace AsDim.Tests
{
    /// <summary>
    /// The climate tab of a new calculation opened from MainForm (behind the licence, constructed directly) on a
    /// fresh database, one test per mode, each ending with the temperatures the calculation uses and what is saved.
    /// </summary>
    public class KlimaTests
    {
        /// <summary>
        /// drive runs while the modal form is open. then runs afterwards on MainForm, after the
        /// dialog has closed.
        /// </summary>
        static void NewCalculation(AsDimVersionMode mode, Action<AddEditBerechnung> drive, Action<MainForm> then = null)
        {
            WithMainForm(mode, main =>
            {
                // If no modal form ever reached the handler, drive would never run and the test
                // would pass silently; the flag turns that into a failure.
                bool driven = false;
                ModalCloser.Run(() => Field<ButtonX>(main, "btnNeu").PerformClick(), handle: f =>
                {
                    var form = (AddEditBerechnung)f;
                    Tab(form, "Klima");
                    drive(form);
                    driven = true;
                });
                Assert.True(driven);
                then?.Invoke(main);
            });
        }

        /// <summary>
        /// Tabs are found by field name, so this works only while every tab item's field is named
        /// "tabItem" plus the tab's name.
        /// </summary>
        static void Tab(AddEditBerechnung f, string name) => Field<SuperTabControl>(f, "tabControl").SelectedTab = Field<SuperTabItem>(f, "tabItem" + name);

        static void Modus(AddEditBerechnung f, string text)
        {
            var combo = Field<ComboBoxEx>(f, "comboKlimaModus");
            // Single throws when no item carries exactly this text, so a renamed mode fails here
            // rather than selecting nothing.
            combo.SelectedItem = combo.Items.Cast<ComboBoxItem>().Single(i => i.Text == text);
        }

        /// <summary>Saves on the overview tab (entering it stores the mode's zone); returns the saved calculation.</summary>
        static AsDimDataSet.BerechnungRow Save(AddEditBerechnung f)
        {
            // The tab switch must come before the click. The reload uses a new dataset, and Single
            // assumes the fresh database holds only this one calculation.
            Tab(f, "Berechnung");
            Field<ButtonX>(f, "btnSaveData").PerformClick();
            var ds = new AsDimDataSet();
            new TempzoneTableAdapter().Fill(ds.Tempzone);
            new BerechnungTableAdapter().Fill(ds.Berechnung);
            new BerechnungTemperaturTableAdapter().Fill(ds.BerechnungTemperatur);
            return ds.Berechnung.Single();
        }

        /// <summary>
        /// Ordering by Periode puts one period on each row, with the surface, binder and base layer
        /// temperatures as its three columns.
        /// </summary>
        static double[,] Temperatures(AsDimDataSet.BerechnungRow row) => To2D(row.GetBerechnungTemperaturRows().OrderBy(t => t.Periode)
            .Select(t => new[] { t.Temperatur_deckschicht, t.Temperatur_binderschicht, t.Temperatur_tragschicht }).ToArray());

        /// <summary>The zone's design temperatures of periods 1..12 at the three depths [cm], read from the database's profile.</summary>
        static double[,] Profile(AddEditBerechnung f, long zone, params double[] depths) => To2D(Enumerable.Range(1, 12).Select(p => depths.Select(d =>
            (double)Field<AsDimDataSet>(f, "ds").Tempprofil.Single(t => (long)t["FID_tempzone"] == zone && (double)t["h1"] == d)["Bemessungstemperatur" + p]).ToArray()).ToArray());

        /// <summary>
        /// Both sides go through this rounding to 9 decimals, so values that made a round trip
        /// through the database still compare equal. Each inner array must hold at least three
        /// entries; any extra entries are ignored.
        /// </summary>
        static double[,] To2D(double[][] rows)
        {
            var a = new double[rows.Length, 3];
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < 3; j++) a[i, j] = Math.Round(rows[i][j], 9);
            return a;
        }

        /// <summary>
        /// The header label is the visible sign of which zone the climate tab currently holds.
        /// </summary>
        static string Header(AddEditBerechnung f) => Field<LabelX>(f, "lblKlimaTempZoneHeader").Text;

        static GMapPolygon[] Polygons(AddEditBerechnung f) => Field<GMapControl>(f, "map").Overlays.SelectMany(o => o.Polygons).ToArray();

        static GMapMarker Marker(AddEditBerechnung f) => Field<GMapMarker>(f, "markerTempzonePos");

        /// <summary>Types the text and presses Enter in the search box; pumps until the search has ended (the cursor is back).</summary>
        static void Search(AddEditBerechnung f, string text)
        {
            var box = Field<TextBoxX>(f, "tbKlimaSearch");
            box.Text = text;
            // Setting Text alone does not search. Calling the protected OnKeyUp with Return goes
            // through the box's own Enter handling.
            Call(box, "OnKeyUp", new KeyEventArgs(Keys.Return));
            // While the search runs, the form's cursor is not the default one. DoEvents pumps
            // messages so the search can finish on this thread. After 20 s the loop gives up and
            // the assertion below fails.
            for (var until = DateTime.Now.AddSeconds(20); f.Cursor != Cursors.Default && DateTime.Now < until;)
                Application.DoEvents();
            Assert.Equal(Cursors.Default, f.Cursor);
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The Geocoder stand-in started on a free port, the setting pointing at it; stopped on dispose.</summary>
        sealed class GeocoderProcess : IDisposable
        {
            readonly Process process;
            /// <summary>
            /// The current URL is captured as the object is built, so Dispose can put it back.
            /// </summary>
            readonly string before = Properties.Settings.Default.GeocodingBaseUrl;

            public GeocoderProcess()
            {
                int port = FreePort();
                // Geocoder.exe is taken from the test output folder and gets the port as its only
                // argument. Its standard output is redirected so the constructor can wait on it.
                process = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Geocoder.exe"), port.ToString())
                    { UseShellExecute = false, RedirectStandardOutput = true });
                // Blocking on the first output line waits until the process is listening, so the
                // first search cannot hit a closed port.
                process.StandardOutput.ReadLine(); // "listening on ..."
                Properties.Settings.Default.GeocodingBaseUrl = "http://127.0.0.1:" + port + "/maps/api/geocode/json";
            }

            public void Dispose()
            {
                // The setting is restored before the process is killed, so later tests never see
                // this local URL.
                Properties.Settings.Default.GeocodingBaseUrl = before;
                process.Kill();
                process.WaitForExit();
                process.Dispose();
            }
        }

        [Fact]
        public void SearchPlacesTheMarkerAndTakesTheZoneWhosePolygonHoldsThePlace()
        {
            // The using statement spans the whole NewCalculation call, so the process outlives the
            // form and its checks.
            using (new GeocoderProcess())
            NewCalculation(AsDimVersionMode.Advanced, f =>
            {
                Modus(f, "Suche nach Ort");
                Assert.Equal("Ausgewählte Zone: -", Header(f));
                Search(f, "Innsbruck");
                Assert.Equal("Ausgewählte Zone: Temperaturzone I", Header(f));
                Assert.True(Marker(f).IsVisible);
                Assert.Equal(new PointLatLng(47.2692, 11.4041), Marker(f).Position);
                Assert.Equal(new[] { Color.Red, Color.Black }, Polygons(f).Select(p => p.Stroke.Color));
                // The sample layers 3, 8 and 13 cm reach down to 3, 11 and 24 cm.
                AsDimDataSet.BerechnungRow saved = Save(f);
                // Temperaturmodus 1 is the search mode. The other tests save 2 for Bundesland/Ort,
                // 3 for a directly chosen zone and 4 for free entry.
                Assert.Equal(new object[] { 1L, 1, "Innsbruck", 47.2692, 11.4041 }, new object[] { saved.FID_tempzone, saved.Temperaturmodus,
                    saved.Tempzone_ort_suche, saved.Tempzone_ort_latitude, saved.Tempzone_ort_longitude });
                Assert.Equal(Profile(f, 1, 3, 11, 24), Temperatures(saved));
            });
        }

        [Fact]
        public void SearchForAPlaceOutsideAllZonesOrWithoutTheServiceLeavesNoZone()
        {
            using (new GeocoderProcess())
            NewCalculation(AsDimVersionMode.Advanced, f =>
            {
                Modus(f, "Suche nach Ort");
                // Wien falls inside zone II, which gives this test a hit to lose later.
                Search(f, "Wien");
                Assert.Equal("Ausgewählte Zone: Temperaturzone II", Header(f));
                // An empty text searches nothing.
                Assert.Empty(ModalCloser.Run(() => Search(f, "  ")));
                Assert.Equal("Ausgewählte Zone: Temperaturzone II", Header(f));

                var texts = ModalCloser.Run(() => Search(f, "Budapest"));
                // This place is found but lies in neither polygon. Exactly one box explains that,
                // and the header and polygons fall back to "no zone".
                Assert.Contains("Der eingegbene Ort \"Budapest\" konnte keiner Temperaturzone zugewiesen werden!", Assert.Single(texts));
                Assert.Equal("Ausgewählte Zone: -", Header(f));
                Assert.All(Polygons(f), p => Assert.Equal(Color.Black, p.Stroke.Color));
                // The zone of the earlier hit is not kept.
                Tab(f, "Berechnung");
                Assert.Equal("Keine Temperaturzone ausgewählt!", Field<LabelX>(f, "lblOverviewTempZone").Text);
                Tab(f, "Klima");

                // Nor after a search that fails.
                Search(f, "Linz");
                Assert.Equal("Ausgewählte Zone: Temperaturzone II", Header(f));
                string service = Properties.Settings.Default.GeocodingBaseUrl;
                // A port that was just freed has no listener, so the next search fails with a
                // connection error instead of a geocoding answer.
                Properties.Settings.Default.GeocodingBaseUrl = "http://127.0.0.1:" + FreePort() + "/maps/api/geocode/json";
                texts = ModalCloser.Run(() => Search(f, "Graz"));
                // The box's second line carries the error prefix followed by the failure detail.
                Assert.StartsWith("Fehler beim Suchen: ", Assert.Single(texts).Split('\n')[1]);
                Assert.False(Marker(f).IsVisible);
                Assert.Equal("Ausgewählte Zone: -", Header(f));
                Assert.All(Polygons(f), p => Assert.Equal(Color.Black, p.Stroke.Color));
                Tab(f, "Berechnung");
                Assert.Equal("Keine Temperaturzone ausgewählt!", Field<LabelX>(f, "lblOverviewTempZone").Text);
                // With no zone, starting is refused with one message box and no calculation runs.
                texts = ModalCloser.Run(() => Field<ButtonX>(f, "btnStartCalculation").PerformClick());
                Assert.Contains("Es muss eine Temperaturzone ausgewählt werden!", Assert.Single(texts));

                // Saved with the outside place, the calculation has no zone.
                Properties.Settings.Default.GeocodingBaseUrl = service;
                Tab(f, "Klima");
                ModalCloser.Run(() => Search(f, "Budapest"));
                // Save returns a row whose zone key is null, not the zone of any earlier hit.
                Assert.True(Save(f).IsFID_tempzoneNull());
            }, main =>
            {
                // It is listed without a zone and opens again in the search mode, showing none.
                var grid = Field<DataGridView>(main, "dgvBerechnung");
                // The zone cell is located through the column's index, so the check does not
                // depend on column order.
                string Listed() => (string)grid.Rows[0].Cells[Field<DataGridViewColumn>(main, "colTempzone").Index].FormattedValue;
                Assert.Equal("-", Listed());
                string shown = null;
                Exception thrown = null;
                // Exceptions in UI event handlers go to Application.ThreadException instead of
                // reaching this test. Recording them lets the test assert that reopening a
                // calculation without a zone raised none.
                System.Threading.ThreadExceptionEventHandler record = (s, e) => thrown = e.Exception;
                Application.ThreadException += record;
                var opened = ModalCloser.Run(() => Field<ButtonX>(main, "btnBearbeiten").PerformClick(), handle: d =>
                {
                    var f = (AddEditBerechnung)d;
                    Tab(f, "Klima");
                    shown = Field<ComboBoxEx>(f, "comboKlimaModus").Text + ", " + Header(f);
                    // Closing asks whether to save, and answering "No" leaves the stored
                    // calculation as it was.
                    ModalCloser.Run(() => f.Close(), "No");
                });
                Application.ThreadException -= record;
                Assert.Null(thrown);
                Assert.Single(opened);
                Assert.Equal("Suche nach Ort, Ausgewählte Zone: -", shown);
                // The edit round trip must leave MainForm open, still listing the calculation
                // without a zone.
                Assert.False(main.IsDisposed);
                Assert.Equal("-", Listed());
            });
        }

        [Fact]
        public void BundeslandThenOrtSelectsThePlacesZone()
        {
            NewCalculation(AsDimVersionMode.Basic, f =>
            {
                Modus(f, "Auswahl Bundesland/Ort");
                Field<ComboBoxEx>(f, "comboKlimaBundesland").SelectedItem = "Tirol";
                // Choosing the Bundesland fills the Ort list. Index 0 under Tirol is Innsbruck,
                // which selects that place's zone and puts the marker there.
                Field<ComboBoxEx>(f, "comboKlimaOrt").SelectedIndex = 0;
                Assert.Equal("Innsbruck", Field<ComboBoxEx>(f, "comboKlimaOrt").Text);
                Assert.Equal("Ausgewählte Zone: Temperaturzone I", Header(f));
                Assert.Equal(new PointLatLng(47.2692, 11.4041), Marker(f).Position);
                // Basic starts without layer heights: all three layers read the profile at the surface.
                AsDimDataSet.BerechnungRow saved = Save(f);
                // Besides zone 1 and mode 2, the chosen place is stored by its key, here 2.
                Assert.Equal(new object[] { 1L, 2L, 2 }, new object[] { saved.FID_tempzone, saved.FID_tempzone_ort, saved.Temperaturmodus });
                Assert.Equal(Profile(f, 1, 0, 0, 0), Temperatures(saved));
            });
        }

        [Fact]
        public void ZoneComboHighlightsTheZoneAndTheMapHasAlphaAndCentre()
        {
            NewCalculation(AsDimVersionMode.Advanced, f =>
            {
                Field<ComboBoxEx>(f, "comboKlimaZoneDirekt").SelectedIndex = 0;
                Assert.Equal("Ausgewählte Zone: Temperaturzone I", Header(f));
                Assert.Equal(new[] { Color.Red, Color.Black }, Polygons(f).Select(p => p.Stroke.Color));
                // The highlighted zone's outline is drawn at width 2, the other at width 1.
                Assert.Equal(new[] { 2.0f, 1.0f }, Polygons(f).Select(p => p.Stroke.Width));
                Assert.True(Field<LabelX>(f, "lblKlimaMapLegendTempZone1").Font.Bold);
                Assert.False(Field<LabelX>(f, "lblKlimaMapLegendTempZone2").Font.Bold);

                Field<Slider>(f, "sliderAlpha").Value = 40;
                // The slider's value becomes the alpha of every polygon's solid fill.
                Assert.All(Polygons(f), p => Assert.Equal(40, ((SolidBrush)p.Fill).Color.A));

                var map = Field<GMapControl>(f, "map");
                PointLatLng centre = map.Position;
                double zoom = map.Zoom;
                // Moving and zooming away checks that the centre button restores exactly the view
                // the map started with.
                map.Position = new PointLatLng(47.0, 10.0);
                map.Zoom = zoom + 3;
                Field<ButtonX>(f, "btnKlimaCenterMap").PerformClick();
                Assert.Equal(new object[] { centre, zoom }, new object[] { map.Position, map.Zoom });
                // The starting centre, rounded to six decimals, is 47.7° N, 13.3° E.
                Assert.Equal(new PointLatLng(47.7, 13.3), new PointLatLng(Math.Round(centre.Lat, 6), Math.Round(centre.Lng, 6)));

                AsDimDataSet.BerechnungRow saved = Save(f);
                // A zone chosen directly saves no place, and the mode is 3.
                Assert.Equal(new object[] { 1L, true, 3 }, new object[] { saved.FID_tempzone, saved.IsFID_tempzone_ortNull(), saved.Temperaturmodus });
                Assert.Equal(Profile(f, 1, 3, 11, 24), Temperatures(saved));
            });
        }

        [Fact]
        public void FreeEntryUsesThePeriodTemperaturesTypedIntoTheGrid()
        {
            NewCalculation(AsDimVersionMode.Advanced, f =>
            {
                Modus(f, "Freie Eingabe der Temperaturen");
                Assert.True(Field<Control>(f, "pnlKlimaDGV").Visible);
                Assert.False(Field<Control>(f, "pnlKlimaMap").Visible);
                var grid = Field<DataGridView>(f, "dgvKlimaTemp");
                // Free entry starts with 0.0 in column 1 of every period row.
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(0.0, r.Cells[1].Value));
                var typed = new double[12, 3];
                for (int p = 0; p < 12; p++)
                    for (int l = 0; l < 3; l++)
                    {
                        // Typed value = 2p − l − 5. Period index 0 at the surface gets −5, and
                        // period 11 at the base gets 22 − 2 − 5 = 15. Every layer is 2° warmer in
                        // each period than in the one before.
                        typed[p, l] = p * 2 - l - 5;
                        // Making the cell current before setting its value sends the edit through
                        // the grid the way a user's edit would.
                        grid.CurrentCell = grid[l + 1, p];
                        grid.CurrentCell.Value = typed[p, l];
                    }
                // The moduli follow the typed temperatures: warmer periods, softer asphalt.
                Tab(f, "Struktur");
                var deck = Field<AsDimDataSet>(f, "ds").BerechnungSchicht.Single(r => r.Schichtnummer == 1);
                double[] moduli = Enumerable.Range(1, 12).Select(p => (double)deck["EMod" + p]).ToArray();
                // Each period is warmer than the last, so the surface layer's moduli must fall
                // strictly from EMod1 to EMod12. The failure message lists them all.
                Assert.True(moduli.Zip(moduli.Skip(1), (a, b) => a > b).All(x => x), string.Join(" ", moduli));

                AsDimDataSet.BerechnungRow saved = Save(f);
                Assert.Equal(new object[] { true, 4 }, new object[] { saved.IsFID_tempzoneNull(), saved.Temperaturmodus });
                Assert.Equal(typed, Temperatures(saved));
            });
        }

        [Fact]
        public void LayersTakeTheProfileAtTheirDepthsAndAStructureDeeperThanMaxHoeheIsRefused()
        {
            NewCalculation(AsDimVersionMode.Advanced, f =>
            {
                Field<ComboBoxEx>(f, "comboKlimaZoneDirekt").SelectedIndex = 0;
                Tab(f, "Struktur");
                var layers = Field<DataGridView>(f, "dgvSchicht");
                // The depths used are the layer bottoms: 5, 5 + 10 = 15 and 5 + 10 + 15 = 30 cm.
                layers["colSchichthoehe", 0].Value = 5.0;
                layers["colSchichthoehe", 1].Value = 10.0;
                layers["colSchichthoehe", 2].Value = 15.0;
                AsDimDataSet.BerechnungRow row = Field<AsDimDataSet>(f, "ds").Berechnung.Single();
                // The form's own dataset holds the new temperatures as soon as the thicknesses
                // change, with no save needed.
                Assert.Equal(Profile(f, 1, 5, 15, 30), Temperatures(row));

                // 5 + 10 + 40 cm is deeper than zone I's 50 cm: the base layer loses its moduli.
                layers["colSchichthoehe", 2].Value = 40.0;
                var ds = Field<AsDimDataSet>(f, "ds");
                // Only layer 3 goes past the zone's profile, so its twelve moduli are zero while
                // layer 2 keeps its own.
                Assert.All(Enumerable.Range(1, 12), p => Assert.Equal(0.0, ds.BerechnungSchicht.Single(r => r.Schichtnummer == 3)["EMod" + p]));
                Assert.NotEqual(0.0, ds.BerechnungSchicht.Single(r => r.Schichtnummer == 2).EMod1);

                Tab(f, "Berechnung");
                var texts = ModalCloser.Run(() => Field<ButtonX>(f, "btnStartCalculation").PerformClick());
                Assert.Contains("Die Summe der Schichtdickenn der Deck-, Binder- und Tragschicht darf nicht größer als 50 cm sein", Assert.Single(texts));
                // A refused start leaves the form open, so it is closed here without saving.
                Assert.True(f.Visible);
                ModalCloser.Run(() => f.Close(), "No");
            });
        }
    }
}
