/*
 * Recomputes per-layer stiffness values (EMod1–EMod12, one per period) and keeps the overview tab
 * of the calculation editor in step with the edit tabs. On entering the overview tab, the handler
 * first recalculates every layer. It then writes the selected climate mode into the calculation
 * row's zone keys, fills the overview labels, and copies edit-tab values into their overview
 * duplicates. On leaving the overview tab, it copies those values back. Layers 1–3 use a formula
 * over VMA, VFB and period temperatures, layers 4 and 5 scale the layer beneath them, and layer 6
 * gets fixed values. The shared flag bCallEventHandler is cleared while the overview is being
 * filled, and the layer calculations return early while it is false.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Validator;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Data.Common;

namespace AsDim.Berechnung
{
    partial class AddEditBerechnung
    {
        #region Methods
        /// <summary>
        /// Handles every tab switch. Both the entering and leaving checks are tested independently,
        /// so one switch can both fill the overview and read it back only if old and new tab were
        /// the same.
        /// </summary>
        private void tabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Runs on every switch, before bCallEventHandler is cleared below, so the layer 1–5
            // calculations actually execute here and the E-module grid is current before the
            // overview is drawn.
            CalcEModul();

            if (e.NewValue == tabItemBerechnung)
            {
                // The binding source's current row is the layer last selected on the edit tab. It
                // is handed to SetSchichtDataRowValues before the overview reads from the rows; a
                // null current item is skipped.
                System.Data.DataRowView drv = (System.Data.DataRowView)berechnungSchichtBindingSource.Current;
                if (drv != null)
                {
                    AsDimDataSet.BerechnungSchichtRow schichtRow = (AsDimDataSet.BerechnungSchichtRow)drv.Row;
                    SetSchichtDataRowValues(schichtRow);
                }

                // While false, CalcEModulLayer1_3 and CalcEModulLayer4_5 return at once, so value
                // changes caused by filling the overview controls do not trigger recalculation. It
                // is set back to true at the end of this block.
                bCallEventHandler = false;

                #region Set Berechnung KlimaModus
                // The combo item's Tag holds the KlimaModus value. Each mode decides which of the
                // two foreign keys, FID_tempzone and FID_tempzone_ort, is kept, set or nulled.
                switch ((KlimaModus)((ComboBoxItem)this.comboKlimaModus.SelectedItem).Tag)
                {
                    case KlimaModus.Search:
                        // 0 means no zone: stored as NULL, as a search without a zone does.
                        if (tempZoneSearchID == 0)
                            berechnungRow.SetFID_tempzoneNull();
                        else
                            berechnungRow.FID_tempzone = tempZoneSearchID;
                        berechnungRow.SetFID_tempzone_ortNull();
                        break;

                    case KlimaModus.SelectFromList:
                        // In list mode the zone is taken from the selected place's own zone.
                        // FID_tempzone_ort is not written in this case. If nothing is current,
                        // both keys keep their previous values.
                        DataRowView orteDrv = (DataRowView)tempzoneOrtBindingSource.Current;
                        if (orteDrv != null)
                        {
                            AsDimDataSet.TempzoneOrtRow ortRow = (AsDimDataSet.TempzoneOrtRow)orteDrv.Row;
                            berechnungRow.FID_tempzone = ortRow.FID_tempzone;
                        }
                        break;

                    case KlimaModus.SelectZone:
                        // With no current zone row, FID_tempzone keeps whatever it held before;
                        // only the place key is cleared.
                        DataRowView zonenDrv = (DataRowView)tempzoneBindingSource.Current;
                        if (zonenDrv != null)
                        {
                            AsDimDataSet.TempzoneRow zoneRow = (AsDimDataSet.TempzoneRow)zonenDrv.Row;
                            berechnungRow.FID_tempzone = zoneRow.ID_tempzone;
                        }
                        berechnungRow.SetFID_tempzone_ortNull();
                        break;

                    // Free entry uses neither a zone nor a place, so both keys are nulled.
                    case KlimaModus.FreeEntry:
                        berechnungRow.SetFID_tempzoneNull();
                        berechnungRow.SetFID_tempzone_ortNull();
                        break;
                }
                #endregion

                #region Set Periodenübersicht Text & Sub-Text
                // The mode is copied from the combo only when the row has none stored yet. A
                // stored Temperaturmodus wins, so the labels below follow the stored mode even if
                // the combo currently shows another one.
                if (berechnungRow["Temperaturmodus"].Equals(DBNull.Value))
                {
                    KlimaModus klimaMode = (KlimaModus)((ComboBoxItem)this.comboKlimaModus.SelectedItem).Tag;
                    berechnungRow.Temperaturmodus = (int)klimaMode;
                }

                switch ((KlimaModus)berechnungRow.Temperaturmodus)
                {
                    case KlimaModus.Search:
                        // Search mode treats a zone id of 0 the same as a missing zone. Otherwise
                        // the place text comes from the free-text search column, not from a place
                        // row.
                        if (berechnungRow.IsFID_tempzoneNull() || berechnungRow.FID_tempzone == 0)
                        {
                            this.lblOverviewTempZone.Text = "Keine Temperaturzone ausgewählt!";
                            this.lblOverviewTempOrt.Text = "Kein Ort ausgewählt!";
                        }
                        else
                        {
                            this.lblOverviewTempZone.Text = berechnungRow.TempzoneRow.Bezeichnung;
                            this.lblOverviewTempOrt.Text = berechnungRow.Tempzone_ort_suche;
                        }
                        break;

                    case KlimaModus.SelectFromList:
                        // In list mode the labels depend on FID_tempzone_ort, not FID_tempzone.
                        // Zone and place are both reached through the place row, shown as "Ort
                        // (Bundesland)".
                        if (berechnungRow.IsFID_tempzone_ortNull())
                        {
                            this.lblOverviewTempZone.Text = "Keine Temperaturzone ausgewählt!";
                            this.lblOverviewTempOrt.Text = "Kein Ort ausgewählt!";
                        }
                        else
                        {
                            this.lblOverviewTempZone.Text = berechnungRow.TempzoneOrtRow.TempzoneRow.Bezeichnung;
                            this.lblOverviewTempOrt.Text = String.Format("{0} ({1})", berechnungRow.TempzoneOrtRow.Ort, berechnungRow.TempzoneOrtRow.Bundesland);
                        }
                        break;

                    case KlimaModus.SelectZone:
                        // Zone mode has no place, so the place label is always "-" whether or not
                        // a zone is set.
                        if (berechnungRow.IsFID_tempzoneNull())
                        {
                            this.lblOverviewTempZone.Text = "Keine Temperaturzone ausgewählt!";
                            this.lblOverviewTempOrt.Text = "-";
                        }
                        else
                        {
                            this.lblOverviewTempZone.Text = berechnungRow.TempzoneRow.Bezeichnung;
                            this.lblOverviewTempOrt.Text = "-";
                        }
                        break;

                    case KlimaModus.FreeEntry:
                        this.lblOverviewTempZone.Text = "Freie Eingabe der Temperaturen";
                        this.lblOverviewTempOrt.Text = "-";
                        break;
                }
                #endregion

                // The traffic panel title carries the row's traffic design level, for example
                // "(Bemessungsstufe 2)".
                this.pnlOverviewVerkehr.Text = string.Format("Übersicht Verkehr (Bemessungsstufe {0})", berechnungRow.Bemessungsstufe_verkehr);

                // Fills the overview layer table from the data set for this calculation row.
                Utils.SetOverviewStrukturDGV(dgvOverviewSchichten, ds, berechnungRow);
                // Mirrors the edit-tab traffic inputs into their overview duplicates. It must run
                // while bCallEventHandler is false so that those assignments do not start
                // recalculations.
                SetValuesForOverviewControls();

                bCallEventHandler = true;
            }

            // Leaving the overview writes any edits made there back to the edit-tab controls. This
            // makes the edit tab the single place other code reads from.
            if (e.OldValue == tabItemBerechnung)
            {
                GetValuesFromOverviewControls();
            }
        }

        /// <summary>
        /// Copies each overview control back onto its edit-tab twin, the exact inverse of
        /// SetValuesForOverviewControls. Both methods must list the same control pairs or edits
        /// would be lost in one direction. It finishes by refreshing the edit tab's percentage-sum
        /// label.
        /// </summary>
        private void GetValuesFromOverviewControls()
        {
            this.jDTLVIntegerInput.Value = this.iiOverviewJDTLV.Value;
            this.faktor_VComboBoxEx.SelectedValue = this.faktor_VComboBoxExOverview.SelectedValue;
            this.faktor_SComboBoxEx.SelectedValue = this.faktor_SComboBoxExOverview.SelectedValue;
            this.bemessungsperiode_nDoubleInput.Value = this.bemessungsperiode_nDoubleInputOverview.Value;
            this.zuwachsrate_pDoubleInput.Value = this.zuwachsrate_pDoubleInputOverview.Value;
            this.diAnteilFahrzeuggruppe2Achser.Value = this.diOverviewAnteilFahrzeuggruppe2Achser.Value;
            this.diAnteilFahrzeuggruppe3Achser.Value = this.diOverviewAnteilFahrzeuggruppe3Achser.Value;
            this.diAnteilFahrzeuggruppe4PlusAchser.Value = this.diOverviewAnteilFahrzeuggruppe4PlusAchser.Value;

            SetSumPercentLabel();
        }

        /// <summary>
        /// Copies each edit-tab value onto its overview twin, then refreshes the overview's
        /// percentage-sum label.
        /// </summary>
        private void SetValuesForOverviewControls()
        {
            this.iiOverviewJDTLV.Value = this.jDTLVIntegerInput.Value;
            this.faktor_VComboBoxExOverview.SelectedValue = this.faktor_VComboBoxEx.SelectedValue;
            this.faktor_SComboBoxExOverview.SelectedValue = this.faktor_SComboBoxEx.SelectedValue;
            this.bemessungsperiode_nDoubleInputOverview.Value = this.bemessungsperiode_nDoubleInput.Value;
            this.zuwachsrate_pDoubleInputOverview.Value = this.zuwachsrate_pDoubleInput.Value;
            this.diOverviewAnteilFahrzeuggruppe2Achser.Value = this.diAnteilFahrzeuggruppe2Achser.Value;
            this.diOverviewAnteilFahrzeuggruppe3Achser.Value = this.diAnteilFahrzeuggruppe3Achser.Value;
            this.diOverviewAnteilFahrzeuggruppe4PlusAchser.Value = this.diAnteilFahrzeuggruppe4PlusAchser.Value;

            SetSumPercentLabelOverview();
        }

        #region E-Modul zone

        /// <summary>
        /// Loops through all layers and calculates E-Modul for layers 1 - 5 in kPa
        /// </summary>
        private void CalcEModul()
        {
            // Processes the rows in the order schichtRows yields them. Layers 4 and 5 read the
            // values the layer below holds at that moment, so their result depends on whether that
            // layer has already been recalculated in this pass.
            foreach (AsDimDataSet.BerechnungSchichtRow schichtRow in this.schichtRows)
            {
                CalcEModul(schichtRow);
            }
        }

        /// <summary>
        /// Calculates all E-Modules from Layer 1- 5 in kPa
        /// </summary>
        private void CalcEModul(AsDimDataSet.BerechnungSchichtRow schichtRow)
        {
            // Layers 1–3 use the material formula and layers 4 and 5 use a factor on the layer
            // below. Any other number, such as layer 6, is not calculated, but its grid row is
            // still refreshed below.
            if (schichtRow.Schichtnummer < 4)
            {
                CalcEModulLayer1_3(schichtRow);
            }
            else if (schichtRow.Schichtnummer == 4 || schichtRow.Schichtnummer == 5)
            {
                CalcEModulLayer4_5(schichtRow);
            }

            SetEModOverviewDGV(schichtRow);
        }

        private void CalcEModulLayer1_3(AsDimDataSet.BerechnungSchichtRow schichtRow)
        {
            // Guards against being called with a layer number above 3.
            if (schichtRow.Schichtnummer > 3)
                throw new Exception("Falsche Schichtnummer für E-Modul Berechnung!");

            // Returns without touching the values while the overview is being filled. The caller
            // still refreshes the grid row afterwards.
            if (!bCallEventHandler)
                return;

            // Design level 4 returns before the reset below, so its existing EMod values are left
            // as they are.
            if (schichtRow.Bemessungstufe == 4)
            {
                return;
            }

            // All twelve periods are zeroed first, so every early return below leaves zeros rather
            // than stale values from an earlier calculation.
            schichtRow.EMod1 = 0;
            schichtRow.EMod2 = 0;
            schichtRow.EMod3 = 0;
            schichtRow.EMod4 = 0;
            schichtRow.EMod5 = 0;
            schichtRow.EMod6 = 0;
            schichtRow.EMod7 = 0;
            schichtRow.EMod8 = 0;
            schichtRow.EMod9 = 0;
            schichtRow.EMod10 = 0;
            schichtRow.EMod11 = 0;
            schichtRow.EMod12 = 0;

            double vma = 0;
            double vfb = 0;

            if (!schichtRow.IsVFBNull())
                vfb = schichtRow.VFB;
            if (!schichtRow.IsVMANull())
                vma = schichtRow.VMA;

            // A zero VMA or VFB, including a null one, stops here with all periods at 0. Both
            // values are divisors in the formula below.
            if (vma == 0 || vfb == 0)
            {
                return;
            }

            // The three design levels share the same m/e formula. Level 1 takes r and s from the
            // constants table keyed by the layer's Bitumenart. Level 2 takes r and s from the
            // linked bitumen row. Level 3 adds a correction based on S_min.
            if (schichtRow.Bemessungstufe == 1)
            {
                #region Bemessungsstufe 1
                // Without a bitumen type or confidence level no constants row can be chosen, so
                // the values are reset and shown as zero.
                if (schichtRow.IsBitumenartNull() || schichtRow.IsVertrauensniveau_bitumenNull())
                {
                    ResetEMod(schichtRow);
                    return;
                }

                int bitTyp = schichtRow.Bitumenart;
                double vertrauensniveau = schichtRow.Vertrauensniveau_bitumen;

                // Single throws unless exactly one constants row matches both the bitumen type and
                // the confidence level. The level is compared as a double with exact equality.
                var eModKonstantenRow = ds.BerechnungEModKonstanten.Single(x => x.Bitumentyp == bitTyp && x.Vertrauensniveau == vertrauensniveau);
                for (int periode = 1; periode <= 12; periode++)
                {
                    // The calculation row must have exactly one temperature row for each period
                    // 1–12, or Single throws.
                    var bTemp = berechnungRow.GetBerechnungTemperaturRows().Single(x => x.Periode == periode);
                    double temperatur = 0;
                    // Each layer reads its own temperature column: 1 surface course, 2 binder
                    // course, 3 base course.
                    switch (schichtRow.Schichtnummer)
                    {
                        case 1:
                            temperatur = bTemp.Temperatur_deckschicht;
                            break;
                        case 2:
                            temperatur = bTemp.Temperatur_binderschicht;
                            break;
                        case 3:
                            temperatur = bTemp.Temperatur_tragschicht;
                            break;
                    }

                    // r grows or shrinks exponentially with temperature. For example, with s = 0
                    // it equals the table's r at every temperature.
                    double r = eModKonstantenRow.r * Math.Exp(eModKonstantenRow.s * temperatur);

                    // m is a weight of the form (b + X)^c / (d + X^c), with X = vfb·145·3·r/vma.
                    // It splits the result between the two terms of e below.
                    double m = Math.Pow((eModKonstantenRow.Parameter_b + vfb * 145 * 3 * r / vma), eModKonstantenRow.Parameter_c) / (eModKonstantenRow.Parameter_d + Math.Pow(vfb * 145 * 3 * r / vma, eModKonstantenRow.Parameter_c));

                    // e blends a weighted sum (weight m) with a reciprocal, series-style term
                    // (weight 1 − m). Both terms are divided by 145.
                    double e = m / 145 * ((1 - vma / 100) * eModKonstantenRow.Parameter_a + 435 * r * (vfb * vma / 10000)) + (1 - m) / 145 * Math.Pow((1 - vma / 100) / eModKonstantenRow.Parameter_a + vma / (145 * vfb * 3 * r), -1);

                    // Stores the period's result in the matching column EMod1–EMod12.
                    switch (periode)
                    {
                        case 1:
                            schichtRow.EMod1 = e;
                            break;
                        case 2:
                            schichtRow.EMod2 = e;
                            break;
                        case 3:
                            schichtRow.EMod3 = e;
                            break;
                        case 4:
                            schichtRow.EMod4 = e;
                            break;
                        case 5:
                            schichtRow.EMod5 = e;
                            break;
                        case 6:
                            schichtRow.EMod6 = e;
                            break;
                        case 7:
                            schichtRow.EMod7 = e;
                            break;
                        case 8:
                            schichtRow.EMod8 = e;
                            break;
                        case 9:
                            schichtRow.EMod9 = e;
                            break;
                        case 10:
                            schichtRow.EMod10 = e;
                            break;
                        case 11:
                            schichtRow.EMod11 = e;
                            break;
                        case 12:
                            schichtRow.EMod12 = e;
                            break;
                    }
                }

                #endregion
            }
            else if (schichtRow.Bemessungstufe == 2)
            {
                #region Bemessungsstufe 2
                // Level 2 needs a linked bitumen record rather than a bare type, so it checks
                // FID_bitumen instead of Bitumenart.
                if (schichtRow.IsFID_bitumenNull() || schichtRow.IsVertrauensniveau_bitumenNull())
                {
                    ResetEMod(schichtRow);
                    return;
                }
                // The bitumen type for the constants lookup comes from the linked bitumen row.
                // That row also supplies r and s, while a–d still come from the constants table.
                var bitRow = schichtRow.BitumenRow;
                int bitTyp = bitRow.Bitumenart;

                double vertrauensniveau = schichtRow.Vertrauensniveau_bitumen;

                var eModKonstantenRow = ds.BerechnungEModKonstanten.Single(x => x.Bitumentyp == bitTyp && x.Vertrauensniveau == vertrauensniveau);
                for (int periode = 1; periode <= 12; periode++)
                {
                    var bTemp = berechnungRow.GetBerechnungTemperaturRows().Single(x => x.Periode == periode);
                    double temperatur = 0;
                    switch (schichtRow.Schichtnummer)
                    {
                        case 1:
                            temperatur = bTemp.Temperatur_deckschicht;
                            break;
                        case 2:
                            temperatur = bTemp.Temperatur_binderschicht;
                            break;
                        case 3:
                            temperatur = bTemp.Temperatur_tragschicht;
                            break;
                    }

                    // Unlike levels 1 and 3, r and s here are the specific bitumen's own values.
                    double r = bitRow.r * Math.Exp(bitRow.s * temperatur);

                    double m = Math.Pow((eModKonstantenRow.Parameter_b + vfb * 145 * 3 * r / vma), eModKonstantenRow.Parameter_c) /
                               (eModKonstantenRow.Parameter_d + Math.Pow(vfb * 145 * 3 * r / vma, eModKonstantenRow.Parameter_c));

                    double e = m / 145 * (eModKonstantenRow.Parameter_a * (1 - vma / 100) + 435 * r * (vfb * vma / 10000)) +
                               (1 - m) / 145 *
                               Math.Pow((1 - vma / 100) / eModKonstantenRow.Parameter_a + vma / (145 * vfb * 3 * r), -1);

                    switch (periode)
                    {
                        case 1:
                            schichtRow.EMod1 = e;
                            break;
                        case 2:
                            schichtRow.EMod2 = e;
                            break;
                        case 3:
                            schichtRow.EMod3 = e;
                            break;
                        case 4:
                            schichtRow.EMod4 = e;
                            break;
                        case 5:
                            schichtRow.EMod5 = e;
                            break;
                        case 6:
                            schichtRow.EMod6 = e;
                            break;
                        case 7:
                            schichtRow.EMod7 = e;
                            break;
                        case 8:
                            schichtRow.EMod8 = e;
                            break;
                        case 9:
                            schichtRow.EMod9 = e;
                            break;
                        case 10:
                            schichtRow.EMod10 = e;
                            break;
                        case 11:
                            schichtRow.EMod11 = e;
                            break;
                        case 12:
                            schichtRow.EMod12 = e;
                            break;
                    }
                }
                #endregion
            }
            else if (schichtRow.Bemessungstufe == 3)
            {
                #region Bemessungsstufe 3
                // Level 3 also needs S_min for its correction term; if it is missing, all periods
                // are reset.
                if (schichtRow.IsS_minNull() || schichtRow.IsBitumenartNull() ||
                    schichtRow.IsVertrauensniveau_bitumenNull())
                {
                    ResetEMod(schichtRow);
                    return;
                }

                int bitTyp = schichtRow.Bitumenart;

                double vertrauensniveau = schichtRow.Vertrauensniveau_bitumen;

                var eModKonstantenRow = ds.BerechnungEModKonstanten.Single(x => x.Bitumentyp == bitTyp && x.Vertrauensniveau == vertrauensniveau);
                for (int periode = 1; periode <= 12; periode++)
                {
                    #region Bemessungsstufe 3 - actual maths for calculation

                    var bTemp = berechnungRow.GetBerechnungTemperaturRows().Single(x => x.Periode == periode);
                    double temperatur = 0;
                    switch (schichtRow.Schichtnummer)
                    {
                        case 1:
                            temperatur = bTemp.Temperatur_deckschicht;
                            break;
                        case 2:
                            temperatur = bTemp.Temperatur_binderschicht;
                            break;
                        case 3:
                            temperatur = bTemp.Temperatur_tragschicht;
                            break;
                    }

                    var smin = schichtRow.S_min;

                    double sb1 = 0;
                    double sb2 = 0;
                    // Only bitumen types 1 and 2 have SB1/SB2 constants. Any other type throws on
                    // the first period, after the twelve values were already zeroed.
                    if (bitTyp == 1)
                    {
                        sb1 = constants.SB1_Strassenbaubitumen;
                        sb2 = constants.SB2_strassenbaubitumen;
                    }
                    else if (bitTyp == 2)
                    {
                        sb1 = constants.SB1_pmB;
                        sb2 = constants.SB2_pmB;
                    }
                    else
                    {
                        throw new Exception("Falsche Bitumenart!");
                    }


                    // Item 1
                    double r = eModKonstantenRow.r * Math.Exp(eModKonstantenRow.s * temperatur);

                    double m = Math.Pow((eModKonstantenRow.Parameter_b + vfb * 145 * 3 * r / vma), eModKonstantenRow.Parameter_c) /
                               (eModKonstantenRow.Parameter_d + Math.Pow(vfb * 145 * 3 * r / vma, eModKonstantenRow.Parameter_c));

                    double e = m / 145 * (eModKonstantenRow.Parameter_a * (1 - vma / 100) + 435 * r * (vfb * vma / 10000)) +
                               (1 - m) / 145 * Math.Pow((1 - vma / 100) / eModKonstantenRow.Parameter_a + vma / (145 * vfb * 3 * r), -1);

                    double item1 = e;

                    // Item2
                    temperatur = 20;

                    // item2 repeats the formula at a fixed 20 degrees, giving a reference
                    // stiffness that S_min is compared with.
                    r = eModKonstantenRow.r * Math.Exp(eModKonstantenRow.s * temperatur);

                    m = Math.Pow((eModKonstantenRow.Parameter_b + vfb * 145 * 3 * r / vma), eModKonstantenRow.Parameter_c) /
                               (eModKonstantenRow.Parameter_d + Math.Pow(vfb * 145 * 3 * r / vma, eModKonstantenRow.Parameter_c));

                    e = m / 145 * (eModKonstantenRow.Parameter_a * (1 - vma / 100) + 435 * r * (vfb * vma / 10000)) +
                               (1 - m) / 145 * Math.Pow((1 - vma / 100) / eModKonstantenRow.Parameter_a + vma / (145 * vfb * 3 * r), -1);

                    double item2 = e;

                    double item3 = 0;
                    // The correction applies only when S_min exceeds the 20-degree stiffness;
                    // otherwise item3 stays 0. For example, S_min 5000 and item2 4000 with sb2 = 2
                    // give sb1·√1000 ≈ sb1·31.6.
                    if (smin > item2)
                    {
                        item3 = sb1 * Math.Pow(smin - item2, 1 / sb2);
                    }

                    // The period value is the temperature-dependent stiffness plus the S_min
                    // correction.
                    double result = item1 + item3;

                    #endregion
                    switch (periode)
                    {
                        case 1:
                            schichtRow.EMod1 = result;
                            break;
                        case 2:
                            schichtRow.EMod2 = result;
                            break;
                        case 3:
                            schichtRow.EMod3 = result;
                            break;
                        case 4:
                            schichtRow.EMod4 = result;
                            break;
                        case 5:
                            schichtRow.EMod5 = result;
                            break;
                        case 6:
                            schichtRow.EMod6 = result;
                            break;
                        case 7:
                            schichtRow.EMod7 = result;
                            break;
                        case 8:
                            schichtRow.EMod8 = result;
                            break;
                        case 9:
                            schichtRow.EMod9 = result;
                            break;
                        case 10:
                            schichtRow.EMod10 = result;
                            break;
                        case 11:
                            schichtRow.EMod11 = result;
                            break;
                        case 12:
                            schichtRow.EMod12 = result;
                            break;
                    }
                }
                #endregion
            }

            // Pushes the freshly computed row into the overview grid.
            SetEModOverviewDGV(schichtRow);
        }

        private void CalcEModulLayer4_5(AsDimDataSet.BerechnungSchichtRow schichtRow)
        {
            // Guards against being called for any layer other than 4 or 5.
            if (schichtRow.Schichtnummer < 4 || schichtRow.Schichtnummer > 5)
                throw new Exception("Falsche Schichtnummer für E-Modul Berechnung!");

            if (!bCallEventHandler)
                return;

            // A checked cement-stabilised base replaces the factor rule for layer 4 with a
            // calculation driven by the entered stabilised E value.
            if (this.cbZementstabilisierteTragschicht.Checked && schichtRow.Schichtnummer == 4)
            {
                CalcEModulZementsabilisiert(schichtRow, this.diStrukturZementstabilE.Value);
            }
            else
            {
                //Compute EMod by Faktor
                if (schichtRow.Schichtnummer == 4)
                {
                    // Without a U_klasse, layer 4 is left unchanged.
                    if (schichtRow.IsU_klasseNull()) return;

                    // Get Schicht 5 (Frostschutzschicht)
                    AsDimDataSet.BerechnungSchichtRow schicht5 =
                        schichtRows.SingleOrDefault(x => x.Schichtnummer == 5);
                    // If there is no layer 5, layer 4 keeps its previous values.
                    if (schicht5 != null)
                    {
                        double faktor = 0;

                        // The factor depends on layer 5's thickness band and on U_klasse. Class 1
                        // gets the higher factor and any other class the lower one. For example,
                        // thickness 25 with class 2 gives 1.22, so a layer 5 value of 100 becomes
                        // 122.
                        if (schicht5.Schichthoehe <= 20)
                        {
                            if (schichtRow.U_klasse == 1)
                                faktor = 2.38;
                            else faktor = 1.40;
                        }
                        else if (schicht5.Schichthoehe > 20 && schicht5.Schichthoehe <= 30)
                        {
                            if (schichtRow.U_klasse == 1)
                                faktor = 2.08;
                            else faktor = 1.22;
                        }
                        else if (schicht5.Schichthoehe > 30)
                        {
                            if (schichtRow.U_klasse == 1)
                                faktor = 1.89;
                            else faktor = 1.12;
                        }

                        // Each period is scaled by the same factor, so layer 4 keeps layer 5's
                        // seasonal pattern.
                        schichtRow.EMod1 = schicht5.EMod1 * faktor;
                        schichtRow.EMod2 = schicht5.EMod2 * faktor;
                        schichtRow.EMod3 = schicht5.EMod3 * faktor;
                        schichtRow.EMod4 = schicht5.EMod4 * faktor;
                        schichtRow.EMod5 = schicht5.EMod5 * faktor;
                        schichtRow.EMod6 = schicht5.EMod6 * faktor;
                        schichtRow.EMod7 = schicht5.EMod7 * faktor;
                        schichtRow.EMod8 = schicht5.EMod8 * faktor;
                        schichtRow.EMod9 = schicht5.EMod9 * faktor;
                        schichtRow.EMod10 = schicht5.EMod10 * faktor;
                        schichtRow.EMod11 = schicht5.EMod11 * faktor;
                        schichtRow.EMod12 = schicht5.EMod12 * faktor;
                        return;
                    }
                }
                else if (schichtRow.Schichtnummer == 5)
                {
                    // Layer 5 is 2.8 times layer 6 in every period. For example, the fixed 280
                    // from SetUntergrundEMod becomes 784 and 70 becomes 196. If there is no layer
                    // 6, nothing changes.
                    AsDimDataSet.BerechnungSchichtRow schicht6 =
                        schichtRows.SingleOrDefault(x => x.Schichtnummer == 6);
                    if (schicht6 != null)
                    {
                        double faktor = 2.8;
                        schichtRow.EMod1 = schicht6.EMod1 * faktor;
                        schichtRow.EMod2 = schicht6.EMod2 * faktor;
                        schichtRow.EMod3 = schicht6.EMod3 * faktor;
                        schichtRow.EMod4 = schicht6.EMod4 * faktor;
                        schichtRow.EMod5 = schicht6.EMod5 * faktor;
                        schichtRow.EMod6 = schicht6.EMod6 * faktor;
                        schichtRow.EMod7 = schicht6.EMod7 * faktor;
                        schichtRow.EMod8 = schicht6.EMod8 * faktor;
                        schichtRow.EMod9 = schicht6.EMod9 * faktor;
                        schichtRow.EMod10 = schicht6.EMod10 * faktor;
                        schichtRow.EMod11 = schicht6.EMod11 * faktor;
                        schichtRow.EMod12 = schicht6.EMod12 * faktor;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the subgrade, layer 6, fixed values per period and makes its grid row read-only.
        /// Single throws if there is not exactly one layer 6 row.
        /// </summary>
        private void SetUntergrundEMod()
        {
            AsDimDataSet.BerechnungSchichtRow schichtRow = schichtRows.Single(x => x.Schichtnummer == 6);

            // Set Custom EMod for Untergrund
            schichtRow.EMod1 = 280;
            // The twelve fixed values run 280, 280, 70, 70, 100, 100, then 140 for periods 7–12.
            schichtRow.EMod2 = 280;
            schichtRow.EMod3 = 70;
            schichtRow.EMod4 = 70;
            schichtRow.EMod5 = 100;
            schichtRow.EMod6 = 100;
            schichtRow.EMod7 = 140;
            schichtRow.EMod8 = 140;
            schichtRow.EMod9 = 140;
            schichtRow.EMod10 = 140;
            schichtRow.EMod11 = 140;
            schichtRow.EMod12 = 140;

            // Row index 5 is the sixth grid row, so users cannot overwrite the fixed subgrade
            // values in the grid.
            foreach (DataGridViewCell cell in dgvSchicht.Rows[5].Cells)
            {
                cell.ReadOnly = true;
            }
        }

        /// <summary>
        /// Refreshes the overview grid for every layer without recalculating anything.
        /// </summary>
        private void SetEModOverviewDGV()
        {
            foreach (AsDimDataSet.BerechnungSchichtRow schichtRow in this.schichtRows)
            {
                SetEModOverviewDGV(schichtRow);
            }
        }

        private void SetEModOverviewDGV(AsDimDataSet.BerechnungSchichtRow schichtRow)
        {
            // Writes only if the grid already has its six layer rows and at least twelve columns.
            // Otherwise nothing is shown and no error is raised.
            if (this.dgvStrukturEModOverview.ColumnCount >= 12 && this.dgvStrukturEModOverview.RowCount == 6) // Redundant checking if overview dataGrid was correctly initialized
            {
                // Layer n goes to row n − 1, and period p to column p, so column 0 is left for the
                // row label.
                int rowIndex = schichtRow.Schichtnummer - 1;
                for (int periode = 1; periode <= 12; periode++)
                {
                    // Reads the column by its name "EMod" + p, which keeps the loop short but
                    // depends on the column names EMod1–EMod12 existing.
                    dgvStrukturEModOverview[periode, rowIndex].Value = schichtRow["EMod" + periode];
                }
            }
        }

        /// <summary>
        /// Zeroes all twelve periods and refreshes the grid row, so incomplete input shows as zeros
        /// rather than old results.
        /// </summary>
        private void ResetEMod(AsDimDataSet.BerechnungSchichtRow schichtRow)
        {
            schichtRow.EMod1 = 0;
            schichtRow.EMod2 = 0;
            schichtRow.EMod3 = 0;
            schichtRow.EMod4 = 0;
            schichtRow.EMod5 = 0;
            schichtRow.EMod6 = 0;
            schichtRow.EMod7 = 0;
            schichtRow.EMod8 = 0;
            schichtRow.EMod9 = 0;
            schichtRow.EMod10 = 0;
            schichtRow.EMod11 = 0;
            schichtRow.EMod12 = 0;

            SetEModOverviewDGV(schichtRow);
        }
        #endregion

        #region Input Validation

        /// <summary>
        /// Draws the overview panels as one framed block, with only the top panel carrying a top
        /// border. It then adds six empty rows, one per layer, for the layer table.
        /// </summary>
        private void SetupOverviewGUI()
        {
            pnlOverviewVerkehr.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Top;
            pnlOverviewKlima.Style.BorderSide = eBorderSide.Left | eBorderSide.Right;
            pnlOverviewStruktur.Style.BorderSide = eBorderSide.Left | eBorderSide.Right;
            pnlOverviewAnmerkung.Style.BorderSide = eBorderSide.Left | eBorderSide.Right;

            // Add 6 Empty Rows
            for (int i = 0; i < 6; i++)
            {
                dgvOverviewSchichten.Rows.Add(new string[] { "", "", "", "", "", "" });
            }
        }

        /// <summary>
        /// Each listed input clears its own error marker when it gains focus, for both the edit-tab
        /// and the overview copies.
        /// </summary>
        private void SetupGUIForValidation()
        {
            this.iiOverviewJDTLV.Enter += this.ResetErrorOnFocus_Enter;
            this.jDTLVIntegerInput.Enter += this.ResetErrorOnFocus_Enter;
            this.diAnteilFahrzeuggruppe2Achser.Enter += this.ResetErrorOnFocus_Enter;
            this.diAnteilFahrzeuggruppe3Achser.Enter += this.ResetErrorOnFocus_Enter;
            this.diAnteilFahrzeuggruppe4PlusAchser.Enter += this.ResetErrorOnFocus_Enter;
            this.diOverviewAnteilFahrzeuggruppe2Achser.Enter += this.ResetErrorOnFocus_Enter;
            this.diOverviewAnteilFahrzeuggruppe3Achser.Enter += this.ResetErrorOnFocus_Enter;
            this.diOverviewAnteilFahrzeuggruppe4PlusAchser.Enter += this.ResetErrorOnFocus_Enter;
            this.bemessungsperiode_nDoubleInputOverview.Enter += this.ResetErrorOnFocus_Enter;
            this.bemessungsperiode_nDoubleInput.Enter += this.ResetErrorOnFocus_Enter;
            this.diVerkehrReifeninnendruck.Enter += ResetErrorOnFocus_Enter;
        }

        /// <summary>
        /// Sets the error text and a red highlight together; ResetError undoes both.
        /// </summary>
        private void SetError(Control c, string txt)
        {
            this.errorProvider.SetError(c, txt);
            this.highlighter.SetHighlightColor(c, eHighlightColor.Red);
        }

        private void ResetErrorOnFocus_Enter(object sender, EventArgs e)
        {
            // ResetError casts unconditionally, so the type check here keeps a non-control sender
            // from throwing.
            if (sender is Control)
            {
                ResetError(sender);
            }
        }

        private void ResetError(object sender)
        {
            Control c = (Control)sender;
            // An empty string removes the error provider's message for this control.
            this.errorProvider.SetError(c, "");
            this.highlighter.SetHighlightColor(c, eHighlightColor.None);
        }
        #endregion
        #endregion
    }
}
