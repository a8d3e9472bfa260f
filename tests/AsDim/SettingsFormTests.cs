/*
 * Drives the settings form against a fresh test database and checks what reaches the database.
 * Each test opens MainForm and a SettingsForm built on MainForm's own dataset, then works its
 * grid, buttons and keys. The dialogs these open are handled inside ModalCloser.Run callbacks, or
 * left to ModalCloser when no callback is given. Saved results are read back through new table
 * adapters into a separate dataset, so a value only edited in memory would not pass. Vehicles are
 * picked by their grid name and reloaded by ID, with 2 for "Lkw 2 Achsen" and 3 for "Bus".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AsDim.AsDimDataSetTableAdapters;
using AsDim.Einstellungen;
using AsDim.Fahrzeug;
using AsDim.Temperatur;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using TalviNo;
using Xunit;
using static AsDim.Tests.FormKit;

namespace AsDim.Tests
{
    /// <summary>
    /// The settings reached from MainForm (behind the licence, constructed directly) on a fresh database:
    /// the vehicle tree, vehicle editing, all weight distributions, temperature zones and parameters.
    /// </summary>
    public class SettingsFormTests
    {
        /// <summary>Runs the test on MainForm's settings, shown as Einstellungen shows them but not modal, so the
        /// dialogs they open can be handled by ModalCloser.</summary>
        static void WithSettings(Action<SettingsForm> test)
        {
            // The usings nest so the settings form and MainForm are disposed before the test
            // database they read from.
            using (new TestDatabase())
            using (var main = new MainForm())
            using (var settings = new SettingsForm(Field<AsDimDataSet>(main, "ds")))
            {
                main.Show();
                settings.Show(main);
                // Lets the shown forms process their pending messages before the test reads or
                // changes their grids.
                Application.DoEvents();
                test(settings);
            }
        }

        /// <summary>
        /// Fills a dataset of its own from the database, so assertions see what was saved and not
        /// the form's in-memory rows. The vehicle table is filled before its child tables so the
        /// child rows can be reached from each vehicle row.
        /// </summary>
        static AsDimDataSet LoadVehicles()
        {
            var ds = new AsDimDataSet();
            new FahrzeugTableAdapter().Fill(ds.Fahrzeug);
            new FahrzeugAchseTableAdapter().Fill(ds.FahrzeugAchse);
            new FahrzeugGesamtgewichtTableAdapter().Fill(ds.FahrzeugGesamtgewicht);
            return ds;
        }

        /// <summary>
        /// Sorted ascending, so the difference of two neighbouring entries is the class interval:
        /// classes 10, 20, 30 give weights[2] - weights[1] = 10.
        /// </summary>
        static int[] Weights(AsDimDataSet.FahrzeugRow vehicle) => vehicle.GetFahrzeugGesamtgewichtRows().Select(r => r.Gesamtgewicht).OrderBy(g => g).ToArray();

        /// <summary>
        /// Single throws when no grid row, or more than one, carries the name, so the tests rely on
        /// vehicle names being unique.
        /// </summary>
        static GridRow VehicleRow(SettingsForm settings, string name) =>
            Field<ObratorSuperGrid>(settings, "sgFahrzeug").PrimaryGrid.Rows.Single(r => (string)((DataRowView)r.DataItem)["Bezeichnung"] == name);

        [Fact]
        public void EinstellungenShowsTheVehicleTreeColouredByAxleGroupAndExpandable()
        {
            using (new TestDatabase())
            using (var main = new MainForm())
            {
                main.Show();
                var colours = new Dictionary<string, Color>();
                GridPanel axles = null, classes = null, calculations = null;
                bool selected = false;
                ModalCloser.Run(() => Field<ButtonX>(main, "btnEinstellungen").PerformClick(), handle: f =>
                {
                    var grid = Field<ObratorSuperGrid>(f, "sgFahrzeug");
                    // Records each row's background colour by vehicle name whenever the grid
                    // styles a row; the Refresh below makes that happen for every row.
                    grid.GetRowStyle += (s, e) => colours[(string)((DataRowView)((GridRow)e.GridRow).DataItem)["Bezeichnung"]] = e.Style.Background.Color1;
                    // A selected row has the selection colour: the first one (SLW) is unselected first.
                    grid.PrimaryGrid.ClearSelectedRows();
                    grid.Refresh();
                    GridRow slw = VehicleRow((SettingsForm)f, "SLW");
                    slw.Expanded = true;
                    // Read after expanding: the assertion below expects SLW to be selected again
                    // even though the selection was just cleared.
                    selected = slw.IsSelected;
                    axles = slw.FindGridPanel("FahrzeugAchse");
                    classes = slw.FindGridPanel("FahrzeugGesamtgewicht");
                    calculations = slw.FindGridPanel("BerechnungFahrzeug");
                    // Closing inside the callback ends the modal dialog so ModalCloser.Run can
                    // return and the assertions run.
                    f.Close();
                });
                // Colours follow the axle group: SLW gets the 4-axle colour, Bus the 2-axle colour
                // and "Lkw 3 Achsen" the 3-axle colour.
                Assert.Equal(Utils.colorGruppe4Achser, colours["SLW"]);
                Assert.Equal(Utils.colorGruppe2Achser, colours["Bus"]);
                Assert.Equal(Utils.colorGruppe3Achser, colours["Lkw 3 Achsen"]);
                Assert.True(selected);
                Assert.Equal(5, axles.Rows.Count);
                Assert.True(classes.Rows.Count > 10);
                Assert.Equal("Gesamtgewicht [kN]", classes.Columns[0].HeaderText);
                // A fresh database gives SLW no panel of calculations, so the lookup yields null.
                Assert.Null(calculations);
            }
        }

        [Fact]
        public void CtrlCCopiesTheSelectedWeightClassesTabSeparated()
        {
            WithSettings(settings =>
            {
                GridRow slw = VehicleRow(settings, "SLW");
                slw.Expanded = true;
                GridPanel classes = slw.FindGridPanel("FahrzeugGesamtgewicht");
                classes.Rows[1].IsSelected = classes.Rows[2].IsSelected = true;
                // Calls the grid's key handler directly with Ctrl+C instead of sending a real key
                // press.
                Call(Field<ObratorSuperGrid>(settings, "sgFahrzeug"), "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.C));

                string[] lines = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // Two selected rows plus a header line give three lines.
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("Gesamtgewicht [kN]\tq\tLast Achse 1", lines[0]);
                Assert.Equal(Convert.ToString(classes.Rows[2].Cells[0].Value), lines[2].Split('\t')[0]);
                // Each copied row has seven tab-separated fields.
                Assert.Equal(7, lines[1].Split('\t').Length);
            });
        }

        [Fact]
        public void FahrzeugBearbeitenChangesNameParametersAndAxlesRecomputesAndSaves()
        {
            WithSettings(settings =>
            {
                // This is vehicle 2, which is reloaded by ID after the dialog closes.
                VehicleRow(settings, "Lkw 2 Achsen").IsSelected = true;
                var texts = ModalCloser.Run(() => Click(Field<ButtonItem>(settings, "btnFahrzeugEdit")), handle: f =>
                {
                    Field<TextBox>(f, "bezeichnungTextBoxX").Text = "Lkw 3 Achsen neu";
                    // 0.7 stepped up twice is 0.9 at the four decimals shown, and with 0.1 sums to 1.
                    var g1 = Field<DoubleInput>(f, "g1DoubleInput");
                    g1.Value = 0.7;
                    Call(Field<TextBox>(g1, "box"), "OnKeyDown", new KeyEventArgs(Keys.Up));
                    Call(Field<TextBox>(g1, "box"), "OnKeyDown", new KeyEventArgs(Keys.Up));
                    Field<DoubleInput>(f, "g2DoubleInput").Value = 0.1;
                    Field<DoubleInput>(f, "mu2DoubleInput").Value = 200;
                    Field<IntegerInput>(f, "iiNumAchsen").Value = 3;
                    Field<IntegerInput>(f, "iiGesamtgewichtBereichAbstand").Value = 10;
                    // Commits the values set in code before the classes are computed, so btnCalcQ
                    // works with them.
                    f.ValidateChildren();
                    Field<ButtonX>(f, "btnCalcQ").PerformClick();
                    Field<ButtonX>(f, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                });
                // ModalCloser.Run returns what it collected from the windows it met; exactly one
                // entry is expected here.
                Assert.Single(texts);

                AsDimDataSet.FahrzeugRow vehicle = LoadVehicles().Fahrzeug.FindByID_fahrzeug(2);
                Assert.Equal("Lkw 3 Achsen neu", vehicle.Bezeichnung);
                // g1 is rounded because the stepped value is only 0.9 at four decimals.
                Assert.Equal(new[] { 0.9, 0.1, 200 }, new[] { Math.Round(vehicle.g1, 4), vehicle.g2, vehicle.mu2 });
                Assert.Equal(3, vehicle.Anzahl_achsen);
                int[] weights = Weights(vehicle);
                Assert.Equal(10, weights[2] - weights[1]);
                // The class shares q must add up to 1 within four decimals after the recompute.
                Assert.Equal(1.0, vehicle.GetFahrzeugGesamtgewichtRows().Sum(r => r.q), 4);
                // Last1 follows the class weight linearly: a class of 400 gives 0.35 * 400 / 2000
                // = 0.07.
                Assert.All(vehicle.GetFahrzeugGesamtgewichtRows(), r => Assert.Equal(0.35 * r.Gesamtgewicht / 2000, r.Last1, 9));
                // With three axles set, every class gets a third axle load.
                Assert.All(vehicle.GetFahrzeugGesamtgewichtRows(), r => Assert.False(r.IsNull("Last3")));

                // Opened again, the form shows the interval the classes were made with. A loaded mean at the highest
                // weight never brings the distribution within 0.01 of 1: the classes then run up to that weight.
                int interval = 0;
                ModalCloser.Run(() => Click(Field<ButtonItem>(settings, "btnFahrzeugEdit")), handle: f =>
                {
                    interval = Field<IntegerInput>(f, "iiGesamtgewichtBereichAbstand").Value;
                    // A mean set to the largest allowed weight leaves the distribution short of 1,
                    // which is the case the comment above describes.
                    Field<DoubleInput>(f, "mu2DoubleInput").Value = Properties.Settings.Default.MaxGesamtgewicht;
                    f.ValidateChildren();
                    Field<ButtonX>(f, "btnCalcQ").PerformClick();
                    Field<ButtonX>(f, "btnOK").PerformClick();
                });
                Assert.Equal(10, interval);
                vehicle = LoadVehicles().Fahrzeug.FindByID_fahrzeug(2);
                // The range then ends at exactly the largest allowed weight.
                Assert.Equal(Properties.Settings.Default.MaxGesamtgewicht, vehicle.Gewichtsbereich_ende);
                Assert.Equal(1.0, vehicle.GetFahrzeugGesamtgewichtRows().Sum(r => r.q), 4);
            });
        }

        [Fact]
        public void FahrzeugBearbeitenRefusesAnEmptyNameAndWeightsNotSummingToOne()
        {
            WithSettings(settings =>
            {
                VehicleRow(settings, "Bus").IsSelected = true;
                string nameError = null, g1Error = null;
                bool stayedOpen = false;
                ModalCloser.Run(() => Click(Field<ButtonItem>(settings, "btnFahrzeugEdit")), handle: f =>
                {
                    var name = Field<TextBox>(f, "bezeichnungTextBoxX");
                    var g1 = Field<DoubleInput>(f, "g1DoubleInput");
                    // A name of only a space must be refused just like an empty one.
                    name.Text = " ";
                    // With 0.6 for g1, the sum of g1 and g2 no longer comes to 1.
                    g1.Value = 0.6;
                    f.ValidateChildren();
                    Field<ButtonX>(f, "btnOK").PerformClick();
                    // The form still being visible after OK shows that the refusal kept it open.
                    stayedOpen = f.Visible;
                    nameError = Field<ErrorProvider>(f, "errorProvider").GetError(name);
                    g1Error = Field<ErrorProvider>(f, "errorProvider").GetError(g1);
                    f.Close();
                });
                Assert.True(stayedOpen);
                Assert.Equal("Die Bezeichnung muss angegeben werden!", nameError);
                Assert.Equal("Die Summe von g1 und g2 muss genau 1 ergeben!", g1Error);
                AsDimDataSet.FahrzeugRow bus = LoadVehicles().Fahrzeug.FindByID_fahrzeug(3);
                // Bus keeps its name and its g1 of 0.5, so nothing from the refused edit reached
                // the database.
                Assert.Equal(new object[] { "Bus", 0.5 }, new object[] { bus.Bezeichnung, bus.g1 });
            });
        }

        [Fact]
        public void GwBerechnenRecomputesEveryVehicleWithTheIntervalAndSaves()
        {
            WithSettings(settings =>
            {
                Field<IntegerInput>(settings, "iiAbstandQ").Value = 5;
                // No callback is given, so ModalCloser deals with the single message box itself,
                // and its text is checked.
                var texts = ModalCloser.Run(() => Click(Field<ButtonItem>(settings, "btnCalcQ")));
                Assert.Contains("erfolgreich berechnet", Assert.Single(texts));
                // Every vehicle, not only the selected one, must have classes 5 apart that still
                // sum to 1.
                foreach (AsDimDataSet.FahrzeugRow vehicle in LoadVehicles().Fahrzeug)
                {
                    int[] weights = Weights(vehicle);
                    Assert.Equal(5, weights[2] - weights[1]);
                    Assert.Equal(1.0, vehicle.GetFahrzeugGesamtgewichtRows().Sum(r => r.q), 4);
                }
            });
        }

        [Fact]
        public void TemperaturzonenVerwaltenEditsAZoneProfileAndSaves()
        {
            WithSettings(settings =>
            {
                object key = null;
                ModalCloser.Run(() => Click(Field<ButtonItem>(settings, "btnTempzone")), handle: f =>
                {
                    // Index 1 selects the zone that the assertions expect as FID_tempzone 2.
                    Field<ComboBox>(f, "comboBoxEx1").SelectedIndex = 1;
                    GridRow row = Field<SuperGridControl>(f, "sg").PrimaryGrid.Rows[0];
                    // The first column of the edited row is its key, used below to find the saved
                    // row among all profiles.
                    key = ((DataRowView)row.DataItem).Row[0];
                    row.Cells["Bemessungstemperatur3"].Value = 33.5;
                    Field<ButtonX>(f, "btnOK").PerformClick();
                });
                var profiles = new TempprofilTableAdapter().GetData();
                DataRow saved = profiles.Rows.Find(key);
                // The value is compared as a long, as the table adapter returns it.
                Assert.Equal(2L, saved["FID_tempzone"]);
                Assert.Equal(33.5, saved["Bemessungstemperatur3"]);
            });
        }

        [Fact]
        public void ParameterDefinierenEditsAndSavesTheConstants()
        {
            WithSettings(settings =>
            {
                ModalCloser.Run(() => Click(Field<ButtonItem>(settings, "btnParameters")), handle: f =>
                {
                    // Looked up by control name among all the form's controls; Single fails unless
                    // exactly one DoubleInput has that name.
                    var input = FormKit.Controls(f).OfType<DoubleInput>().Single(c => c.Name == "EB_pmB");
                    // A fresh database starts EB_pmB at 1.
                    Assert.Equal(1.0, input.Value);
                    input.Value = 2.5;
                    f.ValidateChildren();
                    Field<ButtonX>(f, "btnOK").PerformClick();
                });
                // The constants table is expected to hold exactly one row.
                Assert.Equal(2.5, new KonstantenTableAdapter().GetData().Single().EB_pmB);
            });
        }
    }
}
