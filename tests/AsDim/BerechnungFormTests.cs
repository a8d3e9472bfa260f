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
        static void WithMainForm(AsDimVersionMode mode, Action<MainForm> test)
        {
            AsDimVersionMode before = Utils.CurrentVersionMode;
            Utils.CurrentVersionMode = mode;
            try
            {
                using (new TestDatabase())
                using (var main = new MainForm())
                {
                    main.Show();
                    Application.DoEvents();
                    test(main);
                }
            }
            finally { Utils.CurrentVersionMode = before; }
        }

        /// <summary>Clicks Neu, Bearbeiten or Kopieren on MainForm and drives the calculation form it opens.</summary>
        static void Open(MainForm main, string button, Action<AddEditBerechnung> drive)
        {
            ModalCloser.Run(() => Field<ButtonX>(main, button).PerformClick(), handle: f => drive((AddEditBerechnung)f));
        }

        /// <summary>Changes the tab as a click on it does: the inputs left are validated first.</summary>
        static void SelectTab(AddEditBerechnung f, string item)
        {
            f.ValidateChildren();
            Field<SuperTabControl>(f, "tabControl").SelectedTab = Field<SuperTabItem>(f, item);
        }

        /// <summary>Saves the way a user does: the buttons are on the overview tab.</summary>
        static void Save(AddEditBerechnung f)
        {
            SelectTab(f, "tabItemBerechnung");
            f.ValidateChildren();
            Field<ButtonX>(f, "btnSaveData").PerformClick();
        }

        /// <summary>Closes the form, answering "No" to "Wollen Sie die Eingabe fortsetzen?".</summary>
        static void Discard(AddEditBerechnung f) => ModalCloser.Run(() => f.Close(), "No");

        static AsDimDataSet.BerechnungSchichtRow Layer(AddEditBerechnung f, int number) =>
            Field<AsDimDataSet>(f, "ds").BerechnungSchicht.Single(r => r.Schichtnummer == number);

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
            WithMainForm(AsDimVersionMode.Basic, main => Open(main, "btnNeu", f =>
            {
                Assert.Equal(1, Field<ComboBoxEx>(f, "comboVerkehrBemessungsstufe").SelectedValue);
                Assert.Equal(0, Field<IntegerInput>(f, "jDTLVIntegerInput").Value);
                Assert.Equal(1.0, Field<ComboBoxEx>(f, "faktor_VComboBoxEx").SelectedValue);
                Assert.Equal(0.75, Field<ComboBoxEx>(f, "faktor_SComboBoxEx").SelectedValue);
                // Hidden in Basic, but bound: validation reads the control.
                Assert.False(Field<DoubleInput>(f, "diVerkehrReifeninnendruck").Visible);
                Assert.Equal(0.8, Field<DoubleInput>(f, "diVerkehrReifeninnendruck").Value);
                Assert.Equal("Temperaturzone II", Field<ComboBoxEx>(f, "comboKlimaZoneDirekt").Text);
                Assert.Equal("Ausgewählte Zone: Temperaturzone II", Field<LabelX>(f, "lblKlimaTempZoneHeader").Text);
                SelectTab(f, "tabItemStruktur");
                var layers = Field<DataGridView>(f, "dgvSchicht");
                Assert.Equal(new[] { "Deckschicht", "Binderschicht", "Tragschicht", "Ungebundene obere Tragschicht", "Ungebundene untere Tragschicht", "Untergrund" },
                    layers.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                Assert.All(layers.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(0.0, r.Cells["colSchichthoehe"].Value));
                Assert.False(Field<DataGridViewColumn>(f, "colStrukturNu").Visible);
                Discard(f);
            }));

            WithMainForm(AsDimVersionMode.Advanced, main => Open(main, "btnNeu", f =>
            {
                Assert.Equal(5000, Field<IntegerInput>(f, "jDTLVIntegerInput").Value);
                Assert.Equal(new[] { 17.0, 8.0, 75.0 }, new[] { "2", "3", "4Plus" }.Select(g => Field<DoubleInput>(f, "diAnteilFahrzeuggruppe" + g + "Achser").Value));
                Assert.Equal(30.0, Field<DoubleInput>(f, "bemessungsperiode_nDoubleInput").Value);
                Assert.True(Field<DoubleInput>(f, "diVerkehrReifeninnendruck").Visible);
                SelectTab(f, "tabItemStruktur");
                Assert.Equal(new[] { 3.0, 8.0, 13.0, 20.0, 30.0 },
                    Field<DataGridView>(f, "dgvSchicht").Rows.Cast<DataGridViewRow>().Take(5).Select(r => (double)r.Cells["colSchichthoehe"].Value));
                // The sample asphalt layers get their moduli from the zone's temperatures at once.
                Assert.True(Layer(f, 1).EMod1 > 1000);
                Assert.Equal(Layer(f, 1).EMod1, Convert.ToDouble(Field<DataGridView>(f, "dgvStrukturEModOverview")[1, 0].Value));
                Discard(f);
            }));
        }

        [Fact]
        public void SpeichernWritesTheInputsWithLayersTemperaturesVehiclesAndAxlesAndMainFormListsIt()
        {
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                Open(main, "btnNeu", f =>
                {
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
                    Assert.Equal(new[] { 50.0, 28.0, 12.0, 10.0 }, Field<DataGridView>(f, "dgvFahrzeug").Rows.Cast<DataGridViewRow>()
                        .Select(r => Math.Round((double)r.Cells["colHaeufigkeitgruppe"].Value, 6)));

                    SelectTab(f, "tabItemStruktur");
                    var layers = Field<DataGridView>(f, "dgvSchicht");
                    layers["colSchichthoehe", 0].Value = 4.0;
                    layers["colSchichthoehe", 2].Value = 14.0;
                    layers["colStrukturNu", 1].Value = 0.4;
                    Assert.Equal(4.0, Field<OberbauSchichten>(f, "oberbauSchichtControl").LstSchichtDicke[0]);
                    SelectTab(f, "tabItemBerechnung");
                    Field<TextBox>(f, "anmerkungTextBoxX").Text = "B 17, Abschnitt 3";
                    Save(f);
                });

                Assert.Equal(1, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
                AsDimDataSet saved = LoadSaved();
                AsDimDataSet.BerechnungRow row = saved.Berechnung.Single();
                Assert.Equal(new object[] { 1234, 0.9, 0.8, 20.0, 2.0, 40.0, 10.0, 50.0, 0.7, 3, "B 17, Abschnitt 3" }, new object[] { row.JDTLV, row.Faktor_V, row.Faktor_S,
                    row.Bemessungsperiode, row.Zuwachsrate, row.Anteil_Fahrzeuggruppe2Achser, row.Anteil_Fahrzeuggruppe3Achser, row.Anteil_Fahrzeuggruppe4PlusAchser,
                    row.Reifeninnendruck, row.Achsabstand, row.Anmerkung });
                Assert.Equal(new[] { 4.0, 8.0, 14.0, 20.0, 30.0, 0.0 }, row.GetBerechnungSchichtRows().OrderBy(l => l.Schichtnummer).Select(l => l.Schichthoehe));
                Assert.Equal(0.4, row.GetBerechnungSchichtRows().Single(l => l.Schichtnummer == 2).nu);
                // Zone II's profile at the depths 4, 12 and 26 cm (surface -1 °C, 2 °C at 50 cm in January).
                AsDimDataSet.BerechnungTemperaturRow january = row.GetBerechnungTemperaturRows().Single(t => t.Periode == 1);
                Assert.Equal(12, row.GetBerechnungTemperaturRows().Length);
                Assert.Equal(new[] { -1 + 3 * 4 / 50.0, -1 + 3 * 12 / 50.0, -1 + 3 * 26 / 50.0 },
                    new[] { january.Temperatur_deckschicht, january.Temperatur_binderschicht, january.Temperatur_tragschicht }.Select(t => Math.Round(t, 9)));
                Assert.Equal(new[] { 50.0, 28.0, 12.0, 10.0 }, row.GetBerechnungFahrzeugRows().OrderBy(v => v.FID_fahrzeug).Select(v => Math.Round(v.Haeufigkeit_gruppe, 6)));
                Assert.Equal(12, saved.BerechnungFahrzeugAchse.Count);
            });
        }
    }
}
