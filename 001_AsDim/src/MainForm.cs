using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AsDim.Berechnung;
using AsDim.Einstellungen;

namespace AsDim
{
    /// <summary>
    /// Main window: lists the saved calculations and opens the calculation form (new, edit, copy) and
    /// the settings; the list is read again after a dialog ends with OK.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();

            // The database named by the AsDimConnectionString setting, created on first start.
            Utils.AsDimConnString = AsDimDataSet.PrepareDatabase();
            Utils.colorGruppe2Achser = Color.FromArgb(226, 239, 218);
            Utils.colorGruppe3Achser = Color.FromArgb(221, 235, 247);
            Utils.colorGruppe4Achser = Color.FromArgb(252, 228, 214);

            tempzoneTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            rvsVersionTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            berechnungTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            fahrzeugTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            fahrzeugAchseTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            fahrzeugGesamtgewichtTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;

            Icon = Utils.GetSoftwareIcon();
            Text = Utils.SoftwareName + " - " + Utils.RVSVersion;

            LoadData();
        }

        private void LoadData()
        {
            // Emptied first and filled parents before children, so no relation blocks a refill.
            ds.Clear();
            tempzoneTableAdapter.Fill(ds.Tempzone);
            rvsVersionTableAdapter.Fill(ds.RVSVersion);
            berechnungTableAdapter.Fill(ds.Berechnung);
            fahrzeugTableAdapter.Fill(ds.Fahrzeug);
            fahrzeugAchseTableAdapter.Fill(ds.FahrzeugAchse);
            fahrzeugGesamtgewichtTableAdapter.Fill(ds.FahrzeugGesamtgewicht);
            // Read again with the list: Clear detaches the row a new calculation is stamped with.
            Utils.CurrentRVSVersionDataRow = ds.RVSVersion.Single(x => x.Bezeichnung == Utils.RVSVersion);
        }

        private void dgvBerechnung_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == colTempzone.Index)
            {
                AsDimDataSet.BerechnungRow row = (AsDimDataSet.BerechnungRow)((DataRowView)dgvBerechnung.Rows[e.RowIndex].DataBoundItem).Row;
                e.Value = row.TempzoneRow == null ? "-" : row.TempzoneRow.Bezeichnung;
                e.FormattingApplied = true;
            }
        }

        private long? SelectedID()
        {
            DataRowView rowView = (DataRowView)berechnungBindingSource.Current;
            return rowView == null ? (long?)null : ((AsDimDataSet.BerechnungRow)rowView.Row).ID_berechnung;
        }

        private void OpenBerechnung(long id, bool copyRow)
        {
            using (var form = new AddEditBerechnung(id, copyRow))
            {
                if (form.ShowDialog(this) == DialogResult.OK) LoadData();
            }
        }

        private void btnNeu_Click(object sender, EventArgs e)
        {
            OpenBerechnung(-1, false);
        }

        private void btnBearbeiten_Click(object sender, EventArgs e)
        {
            long? id = SelectedID();
            if (id.HasValue) OpenBerechnung(id.Value, false);
        }

        private void btnKopieren_Click(object sender, EventArgs e)
        {
            long? id = SelectedID();
            if (id.HasValue) OpenBerechnung(id.Value, true);
        }

        private void btnEinstellungen_Click(object sender, EventArgs e)
        {
            using (var form = new SettingsForm(ds))
            {
                form.ShowDialog(this);
            }
            // The settings save their changes themselves; what they left unsaved is read again.
            LoadData();
        }
    }
}
