/*
 * Sets up the calculation editor form when it loads. It fills the dataset tables and builds the
 * traffic, climate, structure and overview tabs. Then it creates a new calculation with default
 * layers, temperatures and vehicles, copies an existing one under fresh IDs, or loads an existing
 * one for editing, depending on intID (-1 means new) and bCopyRow. Whichever path runs leaves
 * berechnungRow and schichtRows on the row the form edits. bCallEventHandler is toggled around
 * bulk changes, and the grid, binding-source and tab handlers are subscribed only at the end, so
 * handlers the initial state needs are called directly. The other methods draw a dash in one
 * layer-height cell, set up the map on the first climate-tab visit, set panel colours and copy row
 * values into input controls.
 */
using AsDim.Resources;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls.MultiColumnList.Display;
using DevComponents.DotNetBar.Metro;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static AsDim.Resources.Classes;

namespace AsDim.Berechnung
{
    /// <summary>
    /// Berechnung AddBerechnung starten
    /// </summary>
    public partial class AddEditBerechnung : MetroForm
    {

        /// <summary>
        /// Everything after the table fills reads ds: the constants row, the temperature-profile
        /// lookup and the branch on intID all depend on the filled tables, so the fills must come
        /// first.
        /// </summary>
        private void AddBerechnung_Load(object sender, EventArgs e)
        {

            // The flag stays false while the adapters fill the dataset, so any handler that checks
            // it sees false during the bulk load.
            bCallEventHandler = false;

            berechnungEModKonstantenTableAdapter.Fill(ds.BerechnungEModKonstanten);
            berechnungTableAdapter.Fill(ds.Berechnung);
            berechnungFahrzeugTableAdapter.Fill(ds.BerechnungFahrzeug);
            bemessungsstufeVerkehrTableAdapter.Fill(ds.BemessungsstufeVerkehr);
            fahrzeugTableAdapter.Fill(ds.Fahrzeug);
            fahrzeugAchseTableAdapter.Fill(ds.FahrzeugAchse);
            fahrzeugGesamtgewichtTableAdapter.Fill(ds.FahrzeugGesamtgewicht);
            tempzoneTableAdapter.Fill(ds.Tempzone);
            tempprofilTableAdapter.Fill(ds.Tempprofil);
            tempzonePolygonTableAdapter.Fill(ds.TempzonePolygon);
            tempzonePolygonPointTableAdapter.Fill(ds.TempzonePolygonPoint);
            tempzoneOrtTableAdapter.Fill(ds.TempzoneOrt);
            bitumenTableAdapter.Fill(ds.Bitumen);
            konstantenTableAdapter.Fill(ds.Konstanten);

            // Single throws unless the Konstanten table holds exactly one row, so the form cannot
            // open with zero or several constant sets.
            constants = ds.Konstanten.Single();

            // Set back to true before the tab setup methods run, so the flag reads true while they
            // make their selections.
            bCallEventHandler = true;

            //Setup Verkehr 
            #region Verkehr
            SetupVerkehrGUI();
            #endregion // Verkehr

            //Setup Klima 
            #region Klima
            SetupKlimaGUI();
            #endregion // Klima

            //Setup Struktur 
            #region Struktur
            SetupStrukturGUI();
            #endregion // Struktur

            //Setup Overview 
            #region Overview
            SetupOverviewGUI();
            #endregion // Overview

            //Fill dictTempProfil
            #region fill dictTempProfil
            foreach (AsDimDataSet.TempzoneRow zoneRow in ds.Tempzone)
            {
                // Builds a two-level lookup from zone ID to a dictionary of that zone's profile
                // rows keyed by h1. Dictionary.Add throws if two profile rows of one zone share
                // the same h1 value.
                Dictionary<double, AsDimDataSet.TempprofilRow> dict = new Dictionary<double, AsDimDataSet.TempprofilRow>();
                foreach (AsDimDataSet.TempprofilRow profileRow in zoneRow.GetTempprofilRows())
                    dict.Add(profileRow.h1, profileRow);
                dictTempProfil.Add(zoneRow.ID_tempzone, dict);
            }
            #endregion // fill dictTempProfil

            //ID = -1 -> Add Row to Berechnung Table
            if (intID == -1)
            {
                // Cleared again so the new row and its child rows can be created and given
                // defaults without the flag reading true.
                bCallEventHandler = false;

                //Bestimmung der Berechnung_ID
                long berechnung_id = 1;
                // A new ID is one above the largest ID already in the loaded table, or 1 if the
                // table is empty. With IDs 3 and 7 present, the new calculation gets 8. Only rows
                // held in ds are considered.
                if (ds.Berechnung.Count > 0) berechnung_id = ds.Berechnung.Max(x => x.ID_berechnung) + 1;

                //Berechnung Row updaten
                berechnungRow = ds.Berechnung.NewBerechnungRow();
                berechnungRow.ID_berechnung = berechnung_id;
                berechnungRow.Datum = DateTime.Now;
                berechnungRow.SetAnmerkungNull();
                // Defaults for a new calculation are zone-selection climate mode, traffic stage 1,
                // medium axle spacing, tyre pressure 0.8, Faktor_V 1, Faktor_S 0.75, no cement
                // stabilisation, and zero for all traffic and result figures.
                berechnungRow.Temperaturmodus = (int)KlimaModus.SelectZone;

                berechnungRow.FID_tempzone = 2;
                berechnungRow.SetFID_tempzone_ortNull();
                berechnungRow.Bemessungsstufe_verkehr = 1;
                berechnungRow.Achsabstand = (int)enumAchsabstand.Mittel;
                berechnungRow.Reifeninnendruck = 0.8;
                berechnungRow.Zementstabilisiert = false;
                berechnungRow.JDTLV = 0;
                berechnungRow.Anteil_Fahrzeuggruppe2Achser = 0;
                berechnungRow.Anteil_Fahrzeuggruppe3Achser = 0;
                berechnungRow.Anteil_Fahrzeuggruppe4PlusAchser = 0;
                berechnungRow.Faktor_V = 1;
                berechnungRow.Faktor_S = 0.75;
                berechnungRow.Bemessungsperiode = 0;
                berechnungRow.Zuwachsrate = 0;
                berechnungRow.N_erwartet = 0;
                berechnungRow.N_zulaessig = 0;
                berechnungRow.TechnischeLebensdauer = 0;
                // The calculation is tied to whatever version row Utils reports as current when
                // the row is created.
                berechnungRow.FID_RVSVersion = Utils.CurrentRVSVersionDataRow.ID_RVS_Version;

                ds.Berechnung.AddBerechnungRow(berechnungRow);

                // Once the row is added, the binding source is moved onto it so the bound controls
                // display the new calculation.
                berechnungBindingSource.Position = berechnungBindingSource.Find("ID_berechnung", berechnung_id);

                if (Utils.CurrentVersionMode == AsDimVersionMode.Advanced)
                {
                    // Advanced mode replaces the zero traffic inputs with non-zero values. The
                    // three vehicle-group shares add up to 17 + 8 + 75 = 100 percent.
                    berechnungRow.JDTLV = 5000;
                    berechnungRow.Anteil_Fahrzeuggruppe2Achser = 17.0;
                    berechnungRow.Anteil_Fahrzeuggruppe3Achser = 8.0;
                    berechnungRow.Anteil_Fahrzeuggruppe4PlusAchser = 75.0;
                    berechnungRow.Bemessungsperiode = 30.0;
                    berechnungRow.Zuwachsrate = 1;
                }
                
                // Called after the Advanced overrides so the input controls show the final
                // defaults rather than the zeros set above.
                SetValuesForUnboundControls();

                //Berechnung Temperatur Row updaten
                for (int i = 1; i <= 12; i++)
                {
                    // Creates twelve temperature rows for periods 1 to 12, with all layer
                    // temperatures at zero, linked to the new calculation by its ID.
                    AsDimDataSet.BerechnungTemperaturRow newRow;
                    newRow = ds.BerechnungTemperatur.NewBerechnungTemperaturRow();
                    newRow.FID_berechnung = berechnung_id;
                    newRow.Periode = i;
                    newRow.Temperatur_deckschicht = 0;
                    newRow.Temperatur_binderschicht = 0;
                    newRow.Temperatur_tragschicht = 0;

                    ds.BerechnungTemperatur.AddBerechnungTemperaturRow(newRow);
                }
                //Berechnung Schicht Row updaten
                for (int i = 1; i <= 6; i++)
                {
                    // Creates six layer rows numbered 1 to 6, so arrSchichtBezeichnungen must hold
                    // at least six names. nu is 0.35 for layers 1 to 3 and 0.3 for layers 4 to 6.
                    AsDimDataSet.BerechnungSchichtRow newRow;
                    newRow = ds.BerechnungSchicht.NewBerechnungSchichtRow();
                    newRow.Bemessungstufe = 1;
                    // Assigning the parent row links the layer to the calculation through the
                    // dataset relation instead of setting FID_berechnung directly.
                    newRow.BerechnungRow = berechnungRow;
                    newRow.Schichtnummer = i;
                    newRow.nu = (i < 4) ? 0.35 : 0.3;
                    newRow.Schichthoehe = 0;
                    newRow.Springcompliance = 0;
                    newRow.Bezeichnung = arrSchichtBezeichnungen[i - 1];
                    // Only layer 3 is flagged as Tragschicht.
                    newRow.Tragschicht = i == 3;
                    ResetEMod(newRow);
                    //Asphaltschichten (Tragschichte..)
                    if (i < 4)
                    {
                        // Layers 1 to 3 share these HMA settings. In Advanced mode they also get
                        // VMA 14.1 and VFB 68.09.
                        newRow.HMA_modus = (int)HMAModus.Advanced;
                        newRow.Bitumenart = 2;
                        newRow.Vertrauensniveau_bitumen = 95;
                        if (Utils.CurrentVersionMode == AsDimVersionMode.Advanced)
                        {
                            newRow.VMA = 14.1;
                            newRow.VFB = 68.09;
                        }
                    }
                    //Untergrund
                    if (i == 3)
                    {
                        // Layer 3 receives these two values in addition to the HMA settings it
                        // already got above.
                        newRow.GVO_anforderung = 1;
                        newRow.Epsilon6 = 190;
                    }
                    //Unterlage
                    if (i == 4)
                    {
                        // Layers 4 and 5 get U_klasse 1 and 6 respectively, while layer 6 receives
                        // none of the layer-specific settings.
                        newRow.U_klasse = 1;
                    }
                    //Frost
                    if (i == 5)
                    {
                        newRow.U_klasse = 6;
                    }

                    ds.BerechnungSchicht.AddBerechnungSchichtRow(newRow);
                }

                //Berechnung Fahrzeug Row updaten
                long newBerechnungFahrzeugID = 1;
                // Vehicle IDs continue from the largest loaded ID and rise by one per template
                // vehicle, so each row in Fahrzeug yields exactly one calculation vehicle.
                if (ds.BerechnungFahrzeug.Count > 0) newBerechnungFahrzeugID = ds.BerechnungFahrzeug.Max(x => x.ID_berechnung_fahrzeug) + 1;
                foreach (AsDimDataSet.FahrzeugRow row in ds.Fahrzeug)
                {
                    AsDimDataSet.BerechnungFahrzeugRow newRow;
                    newRow = ds.BerechnungFahrzeug.NewBerechnungFahrzeugRow();
                    newRow.ID_berechnung_fahrzeug = newBerechnungFahrzeugID;
                    newRow.FID_berechnung = berechnung_id;
                    newRow.FID_fahrzeug = row.ID_fahrzeug;
                    newRow.Cges = 0;
                    // The distribution parameters g, mu and sigma are copied from the template
                    // into the calculation's own row, so editing them here leaves the template row
                    // untouched.
                    newRow.g1 = row.g1;
                    newRow.g2 = row.g2;
                    newRow.mu1 = row.mu1;
                    newRow.mu2 = row.mu2;
                    newRow.sigma1 = row.sigma1;
                    newRow.sigma2 = row.sigma2;
                    // The template frequency is kept only for vehicle ID 1, and every other
                    // vehicle starts at 0.
                    newRow.Haeufigkeit_gruppe = row.Haeufigkeit_gruppe;
                    //default wert: 100% SLW
                    if (row.ID_fahrzeug != 1)
                        newRow.Haeufigkeit_gruppe = 0;

                    ds.BerechnungFahrzeug.AddBerechnungFahrzeugRow(newRow);
                    // The counter is incremented only after the add. The axle loop below reads
                    // newRow's ID, which was assigned earlier, so its axles link to the right
                    // vehicle.
                    newBerechnungFahrzeugID++;

                    //Berechnung Fahrzeug Achse Row updaten
                    foreach (AsDimDataSet.FahrzeugAchseRow fahrzeugAchseRow in row.GetFahrzeugAchseRows())
                    {
                        // Each template axle is copied with its number, a, b and position range,
                        // and linked to the vehicle just created.
                        AsDimDataSet.BerechnungFahrzeugAchseRow newRowAchse = ds.BerechnungFahrzeugAchse.NewBerechnungFahrzeugAchseRow();

                        newRowAchse.FID_berechnung_fahrzeug = newRow.ID_berechnung_fahrzeug;
                        newRowAchse.Nummer_achse = fahrzeugAchseRow.Nummer;
                        newRowAchse.a = fahrzeugAchseRow.a;
                        newRowAchse.b = fahrzeugAchseRow.b;
                        newRowAchse.Achspos_min = fahrzeugAchseRow.Achspos_min;
                        newRowAchse.Achspos_max = fahrzeugAchseRow.Achspos_max;

                        ds.BerechnungFahrzeugAchse.AddBerechnungFahrzeugAchseRow(newRowAchse);
                    }

                }

                // The cached list must be taken after the six layer rows have been added, because
                // SetSchichtHeight and later code read it.
                schichtRows = berechnungRow.GetBerechnungSchichtRows().ToList();

                if (Utils.CurrentVersionMode == AsDimVersionMode.Advanced)
                {
                    // Advanced mode sets heights 3, 8, 13, 20 and 30 for layers 1 to 5, and layer
                    // 6 keeps 0.
                    SetSchichtHeight(1, 3);
                    SetSchichtHeight(2, 8);
                    SetSchichtHeight(3, 13);
                    SetSchichtHeight(4, 20);
                    SetSchichtHeight(5, 30);
                }
                // The layer descriptions are appended to the structure control only on this
                // new-calculation path.
                oberbauSchichtControl.LstSchichtBeschreibung.AddRange(arrSchichtBezeichnungen.ToList());

                // From here on the flag is true, so the combo selections and calculations below
                // run with it set.
                bCallEventHandler = true;

                //Combos
                comboVerkehrAchsabstand.SelectedIndex = 0;
                //Default Modus = Suchen aus Liste
                comboKlimaModus.SelectedIndex = 2;
                comboKlimaZoneDirekt.SelectedIndex = 1;

                //HMA Section
                SetHMA(false);
                //EModul Section
                SetUntergrundEMod();

                //Calc
                CalcEModul();
                // The position-changed handler is subscribed only near the end of Load, so it is
                // called directly here to apply the default traffic stage.
                // AnteilFahrzeuggruppeValueChanged is likewise called to apply the current group
                // shares.
                this.bemessungsstufeVerkehrBindingSource_PositionChanged(null, null);
                AnteilFahrzeuggruppeValueChanged();


            }
            //ID != -1 -> Lade Daten aus Berechnungs ID aus DB
            else
            {
                // intID must match a loaded Berechnung row, because every later step reads
                // berechnungRow.
                berechnungRow = ds.Berechnung.FindByID_berechnung(intID);

                //Datensatz kopieren, auf Grundlage der inID datenReihen in Add Datenbank Table schreiben
                if (bCopyRow)
                {
                    //Daten aus Datenbank lesen
                    AsDimDataSet.BerechnungSchichtDataTable dataTableOldSchicht = berechnungSchichtTableAdapter.GetDataByBerechnungID(intID);
                    // The source's child rows are read straight from the database into standalone
                    // tables, not into ds, and serve only as templates for the copy.
                    AsDimDataSet.BerechnungTemperaturDataTable dataTableOldTemperatur = berechnungTemperaturTableAdapter.GetDataByBerechnungID(intID);
                    AsDimDataSet.BerechnungFahrzeugAchseDataTable dataTableOldFahrzeugAchse = berechnungFahrzeugAchseTableAdapter.GetDataByBerechnungID(intID);

                    //Bestimmung der Berechnung_ID
                    long berechnung_id = 1;
                    // The same max-plus-one rule as for a new calculation is applied to both
                    // calculation and vehicle IDs before any copy is added.
                    if (ds.Berechnung.Count > 0) berechnung_id = ds.Berechnung.Max(x => x.ID_berechnung) + 1;
                    //Bestimmung der convert Fahrzeug-ID
                    long berechnung_fahrzeug_id = 1;
                    if (ds.BerechnungFahrzeug.Count > 0) berechnung_fahrzeug_id = ds.BerechnungFahrzeug.Max(x => x.ID_berechnung_fahrzeug) + 1;

                    //Addiere neue Berechnung_Row
                    AsDimDataSet.BerechnungRow newRow;
                    // The copy keeps the source's values but receives the new ID before it is
                    // added to the table.
                    newRow = (AsDimDataSet.BerechnungRow)Utils.CloneDataRow(berechnungRow, ds.Berechnung, false, true);
                    newRow.ID_berechnung = berechnung_id;

                    ds.Berechnung.AddBerechnungRow(newRow);
                    //Addiere alle Bestehenden Schichtdaten der inID
                    foreach (AsDimDataSet.BerechnungSchichtRow row in dataTableOldSchicht)
                    {
                        // Layer and temperature copies are pointed at the new calculation ID, and
                        // all their other values come from the source rows.
                        AsDimDataSet.BerechnungSchichtRow newRowSchicht = (AsDimDataSet.BerechnungSchichtRow)Utils.CloneDataRow(row, ds.BerechnungSchicht, false, true);
                        newRowSchicht.FID_berechnung = berechnung_id;
                        ds.BerechnungSchicht.AddBerechnungSchichtRow(newRowSchicht);
                    }

                    //Addiere alle Bestehenden HTemp Daten der inID
                    foreach (AsDimDataSet.BerechnungTemperaturRow row in dataTableOldTemperatur)
                    {
                        AsDimDataSet.BerechnungTemperaturRow newRowHTemp = (AsDimDataSet.BerechnungTemperaturRow)Utils.CloneDataRow(row, ds.BerechnungTemperatur, false, true);
                        newRowHTemp.FID_berechnung = berechnung_id;
                        ds.BerechnungTemperatur.AddBerechnungTemperaturRow(newRowHTemp);
                    }

                    //Addiere alle Bestehenden Fahrzeug Daten der inID
                    foreach (AsDimDataSet.BerechnungFahrzeugRow row in berechnungRow.GetBerechnungFahrzeugRows())
                    {
                        // Vehicles come from ds, which already holds every BerechnungFahrzeug row
                        // from the initial fill, and each copy takes the next free ID in turn.
                        AsDimDataSet.BerechnungFahrzeugRow newRowFahrzeug = (AsDimDataSet.BerechnungFahrzeugRow)Utils.CloneDataRow(row, ds.BerechnungFahrzeug, false, true);
                        newRowFahrzeug.ID_berechnung_fahrzeug = berechnung_fahrzeug_id;
                        berechnung_fahrzeug_id++;
                        newRowFahrzeug.FID_berechnung = berechnung_id;
                        ds.BerechnungFahrzeug.AddBerechnungFahrzeugRow(newRowFahrzeug);

                        // Axles are matched to their vehicle by the source vehicle ID and relinked
                        // to the copy's ID. For example, if source vehicle 4 is copied as 12, its
                        // axles move from 4 to 12.
                        foreach (AsDimDataSet.BerechnungFahrzeugAchseRow rowAchse in dataTableOldFahrzeugAchse.Where(x => x.FID_berechnung_fahrzeug == row.ID_berechnung_fahrzeug))
                        {
                            AsDimDataSet.BerechnungFahrzeugAchseRow rowAchseCopy = (AsDimDataSet.BerechnungFahrzeugAchseRow)Utils.CloneDataRow(rowAchse, ds.BerechnungFahrzeugAchse, false, true);
                            rowAchseCopy.FID_berechnung_fahrzeug = newRowFahrzeug.ID_berechnung_fahrzeug;
                            ds.BerechnungFahrzeugAchse.AddBerechnungFahrzeugAchseRow(rowAchseCopy);
                        }
                    }

                    //zeige neue ID in oberfläche
                    berechnungRow = ds.Berechnung.FindByID_berechnung(berechnung_id);
                }
                else
                {
                    //Lade gesamte Schichten Daten + ggf. Zementstabilisierter Tragschicht
                    berechnungSchichtTableAdapter.FillByBerechnungID(ds.BerechnungSchicht, intID);
                    // Only the opened calculation's layer, temperature and axle rows are loaded,
                    // because vehicles were already filled for all calculations.
                    berechnungTemperaturTableAdapter.FillByBerechnungID(ds.BerechnungTemperatur, intID);
                    berechnungFahrzeugAchseTableAdapter.FillByBerechnungID(ds.BerechnungFahrzeugAchse, intID);
                }

                // The share inputs set below recompute the vehicles' frequencies while the combo shows
                // stage 1, so it shows the stored stage first.
                comboVerkehrBemessungsstufe.SelectedValue = berechnungRow.Bemessungsstufe_verkehr;
                // Pushes the stored traffic values into their input controls once the stage combo
                // shows the stored stage.
                SetValuesForUnboundControls();

                //Original Datensatz für spätere Checks setzen
                dtOriginalBerechnung = new AsDimDataSet.BerechnungDataTable();
                // Snapshots of the calculation, its layers, its vehicles and their axles are kept
                // in table instances created here. On the copy path they describe the copy, not
                // the source.
                Utils.CloneDataRow(berechnungRow, dtOriginalBerechnung, true, false);

                //Schichten setzen
                schichtRows = berechnungRow.GetBerechnungSchichtRows().ToList();

                //Original Schichten setzen
                dtOriginalBerechnungSchicht = new AsDimDataSet.BerechnungSchichtDataTable();
                foreach (AsDimDataSet.BerechnungSchichtRow schichtRow in schichtRows)
                    Utils.CloneDataRow(schichtRow, dtOriginalBerechnungSchicht, true, false);

                //Original Fahrzeuge + Achsen setzen
                dtOriginalBerechnungFahrzeug = new AsDimDataSet.BerechnungFahrzeugDataTable();
                dtOriginalBerechnungFahrzeugAchse = new AsDimDataSet.BerechnungFahrzeugAchseDataTable();
                foreach (AsDimDataSet.BerechnungFahrzeugRow fahrzeugRow in berechnungRow.GetBerechnungFahrzeugRows())
                {
                    Utils.CloneDataRow(fahrzeugRow, dtOriginalBerechnungFahrzeug, true, false);
                    foreach (AsDimDataSet.BerechnungFahrzeugAchseRow achsenRow in fahrzeugRow.GetBerechnungFahrzeugAchseRows())
                    {
                        Utils.CloneDataRow(achsenRow, dtOriginalBerechnungFahrzeugAchse, true, false);
                    }
                }

                //update bindengsource to current ID
                berechnungBindingSource.Position = berechnungBindingSource.Find("ID_berechnung", berechnungRow.ID_berechnung);

                // The flag is cleared while the stored settings are pushed into the structure and
                // climate controls.
                bCallEventHandler = false;
                //update zementstabilisierte tragschicht
                if (berechnungRow.Zementstabilisiert)
                {
                    // For a cement-stabilised base, the E input is taken from layer 4's EMod1.
                    // Single throws unless exactly one layer 4 row exists.
                    cbZementstabilisierteTragschicht.Checked = true;
                    //update tragmodul e-star by asphalttragschicht
                    AsDimDataSet.BerechnungSchichtRow asphSchicht = berechnungRow.GetBerechnungSchichtRows().Single(x => x.Schichtnummer == 4);
                    diStrukturZementstabilE.Value = asphSchicht.EMod1;
                }

                //update current bemessungsstufe verkehr
                bemessungsstufeVerkehrBindingSource_PositionChanged(null, null);

                //re-check Temp-Modus from Datenbank
                foreach (ComboBoxItem itm in comboKlimaModus.Items)
                {
                    // Selects the first mode item whose Tag equals the stored mode. If no item
                    // matches, the selection stays unchanged, but SetKlimaModus still receives the
                    // stored mode.
                    if ((int)(KlimaModus)itm.Tag == berechnungRow.Temperaturmodus)
                    {
                        comboKlimaModus.SelectedItem = itm;
                        break;
                    }
                }
                SetKlimaModus((KlimaModus)berechnungRow.Temperaturmodus);
                switch ((KlimaModus)berechnungRow.Temperaturmodus)
                {
                    case KlimaModus.Search:
                        // Search mode restores the marker from the stored coordinates. A null zone
                        // reference becomes 0 and is then passed to SelectTempZone as -1.
                        markerTempzonePos.Position = new PointLatLng(berechnungRow.Tempzone_ort_latitude, berechnungRow.Tempzone_ort_longitude);
                        markerTempzonePos.IsVisible = true;
                        tempZoneSearchID = berechnungRow.IsFID_tempzoneNull() ? 0 : berechnungRow.FID_tempzone;
                        SelectTempZone(tempZoneSearchID == 0 ? -1 : tempZoneSearchID);
                        break;
                    case KlimaModus.SelectFromList:
                        // List mode selects the state through the place's parent row, filters the
                        // places to that state, then selects the stored place. The flag is set
                        // true before the current-changed handler is called directly, so that
                        // handler runs with it set.
                        comboKlimaBundesland.SelectedItem = berechnungRow.TempzoneOrtRow.Bundesland;
                        tempzoneOrtBindingSource.Filter = $"Bundesland = \'{comboKlimaBundesland.SelectedItem}\'";
                        comboKlimaOrt.SelectedValue = berechnungRow.FID_tempzone_ort;
                        bCallEventHandler = true;
                        tempzoneOrtBindingSource_CurrentChanged(null, null);
                        break;
                    case KlimaModus.SelectZone:
                        // Zone mode only selects the stored zone, and the flag is still false at
                        // this point.
                        comboKlimaZoneDirekt.SelectedValue = berechnungRow.FID_tempzone;
                        break;
                    case KlimaModus.FreeEntry:
                        break;
                }



                bCallEventHandler = true;
            }

            //Step 2 gemeinsame Funktionen nachladen
            Utils.SetOberbauSchichtBezeichnung(oberbauSchichtControl, berechnungRow);
            // Shared by all three paths, this step lays out the structure control with or without
            // cement stabilisation. Without it, layer 4's U_klasse chooses the U layer shown.
            Utils.SetupOberbauSchichten(oberbauSchichtControl, berechnungRow.Zementstabilisiert);
            if (!berechnungRow.Zementstabilisiert)
            {
                AsDimDataSet.BerechnungSchichtRow seleSchicht = berechnungRow.GetBerechnungSchichtRows().Single(x => x.Schichtnummer == 4);
                Utils.SetupOberbauUSchicht(oberbauSchichtControl, seleSchicht.U_klasse);
                oberbauSchichtControl.Refresh();
            }
            // Grid and binding-source handlers are subscribed only now, after all initial values
            // are set, so none of the programmatic changes above reached them.
            dgvFahrzeug.CellFormatting += Utils.dgvFahrzeug_CellFormatting;
            dgvFahrzeug.CellContentClick += dgvFahrzeug_CellContentClick;
            dgvFahrzeug.CurrentCellDirtyStateChanged += dgvFahrzeug_CurrentCellDirtyStateChanged;
            dgvFahrzeug.CellValueChanged += dgvFahrzeug_CellValueChanged;
            bemessungsstufeVerkehrBindingSource.PositionChanged += bemessungsstufeVerkehrBindingSource_PositionChanged;
            dgvSchicht.RowValidating += dgvSchicht_RowValidating;
            dgvSchicht.CellBeginEdit += dgvSchicht_CellBeginEdit;
            dgvSchicht.CellPainting += dgvSchicht_CellPainting;

            Utils.SetOberbauLayerHeights(oberbauSchichtControl, berechnungRow);

            dgvStrukturEModOverview.ClearSelection();
            SetupEModOverviewDGV();

            //after loading call tabcontrol event
            tabControl.SelectedTabChanged += tabControl_SelectedTabChanged;

            ApplyFormSettings();

            SetColors(Color.White);

            // This is a second handler on the same event, separate from
            // tabControl_SelectedTabChanged above, and both run on every tab change.
            tabControl.SelectedTabChanged += TabControl_SelectedTabChanged;
        }

