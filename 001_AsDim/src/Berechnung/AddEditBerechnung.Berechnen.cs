/*
 * Validates the calculation form's input, decides whether a full recalculation is needed, runs it
 * and saves the result. Both buttons first call SetBerechnungsData, which copies control values
 * into berechnungRow and the vehicle rows. The start button then runs ValidateInput and compares
 * the edited rows with the dtOriginal* copies. If anything relevant changed, the calculation runs
 * on a BackgroundWorker behind a WaitDialog and bgw_RunWorkerCompleted hands over to SaveAndExit;
 * otherwise only the verification step is rerun before saving. SaveAndExit clears
 * bShowClosingWarning before closing so the closing prompt does not block it, and FormClosed
 * stores the window bounds that ApplyFormSettings reads back.
 */
using AsDim.Helpers;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AsDim.Berechnung
{
    public partial class AddEditBerechnung : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failing group: it shows one
        /// message box, often switches to the tab holding the bad value, and returns false. All
        /// values except the tyre pressure are read from berechnungRow and the layer rows, so
        /// SetBerechnungsData must run first. Only the tyre pressure is read straight from its
        /// control.
        /// </summary>
        private bool ValidateInput()
        {
            bool bOK = true;
            string msg = "";

            // Checked on its own so its message is never mixed with the others.
            if (diVerkehrReifeninnendruck.Value == 0)
            {
                SetError(diVerkehrReifeninnendruck, "Der Reifeninnendruck muss größer als 0 sein!");

                tabControl.SelectedPanel = tabPnlVerkehr;
                DevComponents.DotNetBar.MessageBoxEx.Show("Der Reifeninnendruck muss größer als 0 sein!", Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // JDTLV and the design period are gathered into one message. The first text ends in a
            // line break, so when both fail each reason stands on its own line.
            if (berechnungRow.JDTLV == 0)
            {
                msg += "JDTLV muss größer als 0 sein!\r\n";
                SetError(jDTLVIntegerInput, "JDTLV muss größer als 0 sein!");
                SetError(iiOverviewJDTLV, "JDTLV muss größer als 0 sein!");
                bOK = false;
            }
            if (berechnungRow.Bemessungsperiode == 0)
            {
                msg += "Die Bemessungsperiode muss größer als 0 sein!";
                SetError(bemessungsperiode_nDoubleInput, "Die Bemessungsperiode muss größer als 0 sein!");
                SetError(bemessungsperiode_nDoubleInputOverview, "Die Bemessungsperiode muss größer als 0 sein!");
                bOK = false;
            }
            // Reached with bOK false only through the two checks above, and it shows their
            // combined text.
            if (!bOK)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(msg, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // At traffic level 1 the three group shares must add up to 100, rounded to two places
            // like the grid sum. Level 2 checks the per-class frequencies instead.
            if (berechnungRow.Bemessungsstufe_verkehr == 1 && Math.Round(berechnungRow.Anteil_Fahrzeuggruppe2Achser + berechnungRow.Anteil_Fahrzeuggruppe3Achser + berechnungRow.Anteil_Fahrzeuggruppe4PlusAchser, 2) != 100)
            {
                SetError(diAnteilFahrzeuggruppe2Achser, "Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!");
                SetError(diAnteilFahrzeuggruppe3Achser, "Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!");
                SetError(diAnteilFahrzeuggruppe4PlusAchser, "Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!");
                SetError(diOverviewAnteilFahrzeuggruppe2Achser, "Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!");
                SetError(diOverviewAnteilFahrzeuggruppe3Achser, "Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!");
                SetError(diOverviewAnteilFahrzeuggruppe4PlusAchser, "Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!");
                DevComponents.DotNetBar.MessageBoxEx.Show("Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!", Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // At level 2 the value from GetFahrzeugHaeufigkeitSum is compared with 100 exactly as
            // returned; this method does not round it.
            if (berechnungRow.Bemessungsstufe_verkehr == 2 && GetFahrzeugHaeufigkeitSum() != 100)
            {
                tabControl.SelectedPanel = tabPnlVerkehr;
                DevComponents.DotNetBar.MessageBoxEx.Show("Die Summe der Häufigkeiten der Fahrzeugklassen muss genau 100 % betragen!", Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A null or zero zone id counts as no zone. That is accepted only in FreeEntry mode;
            // every other mode must name a zone. bOK is still true on entry here because every
            // earlier failure returned.
            if (berechnungRow.IsFID_tempzoneNull() || berechnungRow.FID_tempzone == 0)
            {
                //Wenn es keine Abhängigkeit zur Temperaurzone gibt, MUSS eine Temperaturzone ausgewählt werden!
                if (berechnungRow.Temperaturmodus != (int)KlimaModus.FreeEntry)
                {
                    bOK = false;
                }
            }

            if (!bOK)
            {
                tabControl.SelectedPanel = tabPnlKlima;
                DevComponents.DotNetBar.MessageBoxEx.Show("Es muss eine Temperaturzone ausgewählt werden!", Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Single throws unless exactly one layer row exists for each number, so schichtRows
            // must always hold layers 1 to 6 once each.
            AsDimDataSet.BerechnungSchichtRow schicht1Row = schichtRows.Single(x => x.Schichtnummer == 1);
            AsDimDataSet.BerechnungSchichtRow schicht2Row = schichtRows.Single(x => x.Schichtnummer == 2);
            AsDimDataSet.BerechnungSchichtRow schicht3Row = schichtRows.Single(x => x.Schichtnummer == 3);
            AsDimDataSet.BerechnungSchichtRow schicht4Row = schichtRows.Single(x => x.Schichtnummer == 4);
            AsDimDataSet.BerechnungSchichtRow schicht5Row = schichtRows.Single(x => x.Schichtnummer == 5);
            AsDimDataSet.BerechnungSchichtRow schicht6Row = schichtRows.Single(x => x.Schichtnummer == 6);

            // Only layers 1, 3 and 5 must have a positive thickness. Layers 2, 4 and 6 may be zero
            // here, and their messages would not appear.
            msg = "";
            msg += GetSchichthoeheErrorString(schicht1Row);
            msg += GetSchichthoeheErrorString(schicht3Row);
            msg += GetSchichthoeheErrorString(schicht5Row);

            if (!string.IsNullOrWhiteSpace(msg))
            {
                bOK = false;
                tabControl.SelectedPanel = tabPnlStruktur;
                DevComponents.DotNetBar.MessageBoxEx.Show(msg, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // When a predefined zone is used, the combined thickness of layers 1 to 3 is capped by
            // that zone's Max_hoehe. For example, 4 + 8 + 18 = 30 cm against a limit of 28 cm
            // fails. The zone check above has already required a zone id in this mode.
            if (berechnungRow.Temperaturmodus != (int)KlimaModus.FreeEntry)
            {
                //Berechnung für definierte Temperaturzone. Hier muss die Summe der Schichtdicken limitiert werden! 
                AsDimDataSet.TempzoneRow tempZoneRow = berechnungRow.TempzoneRow;
                if (schicht1Row.Schichthoehe + schicht2Row.Schichthoehe + schicht3Row.Schichthoehe > tempZoneRow.Max_hoehe)
                {
                    bOK = false;
                    tabControl.SelectedPanel = tabPnlStruktur;
                    DevComponents.DotNetBar.MessageBoxEx.Show($"Die Summe der Schichtdickenn der Deck-, Binder- und Tragschicht darf nicht größer als {tempZoneRow.Max_hoehe} cm sein, wenn eine vorgegebene Temperaturzone verwendet wird!", Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // All six layers are checked, and every failing layer adds its own line to the one
            // message.
            msg = "";
            msg += GetEModErrorString(schicht1Row);
            msg += GetEModErrorString(schicht2Row);
            msg += GetEModErrorString(schicht3Row);
            msg += GetEModErrorString(schicht4Row);
            msg += GetEModErrorString(schicht5Row);
            msg += GetEModErrorString(schicht6Row);

            if (!string.IsNullOrWhiteSpace(msg))
            {
                bOK = false;
                tabControl.SelectedPanel = tabPnlStruktur;
                DevComponents.DotNetBar.MessageBoxEx.Show(msg, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Epsilon6 is required only for layer 3, and only when the structure is not
            // cement-stabilised. A null value fails the same way as zero or a negative value.
            if (!berechnungRow.Zementstabilisiert)
            {
                if (schicht3Row.IsEpsilon6Null() || schicht3Row.Epsilon6 <= 0)
                {
                    bOK = false;
                    tabControl.SelectedPanel = tabPnlStruktur;
                    DevComponents.DotNetBar.MessageBoxEx.Show(string.Format("Fehler bei Schicht {0} ({1}): ɛ\u200B6 muss größer als 0 sein!\r\n", schicht3Row.Schichtnummer, schicht3Row.Bezeichnung), Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Always true here, because every failing branch above has already returned.
            return bOK;
        }

        /// <summary>
        /// Returns one line of error text for the layer, or an empty string. Each of the twelve
        /// moduli, one per temperature period, must be positive and finite. Both checks write the
        /// same text, so a layer produces at most one line even when both fail.
        /// </summary>
        private string GetEModErrorString(AsDimDataSet.BerechnungSchichtRow sr)
        {
            string strEModErr = "";
            // NaN fails every comparison, so NaN <= 0 is false and slips through this test.
            // Positive infinity is greater than 0 and also passes. Both are caught by the DoubleOK
            // test below.
            if (sr.EMod1 <= 0 ||
                sr.EMod2 <= 0 ||
                sr.EMod3 <= 0 ||
                sr.EMod4 <= 0 ||
                sr.EMod5 <= 0 ||
                sr.EMod6 <= 0 ||
                sr.EMod7 <= 0 ||
                sr.EMod8 <= 0 ||
                sr.EMod9 <= 0 ||
                sr.EMod10 <= 0 ||
                sr.EMod11 <= 0 ||
                sr.EMod12 <= 0)
            {
                strEModErr = string.Format("Fehler bei Schicht {0} ({1}): Der E-Modul muss für jede Temperaturperiode größer als 0 N/mm² sein!\r\n", sr.Schichtnummer, sr.Bezeichnung);
            }
            if (
                !DoubleOK(sr.EMod1) ||
                !DoubleOK(sr.EMod2) ||
                !DoubleOK(sr.EMod3) ||
                !DoubleOK(sr.EMod4) ||
                !DoubleOK(sr.EMod5) ||
                !DoubleOK(sr.EMod6) ||
                !DoubleOK(sr.EMod7) ||
                !DoubleOK(sr.EMod8) ||
                !DoubleOK(sr.EMod9) ||
                !DoubleOK(sr.EMod10) ||
                !DoubleOK(sr.EMod11) ||
                !DoubleOK(sr.EMod12))
            {
                strEModErr = string.Format("Fehler bei Schicht {0} ({1}): Der E-Modul muss für jede Temperaturperiode größer als 0 N/mm² sein!\r\n", sr.Schichtnummer, sr.Bezeichnung);
            }

            return strEModErr;
        }

        /// <summary>
        /// Returns false for NaN and for either infinity, and true for every finite value. Zero and
        /// negative values count as OK here; the sign is checked separately by the caller.
        /// </summary>
        private bool DoubleOK(double d)
        {
            if (double.IsInfinity(d) || double.IsNaN(d) || double.IsNegativeInfinity(d) || double.IsPositiveInfinity(d))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string when the thickness is positive, so the caller can join the
        /// results and test the total with IsNullOrWhiteSpace.
        /// </summary>
        private string GetSchichthoeheErrorString(AsDimDataSet.BerechnungSchichtRow sr)
        {
            string strSchichthoeheErr = "";
            if (sr.Schichthoehe <= 0)
            {
                strSchichthoeheErr = string.Format("Die Dicke der Schicht {0} ({1}) muss größer als 0 cm sein!\r\n", sr.Schichtnummer, sr.Bezeichnung);
            }
            return strSchichthoeheErr;
        }

        /// <summary>
        /// The prompt asks whether to keep editing. Yes and Cancel both keep the form open, and
        /// only No lets it close. SaveAndExit clears bShowClosingWarning first, so its own Close
        /// calls are never asked.
        /// </summary>
        private void AddEditBerechnung_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bShowClosingWarning)
            {
                if (MessageBoxEx.Show("Achtung! Die gesamte Eingabe geht verloren, wenn Sie das Fenster schließen! Wollen Sie die Eingabe fortsetzen?", Utils.SoftwareName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Stops map tile caching before the window bounds are stored. While maximized, Size and
        /// Location describe the maximized window, so RestoreBounds is saved instead. That keeps
        /// the normal size available for the next ApplyFormSettings.
        /// </summary>
        private void AddEditBerechnung_FormClosed(object sender, FormClosedEventArgs e)
        {
            GMap.NET.Singleton<GMap.NET.GMaps>.Instance.CancelTileCaching();

            if (WindowState == FormWindowState.Maximized)
            {
                Properties.Settings.Default.BerechnungsformMaximized = true;
                Properties.Settings.Default.BerechnungsformSize = RestoreBounds.Size;
                Properties.Settings.Default.BerechnungsformPosition = RestoreBounds.Location;
            }
            else
            {
                Properties.Settings.Default.BerechnungsformMaximized = false;
                Properties.Settings.Default.BerechnungsformSize = Size;
                Properties.Settings.Default.BerechnungsformPosition = Location;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Size and position are set before maximizing, so leaving the maximized state returns the
        /// window to the stored bounds.
        /// </summary>
        private void ApplyFormSettings()
        {
            Size = Properties.Settings.Default.BerechnungsformSize;
            Location = Properties.Settings.Default.BerechnungsformPosition;

            if (Properties.Settings.Default.BerechnungsformMaximized)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Saves without validation and without a calculation. SetBerechnungsData has just set
        /// N_erwartet and N_zulaessig to 0, and those zeros are written as they are. No success
        /// message is shown.
        /// </summary>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            SetBerechnungsData();

            SaveAndExit("", false);
        }

        /// <summary>
        /// SetBerechnungsData runs before ValidateInput because validation reads berechnungRow
        /// rather than the controls.
        /// </summary>
        private void btnStartCalculation_Click(object sender, EventArgs e)
        {
            SetBerechnungsData();
            if (!ValidateInput())
            {
                // SetBerechnungsData cleared this flag. It is set again because the form stays
                // open for corrections instead of closing.
                bCallEventHandler = true;
                return;
            }

            // A new calculation, with intID equal to -1, always recalculates. An existing one
            // compares against the original copies, and the first relevant difference found
            // decides.
            bool bRecalculate = false;
            //Prüfen, ob die Werte geändert wurden, die eine Neuberechnung erforderlich machen
            if (intID != -1)
            {
                // Single requires exactly one original calculation row.
                AsDimDataSet.BerechnungRow origBerechnungRow = dtOriginalBerechnung.Single();
                // Axle distance and tyre pressure are compared first. Only when both are unchanged
                // are the layers and vehicles compared.
                if (origBerechnungRow.Achsabstand != berechnungRow.Achsabstand)
                {
                    bRecalculate = true;
                }
                else if (origBerechnungRow.Reifeninnendruck != berechnungRow.Reifeninnendruck)
                {
                    bRecalculate = true;
                }
                else
                {
                    // For each layer this compares nu, thickness, Springcompliance, Epsilon6
                    // (layer 3 only) and the twelve moduli. The first difference breaks out of the
                    // loop with bRecalculate set.
                    foreach (AsDimDataSet.BerechnungSchichtRow schichtRow in schichtRows)
                    {
                        AsDimDataSet.BerechnungSchichtRow origSchichtRow = dtOriginalBerechnungSchicht.FindByID_berechnung_schicht(schichtRow.ID_berechnung_schicht);
                        if (origSchichtRow.nu != schichtRow.nu)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.Schichthoehe != schichtRow.Schichthoehe)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.Springcompliance != schichtRow.Springcompliance)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (schichtRow.Schichtnummer == 3)
                        {
                            if (origSchichtRow.Epsilon6 != schichtRow.Epsilon6)
                            {
                                bRecalculate = true;
                                break;
                            }
                        }
                        #region EMOds
                        if (origSchichtRow.EMod1 != schichtRow.EMod1)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod2 != schichtRow.EMod2)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod3 != schichtRow.EMod3)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod4 != schichtRow.EMod4)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod5 != schichtRow.EMod5)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod6 != schichtRow.EMod6)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod7 != schichtRow.EMod7)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod8 != schichtRow.EMod8)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod9 != schichtRow.EMod9)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod10 != schichtRow.EMod10)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod11 != schichtRow.EMod11)
                        {
                            bRecalculate = true;
                            break;
                        }
                        if (origSchichtRow.EMod12 != schichtRow.EMod12)
                        {
                            bRecalculate = true;
                            break;
                        }
                        #endregion
                    }

                    // The vehicle comparison is skipped once a layer difference has been found.
                    if (!bRecalculate)
                    {
                        foreach (AsDimDataSet.BerechnungFahrzeugRow fr in berechnungRow.GetBerechnungFahrzeugRows())
                        {
                            AsDimDataSet.BerechnungFahrzeugRow origFR = dtOriginalBerechnungFahrzeug.FindByID_berechnung_fahrzeug(fr.ID_berechnung_fahrzeug);
                            if (origFR.g1 != fr.g1)
                            {
                                bRecalculate = true;
                                break;
                            }
                            if (origFR.g2 != fr.g2)
                            {
                                bRecalculate = true;
                                break;
                            }
                            if (origFR.mu1 != fr.mu1)
                            {
                                bRecalculate = true;
                                break;
                            }
                            if (origFR.mu2 != fr.mu2)
                            {
                                bRecalculate = true;
                                break;
                            }
                            if (origFR.sigma1 != fr.sigma1)
                            {
                                bRecalculate = true;
                                break;
                            }
                            if (origFR.sigma2 != fr.sigma2)
                            {
                                bRecalculate = true;
                                break;
                            }
                            // A change in frequency forces a recalculation only when it crosses
                            // zero. For example, 5 to 7 does not, but 0 to 3 or 3 to 0 does. Only
                            // vehicles with a frequency above zero enter the verification step
                            // below.
                            if (origFR.Haeufigkeit_gruppe == 0 && fr.Haeufigkeit_gruppe > 0)
                            {
                                bRecalculate = true;
                                break;
                            }
                            else if (origFR.Haeufigkeit_gruppe > 0 && fr.Haeufigkeit_gruppe == 0)
                            {
                                bRecalculate = true;
                                break;
                            }
                            #region FZAchsen
                            //inkl. Achsabstände, Achslasten
                            foreach (AsDimDataSet.BerechnungFahrzeugAchseRow far in fr.GetBerechnungFahrzeugAchseRows())
                            {
                                AsDimDataSet.BerechnungFahrzeugAchseRow origFAR = dtOriginalBerechnungFahrzeugAchse.FindByID_berechnung_fahrzeug_achse(far.ID_berechnung_fahrzeug_achse);
                                if (origFAR.a != far.a)
                                {
                                    bRecalculate = true;
                                    break;
                                }
                                if (origFAR.b != far.b)
                                {
                                    bRecalculate = true;
                                    break;
                                }
                                if (origFAR.Achspos_min != far.Achspos_min)
                                {
                                    bRecalculate = true;
                                    break;
                                }
                                if (origFAR.Achspos_max != far.Achspos_max)
                                {
                                    bRecalculate = true;
                                    break;
                                }
                            }
                            if (bRecalculate)
                            {
                                break;
                            }
                            #endregion
                        }
                    }
                }
            }
            else
            {
                bRecalculate = true;
            }

            // The form is disabled and is not enabled again here. Every path through SaveAndExit
            // closes it once the worker completes.
            if (bRecalculate)
            {
                Enabled = false;
                bCallEventHandler = false;

                BackgroundWorker bgw = new BackgroundWorker()
                {
                    WorkerSupportsCancellation = true,
                    WorkerReportsProgress = true,
                };
                bgw.DoWork += bgw_DoWork;
                bgw.ProgressChanged += bgw_ProgressChanged;
                bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
                // The wait dialog is given the worker, so its cancel button refers to this
                // calculation. Only the top progress bar is shown, which matches the single-bar
                // progress handler wired above.
                waitDialog = new WaitDialog()
                {
                    BGW = bgw,
                    ShowBottomProgressBar = false,
                    CancelButtonVisible = true,
                };
                waitDialog.SetTopLabelText("Die Berechnung wird durchgeführt, bitte warten...");
                waitDialog.SetTopProgressBarValue(0);
                waitDialog.SetTopProgressBarText(null);
                waitDialog.TopProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;

                waitDialog.Show(this);

                Cursor = Cursors.WaitCursor;

                // DoWork runs on a thread-pool thread. ProgressChanged and RunWorkerCompleted are
                // raised back on the UI thread because the worker is started from it. The method
                // returns at once, and saving happens in bgw_RunWorkerCompleted.
                bgw.RunWorkerAsync();
                return;
            }
            else
            {
                //Es wurde keine Neuberechnung durchgeführt, trotzdem die Ergebnisse aufgrund geänderter Parameter neu berechnen
                List<AsDimDataSet.BerechnungFahrzeugRow> listFzGroupRows = berechnungRow.GetBerechnungFahrzeugRows().Where(x => x.Haeufigkeit_gruppe > 0).ToList();
                Berechnung.CalculateBemessungsnachweis(listFzGroupRows, berechnungRow);
            }

            SaveAndExit("", false);
        }

        /// <summary>
        /// Copies the form's values into the data rows and derives the per-vehicle frequencies. It
        /// clears bCallEventHandler on entry and leaves it cleared; btnStartCalculation_Click sets
        /// it again only when validation fails.
        /// </summary>
        private void SetBerechnungsData()
        {
            bCallEventHandler = false;

            // EndEdit commits pending edits from the bound controls into the rows, so those edits
            // are not lost when values are read or overwritten below.
            berechnungBindingSource.EndEdit();
            berechnungFahrzeugBindingSource.EndEdit();
            berechnungSchichtBindingSource.EndEdit();

            #region "Verkehr"

            // The overview page's controls are the source for these fields. Casting SelectedValue
            // to double throws when a combo box has no selection.
            berechnungRow.JDTLV = iiOverviewJDTLV.Value;
            berechnungRow.Faktor_V = (double)faktor_VComboBoxExOverview.SelectedValue;
            berechnungRow.Faktor_S = (double)faktor_SComboBoxExOverview.SelectedValue;
            berechnungRow.Bemessungsperiode = bemessungsperiode_nDoubleInputOverview.Value;
            berechnungRow.Zuwachsrate = zuwachsrate_pDoubleInputOverview.Value;

            //!!Die berechneten Häufigkeiten werden in der Berechnung-Klasse gesetzt. Das MUSS vor der Berechnung gesetzt werden!!
            berechnungRow.Anteil_Fahrzeuggruppe2Achser = diOverviewAnteilFahrzeuggruppe2Achser.Value;
            berechnungRow.Anteil_Fahrzeuggruppe3Achser = diOverviewAnteilFahrzeuggruppe3Achser.Value;
            berechnungRow.Anteil_Fahrzeuggruppe4PlusAchser = diOverviewAnteilFahrzeuggruppe4PlusAchser.Value;

            //Anteile der Fahrzeuggruppen in einzelne Fahrzeugtypen splitten
            if (berechnungRow.Bemessungsstufe_verkehr == 1)
            {
                // Shares are percentages, spread over each class by the vehicles' frequencies within
                // it. With 40 % two-axle vehicles and a vehicle with 50 of its class's 100, the
                // vehicle row gets 50 * 40 / 100 = 20.
                double dbPct2Achser = berechnungRow.Anteil_Fahrzeuggruppe2Achser / ds.Fahrzeug.Where(f => f.Anzahl_achsen == 2).Sum(f => f.Haeufigkeit_gruppe);
                double dbPct3Achser = berechnungRow.Anteil_Fahrzeuggruppe3Achser / ds.Fahrzeug.Where(f => f.Anzahl_achsen == 3).Sum(f => f.Haeufigkeit_gruppe);
                // The 4+ sum uses four or more axles, but the switch below assigns only 4 and 5. A
                // vehicle with any other axle count keeps the default 0.
                double dbPct4PlusAchser = berechnungRow.Anteil_Fahrzeuggruppe4PlusAchser / ds.Fahrzeug.Where(f => f.Anzahl_achsen >= 4).Sum(f => f.Haeufigkeit_gruppe);

                foreach (AsDimDataSet.BerechnungFahrzeugRow bfrRow in berechnungRow.GetBerechnungFahrzeugRows())
                {
                    double dbHaeufigkeit = 0;
                    // Reads the master frequency from the linked vehicle row and writes the scaled
                    // value into the calculation's own vehicle row, overwriting its previous
                    // value.
                    switch (bfrRow.FahrzeugRow.Anzahl_achsen)
                    {
                        case 2:
                            dbHaeufigkeit = bfrRow.FahrzeugRow.Haeufigkeit_gruppe * dbPct2Achser;
                            break;
                        case 3:
                            dbHaeufigkeit = bfrRow.FahrzeugRow.Haeufigkeit_gruppe * dbPct3Achser;
                            break;
                        case 4:
                        case 5:
                            dbHaeufigkeit = bfrRow.FahrzeugRow.Haeufigkeit_gruppe * dbPct4PlusAchser;
                            break;
                    }

                    bfrRow.Haeufigkeit_gruppe = dbHaeufigkeit;
                }
            }
            #endregion

            #region "Klima"

            // Set to the current time on every save, so it records the last edit rather than the
            // creation.
            berechnungRow.Datum = DateTime.Now;

            //Wenn die Tempzonen per Auswahl definiert sind, speichere auch die Koordinaten.
            if (berechnungRow.Temperaturmodus == (int)KlimaModus.Search)
            {
                berechnungRow.Tempzone_ort_latitude = markerTempzonePos.Position.Lat;
                berechnungRow.Tempzone_ort_longitude = markerTempzonePos.Position.Lng;
            }
            else
            {
                berechnungRow.SetTempzone_ort_latitudeNull();
                berechnungRow.SetTempzone_ort_longitudeNull();
                berechnungRow.SetTempzone_ort_sucheNull();

                //Wenn Mittelwert NICHT gewählt ist, auch FID_tempzone_ort auf NULL setzen
                if (berechnungRow.Temperaturmodus == (int)KlimaModus.SelectZone)
                {
                    berechnungRow.SetFID_tempzone_ortNull();
                }
            }
            #endregion

            //Jede Berechnung muss neu erfolgen
            berechnungRow.N_erwartet = 0;
            // Both results are cleared on every call, so a row saved through btnSaveData carries 0
            // for each.
            berechnungRow.N_zulaessig = 0;
        }

        /// <summary>
        /// Runs off the UI thread and must not touch controls. The worker is passed to Berechnung
        /// for progress and cancellation. On failure the error text becomes e.Result; on success
        /// Result stays null.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgw = (BackgroundWorker)sender;

            Berechnung berechnung = new Berechnung(ds, berechnungRow, bgw);
            string strError = "";
            if (!berechnung.DoCalculation(ref strError))
            {
                e.Result = strError;
                return;
            }
        }

        private void bgw_ProgressChanged2ProgressBars(object sender, ProgressChangedEventArgs e)
        {
            Utils.SetWaitdialogProgress(e, waitDialog, true);
        }
        /// <summary>
        /// Passes false for the progress display; the wait dialog's bottom bar is hidden for this
        /// run.
        /// </summary>
        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Utils.SetWaitdialogProgress(e, waitDialog, false);
        }

        /// <summary>
        /// Closes the wait dialog and restores the cursor. A null or empty result means success, so
        /// the error text passed on is empty and the success message is requested.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            waitDialog.Close();
            Cursor = Cursors.Default;

            string strError = "";
            if ((e.Result != null) && (!string.IsNullOrEmpty(e.Result.ToString())))
            {
                strError = e.Result.ToString();
            }

            SaveAndExit(strError, true);
        }

        /// <summary>
        /// Every path ends in Close. The warning flag is cleared first so FormClosing does not
        /// cancel these closes. With an error text, nothing is saved and the caller receives
        /// Cancel.
        /// </summary>
        private void SaveAndExit(string error, bool showSuccessMsg)
        {
            bShowClosingWarning = false;

            if (!string.IsNullOrEmpty(error))
            {
                MessageBoxEx.Show(this, "Fehler beim Berechnen!\r\n" + error, Utils.SoftwareName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return;
            }

            try
            {
                // The updates follow the relations used above: Berechnung first, then its layer,
                // temperature and vehicle rows, and the vehicle rows before their axle rows. This
                // lets parent rows reach the database before the rows that refer to them.
                berechnungTableAdapter.Update(ds.Berechnung);
                berechnungSchichtTableAdapter.Update(ds.BerechnungSchicht);
                berechnungTemperaturTableAdapter.Update(ds.BerechnungTemperatur);
                berechnungFahrzeugTableAdapter.Update(ds.BerechnungFahrzeug);
                berechnungFahrzeugAchseTableAdapter.Update(ds.BerechnungFahrzeugAchse);

                // Requested only after a background calculation; the save button and the
                // no-recalculation path pass false.
                if (showSuccessMsg)
                {
                    MessageBoxEx.Show(this, "Die Berechnung wurde erfolgreich abgeschlossen!", Utils.SoftwareName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, "Fehler beim Speichern der Daten!\r\n" + ex.Message, Utils.SoftwareName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                // The caller receives Cancel, as nothing may have been saved.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return;
            }

            // OK is returned only when all five table updates succeeded.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
