/*
 * Drives the traffic and climate inputs of the calculation form. The selected traffic design stage
 * decides how the vehicle grid's frequency column is filled. In stage 1 the three axle-class
 * shares are spread over the vehicles. In stage 2 the user types each value, and in stage 3 each
 * vehicle is edited in its own dialog. Sum labels turn green at exactly 100 %. On the climate
 * side, a mode combo, a state/place filter and a zone list pick a temperature zone. SetTempZone
 * turns the layer depths into per-period layer temperatures, then recalculates the E-moduli. The
 * handlers share ds, berechnungRow, schichtRows, dictTempProfil and the bCallEventHandler flag,
 * and most of them return early while that flag is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data;
using System.Drawing;
using System.Drawing.Design;

using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Metro.ColorTables;
using DevComponents.DotNetBar;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;

using TalviNo;
using AsDim.Fahrzeug;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Policy;

namespace AsDim.Berechnung
{
    public partial class AddEditBerechnung : MetroForm
    {
        /// <summary>
        /// Runs whenever the current design-stage row changes. It first resets the grid and share
        /// panels to one baseline layout: button column hidden, frequency column read-only in the
        /// grid font, share panels shown, overview column auto-sized. The selected stage's case
        /// then changes only what differs, so no stage inherits the layout of the stage chosen
        /// before it.
        /// </summary>
        private void bemessungsstufeVerkehrBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Defaultmäßig werden die Spalten HaeufigkeitGruppe und VerkehrButton ausgeblendet und Anteile der Fahrzeuggruppen ist sichtbar
            colVerkehrButton.Visible = false;
            colHaeufigkeitgruppe.ReadOnly = true;
            colHaeufigkeitgruppe.HeaderCell.Style.Font = dgvFahrzeug.Font;
            colVerkehrButton.HeaderCell.Style.Font = dgvFahrzeug.Font;
            colHaeufigkeitgruppe.DefaultCellStyle.Font = dgvFahrzeug.Font;
            tlpAnteilFahrzeuggruppen.Visible = true;
            tlpAnteilFahrzeuggruppenOverview.Visible = true;
            tlpOverviewMain.ColumnStyles[1].SizeType = SizeType.AutoSize;

            // Current is null when the binding source has no current row; then only the combo's
            // tooltip is removed.
            DataRowView rowView = (DataRowView)bemessungsstufeVerkehrBindingSource.Current;
            if (rowView != null)
            {
                AsDimDataSet.BemessungsstufeVerkehrRow row = (AsDimDataSet.BemessungsstufeVerkehrRow)rowView.Row;

                // An ID other than 1, 2 or 3 matches no case and keeps the baseline layout set
                // above.
                switch (row.ID_bemessungsstufe_verkehr)
                {
                    case 1:
                        // Ist der Anteil der Fahrzeuggruppen
                        SetFahrzeugHauefigkeitValues();
                        AnteilFahrzeuggruppeValueChanged();
                        break;
                    case 2:
                        // Manuelle Eingabe der Haeufigkeit je Fahrzeug
                        colHaeufigkeitgruppe.ReadOnly = false;
                        colHaeufigkeitgruppe.HeaderCell.Style.Font = fontDGVBold;
                        colHaeufigkeitgruppe.DefaultCellStyle.Font = fontDGVBold;
                        // An absolute width of 0 collapses the overview column that holds the
                        // share panel; the top of the next call restores AutoSize.
                        tlpOverviewMain.ColumnStyles[1].SizeType = SizeType.Absolute;
                        tlpOverviewMain.ColumnStyles[1].Width = 0;
                        tlpAnteilFahrzeuggruppen.Visible = false;
                        tlpAnteilFahrzeuggruppenOverview.Visible = false;
                        // In manual mode the grid values are the user's own, so only their total
                        // is recomputed for the sum label.
                        SetFahrzeugHaeufigkeitSum();
                        break;
                    case 3:
                        // Haeufigkeit Fahrzeug erfolgt über die Eingabe je Fahrzeug
                        colHaeufigkeitgruppe.ReadOnly = false;
                        // In stage 3 no sum or recalculation runs here; the button column opens
                        // the per-vehicle dialog handled in dgvFahrzeug_CellContentClick.
                        colVerkehrButton.Visible = true;
                        colHaeufigkeitgruppe.HeaderCell.Style.Font = fontDGVBold;
                        colVerkehrButton.HeaderCell.Style.Font = fontDGVBold;
                        colHaeufigkeitgruppe.DefaultCellStyle.Font = fontDGVBold;
                        break;
                }

                // The tooltip header shows the stage number, and its body shows the row's
                // Anmerkung text.
                stiComboVerkehrBemessungstufe.HeaderText = "Bemessungstufe Verkehr " + row.ID_bemessungsstufe_verkehr;
                stiComboVerkehrBemessungstufe.BodyText = row.Anmerkung;
                superTooltip.SetSuperTooltip(comboVerkehrBemessungsstufe, stiComboVerkehrBemessungstufe);
            }
            else
            {
                superTooltip.SetSuperTooltip(comboVerkehrBemessungsstufe, null);
            }

            // Columns are resized after the font changes because bold text can need more width.
            dgvFahrzeug.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }


        /// <summary>
        /// Opens the per-vehicle dialog only for clicks on the button column in a data row;
        /// RowIndex -1 is the header row.
        /// </summary>
        private void dgvFahrzeug_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //Öffnen des GUI zur Eingabe des Fahrzeugs
            if (e.ColumnIndex == colVerkehrButton.Index && e.RowIndex >= 0)
            {
                DataRowView rowView = (DataRowView)dgvFahrzeug.Rows[e.RowIndex].DataBoundItem;
                AsDimDataSet.BerechnungFahrzeugRow bfradd = (AsDimDataSet.BerechnungFahrzeugRow)rowView.Row;
                // The dialog gets the vehicle id, the calculation-vehicle id and the shared
                // dataset ds. The using block disposes the form once the modal dialog closes.
                using (AddEditFahrzeugBerechnung frmAEF = new AddEditFahrzeugBerechnung(bfradd.FID_fahrzeug, bfradd.ID_berechnung_fahrzeug, ds))
                {
                    frmAEF.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Binds one Name/Value table to both the edit combo and the overview combo. Each combo
        /// shows the Name text, and its SelectedValue returns the double factor from the Value
        /// column.
        /// </summary>
        private void SetupFaktorVComboBoxes()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(double));
            dt.Rows.Add("Ein oder zwei Richtungsfahrstreifen", 1.0);
            dt.Rows.Add("Drei oder mehr Richtungsfahrstreifen", 0.9);

            faktor_VComboBoxEx.DataSource = dt;
            faktor_VComboBoxEx.DisplayMember = "Name";
            faktor_VComboBoxEx.ValueMember = "Value";

            faktor_VComboBoxExOverview.DataSource = dt;
            faktor_VComboBoxExOverview.DisplayMember = "Name";
            faktor_VComboBoxExOverview.ValueMember = "Value";
        }

        /// <summary>
        /// Uses the same Name/Value pattern as SetupFaktorVComboBoxes, with six width labels, each
        /// mapped to the double factor that SelectedValue returns.
        /// </summary>
        private void SetupFaktorSComboBoxes()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(double));
            dt.Rows.Add("< 3,00 m", 1.0);
            dt.Rows.Add("3,00 m", 0.90);
            dt.Rows.Add("3,25 m", 0.85);
            dt.Rows.Add("3,50 m", 0.8);
            dt.Rows.Add("3,75 m", 0.75);
            dt.Rows.Add("≥ 4,00 m", 0.7);

            faktor_SComboBoxEx.DataSource = dt;
            faktor_SComboBoxEx.DisplayMember = "Name";
            faktor_SComboBoxEx.ValueMember = "Value";

            faktor_SComboBoxExOverview.DataSource = dt;
            faktor_SComboBoxExOverview.DisplayMember = "Name";
            faktor_SComboBoxExOverview.ValueMember = "Value";
        }

        /// <summary>
        /// Maps the three labels to the ints 1 to 3.
        /// </summary>
        private void SetupAchsabstandCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            dt.Rows.Add("Minimal", 1);
            dt.Rows.Add("Mittel", 2);
            dt.Rows.Add("Maximal", 3);

            comboVerkehrAchsabstand.DataSource = dt;
            comboVerkehrAchsabstand.ValueMember = "Value";
            comboVerkehrAchsabstand.DisplayMember = "Name";

            // Binds SelectedValue two-way to the Achsabstand column of berechnungBindingSource,
            // with formatting enabled. It is added after ValueMember is set, so the stored int can
            // be matched to a row of this table.
            comboVerkehrAchsabstand.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.berechnungBindingSource, "Achsabstand", true));
        }

        /// <summary>
        /// Used for stage 1. It writes each vehicle's share of its axle class, rounded to two
        /// places, into the grid cells only; the dataset rows are not changed here.
        /// </summary>
        private void SetFahrzeugHauefigkeitValues()
        {
            // Returns early while bCallEventHandler is false.
            if (!bCallEventHandler)
            {
                return;
            }

            // Each vehicle's Haeufigkeit_gruppe is turned into a percentage of its axle class. For
            // example, two 2-axle vehicles with 30 and 10 give sum2Achser = 40 and cells of 75.00 and
            // 25.00.
            double sum2Achser = ds.Fahrzeug.Where(x => x.Anzahl_achsen == 2).Sum(x => x.Haeufigkeit_gruppe);
            double sum3Achser = ds.Fahrzeug.Where(x => x.Anzahl_achsen == 3).Sum(x => x.Haeufigkeit_gruppe);
            double sum4PlusAchser = ds.Fahrzeug.Where(x => x.Anzahl_achsen >= 4).Sum(x => x.Haeufigkeit_gruppe);

            // Each grid row is bound to a BerechnungFahrzeugRow, and the axle count and group
            // frequency are read from its parent FahrzeugRow.
            foreach (DataGridViewRow row in dgvFahrzeug.Rows)
            {
                DataRowView rowView = (DataRowView)row.DataBoundItem;
                AsDimDataSet.BerechnungFahrzeugRow bfradd = (AsDimDataSet.BerechnungFahrzeugRow)rowView.Row;

                switch (bfradd.FahrzeugRow.Anzahl_achsen)
                {
                    case 2:
                        row.Cells[colHaeufigkeitgruppe.Name].Value = Math.Round(100 * bfradd.FahrzeugRow.Haeufigkeit_gruppe / sum2Achser, 2);
                        break;
                    case 3:
                        row.Cells[colHaeufigkeitgruppe.Name].Value = Math.Round(100 * bfradd.FahrzeugRow.Haeufigkeit_gruppe / sum3Achser, 2);
                        break;
                    // Only 4 and 5 axles are handled here, although sum4PlusAchser sums every vehicle with 4 or
                    // more. A row with another axle count keeps its cell value.
                    case 4:
                    case 5:
                        row.Cells[colHaeufigkeitgruppe.Name].Value = Math.Round(100 * bfradd.FahrzeugRow.Haeufigkeit_gruppe / sum4PlusAchser, 2);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Any change to the frequency column refreshes the grid sum label, including changes the
        /// code makes to cell values. A value set in the fill loops therefore updates the label row
        /// by row.
        /// </summary>
        private void dgvFahrzeug_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colHaeufigkeitgruppe.Index)
            {
                SetFahrzeugHaeufigkeitSum();
            }
        }

        /// <summary>
        /// Commits a pending frequency edit as soon as the cell turns dirty. CellValueChanged, and
        /// so the sum label, then follows the edit without waiting for the cell to lose focus.
        /// </summary>
        private void dgvFahrzeug_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvFahrzeug.IsCurrentCellDirty)
            {
                // Commit the value change to the underlying data source
                if (dgvFahrzeug.CurrentCell.ColumnIndex == colHaeufigkeitgruppe.Index)
                {
                    dgvFahrzeug.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// The main share input and the overview share input both route to the same recalculation.
        /// </summary>
        private void diAnteilFahrzeuggruppe_ValueChanged(object sender, EventArgs e)
        {
            AnteilFahrzeuggruppeValueChanged();
        }

        private void diAnteilFahrzeuggruppeOverview_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same recalculation as the main inputs, so both sets of share inputs behave
            // alike.
            AnteilFahrzeuggruppeValueChanged();
        }

        /// <summary>
        /// Only in stage 1 (combo value 1) are the vehicle frequencies rewritten. The two percent
        /// labels and the error resets run in every stage.
        /// </summary>
        private void AnteilFahrzeuggruppeValueChanged()
        {
            if (!bCallEventHandler)
            {
                return;
            }

            // Ermittlung der Verkehrsstufe ist eine Häufigkeit der Fahrzeuggruppen
            if ((int)comboVerkehrBemessungsstufe.SelectedValue == 1)
            {
                // Each class share in percent is spread over the class by the vehicles' frequencies
                // within it. For example, a 60 % 2-axle share and a vehicle with 30 of the class's
                // 40 (75 %) give 45.
                double dbPct2Achser = diAnteilFahrzeuggruppe2Achser.Value / ds.Fahrzeug.Where(f => f.Anzahl_achsen == 2).Sum(f => f.Haeufigkeit_gruppe);
                double dbPct3Achser = diAnteilFahrzeuggruppe3Achser.Value / ds.Fahrzeug.Where(f => f.Anzahl_achsen == 3).Sum(f => f.Haeufigkeit_gruppe);
                double dbPct4PlusAchser = diAnteilFahrzeuggruppe4PlusAchser.Value / ds.Fahrzeug.Where(f => f.Anzahl_achsen >= 4).Sum(f => f.Haeufigkeit_gruppe);
                // Across one class the new values add up to that class's share. For example, a 60
                // % share split 30:10 gives 45 and 15.
                double sum = 0;

                foreach (DataGridViewRow row in dgvFahrzeug.Rows)
                {
                    // Starts at 0, so a vehicle whose axle count matches no case is written as 0
                    // and adds nothing to the sum.
                    double dbHaeufigkeit = 0;
                    DataRowView rowView = (DataRowView)row.DataBoundItem;
                    AsDimDataSet.BerechnungFahrzeugRow bfradd = (AsDimDataSet.BerechnungFahrzeugRow)rowView.Row;

                    switch (bfradd.FahrzeugRow.Anzahl_achsen)
                    {
                        case 2:
                            dbHaeufigkeit = bfradd.FahrzeugRow.Haeufigkeit_gruppe * dbPct2Achser;
                            break;
                        case 3:
                            dbHaeufigkeit = bfradd.FahrzeugRow.Haeufigkeit_gruppe * dbPct3Achser;
                            break;
                        case 4:
                        case 5:
                            dbHaeufigkeit = bfradd.FahrzeugRow.Haeufigkeit_gruppe * dbPct4PlusAchser;
                            break;
                    }
                    // Zielwert Berechnung
                    row.Cells[colHaeufigkeitgruppe.Name].Value = dbHaeufigkeit;
                    bfradd.Haeufigkeit_gruppe = dbHaeufigkeit;

                    sum = sum + dbHaeufigkeit;
                }                
                
                // Rounded to two places before the label; SetVerkehrSumLabel rounds again for its
                // colour test.
                sum = Math.Round(sum, 2);
                SetVerkehrSumLabel(sum, lblSumFahrzeugDGV);
            }

            // Each percent label is refreshed from its own three inputs, main and overview.
            SetSumPercentLabel();
            SetSumPercentLabelOverview();

            // Errors are cleared on all six share inputs, main and overview, after any change to
            // any of them.
            ResetError(diAnteilFahrzeuggruppe2Achser);
            ResetError(diAnteilFahrzeuggruppe3Achser);
            ResetError(diAnteilFahrzeuggruppe4PlusAchser);
            ResetError(diOverviewAnteilFahrzeuggruppe2Achser);
            ResetError(diOverviewAnteilFahrzeuggruppe3Achser);
            ResetError(diOverviewAnteilFahrzeuggruppe4PlusAchser);
        }

        /// <summary>
        /// Adds the frequency cell of every grid row and rounds the total to two places. Each cell
        /// value is cast to double, so every cell must hold a double.
        /// </summary>
        private double GetFahrzeugHaeufigkeitSum()
        {
            double sum = 0;
            foreach (DataGridViewRow row in dgvFahrzeug.Rows)
            {
                double value = (double)row.Cells[this.colHaeufigkeitgruppe.Name].Value;
                sum = sum + value;
            }
            return Math.Round(sum, 2);
        }

        /// <summary>
        /// Shows the grid total in lblSumFahrzeugDGV; used in manual mode and after frequency
        /// edits.
        /// </summary>
        private void SetFahrzeugHaeufigkeitSum()
        {
            SetVerkehrSumLabel(GetFahrzeugHaeufigkeitSum(), this.lblSumFahrzeugDGV);
        }

        /// <summary>
        /// Passes the raw sum of the three main share inputs; SetVerkehrSumLabel does the rounding.
        /// </summary>
        private void SetSumPercentLabel()
        {
            double sum = diAnteilFahrzeuggruppe2Achser.Value + diAnteilFahrzeuggruppe3Achser.Value + diAnteilFahrzeuggruppe4PlusAchser.Value;
            SetVerkehrSumLabel(sum, lblSumPercent);
        }

        private void SetSumPercentLabelOverview()
        {
            // Uses the three overview inputs, so the overview label can differ from the main
            // label.
            double sum = this.diOverviewAnteilFahrzeuggruppe2Achser.Value + this.diOverviewAnteilFahrzeuggruppe3Achser.Value + this.diOverviewAnteilFahrzeuggruppe4PlusAchser.Value;
            SetVerkehrSumLabel(sum, this.lblSumPercentOverview);
        }

        /// <summary>
        /// Shows two decimals followed by a percent sign. For example, 99.996 shows as 100.00 and
        /// rounds to 100, so it is green; 99.994 shows as 99.99 and is red.
        /// </summary>
        private void SetVerkehrSumLabel(double sum, LabelX lbl)
        {
            lbl.Text = string.Format("{0:F2} %", sum);
            // Green only on 100 at two places; the percent-input sums reach this point unrounded.
            if (Math.Round(sum, 2) == 100)
            {
                // Both branches set the same bold font; only the colour differs.
                lbl.ForeColor = Color.ForestGreen;
                lbl.Font = this.fontDGVBold;
            }
            else
            {
                lbl.ForeColor = Color.Red;
                lbl.Font = this.fontDGVBold;
            }
        }

        /// <summary>
        /// Fills the climate-mode combo with three modes, plus free entry only in Advanced version
        /// mode. Each item's Tag holds the KlimaModus that SetTempZone and the mode handler read.
        /// </summary>
        private void SetupKlimaGUI()
        {
            ComboBoxItem item = new ComboBoxItem();
            item.Text = "Suche nach Ort";
            item.Tag = KlimaModus.Search;
            comboKlimaModus.Items.Add(item);

            item = new ComboBoxItem();
            item.Text = "Auswahl Bundesland/Ort";
            item.Tag = KlimaModus.SelectFromList;
            comboKlimaModus.Items.Add(item);

            item = new ComboBoxItem();
            item.Text = "Temperaturzone auswählen";
            item.Tag = KlimaModus.SelectZone;
            comboKlimaModus.Items.Add(item);

            if (Utils.CurrentVersionMode == AsDimVersionMode.Advanced)
            {
                item = new ComboBoxItem();
                item.Text = "Freie Eingabe der Temperaturen";
                item.Tag = KlimaModus.FreeEntry;
                comboKlimaModus.Items.Add(item);
            }

            // The index is set before the handler is attached, so this first selection does not
            // run comboKlimaModus_SelectedIndexChanged.
            comboKlimaModus.SelectedIndex = 0;
            comboKlimaModus.SelectedIndexChanged += comboKlimaModus_SelectedIndexChanged;

            // Builds the sorted distinct state names from TempzoneOrt, so index 0 below is the
            // first name alphabetically.
            List<string> bundeslaender = ds.TempzoneOrt.Select(x => x.Bundesland).OrderBy(x => x).Distinct().ToList();            
            comboKlimaBundesland.DataSource = bundeslaender;
            comboKlimaBundesland.SelectedIndex = 0;
            comboKlimaBundesland.SelectedIndexChanged += comboKlimaBundesland_SelectedIndexChanged;

            // Called once by hand to apply the first state's filter, because the event was
            // attached after the index was set. The handler does not use its arguments.
            comboKlimaBundesland_SelectedIndexChanged(null, null);
            // The CurrentChanged handlers are attached only after the place filter is in place.
            tempzoneOrtBindingSource.CurrentChanged += tempzoneOrtBindingSource_CurrentChanged;
            tempzoneBindingSource.CurrentChanged += tempzoneBindingSource_CurrentChanged;

            comboKlimaZoneDirekt.SelectedIndex = 0;

            tbKlimaSearch.ButtonCustomClick += tbKlimaSearch_ButtonCustomClick;
            tbKlimaSearch.KeyUp += tbKlimaSearch_KeyUp;

            // The map is set up before CenterMap is called on it.
            SetupMap();
            CenterMap();
        }

        /// <summary>
        /// Pressing Enter in the search box runs the same search as the box's custom button,
        /// passing null event arguments.
        /// </summary>
        private void tbKlimaSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbKlimaSearch_ButtonCustomClick(sender, null);
            }
        }

        /// <summary>
        /// Sets all three layer temperatures to 0 in every temperature row of the calculation.
        /// </summary>
        private void ResetTempZone()
        {
            foreach (AsDimDataSet.BerechnungTemperaturRow temp in berechnungRow.GetBerechnungTemperaturRows().ToList<AsDimDataSet.BerechnungTemperaturRow>())
            {
                temp.Temperatur_binderschicht = 0;
                temp.Temperatur_deckschicht = 0;
                temp.Temperatur_tragschicht = 0;
            }
        }

        /// <summary>
        /// Picks a zone id according to the current climate mode. It then checks the cumulative
        /// layer depths against the zone's Max_hoehe and either resets E-moduli or writes the
        /// period temperatures.
        /// </summary>
        private void SetTempZone()
        {
            if (!bCallEventHandler)
            {
                return;
            }

            // Stays -1 if the binding source for the list or zone mode has no current row.
            long tempzoneID = -1;

            switch ((KlimaModus)((ComboBoxItem)comboKlimaModus.SelectedItem).Tag)
            {
                case KlimaModus.Search:
                    // A tempZoneSearchID of 0 ends the method without changing anything.
                    if (tempZoneSearchID == 0)
                    {
                        return;
                    }
                    tempzoneID = tempZoneSearchID;
                    break;
                case KlimaModus.SelectFromList:
                    DataRowView zoneortRowView = (DataRowView)tempzoneOrtBindingSource.Current;
                    if (zoneortRowView != null)
                    {
                        AsDimDataSet.TempzoneOrtRow ortRow = (AsDimDataSet.TempzoneOrtRow)zoneortRowView.Row;
                        tempzoneID = ortRow.FID_tempzone;
                    }
                    break;
                case KlimaModus.SelectZone:
                    DataRowView zoneRowView = (DataRowView)tempzoneBindingSource.Current;
                    if (zoneRowView != null)
                    {
                        AsDimDataSet.TempzoneRow zoneRow = (AsDimDataSet.TempzoneRow)zoneRowView.Row;
                        tempzoneID = zoneRow.ID_tempzone;
                    }
                    break;
                // Free entry leaves the temperatures as entered and skips both CalcEModul and
                // BemessungsstufeChanged.
                case KlimaModus.FreeEntry:
                    return;
            }

            AsDimDataSet.TempzoneRow zRow = ds.Tempzone.FindByID_tempzone(tempzoneID);

            // Single needs exactly one layer each with Schichtnummer 1, 2 and 3 in schichtRows;
            // otherwise it throws.
            AsDimDataSet.BerechnungSchichtRow s1 = schichtRows.Single(x => x.Schichtnummer == 1);
            AsDimDataSet.BerechnungSchichtRow s2 = schichtRows.Single(x => x.Schichtnummer == 2);
            AsDimDataSet.BerechnungSchichtRow s3 = schichtRows.Single(x => x.Schichtnummer == 3);

            // Ermittle die aufsummierten Schichthöhen; übersteigt eine davon die maximale Höhe der Zone,
            // werden die EModule der betroffenen Schichten zurückgesetzt
            double height = Math.Round(s1.Schichthoehe, 0);
            // Each depth is the running sum of rounded thicknesses: 40.4, 80 and 100 give 40, 120
            // and 220.
            double height2 = height + Math.Round(s2.Schichthoehe, 0);
            double height3 = height2 + Math.Round(s3.Schichthoehe, 0);

            // Checked from the top layer down, so the first depth over the limit resets that layer
            // and every layer below it. With Max_hoehe 200 and depths 40, 120 and 220, only s3 is
            // reset. Each branch still calls BemessungsstufeChanged(false) and returns before any
            // temperature is written.
            if (height > zRow.Max_hoehe)
            {
                ResetEMod(s1);
                ResetEMod(s2);
                ResetEMod(s3);

                BemessungsstufeChanged(false);
                return;
            }
            else if (height2 > zRow.Max_hoehe)
            {
                ResetEMod(s2);
                ResetEMod(s3);
                
                BemessungsstufeChanged(false);
                return;
            }
            else if(height3 > zRow.Max_hoehe)
            {
                ResetEMod(s3);

                BemessungsstufeChanged(false);
                return;
            }            

            // Looks up the profile row by zone id and then by the whole-number depth of each
            // layer's lower edge, which is why the depths are rounded above.
            AsDimDataSet.TempprofilRow tp1 = dictTempProfil[zRow.ID_tempzone][height];
            AsDimDataSet.TempprofilRow tp2 = dictTempProfil[zRow.ID_tempzone][height2];
            AsDimDataSet.TempprofilRow tp3 = dictTempProfil[zRow.ID_tempzone][height3];

            // Periods 1 to 12 each take the matching Bemessungstemperatur column: the deck layer
            // from depth height, the binder layer from height2 and the base layer from height3. A
            // period outside 1 to 12 keeps its values.
            foreach (AsDimDataSet.BerechnungTemperaturRow temp in berechnungRow.GetBerechnungTemperaturRows().ToList<AsDimDataSet.BerechnungTemperaturRow>())
            {
                switch (temp.Periode)
                {
                    case 1:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur1;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur1;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur1;
                        break;
                    case 2:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur2;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur2;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur2;
                        break;
                    case 3:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur3;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur3;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur3;
                        break;
                    case 4:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur4;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur4;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur4;
                        break;
                    case 5:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur5;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur5;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur5;
                        break;
                    case 6:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur6;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur6;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur6;
                        break;
                    case 7:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur7;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur7;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur7;
                        break;
                    case 8:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur8;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur8;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur8;
                        break;
                    case 9:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur9;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur9;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur9;
                        break;
                    case 10:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur10;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur10;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur10;
                        break;
                    case 11:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur11;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur11;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur11;
                        break;
                    case 12:
                        temp.Temperatur_deckschicht = tp1.Bemessungstemperatur12;
                        temp.Temperatur_binderschicht = tp2.Bemessungstemperatur12;
                        temp.Temperatur_tragschicht = tp3.Bemessungstemperatur12;
                        break;
                }
            }

            // The E-moduli are recalculated only after every temperature row is set;
            // BemessungsstufeChanged(false) then follows, as in the reset branches.
            CalcEModul();

            BemessungsstufeChanged(false);
        }

        /// <summary>
        /// Passes the selected zone's id to SelectTempZone, or -1 when there is no current row.
        /// Unlike the place handler, it has no bCallEventHandler check.
        /// </summary>
        private void tempzoneBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            var rowView = ((DataRowView)tempzoneBindingSource.Current);

            if (rowView != null)
            {
                AsDimDataSet.TempzoneRow tempzoneRow = (AsDimDataSet.TempzoneRow)rowView.Row;
                SelectTempZone(tempzoneRow.ID_tempzone);
            }
            else
            {
                SelectTempZone(-1);
            }
        }

        /// <summary>
        /// Besides selecting the place's zone, it moves the map marker to the place's coordinates.
        /// The marker is hidden when latitude or longitude is null, and left unchanged when there
        /// is no current row.
        /// </summary>
        private void tempzoneOrtBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (!bCallEventHandler)
            {
                return;
            }

            var rowView = ((DataRowView)tempzoneOrtBindingSource.Current);

            if (rowView != null)
            {
                AsDimDataSet.TempzoneOrtRow tempzoneOrtRow = (AsDimDataSet.TempzoneOrtRow)rowView.Row;
                SelectTempZone(tempzoneOrtRow.FID_tempzone);

                if (!tempzoneOrtRow.IsLatitudeNull() && !tempzoneOrtRow.IsLongitudeNull())
                {
                    this.markerTempzonePos.Position = new PointLatLng(tempzoneOrtRow.Latitude, tempzoneOrtRow.Longitude); ;
                    this.markerTempzonePos.IsVisible = true;
                }
                else
                {
                    this.markerTempzonePos.IsVisible = false;
                }
                
            }
            else
            {
                SelectTempZone(-1);
            }
        }

        /// <summary>
        /// Filters the place list to the selected state. Doubling single quotes keeps a name that
        /// contains an apostrophe a valid string literal in the filter expression.
        /// </summary>
        private void comboKlimaBundesland_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bCallEventHandler)
            {
                return;
            }

            if (comboKlimaBundesland.SelectedItem != null)
            {
                tempzoneOrtBindingSource.Filter = string.Format("Bundesland = '{0}'", comboKlimaBundesland.SelectedItem.ToString().Replace("'", "''"));

                // If the filtered place combo has no selection, its first entry is chosen.
                if (comboKlimaOrt.SelectedValue == null)
                {
                    comboKlimaOrt.SelectedIndex = 0;
                }

                // Stores the selected place id in berechnungRow, or sets the column to null when
                // no place is selected.
                if (berechnungRow != null && comboKlimaOrt.SelectedValue != null)
                {
                    berechnungRow.FID_tempzone_ort = Convert.ToInt32(comboKlimaOrt.SelectedValue);
                }
                else if (berechnungRow != null)
                {
                    berechnungRow.SetFID_tempzone_ortNull();
                }                
            }
            else
            {
                // With no state selected, the filter matches only rows whose Bundesland is empty.
                tempzoneOrtBindingSource.Filter = "Bundesland = ''";
            }
        }

        private void comboKlimaModus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bCallEventHandler)
            {
                return;
            }

            // Reads the mode from the selected item's Tag, as set in SetupKlimaGUI.
            KlimaModus km = (KlimaModus)((ComboBoxItem)comboKlimaModus.SelectedItem).Tag;

            SetKlimaModus(km);
            // The mode is stored as its int value in Temperaturmodus.
            berechnungRow.Temperaturmodus = (int)km;
        }
    }
}