        /// <summary>
        /// Sets up the map the first time the climate tab is shown. bMapProviderSet stops later
        /// visits from resetting the zoom, provider and centre.
        /// </summary>
        private void TabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {

            //karte auf ober österreich
            if (e.NewValue == tabItemKlima && !bMapProviderSet)
            {
                map.Zoom = 15;
                map.MapProvider = GMapProviders.BaseMapAT;
                CenterMap();
                bMapProviderSet = true;
            }

        }

        /// <summary>
        /// Replaces the height cell of grid row index 5, the sixth row, with a dash. The background
        /// is painted with the row's selection state, the dash is drawn 2 px right and 4 px down
        /// from the cell corner, and Handled stops the grid from drawing the cell's own value.
        /// </summary>
        private void dgvSchicht_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //Custom Cell Content (-)
            if (e.ColumnIndex == colSchichthoehe.Index &&
                e.RowIndex == 5)
            {
                e.PaintBackground(e.CellBounds, dgvSchicht.Rows[e.RowIndex].Selected);
                Point content = new Point(e.CellBounds.Left + 2, e.CellBounds.Top + 4);
                e.Graphics.DrawString("-", dgvSchicht.Font, Brushes.Black, content);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies one background colour to the layout panels and tables of all tabs. The four
        /// grids' selection colour is a fixed value and does not follow the parameter.
        /// </summary>
        private void SetColors(Color col)
        {

            pnlKlimaMapLegend.BackColor = col;
            pnlStrukturDGVSchicht.BackColor = col;
            flpKlimaModus.BackColor = col;
            pnlKlimaMap.BackColor = col;
            pnlStrukturSchichtDetails.BackColor = col;
            pnlVerkehrSettingsTop.BackColor = col;
            pnlSumFahrzeugPercent.BackColor = col;

            tlpVerkehrLeft.BackColor = col;
            tlpAnteilFahrzeuggruppen.BackColor = col;
            tlpVerkehrRight.BackColor = col;
            tlpAnteilFahrzeuggruppenOverview.BackColor = col;
            tlpKlimaMain.BackColor = col;
            tlpOverviewKlima.BackColor = col;
            tlpOverviewMain.BackColor = col;
            tlpOverviewStruktur.BackColor = col;
            tlpOverviewVerkehr.BackColor = col;
            tlpStruktur.BackColor = col;
            tlpStrukturEStarInput.BackColor = col;
            tlpStrukturMain.BackColor = col;

            tlpStrukturOuter.BackColor = col;
            //#176 Selektion der DataCells ändern
            dgvSchicht.DefaultCellStyle.SelectionBackColor = Color.FromArgb(176,212,247); 
            dgvKlimaTemp.DefaultCellStyle.SelectionBackColor = Color.FromArgb(176, 212, 247);
            dgvFahrzeug.DefaultCellStyle.SelectionBackColor = Color.FromArgb(176, 212, 247);
            dgvOverviewSchichten.DefaultCellStyle.SelectionBackColor = Color.FromArgb(176, 212, 247);

        }

        /// <summary>
        /// Copies eight traffic values from berechnungRow into their input controls. berechnungRow
        /// must be set first, and nothing is written back to the row.
        /// </summary>
        private void SetValuesForUnboundControls()
        {
            jDTLVIntegerInput.Value = berechnungRow.JDTLV;
            faktor_VComboBoxEx.SelectedValue = berechnungRow.Faktor_V;
            faktor_SComboBoxEx.SelectedValue = berechnungRow.Faktor_S;
            bemessungsperiode_nDoubleInput.Value = berechnungRow.Bemessungsperiode;
            zuwachsrate_pDoubleInput.Value = berechnungRow.Zuwachsrate;
            diAnteilFahrzeuggruppe2Achser.Value = berechnungRow.Anteil_Fahrzeuggruppe2Achser;
            diAnteilFahrzeuggruppe3Achser.Value = berechnungRow.Anteil_Fahrzeuggruppe3Achser;
            diAnteilFahrzeuggruppe4PlusAchser.Value = berechnungRow.Anteil_Fahrzeuggruppe4PlusAchser;
        }

        /// <summary>
        /// Sets the height of one cached layer row. Single throws if schichtRows holds no row, or
        /// more than one row, with that number.
        /// </summary>
        private void SetSchichtHeight(int schichtNummer, double schichtHoeheCM)
        {
            schichtRows.Single(x => x.Schichtnummer == schichtNummer).Schichthoehe = schichtHoeheCM;
        }

        #region Verkehr
        /// <summary>
        /// Builds the traffic tab's combos and percentage label, then selects the first traffic
        /// stage. On the edit path, Load later selects the stored stage.
        /// </summary>
        private void SetupVerkehrGUI()
        {
            SetupAchsabstandCombo();
            SetupFaktorVComboBoxes();
            SetupFaktorSComboBoxes();
            SetSumPercentLabel();
            comboVerkehrBemessungsstufe.SelectedIndex = 0;
        }
        #endregion // Verkehr
    }
}
