/*
 * Drives the calculation form through MainForm's Neu, Bearbeiten and Kopieren buttons and checks
 * both the form's controls and what reaches the database. Each test gets a main form of one
 * edition from WithMainForm, and opens the modal form through Open. Open hands the form to a
 * callback that sets controls, switches tabs and then saves or discards. After a save, LoadSaved
 * rereads the calculation tables from the database, so the asserts see stored rows rather than the
 * form's in-memory data set. Tab order matters: several controls are only read or shown once their
 * tab is selected.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AsDim.AsDimDataSetTableAdapters;
using AsDim.Berechnung;
using AsDim.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Xunit;
using static AsDim.Tests.FormKit;

namespace AsDim.Tests
{
    /// <summary>
    /// The calculation form opened from MainForm (behind the licence, constructed directly) on a fresh database:
    /// new, edit and copy, the traffic, structure and overview tabs, saving and its refusals.
    /// </summary>
    public class BerechnungFormTests
    {
        /// <summary>Clicks Neu, Bearbeiten or Kopieren on MainForm and drives the calculation form it opens.</summary>
        static void Open(MainForm main, string button, Action<AddEditBerechnung> drive)
        {
            // The click opens the form modally, so it runs inside ModalCloser, whose handle
            // callback receives the opened window; the cast fails if the button opens some other
            // form.
            ModalCloser.Run(() => Field<ButtonX>(main, button).PerformClick(), handle: f => drive((AddEditBerechnung)f));
        }

        /// <summary>Saves the way a user does: the buttons are on the overview tab.</summary>
        static void Save(AddEditBerechnung f)
        {
            // The save button sits on the overview tab, so that tab is selected first, as a user
            // would have to.
            SelectTab(f, "tabItemBerechnung");
            // Bound controls push their values into the data rows when they validate, and
            // PerformClick moves no focus, so without this the last edited value could be missing
            // from the saved row.
            f.ValidateChildren();
            Field<ButtonX>(f, "btnSaveData").PerformClick();
        }

        /// <summary>
        /// The callback sets the inputs first and the save runs last, so every edit is in the rows
        /// before they are written.
        /// </summary>
        static void SaveNew(MainForm main, Action<AddEditBerechnung> drive) => Open(main, "btnNeu", f => { drive(f); Save(f); });

        /// <summary>Closes the form, answering "No" to "Wollen Sie die Eingabe fortsetzen?".</summary>
        static void Discard(AddEditBerechnung f) => ModalCloser.Run(() => f.Close(), "No");

        /// <summary>
        /// Reads the form's private data set rather than the grid, so asserts see the row the save
        /// will write; Single throws if the form holds no row, or several, with that layer number.
        /// </summary>
        static AsDimDataSet.BerechnungSchichtRow Layer(AddEditBerechnung f, int number) =>
            Field<AsDimDataSet>(f, "ds").BerechnungSchicht.Single(r => r.Schichtnummer == number);

        /// <summary>
        /// Fills a fresh data set from the database, not from the form, so a value only counts if
        /// it was written; filling all five tables lets the relation getters such as
        /// GetBerechnungSchichtRows walk from a calculation to its layers, temperatures, vehicles
        /// and axles.
        /// </summary>
        static AsDimDataSet LoadSaved()
        {
            var ds = new AsDimDataSet();
            new BerechnungTableAdapter().Fill(ds.Berechnung);
            new BerechnungSchichtTableAdapter().Fill(ds.BerechnungSchicht);
            new BerechnungTemperaturTableAdapter().Fill(ds.BerechnungTemperatur);
            new BerechnungFahrzeugTableAdapter().Fill(ds.BerechnungFahrzeug);
            new BerechnungFahrzeugAchseTableAdapter().Fill(ds.BerechnungFahrzeugAchse);
            return ds;
        }

        [Fact]
        public void NewCalculationShowsTheDefaultsOfItsEdition()
        {
            // Basic edition: traffic input starts at 0 and the layer heights are empty, unlike the
            // Advanced sample filled in further down.
            WithMainForm(AsDimVersionMode.Basic, main => Open(main, "btnNeu", f =>
            {
                Assert.Equal(1, Field<ComboBoxEx>(f, "comboVerkehrBemessungsstufe").SelectedValue);
                Assert.Equal(0, Field<IntegerInput>(f, "jDTLVIntegerInput").Value);
                Assert.Equal(1.0, Field<ComboBoxEx>(f, "faktor_VComboBoxEx").SelectedValue);
                Assert.Equal(0.75, Field<ComboBoxEx>(f, "faktor_SComboBoxEx").SelectedValue);
                // Hidden in Basic, but bound: validation reads the control.
                Assert.False(Field<DoubleInput>(f, "diVerkehrReifeninnendruck").Visible);
                // The pressure default is asserted even though the control is hidden, because the
                // saved row takes its value from it.
                Assert.Equal(0.8, Field<DoubleInput>(f, "diVerkehrReifeninnendruck").Value);
                Assert.Equal("Temperaturzone II", Field<ComboBoxEx>(f, "comboKlimaZoneDirekt").Text);
                Assert.Equal("Ausgewählte Zone: Temperaturzone II", Field<LabelX>(f, "lblKlimaTempZoneHeader").Text);
                SelectTab(f, "tabItemStruktur");
                var layers = Field<DataGridView>(f, "dgvSchicht");
                Assert.Equal(new[] { "Deckschicht", "Binderschicht", "Tragschicht", "Ungebundene obere Tragschicht", "Ungebundene untere Tragschicht", "Untergrund" },
                    layers.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                // In Basic all six layers, Untergrund included, start with height 0.
                Assert.All(layers.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(0.0, r.Cells["colSchichthoehe"].Value));
                Assert.False(Field<DataGridViewColumn>(f, "colStrukturNu").Visible);
                Discard(f);
            }));

            // Advanced edition starts with a filled sample: traffic 5000 with group shares 17, 8
            // and 75 that sum to 100, a 30-year period, and layer heights.
            WithMainForm(AsDimVersionMode.Advanced, main => Open(main, "btnNeu", f =>
            {
                Assert.Equal(5000, Field<IntegerInput>(f, "jDTLVIntegerInput").Value);
                Assert.Equal(new[] { 17.0, 8.0, 75.0 }, new[] { "2", "3", "4Plus" }.Select(g => Field<DoubleInput>(f, "diAnteilFahrzeuggruppe" + g + "Achser").Value));
                Assert.Equal(30.0, Field<DoubleInput>(f, "bemessungsperiode_nDoubleInput").Value);
                Assert.True(Field<DoubleInput>(f, "diVerkehrReifeninnendruck").Visible);
                SelectTab(f, "tabItemStruktur");
                // Only the first five rows are checked; the sixth, Untergrund, keeps height 0 (it
                // is saved as 0.0 further down).
                Assert.Equal(new[] { 3.0, 8.0, 13.0, 20.0, 30.0 },
                    Field<DataGridView>(f, "dgvSchicht").Rows.Cast<DataGridViewRow>().Take(5).Select(r => (double)r.Cells["colSchichthoehe"].Value));
                // The sample asphalt layers get their moduli from the zone's temperatures at once.
                Assert.True(Layer(f, 1).EMod1 > 1000);
                // Cell [1, 0] is column 1 of row 0 of the overview grid, i.e. layer 1's first
                // modulus as the grid shows it.
                Assert.Equal(Layer(f, 1).EMod1, Convert.ToDouble(Field<DataGridView>(f, "dgvStrukturEModOverview")[1, 0].Value));
                Discard(f);
            }));
        }

        [Fact]
        public void SpeichernWritesTheInputsWithLayersTemperaturesVehiclesAndAxlesAndMainFormListsIt()
        {
            // The catalogue is changed in the database before the form opens, so the form reads
            // these frequencies when it builds its vehicle list.
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                // The 2-axle vehicles' frequencies in the catalogue need not sum to 100: 30 and 10 are 75 % and 25 % of the class.
                var catalogue = new FahrzeugTableAdapter();
                AsDimDataSet.FahrzeugDataTable vehicles = catalogue.GetData();
                vehicles.FindByID_fahrzeug(2).Haeufigkeit_gruppe = 30;
                vehicles.FindByID_fahrzeug(3).Haeufigkeit_gruppe = 10;
                catalogue.Update(vehicles);
                Open(main, "btnNeu", f =>
                {
                    // Every traffic input gets a value that differs from its default, so each
                    // stored column shows that the control reached the row.
                    Field<IntegerInput>(f, "jDTLVIntegerInput").Value = 1234;
                    Field<ComboBoxEx>(f, "faktor_VComboBoxEx").SelectedValue = 0.9;
                    Field<ComboBoxEx>(f, "faktor_SComboBoxEx").SelectedValue = 0.8;
                    Field<DoubleInput>(f, "bemessungsperiode_nDoubleInput").Value = 20;
                    Field<DoubleInput>(f, "zuwachsrate_pDoubleInput").Value = 2;
                    Field<DoubleInput>(f, "diAnteilFahrzeuggruppe2Achser").Value = 40;
                    Field<DoubleInput>(f, "diAnteilFahrzeuggruppe3Achser").Value = 10;
                    Field<DoubleInput>(f, "diAnteilFahrzeuggruppe4PlusAchser").Value = 50;
                    Field<DoubleInput>(f, "diVerkehrReifeninnendruck").Value = 0.7;
                    Field<ComboBoxEx>(f, "comboVerkehrAchsabstand").SelectedValue = 3;
                    // Each vehicle's frequency is its share within its group times the group's share.
                    Assert.Equal(new[] { 50.0, 30.0, 10.0, 10.0 }, Field<DataGridView>(f, "dgvFahrzeug").Rows.Cast<DataGridViewRow>()
                        .Select(r => Math.Round((double)r.Cells["colHaeufigkeitgruppe"].Value, 6)));
                    Assert.Equal(System.Drawing.Color.ForestGreen, Field<LabelX>(f, "lblSumFahrzeugDGV").ForeColor);

                    SelectTab(f, "tabItemStruktur");
                    var layers = Field<DataGridView>(f, "dgvSchicht");
                    // Grid cells are indexed by column name and zero-based row, so row 0 is layer
                    // 1 and row 2 is layer 3; row 1 gets the nu value that is checked on layer 2
                    // after the save.
                    layers["colSchichthoehe", 0].Value = 4.0;
                    layers["colSchichthoehe", 2].Value = 14.0;
                    layers["colStrukturNu", 1].Value = 0.4;
                    // The drawing control's list of layer heights follows the grid edit at once,
                    // without a tab change or save.
                    Assert.Equal(4.0, Field<OberbauSchichten>(f, "oberbauSchichtControl").LstSchichtDicke[0]);
                    SelectTab(f, "tabItemBerechnung");
                    Field<TextBox>(f, "anmerkungTextBoxX").Text = "B 17, Abschnitt 3";
                    Save(f);
                });

                // After the save the main form's list is refreshed and shows the new calculation
                // as its only row.
                Assert.Equal(1, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
                AsDimDataSet saved = LoadSaved();
                AsDimDataSet.BerechnungRow row = saved.Berechnung.Single();
                // Boxed values are compared with Equals, so the expected array's types must match
                // the columns: 1234 and 3 as int, the rest as double or string.
                Assert.Equal(new object[] { 1234, 0.9, 0.8, 20.0, 2.0, 40.0, 10.0, 50.0, 0.7, 3, "B 17, Abschnitt 3" }, new object[] { row.JDTLV, row.Faktor_V, row.Faktor_S,
                    row.Bemessungsperiode, row.Zuwachsrate, row.Anteil_Fahrzeuggruppe2Achser, row.Anteil_Fahrzeuggruppe3Achser, row.Anteil_Fahrzeuggruppe4PlusAchser,
                    row.Reifeninnendruck, row.Achsabstand, row.Anmerkung });
                // Layers 1 and 3 carry the edited 4 and 14; the rest keep the sample heights and
                // Untergrund stays 0.
                Assert.Equal(new[] { 4.0, 8.0, 14.0, 20.0, 30.0, 0.0 }, row.GetBerechnungSchichtRows().OrderBy(l => l.Schichtnummer).Select(l => l.Schichthoehe));
                Assert.Equal(0.4, row.GetBerechnungSchichtRows().Single(l => l.Schichtnummer == 2).nu);
                // Zone II's profile at the depths 4, 12 and 26 cm (surface -1 °C, 2 °C at 50 cm in January).
                AsDimDataSet.BerechnungTemperaturRow january = row.GetBerechnungTemperaturRows().Single(t => t.Periode == 1);
                // One temperature row is saved for each of the twelve periods; Periode 1 is the
                // one checked below.
                Assert.Equal(12, row.GetBerechnungTemperaturRows().Length);
                // The depths are the lower edges of the three asphalt layers, the cumulative
                // heights 4, 4 + 8 = 12 and 12 + 14 = 26; the profile rises linearly by 3 °C over
                // 50 cm, so for example 4 cm gives -1 + 3 · 4 / 50 = -0.76.
                Assert.Equal(new[] { -1 + 3 * 4 / 50.0, -1 + 3 * 12 / 50.0, -1 + 3 * 26 / 50.0 },
                    new[] { january.Temperatur_deckschicht, january.Temperatur_binderschicht, january.Temperatur_tragschicht }.Select(t => Math.Round(t, 9)));
                // The stored frequencies are the same derived values the grid showed, in vehicle
                // ID order.
                Assert.Equal(new[] { 50.0, 30.0, 10.0, 10.0 }, row.GetBerechnungFahrzeugRows().OrderBy(v => v.FID_fahrzeug).Select(v => Math.Round(v.Haeufigkeit_gruppe, 6)));
                // Axle rows are stored for the saved vehicles, 12 in total across them.
                Assert.Equal(12, saved.BerechnungFahrzeugAchse.Count);

                // A save that the database refuses (another calculation took the ID meanwhile) is shown and returns Cancel.
                Open(main, "btnNeu", f =>
                {
                    var other = new AsDimDataSet();
                    // Copies the form's still unsaved row into another data set and inserts it, so
                    // the database already holds that ID when the form tries its own insert.
                    other.Berechnung.ImportRow(Field<AsDimDataSet.BerechnungRow>(f, "berechnungRow"));
                    new BerechnungTableAdapter().Update(other.Berechnung);
                    // Exactly one message shows, and it holds the save error text.
                    Assert.Contains("Fehler beim Speichern der Daten!", Assert.Single(ModalCloser.Run(() => Save(f))));
                    // A refused save ends with Cancel, so the main form does not treat the
                    // calculation as stored.
                    Assert.Equal(DialogResult.Cancel, f.DialogResult);
                });
            });
        }

        [Fact]
        public void FrequenciesTypedPerVehicleAtStage2AreSaved()
        {
            // Traffic stage 2 works in Basic too; here the frequencies are typed per vehicle
            // instead of being derived from group shares.
            WithMainForm(AsDimVersionMode.Basic, main =>
            {
                SaveNew(main, f =>
                {
                    // Stage 2 unlocks the frequency column and hides the group share inputs, which
                    // only feed the derived frequencies.
                    Field<ComboBoxEx>(f, "comboVerkehrBemessungsstufe").SelectedValue = 2;
                    Assert.False(Field<DataGridViewColumn>(f, "colHaeufigkeitgruppe").ReadOnly);
                    Assert.False(Field<Control>(f, "tlpAnteilFahrzeuggruppen").Visible);
                    var vehicles = Field<DataGridView>(f, "dgvFahrzeug");
                    // 60 + 20 + 15 + 5 = 100, so the sum label must turn green.
                    double[] typed = { 60, 20, 15, 5 };
                    for (int i = 0; i < typed.Length; i++)
                        vehicles["colHaeufigkeitgruppe", i].Value = typed[i];
                    Assert.Equal(System.Drawing.Color.ForestGreen, Field<LabelX>(f, "lblSumFahrzeugDGV").ForeColor);
                });

                AsDimDataSet.BerechnungRow row = LoadSaved().Berechnung.Single();
                Assert.Equal(2, row.Bemessungsstufe_verkehr);
                // The typed values are stored unchanged, with no scaling by group shares.
                Assert.Equal(new[] { 60.0, 20.0, 15.0, 5.0 }, row.GetBerechnungFahrzeugRows().OrderBy(v => v.FID_fahrzeug).Select(v => v.Haeufigkeit_gruppe));
            });
        }

        [Fact]
        public void BearbeitenShowsTheSavedValues()
        {
            // Saves a calculation with values that differ from every default, so reopening it can
            // only show them if they were loaded from the database.
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                SaveNew(main, f =>
                {
                    Field<IntegerInput>(f, "jDTLVIntegerInput").Value = 4321;
                    // 25 for each of the four vehicles sums to 100.
                    Field<ComboBoxEx>(f, "comboVerkehrBemessungsstufe").SelectedValue = 2;
                    var vehicles = Field<DataGridView>(f, "dgvFahrzeug");
                    for (int i = 0; i < 4; i++)
                        vehicles["colHaeufigkeitgruppe", i].Value = 25.0;
                    SelectTab(f, "tabItemKlima");
                    // Index 0 is "Temperaturzone I", as the reopened form shows below; the default
                    // is zone II.
                    Field<ComboBoxEx>(f, "comboKlimaZoneDirekt").SelectedIndex = 0;
                    SelectTab(f, "tabItemStruktur");
                    Field<DataGridView>(f, "dgvSchicht")["colSchichthoehe", 0].Value = 5.0;
                    SelectTab(f, "tabItemBerechnung");
                    Field<TextBox>(f, "anmerkungTextBoxX").Text = "Bestand";
                });

                // With one calculation in the list, Bearbeiten opens that one.
                Open(main, "btnBearbeiten", f =>
                {
                    Assert.Equal(4321, Field<IntegerInput>(f, "jDTLVIntegerInput").Value);
                    Assert.Equal(2, Field<ComboBoxEx>(f, "comboVerkehrBemessungsstufe").SelectedValue);
                    Assert.All(Field<DataGridView>(f, "dgvFahrzeug").Rows.Cast<DataGridViewRow>(), r => Assert.Equal(25.0, r.Cells["colHaeufigkeitgruppe"].Value));
                    Assert.Equal("Temperaturzone I", Field<ComboBoxEx>(f, "comboKlimaZoneDirekt").Text);
                    SelectTab(f, "tabItemStruktur");
                    Assert.Equal(5.0, Field<DataGridView>(f, "dgvSchicht")["colSchichthoehe", 0].Value);
                    SelectTab(f, "tabItemBerechnung");
                    Assert.Equal("Bestand", Field<TextBox>(f, "anmerkungTextBoxX").Text);
                    // The overview tab shows the zone loaded from the database as well.
                    Assert.Equal("Temperaturzone I", Field<LabelX>(f, "lblOverviewTempZone").Text);
                    Discard(f);
                });
            });
        }

        [Fact]
        public void KopierenCreatesANewCalculationWhoseChildrenAreCopies()
        {
            // Kopieren must produce a second calculation whose layers, temperatures, vehicles and
            // axles are rows of their own, so that editing the copy leaves the original untouched.
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                SaveNew(main, f =>
                {
                    SelectTab(f, "tabItemBerechnung");
                    Field<TextBox>(f, "anmerkungTextBoxX").Text = "Original";
                });
                // The copy starts as a replica of the selected calculation, remark included, and
                // only its layer 1 height is changed before saving.
                Open(main, "btnKopieren", f =>
                {
                    SelectTab(f, "tabItemStruktur");
                    Field<DataGridView>(f, "dgvSchicht")["colSchichthoehe", 0].Value = 6.0;
                    SelectTab(f, "tabItemBerechnung");
                    Assert.Equal("Original", Field<TextBox>(f, "anmerkungTextBoxX").Text);
                    Field<TextBox>(f, "anmerkungTextBoxX").Text = "Kopie";
                    Save(f);
                });

                Assert.Equal(2, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
                AsDimDataSet saved = LoadSaved();
                // The original got ID 1 and the copy ID 2.
                AsDimDataSet.BerechnungRow original = saved.Berechnung.FindByID_berechnung(1), copy = saved.Berechnung.FindByID_berechnung(2);
                Assert.Equal(new[] { "Original", "Kopie" }, new[] { original.Anmerkung, copy.Anmerkung });
                Assert.Equal(new[] { 3.0, 8.0, 13.0, 20.0, 30.0, 0.0 }, original.GetBerechnungSchichtRows().OrderBy(l => l.Schichtnummer).Select(l => l.Schichthoehe));
                // Only layer 1 differs (6 against 3), so the copy's layers are separate rows and
                // the edit did not reach the original.
                Assert.Equal(new[] { 6.0, 8.0, 13.0, 20.0, 30.0, 0.0 }, copy.GetBerechnungSchichtRows().OrderBy(l => l.Schichtnummer).Select(l => l.Schichthoehe));
                Assert.Equal(Enumerable.Range(1, 12), copy.GetBerechnungTemperaturRows().Select(t => t.Periode).OrderBy(p => p));
                Assert.Equal(12, original.GetBerechnungTemperaturRows().Length);
                // Each vehicle is reduced to catalogue ID, frequency and axle count, so the lists
                // only match if the copy carries the same vehicles with the same number of axles.
                Assert.Equal(original.GetBerechnungFahrzeugRows().Select(v => v.FID_fahrzeug + ":" + v.Haeufigkeit_gruppe + ":" + v.GetBerechnungFahrzeugAchseRows().Length),
                    copy.GetBerechnungFahrzeugRows().Select(v => v.FID_fahrzeug + ":" + v.Haeufigkeit_gruppe + ":" + v.GetBerechnungFahrzeugAchseRows().Length));
                // 12 axle rows for the original plus 12 for the copy: the axles are duplicated,
                // not shared.
                Assert.Equal(24, saved.BerechnungFahrzeugAchse.Count);
            });
        }

        [Fact]
        public void DesignStageBitumenKindGradeAndConfidenceRecomputeTheLayersModuli()
        {
            // Each structure input is changed in turn and the first modulus of layer 1 is read
            // straight from its row after every change, with no save.
            WithMainForm(AsDimVersionMode.Advanced, main => Open(main, "btnNeu", f =>
            {
                SelectTab(f, "tabItemStruktur");
                AsDimDataSet.BerechnungSchichtRow deck = Layer(f, 1);
                // The modulus from the default bitumen kind, kept to show that changing the kind
                // recomputes it.
                double pmb = deck.EMod1;
                Field<ComboBoxEx>(f, "comboStrukturBitumenart").SelectedValue = 1;
                double roadBitumen = deck.EMod1;
                Assert.Equal(1, deck.Bitumenart);
                Assert.NotEqual(pmb, roadBitumen);
                // Raising the confidence level to 68 gives a higher modulus than the road bitumen
                // value just read.
                Field<ComboBoxEx>(f, "comboStrukturVertrauensniveau").SelectedValue = 68.0;
                Assert.True(deck.EMod1 > roadBitumen);

                Field<ComboBoxEx>(f, "comboStrukturBemessungsstufe").SelectedValue = 2;
                // A long literal, because FID_bitumen is stored as long and the assert below
                // compares it boxed against 1L.
                Field<ComboBoxEx>(f, "comboStrukturBitumenSorte").SelectedValue = 1L;
                double grade = deck.EMod1;
                Assert.Equal(new object[] { 2, 1L }, new object[] { deck.Bemessungstufe, deck.FID_bitumen });
                Field<ComboBoxEx>(f, "comboStrukturBitumenSorte").SelectedValue = 3L;
                // Grade 3 gives a lower modulus than grade 1 at stage 2.
                Assert.True(deck.EMod1 < grade);

                // Stage 4: the moduli are typed in directly.
                Field<ComboBoxEx>(f, "comboStrukturBemessungsstufe").SelectedValue = 4;
                Assert.True(Field<Control>(f, "tlpStrukturEStarInput").Visible);
                Field<DoubleInput>(f, "diStrukturEmod1").Value = 9876;
                f.ValidateChildren();
                Assert.Equal(9876.0, deck.EMod1);
                Assert.Equal(9876.0, Convert.ToDouble(Field<DataGridView>(f, "dgvStrukturEModOverview")[1, 0].Value));
                Discard(f);
            }));
        }

        [Fact]
        public void CementStabilisedCheckBoxSwitchesLayer4()
        {
            // Checking the box turns layer 4 into a cement-stabilised layer with one modulus for
            // all periods; unchecking restores the unbound layer.
            WithMainForm(AsDimVersionMode.Advanced, main => Open(main, "btnNeu", f =>
            {
                SelectTab(f, "tabItemStruktur");
                var cement = Field<CheckBox>(f, "cbZementstabilisierteTragschicht");
                // The row object stays the same while the box is toggled, so the asserts read its
                // fields directly.
                AsDimDataSet.BerechnungSchichtRow layer4 = Layer(f, 4);
                double unbound = layer4.EMod1;
                cement.Checked = true;
                var layers = Field<DataGridView>(f, "dgvSchicht");
                // Row 3 is layer 4; selecting it makes the detail panel show the controls for that
                // layer.
                layers.CurrentCell = layers[0, 3];
                Assert.True(Field<DoubleInput>(f, "diStrukturZementstabilE").Visible);
                Assert.False(Field<ComboBoxEx>(f, "comboStrukturUKlasse1").Visible);
                Field<DoubleInput>(f, "diStrukturZementstabilE").Value = 5000;
                Assert.Equal("Zementstabilisierte Tragschicht", layer4.Bezeichnung);
                Assert.Equal(0.2, layer4.nu);
                // EMod1 to EMod12 are read by column name, so every one of the twelve periods must
                // hold the typed 5000.
                Assert.All(Enumerable.Range(1, 12), p => Assert.Equal(5000.0, layer4["EMod" + p]));
                Assert.True(Field<AsDimDataSet.BerechnungRow>(f, "berechnungRow").Zementstabilisiert);

                cement.Checked = false;
                Assert.Equal("Ungebundene obere Tragschicht", layer4.Bezeichnung);
                Assert.Equal(0.3, layer4.nu);
                // The unbound modulus from before the box was checked comes back, along with the
                // name and a nu of 0.3.
                Assert.Equal(unbound, layer4.EMod1);
                Assert.True(Field<ComboBoxEx>(f, "comboStrukturUKlasse1").Visible);
                Assert.False(Field<AsDimDataSet.BerechnungRow>(f, "berechnungRow").Zementstabilisiert);
                Discard(f);
            }));
        }

        [Fact]
        public void ClickingALayerInTheDrawingSelectsItsGridRow()
        {
            WithMainForm(AsDimVersionMode.Advanced, main => Open(main, "btnNeu", f =>
            {
                SelectTab(f, "tabItemStruktur");
                var drawing = Field<OberbauSchichten>(f, "oberbauSchichtControl");
                // Clicks down the drawing at x = 5 in 2-pixel steps until the hit test selects
                // layer 3, so the test does not depend on the drawing's pixel heights.
                for (int y = 0; drawing.SelectedSchicht != 3; y += 2)
                    Call(drawing, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, y, 0));
                // Layer 3 is grid row 2, since rows are zero-based.
                Assert.Equal(2, Field<DataGridView>(f, "dgvSchicht").CurrentCell.RowIndex);
                Assert.Equal("Einstellungen für Tragschicht", Field<PanelEx>(f, "pnlStrukturSchichtDetailHeader").Text);
                // The epsilon input appears for this layer, along with the header naming it.
                Assert.True(Field<DoubleInput>(f, "diStrukturEpsilon6").Visible);
                Discard(f);
            }));
        }

        [Fact]
        public void OverviewShowsTheValuesAndCopiesItsEditsBack()
        {
            // The overview tab repeats the traffic, zone and layer values, and edits made there
            // are copied back to the traffic tab.
            WithMainForm(AsDimVersionMode.Advanced, main => Open(main, "btnNeu", f =>
            {
                SelectTab(f, "tabItemBerechnung");
                Assert.Equal(5000, Field<IntegerInput>(f, "iiOverviewJDTLV").Value);
                Assert.Equal(75.0, Field<DoubleInput>(f, "diOverviewAnteilFahrzeuggruppe4PlusAchser").Value);
                Assert.Equal("Übersicht Verkehr (Bemessungsstufe 1)", Field<PanelEx>(f, "pnlOverviewVerkehr").Text);
                Assert.Equal("Temperaturzone II", Field<LabelX>(f, "lblOverviewTempZone").Text);
                // Formatted with the current culture, just as the grid formats the height of row 2
                // (layer 3), so the assert holds whatever the decimal separator.
                Assert.Equal(13.0.ToString("F1"), Field<DataGridView>(f, "dgvOverviewSchichten")[1, 2].Value);
                // A layer stored without a confidence level shows none.
                SelectTab(f, "tabItemStruktur");
                Layer(f, 2).SetVertrauensniveau_bitumenNull();
                SelectTab(f, "tabItemBerechnung");
                // With the confidence level null, column 3 of row 1 (layer 2) shows the bitumen
                // kind followed by an empty value before the "%".
                Assert.Equal("Polymermodifiziertes Bitumen/ %", Field<DataGridView>(f, "dgvOverviewSchichten")[3, 1].Value);

                Field<IntegerInput>(f, "iiOverviewJDTLV").Value = 6000;
                Field<DoubleInput>(f, "diOverviewAnteilFahrzeuggruppe2Achser").Value = 20;
                // 20 + 8 + 72 = 100, so the sum label turns green.
                Field<DoubleInput>(f, "diOverviewAnteilFahrzeuggruppe4PlusAchser").Value = 72;
                Assert.Equal(System.Drawing.Color.ForestGreen, Field<LabelX>(f, "lblSumPercentOverview").ForeColor);
                SelectTab(f, "tabItemVerkehr");
                Assert.Equal(6000, Field<IntegerInput>(f, "jDTLVIntegerInput").Value);
                // The 3-axle share keeps its 8 because only the other two were edited on the
                // overview.
                Assert.Equal(new[] { 20.0, 8.0, 72.0 }, new[] { "2", "3", "4Plus" }.Select(g => Field<DoubleInput>(f, "diAnteilFahrzeuggruppe" + g + "Achser").Value));
                // The SLW is the whole 4+-axle group.
                Assert.Equal(72.0, Field<DataGridView>(f, "dgvFahrzeug")["colHaeufigkeitgruppe", 0].Value);
                Discard(f);
            }));
        }

        [Fact]
        public void AMissingTyrePressureIsRefusedWithItsMessage()
        {
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                Open(main, "btnNeu", f =>
                {
                    var pressure = Field<DoubleInput>(f, "diVerkehrReifeninnendruck");
                    // A pressure of 0 must stop the calculation from starting and point the user
                    // to the field.
                    pressure.Value = 0;
                    SelectTab(f, "tabItemBerechnung");
                    var texts = ModalCloser.Run(() => Field<ButtonX>(f, "btnStartCalculation").PerformClick());
                    Assert.Contains("Der Reifeninnendruck muss größer als 0 sein!", Assert.Single(texts));
                    // The refusal switches to the traffic tab, sets the error provider's text on
                    // the pressure input and leaves the form open.
                    Assert.Same(Field<SuperTabControlPanel>(f, "tabPnlVerkehr"), Field<SuperTabControl>(f, "tabControl").SelectedPanel);
                    Assert.Equal("Der Reifeninnendruck muss größer als 0 sein!", Field<ErrorProvider>(f, "errorProvider").GetError(pressure));
                    Assert.True(f.Visible);
                    Discard(f);
                });
                // Discarding after the refusal stores nothing, so the main list stays empty.
                Assert.Equal(0, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
            });
        }

        [Fact]
        public void AtTrafficStage3TheVehicleButtonOpensItsAxlesAndTheirEditsAreSaved()
        {
            // At traffic stage 3 each vehicle's axles can be edited in a dialog, and those edits
            // are saved with the calculation, not in the catalogue.
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                SaveNew(main, f =>
                {
                    Field<ComboBoxEx>(f, "comboVerkehrBemessungsstufe").SelectedValue = 3;
                    var button = Field<DataGridViewColumn>(f, "colVerkehrButton");
                    Assert.True(button.Visible);
                    // Clicks the button cell of row 0, the vehicle with catalogue ID 1 checked
                    // after the save; its dialog lists its five axles.
                    var texts = ModalCloser.Run(() => Call(Field<DataGridView>(f, "dgvFahrzeug"), "OnCellContentClick", new DataGridViewCellEventArgs(button.Index, 0)),
                        handle: d =>
                        {
                            var axles = Field<DataGridView>(d, "fahrzeugAchseDataGridViewX");
                            Assert.Equal(5, axles.Rows.Count);
                            // Only axle 1 is changed; the other values come from the catalogue.
                            axles["aDataGridViewTextBoxColumn", 0].Value = 0.2;
                            // 0.7 stepped up twice is 0.9 at the four decimals shown, and with 0.1 sums to 1.
                            var g1 = Field<DoubleInput>(d, "g1DoubleInput");
                            g1.Value = 0.7;
                            Call(Field<TextBox>(g1, "box"), "OnKeyDown", new KeyEventArgs(Keys.Up));
                            Call(Field<TextBox>(g1, "box"), "OnKeyDown", new KeyEventArgs(Keys.Up));
                            Field<DoubleInput>(d, "g2DoubleInput").Value = 0.1;
                            Field<ButtonX>(d, "btnOK").PerformClick();
                            Assert.Equal(DialogResult.OK, d.DialogResult);
                        });
                    Assert.Single(texts);
                });

                AsDimDataSet saved = LoadSaved();
                AsDimDataSet.BerechnungFahrzeugRow slw = saved.Berechnung.Single().GetBerechnungFahrzeugRows().Single(v => v.FID_fahrzeug == 1);
                Assert.Equal(3, saved.Berechnung.Single().Bemessungsstufe_verkehr);
                // Axle 1 holds the typed 0.2, and the other four keep their catalogue values.
                Assert.Equal(new[] { 0.2, 0.25, 0.2, 0.2, 0.2 }, slw.GetBerechnungFahrzeugAchseRows().OrderBy(a => a.Nummer_achse).Select(a => a.a));
                // g1 is rounded to the four decimals the input shows; g2 is exact.
                Assert.Equal(new[] { 0.9, 0.1 }, new[] { Math.Round(slw.g1, 4), slw.g2 });
                var master = new AsDimDataSet();
                new FahrzeugTableAdapter().Fill(master.Fahrzeug);
                new FahrzeugAchseTableAdapter().Fill(master.FahrzeugAchse);
                // The catalogue's own axle 1 still has 0.15, so the dialog edited the
                // calculation's copy of the axles and left the master row alone.
                Assert.Equal(0.15, master.FahrzeugAchse.Single(a => a.FID_fahrzeug == 1 && a.Nummer == 1).a);
            });
        }
    }
}
