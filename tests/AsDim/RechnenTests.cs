/*
 * Runs the calculation start from end to end. Run opens a new calculation from MainForm, lets a
 * test fill it, starts it on the overview tab, and then either closes a refused form unsaved or
 * hands a started one to a callback that can watch the WaitDialog. Every message box text comes
 * back for assertions. LoadSaved reads what reached the database, while WorkFolder and SolverAlive
 * show whether the working folder and the solver process are left behind. The tests cover sample
 * values, Basic inputs, a cement-stabilised base layer, validation, cancel, and a missing or noisy
 * solver.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AsDim.AsDimDataSetTableAdapters;
using AsDim.Berechnung;
using AsDim.Helpers;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Xunit;
using static AsDim.Tests.FormKit;

namespace AsDim.Tests
{
    /// <summary>
    /// "Berechnung starten" on the calculation form opened from MainForm (behind the licence, constructed directly)
    /// on a fresh database: validation, the solver run behind the WaitDialog, cancel, the results saved and listed.
    /// </summary>
    public class RechnenTests
    {
        /// <summary>
        /// The run's working folder under the temp path. Each test that ends or refuses a run
        /// expects it to be gone.
        /// </summary>
        static readonly string WorkFolder = Path.Combine(Path.GetTempPath(), "AsDim");

        /// <summary>
        /// Opens a new calculation from MainForm, lets <paramref name="input"/> fill it, clicks "Berechnung starten" on
        /// the overview tab and hands the form to <paramref name="started"/>; every message box is answered with OK
        /// (a refused start closes the form). Returns the texts of the message boxes.
        /// </summary>
        static List<string> Run(MainForm main, Action<AddEditBerechnung> input, Action<AddEditBerechnung> started = null)
        {
            var refused = new List<string>();
            List<string> texts = ModalCloser.Run(() => Field<ButtonX>(main, "btnNeu").PerformClick(), handle: d =>
            {
                // Any other modal dialog, such as a result box, is closed with OK so the run can
                // go on.
                if (!(d is AddEditBerechnung f))
                {
                    d.DialogResult = DialogResult.OK;
                    return;
                }
                input(f);
                // Message boxes raised while starting are refusals; if there are any, the solver
                // never started.
                refused.AddRange(ModalCloser.Run(() => Start(f)));
                // A refused form is closed and its save prompt answered "No", so nothing is
                // stored.
                if (refused.Count > 0) ModalCloser.Run(() => f.Close(), "No");
                else started?.Invoke(f);
            });
            return refused.Concat(texts.Skip(1)).ToList();
        }

        static void Start(AddEditBerechnung f)
        {
            SelectTab(f, "tabItemBerechnung");
            Field<ButtonX>(f, "btnStartCalculation").PerformClick();
        }

        static void Heights(AddEditBerechnung f, params double[] cm)
        {
            SelectTab(f, "tabItemStruktur");
            var layers = Field<DataGridView>(f, "dgvSchicht");
            // Only the first cm.Length layer rows are set; the rest keep their values.
            for (int i = 0; i < cm.Length; i++)
                layers["colSchichthoehe", i].Value = cm[i];
        }

        static void BasicTraffic(AddEditBerechnung f, double share4PlusAchser)
        {
            SelectTab(f, "tabItemVerkehr");
            // JDTLV 3000 over 20 years, with group shares of 20, 10 and the given share. A share
            // of 70 makes 100 %, while 60 makes 90 % and is refused.
            Field<IntegerInput>(f, "jDTLVIntegerInput").Value = 3000;
            Field<DoubleInput>(f, "bemessungsperiode_nDoubleInput").Value = 20;
            Field<DoubleInput>(f, "diAnteilFahrzeuggruppe2Achser").Value = 20;
            Field<DoubleInput>(f, "diAnteilFahrzeuggruppe3Achser").Value = 10;
            Field<DoubleInput>(f, "diAnteilFahrzeuggruppe4PlusAchser").Value = share4PlusAchser;
        }

        /// <summary>VMA and VFB of the asphalt mix, typed for each asphalt layer (Basic has no sample mix).</summary>
        static void Mix(AddEditBerechnung f)
        {
            SelectTab(f, "tabItemStruktur");
            var layers = Field<DataGridView>(f, "dgvSchicht");
            for (int i = 0; i < 3; i++)
            {
                // Making each layer's row current binds the VMA and VFB inputs to that layer
                // before the values are typed.
                layers.CurrentCell = layers[0, i];
                Field<DoubleInput>(f, "vMADoubleInput").Value = 14.1;
                Field<DoubleInput>(f, "vFBDoubleInput").Value = 68.09;
            }
        }

        static AsDimDataSet LoadSaved()
        {
            var ds = new AsDimDataSet();
            new BerechnungTableAdapter().Fill(ds.Berechnung);
            new BerechnungFahrzeugTableAdapter().Fill(ds.BerechnungFahrzeug);
            return ds;
        }

        /// <summary>
        /// Looks through the /proc command lines for the solver's path, so this check only works
        /// where /proc exists. A process that ends or cannot be read during the scan counts as not
        /// matching.
        /// </summary>
        static bool SolverAlive() => Directory.GetDirectories("/proc").Any(p =>
        {
            try { return File.ReadAllText(Path.Combine(p, "cmdline")).Contains("AsDim/BIDIM.exe"); }
            catch (Exception) { return false; }
        });

        [Fact]
        public void AdvancedSampleValuesRunToTheEndWithProgressAndTheResultsAreSavedAndListed()
        {
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                var progress = new List<string>();
                ProgressBarX bar = null;
                List<string> texts = Run(main, f => { }, f =>
                {
                    WaitDialog wait = Field<WaitDialog>(f, "waitDialog");
                    Assert.True(wait.Visible);
                    bar = wait.TopProgressBar;
                    Field<Label>(wait, "lblTopProgress").TextChanged += (s, e) => progress.Add(((Label)s).Text);
                });

                Assert.Contains("Die Berechnung wurde erfolgreich abgeschlossen!", Assert.Single(texts));
                // The solver's counter reached the dialog, up to all cases.
                Assert.True(progress.Count > 1);
                // The last progress text must be the 100.0 % line, formatted in the current
                // culture as the dialog formats it.
                Assert.Equal(string.Format("{0:0.0} % abgeschlossen...", 100.0), progress.Last());
                Assert.Equal(100, bar.Value);
                // A successful run removes its working folder.
                Assert.False(Directory.Exists(WorkFolder));

                AsDimDataSet saved = LoadSaved();
                AsDimDataSet.BerechnungRow row = saved.Berechnung.Single();
                double[] results = { row.N_zulaessig, row.N_erwartet, row.TechnischeLebensdauer };
                Assert.All(results, v => Assert.True(v > 0 && !double.IsInfinity(v), v.ToString()));
                // N_zul is the inverse of the damage per vehicle, the expected N and the life follow from the traffic.
                Assert.Equal(Math.Round(1 / row.GetBerechnungFahrzeugRows().Sum(v => v.Haeufigkeit_gruppe / 100 * v.Cges)), row.N_zulaessig);
                // perYear = 5000 × 1.0 × 0.75 × 365 = 1,368,750 with 1 % growth. Over 30 years
                // N_erwartet = perYear × (1.01³⁰ − 1) / 0.01 ≈ 1,368,750 × 34.78, about 47.6
                // million.
                double perYear = 5000 * 1.0 * 0.75 * 365, growth = 1.01;
                Assert.Equal(perYear * 30 * (Math.Pow(growth, 30) - 1) / (30 * 0.01), row.N_erwartet, 3);
                // The life L solves N_zul = perYear × (1.01^L − 1) / 0.01, which gives L = ln(1 +
                // 0.01 × N_zul / perYear) / ln 1.01.
                Assert.Equal(Math.Log(1 + 0.01 * row.N_zulaessig / perYear) / Math.Log(growth), row.TechnischeLebensdauer, 9);

                DataGridViewRow listed = Assert.Single(Field<DataGridView>(main, "dgvBerechnung").Rows.Cast<DataGridViewRow>());
                // The list shows the saved results in the same N0 and F1 formats.
                Assert.Equal(new object[] { row.N_erwartet.ToString("N0"), row.N_zulaessig.ToString("N0"), row.TechnischeLebensdauer.ToString("F1") },
                    new[] { "colNErwartet", "colNZulaessig", "colLebensdauer" }.Select(c => listed.Cells[Field<DataGridViewColumn>(main, c).Index].FormattedValue));
            });
        }

        [Fact]
        public void BasicInputsRunAndAThickerBaseLayerAllowsMoreLoads()
        {
            WithMainForm(AsDimVersionMode.Basic, main =>
            {
                // Two calculations are run on the same MainForm, differing only in a base layer of
                // 12 or 18 cm.
                foreach (double baseLayer in new[] { 12.0, 18.0 })
                    Assert.Contains("Die Berechnung wurde erfolgreich abgeschlossen!", Assert.Single(Run(main, f =>
                    {
                        BasicTraffic(f, 70);
                        Heights(f, 4, 8, baseLayer, 20, 30);
                        Mix(f);
                    })));

                Assert.Equal(2, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
                AsDimDataSet.BerechnungRow[] rows = LoadSaved().Berechnung.OrderBy(r => r.ID_berechnung).ToArray();
                Assert.All(rows, r => Assert.True(r.N_zulaessig > 0 && r.TechnischeLebensdauer > 0 && !double.IsInfinity(r.N_zulaessig)));
                // Without growth the life is N_zul over the yearly repetitions.
                Assert.Equal(rows[0].N_zulaessig / (3000 * 1.0 * 0.75 * 365), rows[0].TechnischeLebensdauer, 9);
                // The evaluation point lies deeper under more equivalent thickness: smaller stresses, more loads.
                Assert.True(rows[1].N_zulaessig > rows[0].N_zulaessig, rows[1].N_zulaessig + " vs " + rows[0].N_zulaessig);
            });
        }

        [Fact]
        public void CementStabilisedLayerTakesItsOwnBranchAndRuns()
        {
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                List<string> texts = Run(main, f =>
                {
                    SelectTab(f, "tabItemStruktur");
                    var layers = Field<DataGridView>(f, "dgvSchicht");
                    layers.CurrentCell = layers[0, 2];
                    // Layer row 2, the third layer, gets ε6 = 0, which the asphalt fatigue check
                    // refuses.
                    Field<DoubleInput>(f, "diStrukturEpsilon6").Value = 0;
                    // ValidateChildren pushes the typed value into the bound layer row before
                    // Start reads it.
                    f.ValidateChildren();
                    // The asphalt fatigue law needs ε6.
                    var refused = ModalCloser.Run(() => Start(f));
                    Assert.Contains("ɛ\u200B6 muss größer als 0 sein!", Assert.Single(refused));

                    Field<CheckBox>(f, "cbZementstabilisierteTragschicht").Checked = true;
                    // Row index 3 is layer number 4, the layer the checkbox turns
                    // cement-stabilised.
                    layers.CurrentCell = layers[0, 3];
                    // The modulus input starts from a plain value for such a layer and takes a typed one.
                    var modulus = Field<DoubleInput>(f, "diStrukturZementstabilE");
                    Assert.Equal(5000, modulus.Value);
                    modulus.Value = 8000;
                    // The typed modulus lands in EMod12 of layer 4 in the form's own calculation
                    // row.
                    Assert.Equal(8000, Field<AsDimDataSet.BerechnungRow>(f, "berechnungRow").GetBerechnungSchichtRows().Single(x => x.Schichtnummer == 4).EMod12);
                });

                // The cement-stabilised fatigue law does without ε6 (the asphalt one would give N_zul = 0 here).
                Assert.Contains("Die Berechnung wurde erfolgreich abgeschlossen!", Assert.Single(texts));
                AsDimDataSet.BerechnungRow row = LoadSaved().Berechnung.Single();
                Assert.True(row.Zementstabilisiert);
                Assert.True(row.N_zulaessig > 0 && !double.IsInfinity(row.N_zulaessig) && row.TechnischeLebensdauer > 0);
            });

            // Basic shows no modulus input: the layer runs on the input's initial value.
            WithMainForm(AsDimVersionMode.Basic, main =>
            {
                Assert.Contains("Die Berechnung wurde erfolgreich abgeschlossen!", Assert.Single(Run(main, f =>
                {
                    BasicTraffic(f, 70);
                    Heights(f, 4, 8, 12, 20, 30);
                    Mix(f);
                    Field<CheckBox>(f, "cbZementstabilisierteTragschicht").Checked = true;
                    var layers = Field<DataGridView>(f, "dgvSchicht");
                    Assert.Equal("Zementstabilisierte Tragschicht", layers[0, 3].Value);
                    // Without a modulus input, the layer still shows its name and a Poisson ratio
                    // of 0.2 in the grid.
                    Assert.Equal(0.2, layers["colStrukturNu", 3].Value);
                })));
                Assert.True(LoadSaved().Berechnung.Single().Zementstabilisiert);
                Assert.Single(Field<DataGridView>(main, "dgvBerechnung").Rows.Cast<DataGridViewRow>());
            });
        }

        [Fact]
        public void IncompleteInputsAreRefusedBeforeAnySolverRuns()
        {
            WithMainForm(AsDimVersionMode.Basic, main =>
            {
                // Clearing the folder first means the per-refusal checks prove that a refusal
                // creates none.
                if (Directory.Exists(WorkFolder)) Directory.Delete(WorkFolder, true);
                var refused = new List<string>();
                Run(main, f =>
                {
                    void Refused(string message)
                    {
                        refused.Add(message);
                        // Each refusal must show exactly one box containing the expected text,
                        // leave the form open and create neither a wait dialog nor a working
                        // folder.
                        Assert.Contains(message, Assert.Single(ModalCloser.Run(() => Start(f))));
                        Assert.True(f.Visible);
                        Assert.Null(Field<WaitDialog>(f, "waitDialog"));
                        Assert.False(Directory.Exists(WorkFolder));
                    }

                    // The defaults of a new Basic calculation have no traffic and no layer thicknesses.
                    Refused("JDTLV muss größer als 0 sein!\r\nDie Bemessungsperiode muss größer als 0 sein!");
                    BasicTraffic(f, 60);
                    Refused("Die Summe der Anteile der Fahrzeuggruppen muss genau 100 % betragen!");
                    BasicTraffic(f, 70);
                    // Shares of 100 % whose floating sum is not exactly 100 pass.
                    Field<DoubleInput>(f, "diAnteilFahrzeuggruppe2Achser").Value = 68.6;
                    Field<DoubleInput>(f, "diAnteilFahrzeuggruppe3Achser").Value = 8.1;
                    Field<DoubleInput>(f, "diAnteilFahrzeuggruppe4PlusAchser").Value = 23.3;
                    Refused("Die Dicke der Schicht 1 (Deckschicht) muss größer als 0 cm sein!\r\nDie Dicke der Schicht 3 (Tragschicht) muss größer als 0 cm sein!\r\n" +
                        "Die Dicke der Schicht 5 (Ungebundene untere Tragschicht) muss größer als 0 cm sein!");
                    // 10 + 15 + 30 = 55 cm of bound layers exceeds the 50 cm limit.
                    Heights(f, 10, 15, 30, 20, 30);
                    Refused("Die Summe der Schichtdickenn der Deck-, Binder- und Tragschicht darf nicht größer als 50 cm sein");
                    // Only three heights are given, so layers 4 and 5 keep their 20 and 30 cm.
                    Heights(f, 4, 8, 12);
                    Refused("Fehler bei Schicht 1 (Deckschicht): Der E-Modul muss für jede Temperaturperiode größer als 0 N/mm² sein!\r\n" +
                        "Fehler bei Schicht 2 (Binderschicht): Der E-Modul");
                    ModalCloser.Run(() => f.Close(), "No");
                });
                // Exactly the five refusals above were shown, and none of them added a
                // calculation.
                Assert.Equal(5, refused.Count);
                Assert.Equal(0, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
            });
        }

        [Fact]
        public void CancelDuringTheRunStopsTheSolverAndSavesNothing()
        {
            WithMainForm(AsDimVersionMode.Advanced, main =>
            {
                bool alive = false;
                List<string> texts = Run(main, f => { }, f =>
                {
                    WaitDialog wait = Field<WaitDialog>(f, "waitDialog");
                    // At the solver's first progress line.
                    Field<Label>(wait, "lblTopProgress").TextChanged += (s, e) =>
                    {
                        // The flag ensures that only the first progress line checks for the solver
                        // and clicks cancel.
                        if (alive) return;
                        alive = SolverAlive();
                        Field<Button>(wait, "btnCancel").PerformClick();
                    };
                });

                Assert.True(alive);
                Assert.Contains("Fehler beim Berechnen!\r\nDie Berechnung wurde abgebrochen!", Assert.Single(texts));
                // After cancel, no solver process is left, no working folder remains and nothing
                // is saved or listed.
                Assert.False(SolverAlive());
                Assert.False(Directory.Exists(WorkFolder));
                Assert.Equal(0, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
                Assert.Empty(LoadSaved().Berechnung);
            });
        }

        [Fact]
        public void AMissingSolverGivesTheCopyErrorMessageAndANoisySolverRunsToItsEnd()
        {
            string solver = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BIDIM.exe");
            // With the solver moved away, copying it into the working folder fails. The finally
            // block restores it whatever happens.
            File.Move(solver, solver + ".weg");
            try
            {
                WithMainForm(AsDimVersionMode.Advanced, main =>
                {
                    List<string> texts = Run(main, f => { });
                    Assert.Contains($"Fehler beim Kopieren von {solver} nach {WorkFolder}{Path.DirectorySeparatorChar}!", Assert.Single(texts));
                    Assert.Equal(0, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);

                    // A solver that writes more notes ("99999 ...") to its error stream than a pipe holds still runs to its end.
                    File.WriteAllText(solver, "#!/bin/sh\nyes '99999 Hinweis' | head -c 70000 >&2\nexec mono \"" + solver + ".weg\"\n");
                    // The script runs under /bin/sh once chmod has made it executable.
                    System.Diagnostics.Process.Start("chmod", "+x " + solver).WaitForExit();
                    // After 30 s the timer cancels through the dialog's BackgroundWorker, so a run
                    // that hangs ends with a failure message instead of blocking the test.
                    using (var limit = new Timer { Interval = 30000 })
                    {
                        texts = Run(main, f => { }, f =>
                        {
                            limit.Tick += (s, e) => Field<WaitDialog>(f, "waitDialog").BGW.CancelAsync();
                            limit.Start();
                        });
                    }
                    Assert.Contains("Die Berechnung wurde erfolgreich abgeschlossen!", Assert.Single(texts));
                    Assert.Equal(1, Field<DataGridView>(main, "dgvBerechnung").Rows.Count);
                });
            }
            finally
            {
                // The script is deleted before the real solver is moved back.
                File.Delete(solver);
                File.Move(solver + ".weg", solver);
            }
        }
    }
}
