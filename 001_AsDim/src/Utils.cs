/*
 * Shared static helpers for the WinForms front end: edition and licensee state set at startup, a
 * colour palette, grid formatting, drawing setup for the pavement layer diagram, version and path
 * lookup, a normal distribution, wait-dialog progress updates and DataRow copying. Program.Main
 * writes CurrentVersionMode and PDFLizenznehmer before MainForm runs, and SetOverviewStrukturDGV
 * reads the mode to decide which columns it fills. For an OberbauSchichten control,
 * SetupOberbauSchichten must run before SetupOberbauUSchicht, because the latter rewrites slot 3
 * of the brush list the former builds. Heights and labels are passed to the same control in
 * ascending layer number. Normalverteilung relies on the private ErrorFunction for its cumulative
 * case.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using AsDim.Helpers;
using System.Drawing.Drawing2D;
using AsDim.Controls;
using System.IO;
using TalviNo;

namespace AsDim
{
    public static class Utils
    {
        /// <summary>
        /// Edition of the running licence; starts as Basic and is replaced in Program.Main by the
        /// licence type when the licence is valid.
        /// </summary>
        internal static AsDimVersionMode CurrentVersionMode = AsDimVersionMode.Basic;
        internal static readonly string RVSVersion = "RVS 03.08.68 Stand: Jänner 2018";
        internal static readonly DateTime RVSVersionDate = new DateTime(2018, 1, 1);
        internal static AsDimDataSet.RVSVersionRow CurrentRVSVersionDataRow = null;
        internal static string SoftwareName = "RENBEDOR AsDim";

        /// <summary>
        /// Row background colours for the vehicle group column, chosen by axle count in
        /// dgvFahrzeug_CellFormatting; as struct fields they stay Color.Empty until something
        /// assigns them.
        /// </summary>
        internal static Color colorGruppe2Achser;
        internal static Color colorGruppe3Achser;
        internal static Color colorGruppe4Achser;

        public static Color ExcelGreenForeColor = Color.FromArgb(0, 97, 0);
        public static Color ExcelGreenBackColor = Color.FromArgb(198, 239, 206);

        /// <summary>
        /// Fixed palette for ribbon, button, form and grid chrome; readonly, so the values cannot
        /// be reassigned after type initialisation.
        /// </summary>
        internal static readonly Color colRibbonBackground = Color.FromArgb(229, 229, 229);
        internal static readonly Color colRedText = Color.FromArgb(185, 5, 20);
        internal static readonly Color colSuperTabItemBackground = Color.FromArgb(241, 241, 241);
        internal static readonly Color colRibbonBorder = Color.FromArgb(198, 198, 198);
        internal static readonly Color colButtonBorder = Color.FromArgb(171, 171, 171);
        internal static readonly Color colButtonHoverBorderInner = Color.FromArgb(213, 225, 242);
        internal static readonly Color colButtonHoverBorderOuter = Color.FromArgb(146, 192, 224);
        internal static readonly Color colFormBorder = Color.FromArgb(131, 131, 131);
        internal static readonly Color colButtonRibbonHoverBackground = Color.FromArgb(213, 225, 242);
        internal static readonly Color colButtonHoverBackground = Color.FromArgb(205, 230, 247);
        internal static readonly Color colButtonPressedBackground = Color.FromArgb(146, 192, 224);
        internal static readonly Color colButtonPressedBorderInner = Color.FromArgb(42, 141, 212);
        internal static readonly Color colButtonPressedBorderOuter = Color.FromArgb(100, 100, 100);
        internal static readonly Color colButtonRibbonPressedBackground = Color.FromArgb(163, 189, 227);
        internal static readonly Color colFormCaptionActive = Color.FromArgb(100, 100, 100);
        internal static readonly Color colFormCaptionInactive = Color.FromArgb(200, 200, 200);
        internal static readonly Color colSupergridBG = Color.FromArgb(176, 212, 247);

        /// <summary>
        /// Connection string kept as a plain mutable static; nothing in Utils assigns it.
        /// </summary>
        public static string AsDimConnString;

        /// <summary>
        /// CellFormatting handler for an ObratorDGV bound to BerechnungFahrzeug rows: replaces the
        /// group column's shown value with an axle-class label and tints the row. The sender cast
        /// fails for any other grid type, and the grid must contain a column named
        /// colFahrzeuggruppe.
        /// </summary>
        internal static void dgvFahrzeug_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Prüfung, ob sich der FormattingProzess auf die Gruppe-Spalte bezieht
            ObratorDGV dgv = (ObratorDGV)sender;
            DataGridViewColumn colGruppe = dgv.Columns["colFahrzeuggruppe"];
            // RowIndex is -1 for the header row, which has no bound item, so only data rows in the
            // group column are handled.
            if (e.RowIndex >= 0 && e.ColumnIndex == colGruppe.Index)
            {
                DataGridViewRow row = dgv.Rows[e.RowIndex];
                // The axle count comes from the vehicle row linked to the bound calculation row.
                // Example: a 5-axle vehicle falls through case 4 and shows "4+-Achser". Counts
                // other than 2 to 5 leave both colour and value unchanged, yet FormattingApplied
                // is still set.
                switch (((AsDimDataSet.BerechnungFahrzeugRow)((DataRowView)row.DataBoundItem).Row).FahrzeugRow.Anzahl_achsen)
                {
                    case 2:
                        // Setting the row's DefaultCellStyle colours every cell of that row, not
                        // only the group cell.
                        row.DefaultCellStyle.BackColor = colorGruppe2Achser;
                        e.Value = "2-Achser";
                        break;
                    case 3:
                        row.DefaultCellStyle.BackColor = colorGruppe3Achser;
                        e.Value = "3-Achser";
                        break;
                    case 4:
                    case 5:
                        row.DefaultCellStyle.BackColor = colorGruppe4Achser;
                        e.Value = "4+-Achser";
                        break;
                }
                // den normal ermittelten Inhalt überschreiben, da er formell falsch ist.
                e.FormattingApplied = true;
            }
        }

        internal const string PDFKeinGewaehr = "Der RENBEDOR übernimmt keine Haftung für die Korrektheit der Ergbnisse!";
        /// <summary>
        /// Fills the layer overview grid, writing each layer into grid row Schichtnummer - 1, so
        /// numbering starts at 1 and the grid must already have enough rows and six columns; a gap
        /// in numbering leaves that grid row untouched. Column 0 gets the name, 1 the thickness, 2
        /// the Bemessungstufe, 3 bitumen type and confidence, 4 the bitumen name and 5 an
        /// "S_min/ε6" pair. Advanced fills all six, Basic leaves column 4 alone, and any other mode
        /// writes nothing.
        /// </summary>
        internal static void SetOverviewStrukturDGV(DataGridView dgvOverviewSchichten, AsDimDataSet ds, AsDimDataSet.BerechnungRow berechnungRow)
        {
            int index;
            if (CurrentVersionMode == AsDimVersionMode.Advanced)
            { 
                // OrderBy only fixes the writing order; the target grid row comes from
                // Schichtnummer, not from the position in the sequence.
                foreach (var layer in berechnungRow.GetBerechnungSchichtRows().OrderBy(x => x.Schichtnummer))
                {
                    index = layer.Schichtnummer - 1;
                    dgvOverviewSchichten[0, index].Value = layer.Bezeichnung;
                    // Thickness is shown rounded to one decimal for layers 1 to 5; layer 6 and
                    // beyond get "-".
                    if (layer.Schichtnummer < 6)
                    {
                        dgvOverviewSchichten[1, index].Value = layer.Schichthoehe.ToString("F1");
                    }
                    else
                    {
                        dgvOverviewSchichten[1, index].Value = "-";
                    }
                    // Only the first three layers carry a Bemessungstufe; layer 3 also appends the
                    // GVO requirement and ε6, e.g. stage 3 with requirement 2 and ε6 100 reads
                    // "Stufe 3/E2 (ε6 = 100)", or "Stufe 3/-" when the requirement is null.
                    if (layer.Schichtnummer < 3)
                    {
                        dgvOverviewSchichten[2, index].Value = "Stufe " + layer.Bemessungstufe;
                    }
                    else if (layer.Schichtnummer == 3)
                    {
                        string text = "Stufe " + layer.Bemessungstufe;
                        if (layer.IsGVO_anforderungNull()) text += "/-";
                        else text += string.Format("/E{0} (ε6 = {1})", layer.GVO_anforderung, layer.Epsilon6);
                        dgvOverviewSchichten[2, index].Value = text;
                    }
                    else if (layer.Schichtnummer > 3)
                    {
                        dgvOverviewSchichten[2, index].Value = "-";
                    }
                    // For stage 1 or 3 the bitumen type comes from the layer's own Bitumenart, for
                    // stage 2 from the linked BitumenRow. Example: Bitumenart 2 with confidence 95
                    // gives "Polymermodifiziertes Bitumen/95 %"; a null confidence leaves the
                    // number blank. Any other stage leaves the cell empty here, whereas Basic
                    // writes "-".
                    if (layer.Schichtnummer < 4)
                    {
                        string text = "";
                        if (layer.Bemessungstufe == 1 || layer.Bemessungstufe == 3)
                        {
                            // A Bitumenart other than 1 or 2 leaves only the "/… %" suffix in the
                            // cell.
                            if (layer.Bitumenart == 1)
                            {
                                text = "Straßenbaubitumen";
                            }
                            else if (layer.Bitumenart == 2)
                            {
                                text = "Polymermodifiziertes Bitumen";
                            }
                            text += string.Format("/{0} %", layer.IsVertrauensniveau_bitumenNull() ? "" : layer.Vertrauensniveau_bitumen.ToString());
                        }
                        else if (layer.Bemessungstufe == 2)
                        {
                            // Without a linked bitumen row, stage 2 shows "-" alone, with no
                            // confidence suffix.
                            if (layer.BitumenRow != null)
                            {
                                string artText = "Straßenbaubitumen";
                                if (layer.BitumenRow.Bitumenart == 2)
                                {
                                    artText = "Polymermodifiziertes Bitumen";
                                }
                                text += string.Format("{0}/{1} %", artText, layer.IsVertrauensniveau_bitumenNull() ? "" : layer.Vertrauensniveau_bitumen.ToString());
                            }
                            else
                            {
                                text = "-";
                            }
                        }
                        dgvOverviewSchichten[3, index].Value = text;
                    }
                    else
                    {
                        dgvOverviewSchichten[3, index].Value = "-";
                    }
                    // The bitumen name is shown only for stage 2 with a linked bitumen row; every
                    // other case gets "-".
                    if (layer.Schichtnummer < 4)
                    {
                        string text = "";
                        if (layer.Bemessungstufe == 2)
                        {
                            if (layer.BitumenRow != null)
                            {
                                text += string.Format("{0}", layer.BitumenRow.Bezeichnung);
                            }
                            else
                            {
                                text = "-";
                            }
                        }
                        else
                        {
                            text = "-";
                        }
                        dgvOverviewSchichten[4, index].Value = text;
                    }
                    else
                    {
                        dgvOverviewSchichten[4, index].Value = "-";
                    }
                    // Column 5 pairs S_min (stage 3 only, no decimals) with ε6 (layer 3 only).
                    // Example: stage 3, S_min 4500.4 on layer 2 gives "4500/-".
                    if (layer.Schichtnummer < 4)
                    {
                        string text = "";
                        if (layer.Bemessungstufe == 3)
                        {
                            if (!layer.IsS_minNull())
                            {
                                text += string.Format("{0:F0}", layer.S_min);
                            }
                            else
                            {
                                text = "-";
                            }
                        }
                        else
                        {
                            text = "-";
                        }
                        // Here ε6 is shown only when no GVO requirement is set; with a
                        // requirement, ε6 already appears in column 2 and this cell ends in "/-".
                        // Example: layer 3, stage 1, requirement null, ε6 120 gives "-/120".
                        if (layer.Schichtnummer == 3)
                        {
                            if (layer.IsGVO_anforderungNull())
                            {
                                if (!layer.IsEpsilon6Null())
                                {
                                    text += string.Format("/{0:F0}", layer.Epsilon6);
                                }
                                else
                                {
                                    text += "/-";
                                }
                            }
                            else
                            {
                                text += "/-";
                            }
                        }
                        else
                        {
                            text += "/-";
                        }
                        dgvOverviewSchichten[5, index].Value = text;
                    }
                    else
                    {
                        dgvOverviewSchichten[5, index].Value = "-/-";
                    }
                }
            }
            else if (CurrentVersionMode == AsDimVersionMode.Basic) // Basic
            {
                foreach (AsDimDataSet.BerechnungSchichtRow layer in berechnungRow.GetBerechnungSchichtRows().OrderBy(x => x.Schichtnummer))
                {
                    index = layer.Schichtnummer - 1;
                    dgvOverviewSchichten[0, index].Value = layer.Bezeichnung;
                    if (layer.Schichtnummer < 6)
                    {
                        dgvOverviewSchichten[1, index].Value = layer.Schichthoehe.ToString("F1");
                    }
                    else
                    {
                        dgvOverviewSchichten[1, index].Value = "-";
                    }
                    // Basic names the stage in words: 1 is "Modellasphalt", 3 "GVO-Prüfungen", any
                    // other stage "-".
                    if (layer.Schichtnummer < 4)
                    {
                        string text = "-";
                        switch (layer.Bemessungstufe)
                        {
                            case 1:
                                text = "Modellasphalt";
                                break;
                            case 3:
                                text = "GVO-Prüfungen";
                                break;
                            default:
                                break;
                        }
                        dgvOverviewSchichten[2, index].Value = text;
                    }
                    else if (layer.Schichtnummer > 3)
                    {
                        dgvOverviewSchichten[2, index].Value = "-";
                    }
                    if (layer.Schichtnummer < 4)
                    {
                        // Same bitumen text as Advanced, but it starts from "-", so a stage
                        // outside 1 to 3 shows "-" instead of an empty cell.
                        string text = "-";
                        if (layer.Bemessungstufe == 1 || layer.Bemessungstufe == 3)
                        {
                            if (layer.Bitumenart == 1)
                            {
                                text = "Straßenbaubitumen";
                            }
                            else if (layer.Bitumenart == 2)
                            {
                                text = "Polymermodifiziertes Bitumen";
                            }
                            text += string.Format("/{0} %", layer.IsVertrauensniveau_bitumenNull() ? "" : layer.Vertrauensniveau_bitumen.ToString());
                        }
                        else if (layer.Bemessungstufe == 2)
                        {
                            if (layer.BitumenRow != null)
                            {
                                string artText = "Straßenbaubitumen";
                                if (layer.BitumenRow.Bitumenart == 2)
                                {
                                    artText = "Polymermodifiziertes Bitumen";
                                }
                                text += string.Format("{0}/{1} %", artText, layer.IsVertrauensniveau_bitumenNull() ? "" : layer.Vertrauensniveau_bitumen.ToString());
                            }
                            else
                            {
                                text = "-";
                            }
                        }
                        dgvOverviewSchichten[3, index].Value = text;
                    }
                    else
                    {
                        dgvOverviewSchichten[3, index].Value = "-";
                    }
                    if (layer.Schichtnummer < 4)
                    {
                        string text = "";
                        if (layer.Bemessungstufe == 3)
                        {
                            if (!layer.IsS_minNull())
                            {
                                text += string.Format("{0:F0}", layer.S_min);
                            }
                            else
                            {
                                text = "-";
                            }
                        }
                        else
                        {
                            text = "-";
                        }
                        // Unlike Advanced, Basic shows ε6 for layer 3 whenever it is set,
                        // regardless of the GVO requirement.
                        if (layer.Schichtnummer == 3)
                        {
                            if (!layer.IsEpsilon6Null())
                            {
                                text += string.Format("/{0:F0}", layer.Epsilon6);
                            }
                            else
                            {
                                text += "/-";
                            }
                        }
                        else
                        {
                            text += "/-";
                        }
                        dgvOverviewSchichten[5, index].Value = text;
                    }
                    else
                    {
                        dgvOverviewSchichten[5, index].Value = "-/-";
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the brush lists of the layer diagram, disposing the previous brushes first.
        /// LstUKlassenSchichtBrushes gets three textures (index 0 for U1, 1 for U2, 2 for U3/U4)
        /// and must be filled before LstSchichtBrushes, whose five entries follow layer order.
        /// zementstabilisiert only changes slot 3: a vertical hatch when true, otherwise the same
        /// brush object as U-class slot 0.
        /// </summary>
        internal static void SetupOberbauSchichten(OberbauSchichten ob, bool zementstabilisiert)
        {
            foreach (Brush b in ob.LstUKlassenSchichtBrushes)
                b.Dispose();
            ob.LstUKlassenSchichtBrushes.Clear();
            ob.LstUKlassenSchichtBrushes.Add(new TextureBrush(Properties.Resources.UngebObereTragschichtU1, System.Drawing.Drawing2D.WrapMode.Tile));
            ob.LstUKlassenSchichtBrushes.Add(new TextureBrush(Properties.Resources.UngebObereTragschichtU2, System.Drawing.Drawing2D.WrapMode.Tile));
            ob.LstUKlassenSchichtBrushes.Add(new TextureBrush(Properties.Resources.UngebObereTragschichtU3U4, System.Drawing.Drawing2D.WrapMode.Tile));

            foreach (Brush b in ob.LstSchichtBrushes)
                b.Dispose();
            ob.LstSchichtBrushes.Clear();
            if (zementstabilisiert) //zementstabilisiert
            {
                ob.LstSchichtBrushes.Add(new HatchBrush(HatchStyle.Percent25, Color.DarkGray, Color.White));
                ob.LstSchichtBrushes.Add(new HatchBrush(HatchStyle.Percent10, Color.Black, Color.White));
                ob.LstSchichtBrushes.Add(new TextureBrush(Properties.Resources.Tragschicht, System.Drawing.Drawing2D.WrapMode.Tile));
                ob.LstSchichtBrushes.Add(new HatchBrush(HatchStyle.Vertical, Color.Black, Color.White));
                ob.LstSchichtBrushes.Add(new TextureBrush(Properties.Resources.UngebUntereTS, System.Drawing.Drawing2D.WrapMode.Tile));
            }
            else
            {
                ob.LstSchichtBrushes.Add(new HatchBrush(HatchStyle.Percent25, Color.DarkGray, Color.White));
                ob.LstSchichtBrushes.Add(new HatchBrush(HatchStyle.Percent10, Color.Black, Color.White));
                ob.LstSchichtBrushes.Add(new TextureBrush(Properties.Resources.Tragschicht, System.Drawing.Drawing2D.WrapMode.Tile));
                // Shared instance, not a copy: both lists now hold this brush, and
                // SetupOberbauUSchicht later points slot 3 at another U-class brush.
                ob.LstSchichtBrushes.Add(ob.LstUKlassenSchichtBrushes[0]);
                ob.LstSchichtBrushes.Add(new TextureBrush(Properties.Resources.UngebUntereTS, System.Drawing.Drawing2D.WrapMode.Tile));
            }
            // Brush for the ground below the layers, replaced on each call.
            ob.BrushUntergrund = new HatchBrush(HatchStyle.Percent50, Color.LightGray, Color.White);
        }
        internal static string GetVersion(int versionCount)
        {
            Version version;
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                version = ApplicationDeployment.CurrentDeployment.CurrentVersion;
            }
            else
            {
                version = Assembly.GetExecutingAssembly().GetName().Version;
            }
            return version.ToString(versionCount);
        }
        /// <summary>
        /// Points diagram slot 3 at the texture for the given U-class: 1 uses U-class slot 0, 2
        /// slot 1, and 3 and 4 share slot 2; any other value throws. SetupOberbauSchichten must
        /// have run first so that slot 3 exists; nothing is disposed here.
        /// </summary>
        internal static void SetupOberbauUSchicht(OberbauSchichten ob, int uKlasse)
        {
            if (uKlasse == 1)
            {
                ob.LstSchichtBrushes[3] = ob.LstUKlassenSchichtBrushes[0];
            }
            else if (uKlasse == 2)
            {
                ob.LstSchichtBrushes[3] = ob.LstUKlassenSchichtBrushes[1];
            }
            else if (uKlasse == 3 || uKlasse == 4)
            {
                ob.LstSchichtBrushes[3] = ob.LstUKlassenSchichtBrushes[2];
            }
            else
                throw new ArgumentException("U-Klasse must be between 1 and 4");
        }
        /// <summary>
        /// Copies layer thicknesses in ascending Schichtnummer into the diagram and repaints;
        /// clearing first keeps repeated calls from appending.
        /// </summary>
        internal static void SetOberbauLayerHeights(OberbauSchichten ob, AsDimDataSet.BerechnungRow berechnungRow)
        {
            ob.LstSchichtDicke.Clear();
            ob.LstSchichtDicke.AddRange(berechnungRow.GetBerechnungSchichtRows().OrderBy(x => x.Schichtnummer).Select(x => x.Schichthoehe));
            ob.Refresh();
        }
        /// <summary>
        /// Same pattern for the layer labels, in the same order as the heights.
        /// </summary>
        internal static void SetOberbauSchichtBezeichnung(OberbauSchichten ob, AsDimDataSet.BerechnungRow berechnungRow)
        {
            ob.LstSchichtBeschreibung.Clear();
            ob.LstSchichtBeschreibung.AddRange(berechnungRow.GetBerechnungSchichtRows().OrderBy(x => x.Schichtnummer).Select(x => x.Bezeichnung));
            ob.Refresh();
        }

        internal static Icon GetSoftwareIcon()
        {
            return Properties.Resources.AsDimIcon;
        }
        /// <summary>
        /// Attached to LocalizationKeys.LocalizeString in Program.Main, giving German captions for
        /// the Yes, No and Cancel buttons of DotNetBar message boxes. Other keys leave Handled
        /// unset, so the library keeps its own text.
        /// </summary>
        internal static void LocalizeString(object sender, LocalizeEventArgs e)
        {
            if (e.Key == LocalizationKeys.MessageBoxYesButton)
            {
                e.LocalizedValue = "Ja";
                e.Handled = true;
            }
            else if (e.Key == LocalizationKeys.MessageBoxNoButton)
            {
                e.LocalizedValue = "Nein";
                e.Handled = true;
            }
            else if (e.Key == LocalizationKeys.MessageBoxCancelButton)
            {
                e.LocalizedValue = "Abbrechen";
                e.Handled = true;
            }
        }

        internal static string AssemblyDirectory
        {
            get
            {
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        /// <summary>
        /// Normal distribution with mean mu and standard deviation sigma: the density when cumulate
        /// is false, otherwise the cumulative probability P(X ≤ x). Example: x = mu, sigma = 1
        /// gives density 1/√(2π) ≈ 0.399 and a cumulative value of about 0.5. sigma must be
        /// nonzero; doubles do not throw, so zero yields a non-finite result.
        /// </summary>
        internal static double Normalverteilung(double x, double mu, double sigma, bool cumulate)
        {
            double prob = 0;
            if (!cumulate)
            {
                prob = 1 / (sigma * Math.Sqrt(2 * Math.PI)) * Math.Exp(-0.5 * ((x - mu) / sigma) * ((x - mu) / sigma));
            }
            else
            {
                // Dividing by σ√2 follows from Φ(x) = ½(1 + erf((x − μ)/(σ√2))).
                double z = (x - mu) / Math.Sqrt(2 * (sigma * sigma));
                prob = 0.5 * (1 + ErrorFunction(z));
            }
            return prob;
        }

        /// <summary>
        /// Approximates erf by a fitted polynomial in t = 1/(1 + |z|/2) placed inside an
        /// exponential, working on |z| only; erf is odd, so the sign of z is applied at the end.
        /// For large |z| the exponential vanishes and the result tends to ±1.
        /// </summary>
        private static double ErrorFunction(double z)
        {
            double t = 1.0 / (1.0 + 0.5 * Math.Abs(z));
            // use Horner's method
            double ans = 1 - t * Math.Exp(-z * z - 1.26551223 +
                                            t * (1.00002368 +
                                            t * (0.37409196 +
                                            t * (0.09678418 +
                                            t * (-0.18628806 +
                                            t * (0.27886807 +
                                            t * (-1.13520398 +
                                            t * (1.48851587 +
                                            t * (-0.82215223 +
                                            t * (0.17087277))))))))));
            if (z >= 0) return ans;
            else return -ans;
        }

        /// <summary>
        /// Applies a ProgressChangedEventArgs report to the wait dialog. With topAndBottom,
        /// UserState must be a ProgressReporter naming the bar, text and percentage; any other
        /// state is ignored. Without it, only the top bar is driven, from e.ProgressPercentage and
        /// the text of UserState. In both modes a percentage of -1 switches the bar to marquee, any
        /// other value to a standard bar showing that value.
        /// </summary>
        internal static void SetWaitdialogProgress(ProgressChangedEventArgs e, WaitDialog waitDialog, bool topAndBottom)
        {
            if (topAndBottom)
            {
                // insb. zur kunftssicheren Darstellung beider Progessbars
                if (e.UserState != null && e.UserState is ProgressReporter)
                {
                    var progressReporter = (ProgressReporter)e.UserState;
                    switch (progressReporter.SelectedProgressBar)
                    {
                        case ProgressReporter.ProgressBarSelection.TopProgressBar:
                            waitDialog.SetTopProgressBarText(progressReporter.CurrentProgressText);
                            // -1 marks progress of unknown length; the bar goes to marquee and its
                            // previous value is left as it was.
                            if (progressReporter.CurrentProgressPercentage == -1)
                            {
                                waitDialog.TopProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
                            }
                            else
                            {
                                waitDialog.TopProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
                                waitDialog.SetTopProgressBarValue(progressReporter.CurrentProgressPercentage);
                            }
                            break;
                        case ProgressReporter.ProgressBarSelection.BottomProgressBar:
                            waitDialog.SetBottomProgressBarText(progressReporter.CurrentProgressText);
                            if (progressReporter.CurrentProgressPercentage == -1)
                            {
                                waitDialog.BottomProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
                            }
                            else
                            {
                                waitDialog.BottomProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
                                waitDialog.SetBottomProgressBarValue(progressReporter.CurrentProgressPercentage);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // insb. für Fortschrittszaigerupdates unter Verwendung einer Progressbar
                if (e.ProgressPercentage != -1)
                {
                    // The type is only switched when needed, e.g. after an earlier -1 report left
                    // the bar in marquee.
                    if (waitDialog.TopProgressBar.ProgressType != DevComponents.DotNetBar.eProgressItemType.Standard)
                    {
                        waitDialog.TopProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
                    }

                    waitDialog.SetTopProgressBarValue(e.ProgressPercentage);
                }
                else
                {
                    waitDialog.TopProgressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
                }
                if (e.UserState != null)
                {
                    // Any object is accepted; its ToString becomes the bar text.
                    waitDialog.SetTopProgressBarText(e.UserState.ToString());
                }
                // hier wird also nix gesetzt, d.h. die BottomProgressBar ist immer im Status quo, wenn man nur die TopProgressBar verwendet und umgekehrt.
            }
        }

        /// <summary>
        /// Copies a row's values into a new row of newRowtable, matching columns by name. Both
        /// tables must have the same TableName, and newRowtable must have exactly one primary-key
        /// column holding long values, since Single and Field&lt;long&gt; throw otherwise. Columns
        /// missing from the source keep the new row's defaults; a column present in both with
        /// different types throws.
        /// </summary>
        internal static DataRow CloneDataRow(DataRow originalRow, DataTable newRowtable, bool addToDataTable, bool autoIDs)
        {
            if (!originalRow.Table.TableName.Equals(newRowtable.TableName))
            {
                throw new Exception(string.Format("The names of the tables are different!\r\nFirst table: \"{0}\"\r\nSecond table: \"{1}\"", originalRow.Table.TableName, newRowtable.TableName));
            }

            DataRow newRow = newRowtable.NewRow();

            bool tableAutoIncrement = newRowtable.PrimaryKey.Single().AutoIncrement;
            if (!autoIDs)
            {
                // This changes the target table's key column itself; it is set back below, so that
                // later NewRow calls on that table generate keys again.
                newRowtable.PrimaryKey.Single().AutoIncrement = false;
            }
            // Net effect: a generated key is kept only when the key column auto-increments and
            // autoIDs is true; in every other case the key copied from the source stays.
            bool autoIncrement = newRowtable.PrimaryKey.Single().AutoIncrement & autoIDs;
            newRowtable.PrimaryKey.Single().AutoIncrement = tableAutoIncrement;
            long IDValue = -1;
            if (autoIncrement)
            {
                // NewRow has already filled the key column with the next generated value; it is
                // saved here because the column loop overwrites it with the source row's key.
                IDValue = newRow.Field<long>(newRowtable.PrimaryKey.Single());
            }

            foreach (DataColumn newRowColumn in newRowtable.Columns)
            {
                // IndexOf returns -1 when the source table lacks the column, so such columns are
                // skipped rather than failing.
                int originalRowColumnIndex = originalRow.Table.Columns.IndexOf(newRowColumn.ColumnName);
                if (-1 != originalRowColumnIndex)
                {
                    if (originalRow.Table.Columns[originalRowColumnIndex].DataType.Equals(newRowColumn.DataType))
                    {
                        newRow[newRowColumn] = originalRow[originalRowColumnIndex];
                    }
                    else
                    {
                        throw new Exception(string.Format("The datatypes of column {0} are not the same: In table \"{1}\" the type is {2}, in table \"{3}\" the type is {4}!",
                                newRowColumn.ColumnName, originalRow.Table.TableName, originalRow.Table.Columns[originalRowColumnIndex].DataType, newRowtable.TableName, newRowColumn.DataType));
                    }
                }
            }

            // Restores the generated key. Example: the source row has ID 3 and NewRow produced 7;
            // the loop writes 3, and this step writes 7 back. With autoIDs false the copy keeps 3.
            if (autoIncrement)
            {
                newRow[newRowtable.PrimaryKey.Single()] = IDValue;
            }

            if (addToDataTable)
            {
                // Rows.Add enforces the table's constraints, so a copied key already present in
                // the table raises a ConstraintException.
                newRowtable.Rows.Add(newRow);
            }

            return newRow;
        }
        /// <summary>
        /// Licensee name; stays "Unbekannt" unless Program.Main sets it from a valid licence.
        /// </summary>
        internal static string PDFLizenznehmer = "Unbekannt";
    }
}
