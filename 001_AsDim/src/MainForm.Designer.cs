namespace AsDim
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new AsDim.AsDimDataSet();
            this.berechnungBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tempzoneTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempzoneTableAdapter();
            this.rvsVersionTableAdapter = new AsDim.AsDimDataSetTableAdapters.RVSVersionTableAdapter();
            this.berechnungTableAdapter = new AsDim.AsDimDataSetTableAdapters.BerechnungTableAdapter();
            this.fahrzeugTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugTableAdapter();
            this.fahrzeugAchseTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugAchseTableAdapter();
            this.fahrzeugGesamtgewichtTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugGesamtgewichtTableAdapter();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNeu = new DevComponents.DotNetBar.ButtonX();
            this.btnBearbeiten = new DevComponents.DotNetBar.ButtonX();
            this.btnKopieren = new DevComponents.DotNetBar.ButtonX();
            this.btnEinstellungen = new DevComponents.DotNetBar.ButtonX();
            this.dgvBerechnung = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnmerkung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTempzone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJDTLV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNErwartet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNZulaessig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLebensdauer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.berechnungBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBerechnung)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ds
            // 
            this.ds.DataSetName = "AsDimDataSet";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // berechnungBindingSource
            // 
            this.berechnungBindingSource.DataMember = "Berechnung";
            this.berechnungBindingSource.DataSource = this.ds;
            // 
            // adapters
            // 
            this.tempzoneTableAdapter.ClearBeforeFill = true;
            this.rvsVersionTableAdapter.ClearBeforeFill = true;
            this.berechnungTableAdapter.ClearBeforeFill = true;
            this.fahrzeugTableAdapter.ClearBeforeFill = true;
            this.fahrzeugAchseTableAdapter.ClearBeforeFill = true;
            this.fahrzeugGesamtgewichtTableAdapter.ClearBeforeFill = true;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnNeu);
            this.pnlButtons.Controls.Add(this.btnBearbeiten);
            this.pnlButtons.Controls.Add(this.btnKopieren);
            this.pnlButtons.Controls.Add(this.btnEinstellungen);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new System.Windows.Forms.Padding(6);
            this.pnlButtons.Size = new System.Drawing.Size(1008, 42);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnNeu
            // 
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new System.Drawing.Size(110, 23);
            this.btnNeu.TabIndex = 0;
            this.btnNeu.Text = "Neu";
            this.btnNeu.Click += new System.EventHandler(this.btnNeu_Click);
            // 
            // btnBearbeiten
            // 
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new System.Drawing.Size(110, 23);
            this.btnBearbeiten.TabIndex = 1;
            this.btnBearbeiten.Text = "Bearbeiten";
            this.btnBearbeiten.Click += new System.EventHandler(this.btnBearbeiten_Click);
            // 
            // btnKopieren
            // 
            this.btnKopieren.Name = "btnKopieren";
            this.btnKopieren.Size = new System.Drawing.Size(110, 23);
            this.btnKopieren.TabIndex = 2;
            this.btnKopieren.Text = "Kopieren";
            this.btnKopieren.Click += new System.EventHandler(this.btnKopieren_Click);
            // 
            // btnEinstellungen
            // 
            this.btnEinstellungen.Name = "btnEinstellungen";
            this.btnEinstellungen.Size = new System.Drawing.Size(110, 23);
            this.btnEinstellungen.TabIndex = 3;
            this.btnEinstellungen.Text = "Einstellungen";
            this.btnEinstellungen.Click += new System.EventHandler(this.btnEinstellungen_Click);
            // 
            // dgvBerechnung
            // 
            this.dgvBerechnung.AllowUserToAddRows = false;
            this.dgvBerechnung.AllowUserToDeleteRows = false;
            this.dgvBerechnung.AutoGenerateColumns = false;
            this.dgvBerechnung.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID, this.colDatum, this.colAnmerkung, this.colTempzone, this.colJDTLV, this.colNErwartet, this.colNZulaessig, this.colLebensdauer});
            this.dgvBerechnung.DataSource = this.berechnungBindingSource;
            this.dgvBerechnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBerechnung.MultiSelect = false;
            this.dgvBerechnung.Name = "dgvBerechnung";
            this.dgvBerechnung.ReadOnly = true;
            this.dgvBerechnung.RowHeadersVisible = false;
            this.dgvBerechnung.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBerechnung.TabIndex = 1;
            this.dgvBerechnung.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvBerechnung_CellFormatting);
            // 
            // columns
            // 
            this.colID.DataPropertyName = "ID_berechnung";
            this.colID.HeaderText = "Nr.";
            this.colID.Width = 50;
            this.colDatum.DataPropertyName = "Datum";
            this.colDatum.DefaultCellStyle.Format = "g";
            this.colDatum.HeaderText = "Datum";
            this.colDatum.Width = 120;
            this.colAnmerkung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAnmerkung.DataPropertyName = "Anmerkung";
            this.colAnmerkung.HeaderText = "Anmerkung";
            this.colTempzone.HeaderText = "Temperaturzone";
            this.colTempzone.Width = 150;
            this.colJDTLV.DataPropertyName = "JDTLV";
            this.colJDTLV.HeaderText = "JDTLV";
            this.colJDTLV.Width = 70;
            this.colNErwartet.DataPropertyName = "N_erwartet";
            this.colNErwartet.DefaultCellStyle.Format = "N0";
            this.colNErwartet.HeaderText = "N erwartet";
            this.colNErwartet.Width = 110;
            this.colNZulaessig.DataPropertyName = "N_zulaessig";
            this.colNZulaessig.DefaultCellStyle.Format = "N0";
            this.colNZulaessig.HeaderText = "N zulässig";
            this.colNZulaessig.Width = 110;
            this.colLebensdauer.DataPropertyName = "TechnischeLebensdauer";
            this.colLebensdauer.DefaultCellStyle.Format = "F1";
            this.colLebensdauer.HeaderText = "Techn. Lebensdauer [Jahre]";
            this.colLebensdauer.Width = 110;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1008, 600);
            this.Controls.Add(this.dgvBerechnung);
            this.Controls.Add(this.pnlButtons);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.berechnungBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBerechnung)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AsDim.AsDimDataSet ds;
        private System.Windows.Forms.BindingSource berechnungBindingSource;
        private AsDim.AsDimDataSetTableAdapters.TempzoneTableAdapter tempzoneTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.RVSVersionTableAdapter rvsVersionTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.BerechnungTableAdapter berechnungTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugTableAdapter fahrzeugTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugAchseTableAdapter fahrzeugAchseTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugGesamtgewichtTableAdapter fahrzeugGesamtgewichtTableAdapter;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private DevComponents.DotNetBar.ButtonX btnNeu;
        private DevComponents.DotNetBar.ButtonX btnBearbeiten;
        private DevComponents.DotNetBar.ButtonX btnKopieren;
        private DevComponents.DotNetBar.ButtonX btnEinstellungen;
        private System.Windows.Forms.DataGridView dgvBerechnung;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnmerkung;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTempzone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJDTLV;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNErwartet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNZulaessig;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLebensdauer;
    }
}
