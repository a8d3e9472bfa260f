/*
 * Shows every vehicle of a caller-supplied data set in a read-only, tinted master grid whose
 * expandable rows list each vehicle's axles and gross-weight classes, and opens the dialogs for
 * vehicles, temperature zones and parameters. The constructor rebinds the grid to the shared data
 * set and hooks the grid events. The styling and rendering handlers read a vehicle's axle rows
 * through its data row on every paint. The weight-distribution command recomputes all vehicles in
 * memory, saves the data set through the table adapter manager and then reloads the axle and
 * gross-weight tables from the database.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using AsDim.Einstellungen;

namespace AsDim.Einstellungen
{
    public partial class SettingsForm : RibbonForm
    {
        /// <summary>
        /// Shared data set from the caller; the grid, dialogs and save logic all work on this
        /// instance.
        /// </summary>
        AsDimDataSet ds;

        public SettingsForm(AsDimDataSet _ds)
        {
            InitializeComponent();

            // The adapters must point at the application database before the Fill and UpdateAll
            // calls made by the weight-distribution command.
            fahrzeugTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            fahrzeugAchseTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            fahrzeugGesamtgewichtTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;

            ds = _ds;
            // Replaces the designer's own data set as the binding source, so the grid shows and
            // edits the caller's tables.
            fahrzeugBindingSource.DataSource = ds;

            Icon = Utils.GetSoftwareIcon();
            Text = Utils.SoftwareName + " - Einstellungen";

            SetupFahrzeugSuperGrid();
        }

        /// <summary>
        /// Both DataBindingStart handlers run for every child table: one drops a table, the other
        /// lays out the two tables it knows.
        /// </summary>
        private void SetupFahrzeugSuperGrid()
        {
            sgFahrzeug.DataBindingStart += sgFahrzeug_DataBindingStart;
            sgFahrzeug.DataBindingStart += sgFahrzeug_SetupChildPanel;
            sgFahrzeug.GetRowStyle += sgFahrzeug_GetRowStyle;
            sgFahrzeug.GetCellStyle += sgFahrzeug_GetCellStyle;
            sgFahrzeug.PreRenderCell += sgFahrzeug_PreRenderCell;
            sgFahrzeug.KeyUp += sgFahrzeug_KeyUp;
            sgFahrzeug.BeforeExpand += sgFahrzeug_BeforeExpand;
        }

        /// <summary>
        /// The axle and weight class panels under a vehicle show only their value columns; several
        /// weight classes can be selected for copying.
        /// </summary>
        private void sgFahrzeug_SetupChildPanel(object sender, GridDataBindingStartEventArgs e)
        {
            // Entries come in pairs of data column name and header text, for example "Nummer" is
            // shown under "Achse".
            string[] columns;
            if (e.TableName == ds.FahrzeugAchse.TableName)
                columns = new[] { "Nummer", "Achse", "a", "a", "b", "b", "Achspos_min", "Achspos. min.", "Achspos_max", "Achspos. max." };
            else if (e.TableName == ds.FahrzeugGesamtgewicht.TableName)
                columns = new[] { "Gesamtgewicht", "Gesamtgewicht [kN]", "q", "q", "Last1", "Last Achse 1", "Last2", "Last Achse 2",
                    "Last3", "Last Achse 3", "Last4", "Last Achse 4", "Last5", "Last Achse 5" };
            else
                return;
            e.GridPanel.AutoGenerateColumns = false;
            e.GridPanel.MultiSelect = true;
            // Steps by two so that columns[i] is the bound field and columns[i + 1] its header.
            for (int i = 0; i < columns.Length; i += 2)
                e.GridPanel.Columns.Add(new GridColumn() { Name = columns[i], DataPropertyName = columns[i], HeaderText = columns[i + 1] });
        }

        private void sgFahrzeug_DataBindingStart(object sender, GridDataBindingStartEventArgs e)
        {
            // Cancelling keeps calculation-related vehicle rows from appearing as a child panel
            // under a vehicle.
            if (e.TableName == ds.BerechnungFahrzeug.TableName)
                e.Cancel = true;
        }

        private void sgFahrzeug_GetRowStyle(object sender, GridGetRowStyleEventArgs e)
        {
            // Only top-level vehicle rows are tinted; child rows and group rows keep their own
            // style.
            if (e.GridPanel == sgFahrzeug.PrimaryGrid && e.GridRow is GridRow)
            {
                if (e.StyleType == StyleType.Default || e.StyleType == StyleType.MouseOver)
                {
                    AsDimDataSet.FahrzeugRow _row = (((GridRow)e.GridRow).DataItem as DataRowView).Row as AsDimDataSet.FahrzeugRow;

                    // The tint follows the number of related axle rows: 2 and 3 axles each get a
                    // colour, 4 and 5 share one, and any other count keeps the default background.
                    switch (_row.GetFahrzeugAchseRows().Length)
                    {
                        case 2:
                            e.Style.Background.Color1 = Utils.colorGruppe2Achser;
                            break;
                        case 3:
                            e.Style.Background.Color1 = Utils.colorGruppe3Achser;
                            break;
                        case 4:
                        case 5:
                            e.Style.Background.Color1 = Utils.colorGruppe4Achser;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void sgFahrzeug_GetCellStyle(object sender, GridGetCellStyleEventArgs e)
        {
            if (e.GridPanel == sgFahrzeug.PrimaryGrid)
            {
                // The primary grid is read-only, so its cells are styled through the read-only
                // style types, and the same axle-count tint as the row is applied.
                if (e.StyleType == StyleType.ReadOnly || e.StyleType == StyleType.ReadOnlyMouseOver)
                {
                    AsDimDataSet.FahrzeugRow _row = ((e.GridCell.GridRow.DataItem as DataRowView).Row as AsDimDataSet.FahrzeugRow);

                    switch (_row.GetFahrzeugAchseRows().Length)
                    {
                        case 2:
                            e.Style.Background.Color1 = Utils.colorGruppe2Achser;
                            break;
                        case 3:
                            e.Style.Background.Color1 = Utils.colorGruppe3Achser;
                            break;
                        case 4:
                        case 5:
                            e.Style.Background.Color1 = Utils.colorGruppe4Achser;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void sgFahrzeug_PreRenderCell(object sender, GridPreRenderCellEventArgs e)
        {
            if (e.GridPanel == sgFahrzeug.PrimaryGrid)
            {
                // The column bound to ID_fahrzeug carries the header "Anzahl Achsen"; its content
                // is replaced by the count of axle rows, e.g. a vehicle with three axle rows shows
                // "3".
                if (e.GridCell.GridColumn.Name == ds.Fahrzeug.ID_fahrzeugColumn.ColumnName)
                {
                    if ((e.RenderParts & RenderParts.Content) == RenderParts.Content)
                    {
                        AsDimDataSet.FahrzeugRow _row = ((e.GridCell.GridRow.DataItem as DataRowView).Row as AsDimDataSet.FahrzeugRow);

                        string value = _row.GetFahrzeugAchseRows().Length.ToString();

                        var cellStyle = e.GridCell.GetEffectiveStyle();
                        TextRenderer.DrawText(e.Graphics, value, cellStyle.Font, e.Bounds, cellStyle.TextColor, TextFormatFlags.VerticalCenter);


                        // Cancelling stops the grid from drawing the stored ID over the text drawn
                        // here.
                        e.Cancel = true;
                    }
                }
            }
        }

        private void sgFahrzeug_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the selected weight-class rows of the single selected, expanded
            // vehicle, tab-separated, so they can be pasted into other programs.
            if ((e.KeyCode == Keys.C) && (e.Control == true))
            {
                if ((fahrzeugBindingSource.Count > 0) && (sgFahrzeug.PrimaryGrid.SelectedRowCount == 1))
                {
                    GridRow row_sel = (GridRow)sgFahrzeug.PrimaryGrid.GetSelectedRows().Single();

                    if (row_sel.Expanded) // only continoue if the row is expanded
                    {
                        // Looks up the child panel by the gross-weight table name; the axle panel
                        // under the same row is not copied.
                        GridPanel grid_child = row_sel.FindGridPanel(ds.FahrzeugGesamtgewicht.TableName);

                        if (grid_child.SelectedRowCount > 0)
                        {
                            grid_child.CopySelectedCellsToClipboard(true, false, '\t', false, true);
                        }
                    }
                }
            }
        }

        private void sgFahrzeug_BeforeExpand(object sender, GridBeforeExpandEventArgs e)
        {
            GridRow row = (GridRow)e.GridContainer;

            // always select the row if it's to be expanded
            if (!row.IsSelected)
            {
                sgFahrzeug.PrimaryGrid.ClearSelectedRows();
                row.IsSelected = true;
            }
        }

        private void btnFahrzeugAdd_Click(object sender, EventArgs e)
        {
            // -1 is passed by the add button; the edit button passes the current vehicle's ID
            // instead.
            AddEditFahrzeug(-1);
        }

        private void btnFahrzeugEdit_Click(object sender, EventArgs e)
        {
            DataRowView rowView = (DataRowView)fahrzeugBindingSource.Current;
            if (rowView != null)
            {
                AsDimDataSet.FahrzeugRow fahrzeugRow = (AsDimDataSet.FahrzeugRow)rowView.Row;
                AddEditFahrzeug((Int32)fahrzeugRow.ID_fahrzeug);
            }
        }

        private void btnFahrzeugDel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The dialog edits the shared data set directly; wrapping it in BeginDataUpdate and
        /// EndDataUpdate makes the grid rebind to its changes once the dialog closes.
        /// </summary>
        private void AddEditFahrzeug(Int32 id)
        {
            using (var form = new AsDim.Fahrzeug.AddEditFahrzeug(id, ds))
            {
                sgFahrzeug.PrimaryGrid.BeginDataUpdate();
                form.ShowDialog(this);
                sgFahrzeug.PrimaryGrid.EndDataUpdate();
            }
        }

        private void btnCalcQ_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            sgFahrzeug.PrimaryGrid.BeginDataUpdate();

            foreach (var fzg in ds.Fahrzeug)
            {
                // Every vehicle is recomputed with its own stored distribution parameters;
                // iiAbstandQ supplies the interval and its minimum is 1.
                AsDim.Fahrzeug.CalculationQ.CalcQ(
                    ds,
                    fzg,
                    fzg.g1, fzg.sigma1, fzg.mu1,
                    fzg.g2, fzg.sigma2, fzg.mu2,
                    iiAbstandQ.Value);
                // The axle loads are derived after CalcQ, using the vehicle's stored axle count.
                AsDim.Fahrzeug.CalculationQ.CalculateAchslast(fzg, fzg.Anzahl_achsen);
            }

            try
            {
                // Writes all pending inserts, updates and deletes of the three vehicle tables,
                // then the adapters, which clear before filling, reload axles and gross weights
                // from the database.
                tableAdapterManager.UpdateAll(ds);
                fahrzeugAchseTableAdapter.Fill(ds.FahrzeugAchse);
                fahrzeugGesamtgewichtTableAdapter.Fill(ds.FahrzeugGesamtgewicht);

                MessageBoxEx.Show(
                        "Die Gesamtgewichtsverteilung wurde für alle Fahrzeuge erfolgreich berechnet.",
                        Utils.SoftwareName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            catch (Exception _ex)
            {
                // A save error is only reported; execution continues so the grid update is closed
                // and the cursor restored.
                MessageBoxEx.Show(
                        "Fehler beim Speichern der Daten!\r\n" + _ex.Message,
                        Utils.SoftwareName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }

            sgFahrzeug.PrimaryGrid.EndDataUpdate();
            this.Cursor = Cursors.Default;
        }

        private void btnTempzone_Click(object sender, EventArgs e)
        {
            using (var form = new AsDim.Temperatur.AddEditTemp())
            {
                form.ShowDialog(this);
            }
        }

        private void btnParameters_Click(object sender, EventArgs e)
        {
            using (var form = new EditParameters(ds))
            {
                form.ShowDialog(this);
            }
        }

    }

}
