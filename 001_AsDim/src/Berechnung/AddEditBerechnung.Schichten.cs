/*
 * Keeps the layer (Schicht) part of the calculation form in step with the BerechnungSchicht rows:
 * the layer grid, the layer detail controls, the layer diagram control and the E-modulus overview
 * grid. Selecting a layer, through the grid's binding position or the diagram's LayerSelected
 * event, runs SchichtChanged, which hides every detail control, shows the set for that layer
 * number and loads the row into it through SetSchichtControlValues. Edits flow back through
 * SetSchichtDataRowValues and usually end in CalcEModul. The shared flag bCallEventHandler is
 * cleared while code writes to controls, so handlers fired by those writes return early, and it is
 * set again afterwards. Layer 4 can be switched to cement-stabilised, which changes its Poisson
 * ratio and the layer labels and gives all twelve of its E-moduli one entered value.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AsDim.Berechnung
{
    partial class AddEditBerechnung : MetroForm
    {
        /// <summary>
        /// Berechnung der VMA und VFB
        /// </summary>
        private void CalculateVMAandVFB()
        {
            // Returns while controls are being filled by code, so loading a layer does not
            // recompute VMA and VFB from half-loaded inputs.
            if(!bCallEventHandler)
                return;

            // aktuellen Datensatz holen
            DataRowView current = (DataRowView)this.berechnungSchichtBindingSource.Current;

            // With no current layer row there is nothing to compute or reset.
            if (current != null)
            {
                AsDimDataSet.BerechnungSchichtRow currentRow = (AsDimDataSet.BerechnungSchichtRow)current.Row;

                // All four mix inputs must be present. If any is empty, both derived fields show 0
                // and the layer's E-moduli are reset.
                if (this.bindemittelgehaltDoubleInput.ValueObject != null &&
                    this.raumdichte_PKDoubleInput.ValueObject != null &&
                    this.rohdichte_bindemittelDoubleInput.ValueObject != null &&
                    this.hohlraumgehaltDoubleInput.ValueObject != null)
                {
                    double dHlrGehalt = this.hohlraumgehaltDoubleInput.Value;
                    double dBdmGehalt = this.bindemittelgehaltDoubleInput.Value;
                    double dRaumdichte = this.raumdichte_PKDoubleInput.Value;
                    double dRondichteBdm = this.rohdichte_bindemittelDoubleInput.Value;

                    // Guards the division by the binder bulk density. If it is zero, both derived
                    // fields show 0 and the row is left unchanged.
                    if(dRondichteBdm != 0)
                    {
                        // VMA is the void content plus the binder content scaled by the ratio of
                        // specimen density to binder density. For example, with void 4, binder 5,
                        // specimen density 2.4 and binder density 1.0, the result is 4 + 5 * 2.4 =
                        // 16.
                        double dVMA = dHlrGehalt + dBdmGehalt * (dRaumdichte / dRondichteBdm);

                        // The flag is cleared around the write so that handlers reached by
                        // changing the VMA field do not run this calculation again.
                        this.bCallEventHandler = false; // Event Handler deaktivieren
                        this.vMADoubleInput.Value = dVMA;
                        this.bCallEventHandler = true;  // Event Handler reaktivieren

                        if(dVMA != 0)
                        {
                            // VFB is the share of VMA filled by binder, in percent. Continuing the
                            // example, 5 * 2.4 / 1.0 / 16 * 100 = 75.
                            double dVFB = dBdmGehalt * (dRaumdichte / dRondichteBdm / dVMA) * 100;
                            this.bCallEventHandler = false; // Event Handler deaktivieren
                            this.vFBDoubleInput.Value = dVFB;
                            this.bCallEventHandler = true;  // Event Handler reaktivieren
                            // Only this branch writes VMA and VFB into the row. It then
                            // recalculates the E-moduli from the updated row.
                            currentRow.VMA = dVMA;
                            currentRow.VFB = dVFB;
                            CalcEModul(currentRow);
                        }
                        else
                            this.vFBDoubleInput.Value = 0.0;
                    }
                    else
                    {
                        // The binder density is zero, so both derived fields show 0.
                        this.vMADoubleInput.Value = 0;
                        this.vFBDoubleInput.Value = 0;
                    }
                }
                else
                {
                    this.vMADoubleInput.Value = 0;
                    this.vFBDoubleInput.Value = 0;
                    // At least one input is missing, so the layer's E-moduli are reset through
                    // ResetEMod.
                    ResetEMod(currentRow);
                }
            }
        }

        /// <summary>
        /// Applies the entered cement-stabilised modulus to the base layer. Single requires exactly
        /// one row with Schichtnummer 4 in this calculation.
        /// </summary>
        private void diStrukturZementstabilE_ValueChanged(object sender, EventArgs e)
        {
            if (!bCallEventHandler)
                return;

            // ausgewähte Tragschicht (4) holen
            AsDimDataSet.BerechnungSchichtRow tragSchicht = berechnungRow.GetBerechnungSchichtRows().Single(x => x.Schichtnummer == 4);
            // The one value is copied into all twelve period moduli of layer 4.
            CalcEModulZementsabilisiert(tragSchicht, diStrukturZementstabilE.Value);
        }

        /// <summary>
        /// Switches the base layer (number 4) between cement-stabilised and ordinary mode. Each
        /// branch relabels every layer, updates the diagram and recomputes the base layer's moduli.
        /// </summary>
        private void cbZementstabilisierteTragschicht_CheckedChanged(object sender, EventArgs e)
        {
            if (!bCallEventHandler)
                return;

            // ausgewähte Tragschicht (4) holen
            AsDimDataSet.BerechnungSchichtRow tragSchicht = berechnungRow.GetBerechnungSchichtRows().Single(x => x.Schichtnummer == 4);

            // Checked sets the Poisson ratio to 0.2 and unchecked sets it to 0.3. Each mode uses
            // its own array of layer names.
            if (cbZementstabilisierteTragschicht.Checked)
            {
                // Poissonzahl
                tragSchicht.nu = 0.2;

                // Each layer's name is taken by index Schichtnummer - 1. It is written both to the
                // row and to column 0 of the overview grid, whose rows are in layer-number order.
                foreach (AsDimDataSet.BerechnungSchichtRow layer in schichtRows.OrderBy(x => x.Schichtnummer))
                {
                    // Layer numbers must start at 1 and stay within the length of the name array.
                    layer.Bezeichnung = arrSchichtBezeichnungenZementStabilisiert[layer.Schichtnummer - 1];
                    dgvStrukturEModOverview[0, layer.Schichtnummer - 1].Value = layer.Bezeichnung;
                }

                // SchichtChanged runs before the moduli are set, so the detail header shows the
                // new name and the layer-4 panel shows only the cement modulus input.
                SchichtChanged();
                CalcEModulZementsabilisiert(tragSchicht, diStrukturZementstabilE.Value); // e-Moduln neu berechnen

                // Passing true draws the diagram in cement-stabilised mode.
                Utils.SetupOberbauSchichten(oberbauSchichtControl, true);
            }
            else
            {
                // Poissonzahl
                tragSchicht.nu = 0.3;

                foreach (AsDimDataSet.BerechnungSchichtRow layer in schichtRows.OrderBy(x => x.Schichtnummer))
                {
                    // Ordinary mode takes its names from the standard name array by the same
                    // index.
                    layer.Bezeichnung = arrSchichtBezeichnungen[layer.Schichtnummer - 1];
                    dgvStrukturEModOverview[0, layer.Schichtnummer - 1].Value = layer.Bezeichnung;
                }

                // In this branch the diagram is switched back before SchichtChanged. CalcEModul
                // then computes the base layer's moduli instead of using the single entered value.
                Utils.SetupOberbauSchichten(oberbauSchichtControl, false);
                SchichtChanged();
                CalcEModul(tragSchicht); // e-Moduln neu berechnen
            }

            // In both modes the diagram's layer captions are refreshed from the calculation row
            // last.
            Utils.SetOberbauSchichtBezeichnung(oberbauSchichtControl, berechnungRow);
        }

        /// <summary>
        /// Sets all twelve period moduli EMod1 to EMod12 of the given layer to one value. It then
        /// refreshes that layer's row in the overview grid.
        /// </summary>
        private void CalcEModulZementsabilisiert(AsDimDataSet.BerechnungSchichtRow tragSchicht, double eMod)
        {
            tragSchicht.EMod1 = eMod;
            tragSchicht.EMod2 = eMod;
            tragSchicht.EMod3 = eMod;
            tragSchicht.EMod4 = eMod;
            tragSchicht.EMod5 = eMod;
            tragSchicht.EMod6 = eMod;
            tragSchicht.EMod7 = eMod;
            tragSchicht.EMod8 = eMod;
            tragSchicht.EMod9 = eMod;
            tragSchicht.EMod10 = eMod;
            tragSchicht.EMod11 = eMod;
            tragSchicht.EMod12 = eMod;
            SetEModOverviewDGV(tragSchicht);
        }

        #region DataGridView BindingNavigator

        /// <summary>
        /// Commits a dirty cell immediately, so CellValueChanged fires while the user is still
        /// editing instead of only when leaving the cell.
        /// </summary>
        private void dgvSchicht_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvSchicht.IsCurrentCellDirty)
            {
                dgvSchicht.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvSchicht_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the thickness column of the first five rows is handled. Row index 5 cannot be
            // edited (see CellBeginEdit).
            if (e.RowIndex >= 0 && e.RowIndex < 5 && e.ColumnIndex == colSchichthoehe.Index)
            {
                // The cell value is unboxed as a double. It is stored at the same index in the
                // diagram's thickness list, so grid row order must match the diagram's layer
                // order.
                double height = (double)dgvSchicht[e.ColumnIndex, e.RowIndex].Value;
                oberbauSchichtControl.LstSchichtDicke[e.RowIndex] = height;
                oberbauSchichtControl.Refresh();

                DataRowView rowView = (DataRowView)dgvSchicht.Rows[e.RowIndex].DataBoundItem;

                AsDimDataSet.BerechnungSchichtRow schichtRow = (AsDimDataSet.BerechnungSchichtRow)rowView.Row;
                // After a thickness change, the edited layer's E-moduli are recalculated and the
                // temperature zone is updated.
                CalcEModul(schichtRow);
                SetTempZone();
            }
        }

        /// <summary>
        /// A new design stage is applied to the current layer, and its E-moduli are recalculated.
        /// </summary>
        private void bemessungStufeBindingSource_PositionChanged(object sender, EventArgs e)
        {
            this.BemessungsstufeChanged(true);
        }

        /// <summary>
        /// A new current layer first reloads the detail panel, which also sets the stage combo. The
        /// stage visibility is then applied without recomputing the moduli.
        /// </summary>
        private void berechnungSchichtBindingSource_PositionChanged(object sender, EventArgs e)
        {
            SchichtChanged();
            BemessungsstufeChanged(false);
        }

        /// <summary>
        /// Before the grid leaves a row, the detail control values are written back into that row.
        /// The step is skipped while controls are being filled by code.
        /// </summary>
        private void dgvSchicht_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!bCallEventHandler)
                return;

            DataRowView rowView = (DataRowView)dgvSchicht.Rows[e.RowIndex].DataBoundItem;
            AsDimDataSet.BerechnungSchichtRow schichtRow = (AsDimDataSet.BerechnungSchichtRow)rowView.Row;
            SetSchichtDataRowValues(schichtRow);
        }

        /// <summary>
        /// The sixth grid row (index 5) is always read-only.
        /// </summary>
        private void dgvSchicht_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex == 5)
                e.Cancel = true;
        }

        /// <summary>
        /// Metode lädt die Daten in die entsprechend Controls (Schichtdetail).
        /// </summary>
        /// <param name="schichtRow"></param>
        private void SetSchichtControlValues(AsDimDataSet.BerechnungSchichtRow schichtRow)
        {
            // Handlers stay disabled for the whole load, so setting each control does not write
            // back to the row or trigger recalculation.
            this.bCallEventHandler = false; // Event Handler deaktivieren

            // Epsilon6
            if (schichtRow.Schichtnummer == 3)
            {
                // Epsilon6 exists only for layer 3. A null value is shown as 0, not as an empty
                // field.
                if (!schichtRow.IsEpsilon6Null())
                    this.diStrukturEpsilon6.Value = schichtRow.Epsilon6;
                else
                    this.diStrukturEpsilon6.Value = 0.0;
            }
            // Bemessungsstufe
            if (!schichtRow.IsBemessungstufeNull())
                this.comboStrukturBemessungsstufe.SelectedValue = schichtRow.Bemessungstufe;
            else
                this.comboStrukturBemessungsstufe.SelectedIndex = -1;

            // Bitumenart
            if (!schichtRow.IsBitumenartNull())
                this.comboStrukturBitumenart.SelectedValue = schichtRow.Bitumenart;
            else
                this.comboStrukturBitumenart.SelectedIndex = -1;

            // Bitumensorte
            if (!schichtRow.IsFID_bitumenNull())
                this.comboStrukturBitumenSorte.SelectedValue = schichtRow.FID_bitumen;
            else
                this.comboStrukturBitumenSorte.SelectedIndex = -1;

            // Vertrauensniveau
            if (!schichtRow.IsVertrauensniveau_bitumenNull())
                this.comboStrukturVertrauensniveau.SelectedValue = schichtRow.Vertrauensniveau_bitumen;
            else
                this.comboStrukturVertrauensniveau.SelectedIndex = -1;

            // S_min
            if (!schichtRow.IsS_minNull())
                this.diStrukturSMin.Value = schichtRow.S_min;
            else
                this.diStrukturSMin.ValueObject = null;

            // U-Klasse
            if (schichtRow.Schichtnummer == 4)
            {
                // Layers 4 and 5 share the U_klasse column but use separate combos, each shown
                // only for its own layer.
                if (!schichtRow.IsU_klasseNull())
                    this.comboStrukturUKlasse1.SelectedValue = schichtRow.U_klasse;
                else
                    this.comboStrukturUKlasse1.SelectedIndex = -1;
            }
            if (schichtRow.Schichtnummer == 5)
            {
                if (!schichtRow.IsU_klasseNull())
                    this.comboStrukturUKlasse2.SelectedValue = schichtRow.U_klasse;
                else
                    this.comboStrukturUKlasse2.SelectedIndex = -1;
            }
            // HMA-Modus
            if (!schichtRow.IsHMA_modusNull())
                this.modus_HMAComboBoxEx.SelectedValue = schichtRow.HMA_modus;
            else
                this.modus_HMAComboBoxEx.SelectedIndex = -1;

            // Bindemittelgehalt
            if (!schichtRow.IsBindemittelgehaltNull())
                this.bindemittelgehaltDoubleInput.Value = schichtRow.Bindemittelgehalt;
            else
                this.bindemittelgehaltDoubleInput.ValueObject = null;

            // Hohlraumgehalt
            if (!schichtRow.IsHohlraumgehaltNull())
                this.hohlraumgehaltDoubleInput.Value = schichtRow.Hohlraumgehalt;
            else
                this.hohlraumgehaltDoubleInput.ValueObject = null;

            // Rohdichte_Bindemittel
            if (!schichtRow.IsRohdichte_bindemittelNull())
                this.rohdichte_bindemittelDoubleInput.Value = schichtRow.Rohdichte_bindemittel;
            else
                this.rohdichte_bindemittelDoubleInput.ValueObject = null;

            // Raumdichte_PK
            if (!schichtRow.IsRaumdichte_PKNull())
                this.raumdichte_PKDoubleInput.Value = schichtRow.Raumdichte_PK;
            else
                this.raumdichte_PKDoubleInput.ValueObject = null;

            // VMA 
            if (!schichtRow.IsVMANull())
                this.vMADoubleInput.Value = schichtRow.VMA;
            else
                this.vMADoubleInput.ValueObject = null;

            // VFB
            if (!schichtRow.IsVFBNull())
                this.vFBDoubleInput.Value = schichtRow.VFB;
            else
                this.vFBDoubleInput.ValueObject = null;

            // Handlers are enabled again before SetHMA runs, so any handler SetHMA triggers does
            // run.
            this.bCallEventHandler = true; // Event Handler reaktivieren

            // For layers 1 to 3, SetHMA is called with false after loading.
            if (schichtRow.Schichtnummer < 4)
                this.SetHMA(false);
        }

        /// <summary>
        /// Metode setzt die Werte aus den Control in die DataRow (Schichtdetail).
        /// </summary>
        /// <param name="schichtRow"></param>
        private void SetSchichtDataRowValues(AsDimDataSet.BerechnungSchichtRow schichtRow)
        {
            // Skipped while controls are being filled by code. Otherwise the half-loaded control
            // values would overwrite the row.
            if (!bCallEventHandler)
                return;

            // Bemessungsstufe
            if (comboStrukturBemessungsstufe.SelectedValue != null)
                schichtRow.Bemessungstufe = (int)comboStrukturBemessungsstufe.SelectedValue;
            else
                schichtRow.SetBemessungstufeNull();

            // Bitumenart
            if (this.comboStrukturBitumenart.SelectedValue != null)
                schichtRow.Bitumenart = (int)comboStrukturBitumenart.SelectedValue;
            else
                schichtRow.SetBitumenartNull();

            // Bitumensorte
            if (this.comboStrukturBitumenSorte.SelectedValue != null)
                schichtRow.FID_bitumen = Convert.ToInt32(comboStrukturBitumenSorte.SelectedValue);
            else
                schichtRow.SetFID_bitumenNull();

            // Vertrauensniveau
            if (this.comboStrukturVertrauensniveau.SelectedValue != null)
                schichtRow.Vertrauensniveau_bitumen = (double)comboStrukturVertrauensniveau.SelectedValue;
            else
                schichtRow.SetVertrauensniveau_bitumenNull();

            // S_min
            if (this.diStrukturSMin.ValueObject != null)
                schichtRow.S_min = this.diStrukturSMin.Value;
            else
                schichtRow.SetS_minNull();

            // U-Klasse
            if (schichtRow.Schichtnummer == 4)
            {
                // As when loading, the U-class is read from the combo that belongs to layer 4 or
                // layer 5.
                if (this.comboStrukturUKlasse1.SelectedValue != null)
                    schichtRow.U_klasse = (int)this.comboStrukturUKlasse1.SelectedValue;
                else
                    schichtRow.SetU_klasseNull();
            }
            if (schichtRow.Schichtnummer == 5)
            {
                if (this.comboStrukturUKlasse2.SelectedValue != null)
                    schichtRow.U_klasse = (int)this.comboStrukturUKlasse2.SelectedValue;
                else
                    schichtRow.SetU_klasseNull();
            }
            // HMA-Modus
            if (this.modus_HMAComboBoxEx.SelectedValue != null)
                schichtRow.HMA_modus = (int)this.modus_HMAComboBoxEx.SelectedValue;
            else
                schichtRow.SetHMA_modusNull();

            // Bindemittelgehalt
            if (this.bindemittelgehaltDoubleInput.ValueObject != null)
                schichtRow.Bindemittelgehalt = this.bindemittelgehaltDoubleInput.Value;
            else
                schichtRow.SetBindemittelgehaltNull();

            // Hohlraumgehalt
            if (this.hohlraumgehaltDoubleInput.ValueObject != null)
                schichtRow.Hohlraumgehalt = this.hohlraumgehaltDoubleInput.Value;
            else
                schichtRow.SetHohlraumgehaltNull();

            // Rohdichte_Bindemittel
            if (this.rohdichte_bindemittelDoubleInput.ValueObject != null)
                schichtRow.Rohdichte_bindemittel = this.rohdichte_bindemittelDoubleInput.Value;
            else
                schichtRow.SetRohdichte_bindemittelNull();

            // Raumdichte_PK
            if (this.raumdichte_PKDoubleInput.ValueObject != null)
                schichtRow.Raumdichte_PK = this.raumdichte_PKDoubleInput.Value;
            else
                schichtRow.SetRaumdichte_PKNull();

            // VMA
            if (this.vMADoubleInput.ValueObject != null)
                schichtRow.VMA = this.vMADoubleInput.Value;
            else
                schichtRow.SetVMANull();

            // VFB
            if (this.vFBDoubleInput.ValueObject != null)
                schichtRow.VFB = this.vFBDoubleInput.Value;
            else
                schichtRow.SetVFBNull();

            // Epsilon6
            if (schichtRow.Schichtnummer == 3)
                schichtRow.Epsilon6 = this.diStrukturEpsilon6.Value;
        }

        #endregion // DataGridView BindingNavigator

        /// <summary>
        /// Updates the diagram selection and the detail header for the current layer, then shows
        /// only the detail controls that apply to its layer number.
        /// </summary>
        private void SchichtChanged()
        {
            DataRowView current = (DataRowView)this.berechnungSchichtBindingSource.Current;
            if (current != null)
            {
                AsDimDataSet.BerechnungSchichtRow currentRow = (AsDimDataSet.BerechnungSchichtRow)current.Row;
                oberbauSchichtControl.SelectedSchicht = currentRow.Schichtnummer;
                this.oberbauSchichtControl.Refresh();

                // The header uses the current Bezeichnung, so relabelling a layer must be followed
                // by this call to show it.
                this.pnlStrukturSchichtDetailHeader.Text = "Einstellungen für " + currentRow.Bezeichnung;
                // Ausblenden der Controls
                this.lblStrukturBemessungsstufe.Visible = false;
                // Everything is hidden first, so each case below only has to show its own
                // controls.
                this.comboStrukturBemessungsstufe.Visible = false;
                this.tlpStruktur.Visible = false;
                this.lblStrukturUKlasse1.Visible = false;
                this.comboStrukturUKlasse1.Visible = false;
                this.lblStrukturUKlasse2.Visible = false;
                this.comboStrukturUKlasse2.Visible = false;
                this.pnlStrukturEStarInput.Visible = false;
                this.tlpStrukturEStarInput.Visible = false;
                this.lblStrukturEpsilon6.Visible = false;
                this.diStrukturEpsilon6.Visible = false;
                this.lblStrukturZementstabilE.Visible = false;
                this.diStrukturZementstabilE.Visible = false;

                // Layers 1 and 2 show the stage selector. Layer 3 also shows Epsilon6. Layer 4
                // depends on cement mode, and layer 5 shows its U-class. Other numbers leave
                // everything hidden and load nothing.
                switch (currentRow.Schichtnummer)
                {
                    case 1:
                    case 2:
                        this.lblStrukturBemessungsstufe.Visible = true;
                        this.comboStrukturBemessungsstufe.Visible = true;
                        this.tlpStruktur.Visible = true;
                        SetSchichtControlValues(currentRow);
                        break;
                    case 3:
                        this.lblStrukturBemessungsstufe.Visible = true;
                        this.comboStrukturBemessungsstufe.Visible = true;
                        this.tlpStruktur.Visible = true;
                        this.lblStrukturEpsilon6.Visible = true;
                        this.diStrukturEpsilon6.Visible = true;
                        SetSchichtControlValues(currentRow);
                        break;
                    case 4:
                        // In cement mode the layer's control values are not loaded, and the
                        // modulus input appears only in Advanced mode.
                        if (cbZementstabilisierteTragschicht.Checked)
                        {
                            lblStrukturZementstabilE.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                            diStrukturZementstabilE.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                        }
                        else
                        {
                            this.lblStrukturUKlasse1.Visible = true;
                            this.comboStrukturUKlasse1.Visible = true;
                            SetSchichtControlValues(currentRow);
                        }
                        break;
                    case 5:
                        this.lblStrukturUKlasse2.Visible = true;
                        this.comboStrukturUKlasse2.Visible = true;
                        SetSchichtControlValues(currentRow);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the selected design stage into the current layer and shows the stage-specific
        /// controls for layers 1 to 3. When recalcEMod is true, it also recalculates that layer's
        /// moduli.
        /// </summary>
        private void BemessungsstufeChanged(bool recalcEMod)
        {
            DataRowView current = (DataRowView)this.berechnungSchichtBindingSource.Current;
            DataRowView currentStufe = (DataRowView)this.bemessungsStufeBindingSource.Current;

            // Both binding sources need a current item. Otherwise the method does nothing.
            if (current != null && currentStufe != null)
            {
                // Stage-specific controls are hidden first. This also covers layers 4 and 5, which
                // leave them hidden.
                this.tlpStruktur.Visible = false;
                this.lblStrukturBitumenart.Visible = false;
                this.comboStrukturBitumenart.Visible = false;
                this.lblStrukturBitumensorte.Visible = false;
                this.comboStrukturBitumenSorte.Visible = false;
                this.lblStrukturVertrauensniveau.Visible = false;
                this.comboStrukturVertrauensniveau.Visible = false;
                this.lblStrukturSMin.Visible = false;
                this.diStrukturSMin.Visible = false;
                this.pnlStrukturEStarInput.Visible = false;
                this.tlpStrukturEStarInput.Visible = false;

                AsDimDataSet.BerechnungSchichtRow currentRow = (AsDimDataSet.BerechnungSchichtRow)current.Row;
                // The stage ID comes from the ID column of the current stage item. It is stored in
                // the row for every layer number, before layers above 3 return.
                int bemessungsstufe = (int)currentStufe["ID"];
                currentRow.Bemessungstufe = bemessungsstufe;
                // Only layers 1 to 3 go on to the stage setup and recalculation.
                switch (currentRow.Schichtnummer)
                {
                    case 1:
                    case 2:
                    case 3:
                        break;
                    default:
                        return;
                }

                SetupGUIForBemessungsstufe(currentRow, bemessungsstufe);
                if (recalcEMod)
                    CalcEModul(currentRow);
            }
        }

        /// <summary>
        /// Shows the controls for design stages 1 to 4. Any other stage value shows nothing more.
        /// Stages 1 to 3 show the Vertrauensniveau combo only in Advanced mode.
        /// </summary>
        private void SetupGUIForBemessungsstufe(AsDimDataSet.BerechnungSchichtRow schichtRow, int bemessungsstufe)
        {
            switch (bemessungsstufe)
            {
                case 1:
                    this.tlpStruktur.Visible = true;
                    this.lblStrukturBitumenart.Visible = true;
                    this.comboStrukturBitumenart.Visible = true;
                    this.lblStrukturVertrauensniveau.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                    this.comboStrukturVertrauensniveau.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                    // In stage 1, layer 3's Epsilon6 is fixed and read-only. It is set from the
                    // Bitumenart: 1 gives 130, 2 gives 190, and other values keep the current
                    // value.
                    if (schichtRow.Schichtnummer == 3)
                    {
                        this.diStrukturEpsilon6.ShowUpDown = false;
                        this.diStrukturEpsilon6.IsInputReadOnly = true;

                        // When no Bitumenart is selected, the first entry is chosen, so the cast
                        // below has a value to read.
                        if (this.comboStrukturBitumenart.SelectedValue == null)
                            comboStrukturBitumenart.SelectedIndex = 0;
                        switch ((int)this.comboStrukturBitumenart.SelectedValue)
                        {
                            case 1:
                                diStrukturEpsilon6.Value = 130;
                                break;
                            case 2:
                                diStrukturEpsilon6.Value = 190;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 2:
                    this.tlpStruktur.Visible = true;
                    // Stage 2 selects a specific bitumen type instead of the bitumen kind.
                    this.lblStrukturBitumensorte.Visible = true;
                    this.comboStrukturBitumenSorte.Visible = true;
                    this.lblStrukturVertrauensniveau.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                    this.comboStrukturVertrauensniveau.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                    break;
                case 3:
                    this.tlpStruktur.Visible = true;
                    this.lblStrukturBitumenart.Visible = true;
                    this.comboStrukturBitumenart.Visible = true;
                    this.lblStrukturVertrauensniveau.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                    this.comboStrukturVertrauensniveau.Visible = Utils.CurrentVersionMode == AsDimVersionMode.Advanced;
                    // Stage 3 adds the S_min input to the stage-1 controls.
                    this.lblStrukturSMin.Visible = true;
                    this.diStrukturSMin.Visible = true;
                    if (schichtRow.Schichtnummer == 3)
                    {
                        // In stage 3, Epsilon6 becomes editable again.
                        this.diStrukturEpsilon6.ShowUpDown = true;
                        this.diStrukturEpsilon6.IsInputReadOnly = false;
                    }
                    break;
                case 4:
                    // Stage 4 shows the E* input panel. Each period label gets the temperature of
                    // the current layer's own course, with period p written to label p - 1 and two
                    // decimals.
                    this.pnlStrukturEStarInput.Visible = true;
                    this.tlpStrukturEStarInput.Visible = true;
                    // Temperatur im Label anzeigen
                    if (schichtRow.Schichtnummer == 1)
                    {
                        foreach (AsDimDataSet.BerechnungTemperaturRow tempRow in this.berechnungRow.GetBerechnungTemperaturRows())
                        {
                            arrEModTempLabels[tempRow.Periode - 1].Text = tempRow.Temperatur_deckschicht.ToString("F2");
                        }
                    }
                    else if (schichtRow.Schichtnummer == 2)
                    {
                        foreach (AsDimDataSet.BerechnungTemperaturRow tempRow in this.berechnungRow.GetBerechnungTemperaturRows())
                        {
                            arrEModTempLabels[tempRow.Periode - 1].Text = tempRow.Temperatur_binderschicht.ToString("F2");
                        }
                    }
                    else if (schichtRow.Schichtnummer == 3)
                    {
                        foreach (AsDimDataSet.BerechnungTemperaturRow tempRow in this.berechnungRow.GetBerechnungTemperaturRows())
                        {
                            arrEModTempLabels[tempRow.Periode - 1].Text = tempRow.Temperatur_tragschicht.ToString("F2");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Event Handler für Schichtenübersicht (Schicht wird ausgewählt)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oberbauSchichten_LayerSelected(object sender, AsDim.Controls.LayerSelectedEventArgs e)
        {
            // Maps a click in the diagram to the layer row. Single requires exactly one row with
            // that layer number.
            AsDimDataSet.BerechnungSchichtRow layer = schichtRows.Single(x => x.Schichtnummer == e.LayerNumber);

            // DataGridView Zeile der ausgewählten Schicht suchen
            foreach (DataGridViewRow row in dgvSchicht.Rows)
            {
                DataRowView rowView = (DataRowView)row.DataBoundItem;
                AsDimDataSet.BerechnungSchichtRow schichtRow = (AsDimDataSet.BerechnungSchichtRow)rowView.Row;

                // The grid is searched for the row bound to the same layer number, and that row is
                // made current.
                if (schichtRow.Schichtnummer == layer.Schichtnummer)
                {
                    // Setting the current cell to the first cell moves the grid's selection to
                    // that layer.
                    dgvSchicht.CurrentCell = row.Cells[0];
                    break;
                }
            }
        }

        /// <summary>
        /// Übersicht DataGridView erstellen
        /// </summary>
        private void SetupEModOverviewDGV()
        {
            // Builds the overview grid with a name column and one column per period E1 to E12,
            // then adds one row per layer. The rows are ordered by layer number, so row index
            // equals Schichtnummer - 1. Calling this twice would add the columns, rows and
            // handlers again.
            dgvStrukturEModOverview.SuspendLayout();
            DataGridViewTextBoxColumn txtColumn = new DataGridViewTextBoxColumn();

            txtColumn.HeaderText = "Schicht";
            txtColumn.Name = "colEModOverviewSchicht";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvStrukturEModOverview.Columns.Add(txtColumn);

            // Spalten mit e-Moduln 1-12 erstellen
            for (int i = 1; i <= 12; i++)
            {
                string colName = "colEModOverview" + i.ToString();
                string colText = string.Format("E {0} [N/mm²]", i);

                txtColumn = new DataGridViewTextBoxColumn();
                txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                txtColumn.HeaderText = colText;
                txtColumn.Name = colName;
                // Moduli are shown without decimals.
                txtColumn.DefaultCellStyle.Format = "F0";

                dgvStrukturEModOverview.Columns.Add(txtColumn);
            }
            // Zeilen mit Nullwerten initialisieren
            foreach (AsDimDataSet.BerechnungSchichtRow schichtRow in schichtRows.OrderBy(x => x.Schichtnummer))
            {
                // Each row holds 13 values: the layer name followed by twelve zero moduli.
                object[] values = new object[13];
                values[0] = schichtRow.Bezeichnung;
                for (int i = 1; i < values.Length; i++)
                    values[i] = 0.0;
                dgvStrukturEModOverview.Rows.Add(values);
            }

            dgvStrukturEModOverview.ResumeLayout();

            // Events für TextBox (SteifigkeitsInputs) verbinden
            for (int i = 0; i < arrEModTempDoubleInputs.Length; i++)
            {
                // den Index(1-12) im Tag speichern
                arrEModTempDoubleInputs[i].Tag = i + 1;
                // The 1-based index in Tag is the overview column number, because column 0 holds
                // the layer name. EMod_ValueChanged relies on it.
                arrEModTempDoubleInputs[i].ValueChanged += EMod_ValueChanged;
            }
        }

        /// <summary>
        /// Copies a changed period modulus into the overview grid. For example, the input tagged 3
        /// while layer 2 is current writes to column 3, row 1. This handler does not check
        /// bCallEventHandler, so programmatic changes are mirrored too.
        /// </summary>
        private void EMod_ValueChanged(object sender, EventArgs e)
        {
            DataRowView current = (DataRowView)this.berechnungSchichtBindingSource.Current;
            if (current != null)
            {
                DoubleInput txtInput = (DoubleInput)sender;
                AsDimDataSet.BerechnungSchichtRow currentRow = (AsDimDataSet.BerechnungSchichtRow)current.Row;

                int schichtIndex = currentRow.Schichtnummer - 1;
                // Tag must hold the int set in SetupEModOverviewDGV.
                int eModColnNum = (int)txtInput.Tag;

                this.dgvStrukturEModOverview[eModColnNum, schichtIndex].Value = txtInput.Value;
            }
        }

        /// <summary>
        /// A shared handler for selections that affect the moduli. It writes all detail controls
        /// into the current row first, so CalcEModul sees the new selection.
        /// </summary>
        private void RecalcEmodOn_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!bCallEventHandler)
                return;

            DataRowView current = (DataRowView)this.berechnungSchichtBindingSource.Current;
            if (current != null)
            {
                AsDimDataSet.BerechnungSchichtRow currentRow = (AsDimDataSet.BerechnungSchichtRow)current.Row;
                SetSchichtDataRowValues(currentRow);
                CalcEModul(currentRow);

                // The diagram's U-class pattern follows only the layer-4 combo, and only when
                // layer 4 is not cement-stabilised.
                if (sender == this.comboStrukturUKlasse1 && !cbZementstabilisierteTragschicht.Checked)
                {
                    SetOberbauUKlassebrush();
                }
            }
        }

        /// <summary>
        /// Brush für U-Klasse einstellen.
        /// </summary>
        private void SetOberbauUKlassebrush()
        {
            // SelectedValue is unboxed as the U-class number passed to the diagram setup. The
            // diagram is then redrawn.
            int number = (int)comboStrukturUKlasse1.SelectedValue;

            Utils.SetupOberbauUSchicht(oberbauSchichtControl, number);

            oberbauSchichtControl.Refresh();
        }
    }
}
