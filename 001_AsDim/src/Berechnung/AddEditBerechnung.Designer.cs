using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace AsDim.Berechnung
{
    partial class AddEditBerechnung
    {
        /// <summary>
        /// Creates the form's controls and components and lays them out plainly on the four tabs
        /// Verkehr, Klima, Struktur and Berechnung (overview). The fields are declared in
        /// AddEditBerechnung.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.tabPnlVerkehr = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemVerkehr = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPnlKlima = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemKlima = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPnlBerechnung = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemBerechnung = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPnlStruktur = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemStruktur = new DevComponents.DotNetBar.SuperTabItem();
            this.jDTLVIntegerInput = new DevComponents.Editors.IntegerInput();
            this.comboVerkehrAchsabstand = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.diVerkehrReifeninnendruck = new DevComponents.Editors.DoubleInput();
            this.ds = new AsDim.AsDimDataSet();
            this.fahrzeugTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugTableAdapter();
            this.pnlVerkehrFahrzeuge = new DevComponents.DotNetBar.PanelEx();
            this.konstantenTableAdapter = new AsDim.AsDimDataSetTableAdapters.KonstantenTableAdapter();
            this.fahrzeugAchseTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugAchseTableAdapter();
            this.tempzoneTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempzoneTableAdapter();
            this.tempzonePolygonPointTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempzonePolygonPointTableAdapter();
            this.tempzonePolygonTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempzonePolygonTableAdapter();
            this.flpKlimaModus = new System.Windows.Forms.FlowLayoutPanel();
            this.tbKlimaSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboKlimaModus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboKlimaBundesland = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboKlimaOrt = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboKlimaZoneDirekt = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.berechnungBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.berechnungTemperaturBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.berechnungTemperaturTableAdapter = new AsDim.AsDimDataSetTableAdapters.BerechnungTemperaturTableAdapter();
            this.tempzoneOrtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tempzoneOrtTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempzoneOrtTableAdapter();
            this.tempzoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tlpVerkehrLeft = new TalviNo.TableLayoutPanelFlickerFree();
            this.pnlVerkehrHeaderTop = new DevComponents.DotNetBar.PanelEx();
            this.comboVerkehrBemessungsstufe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.zuwachsrate_pDoubleInput = new DevComponents.Editors.DoubleInput();
            this.bemessungsperiode_nDoubleInput = new DevComponents.Editors.DoubleInput();
            this.faktor_SComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dgvFahrzeug = new TalviNo.ObratorDGV();
            this.bemessungsstufeVerkehrBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bemessungsstufeVerkehrTableAdapter = new AsDim.AsDimDataSetTableAdapters.BemessungsstufeVerkehrTableAdapter();
            this.berechnungTableAdapter = new AsDim.AsDimDataSetTableAdapters.BerechnungTableAdapter();
            this.tlpStrukturMain = new TalviNo.TableLayoutPanelFlickerFree();
            this.berechnungSchichtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.berechnungSchichtTableAdapter = new AsDim.AsDimDataSetTableAdapters.BerechnungSchichtTableAdapter();
            this.pnlStrukturSchichtheader = new DevComponents.DotNetBar.PanelEx();
            this.oberbauSchichtControl = new AsDim.Controls.OberbauSchichten();
            this.pnlStrukturSchichtDetailHeader = new DevComponents.DotNetBar.PanelEx();
            this.pnlStrukturDGVSchicht = new System.Windows.Forms.Panel();
            this.cbZementstabilisierteTragschicht = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dgvSchicht = new TalviNo.ObratorDGV();
            this.bitumenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bitumenTableAdapter = new AsDim.AsDimDataSetTableAdapters.BitumenTableAdapter();
            this.pnlStrukturSchichtDetails = new System.Windows.Forms.Panel();
            this.tempprofilTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempprofilTableAdapter();
            this.berechnungEModKonstantenTableAdapter = new AsDim.AsDimDataSetTableAdapters.BerechnungEModKonstantenTableAdapter();
            this.tlpOverviewMain = new TalviNo.TableLayoutPanelFlickerFree();
            this.pnlOverviewStruktur = new DevComponents.DotNetBar.PanelEx();
            this.pnlOverviewKlima = new DevComponents.DotNetBar.PanelEx();
            this.pnlOverviewVerkehr = new DevComponents.DotNetBar.PanelEx();
            this.zuwachsrate_pDoubleInputOverview = new DevComponents.Editors.DoubleInput();
            this.bemessungsperiode_nDoubleInputOverview = new DevComponents.Editors.DoubleInput();
            this.faktor_SComboBoxExOverview = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.faktor_VComboBoxExOverview = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.iiOverviewJDTLV = new DevComponents.Editors.IntegerInput();
            this.tlpOverviewVerkehr = new System.Windows.Forms.TableLayoutPanel();
            this.pbOverviewVerkehr = new System.Windows.Forms.PictureBox();
            this.pbOverviewKlima = new System.Windows.Forms.PictureBox();
            this.tlpOverviewKlima = new TalviNo.TableLayoutPanelFlickerFree();
            this.lblOverviewTempZone = new DevComponents.DotNetBar.LabelX();
            this.lblOverviewTempOrt = new DevComponents.DotNetBar.LabelX();
            this.tlpOverviewStruktur = new TalviNo.TableLayoutPanelFlickerFree();
            this.pbOverviewStruktur = new System.Windows.Forms.PictureBox();
            this.btnStartCalculation = new DevComponents.DotNetBar.ButtonX();
            this.dgvOverviewSchichten = new TalviNo.ObratorDGV();
            this.pnlOverviewAnmerkung = new DevComponents.DotNetBar.PanelEx();
            this.anmerkungTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.berechnungFahrzeugTableAdapter = new AsDim.AsDimDataSetTableAdapters.BerechnungFahrzeugTableAdapter();
            this.berechnungFahrzeugAchseTableAdapter = new AsDim.AsDimDataSetTableAdapters.BerechnungFahrzeugAchseTableAdapter();
            this.berechnungFahrzeugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.fahrzeugGesamtgewichtTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugGesamtgewichtTableAdapter();
            this.tlpVerkehrRight = new System.Windows.Forms.TableLayoutPanel();
            this.lblAchsabstand = new DevComponents.DotNetBar.LabelX();
            this.lblReifeninnendruck = new DevComponents.DotNetBar.LabelX();
            this.pnlSumFahrzeugPercent = new System.Windows.Forms.Panel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblSumFahrzeugDGV = new DevComponents.DotNetBar.LabelX();
            this.tlpAnteilFahrzeuggruppen = new TalviNo.TableLayoutPanelFlickerFree();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.diAnteilFahrzeuggruppe3Achser = new DevComponents.Editors.DoubleInput();
            this.diAnteilFahrzeuggruppe2Achser = new DevComponents.Editors.DoubleInput();
            this.diAnteilFahrzeuggruppe4PlusAchser = new DevComponents.Editors.DoubleInput();
            this.lblSumPercent = new DevComponents.DotNetBar.LabelX();
            this.tlpAnteilFahrzeuggruppenOverview = new System.Windows.Forms.TableLayoutPanel();
            this.lblSumPercentOverview = new DevComponents.DotNetBar.LabelX();
            this.diOverviewAnteilFahrzeuggruppe4PlusAchser = new DevComponents.Editors.DoubleInput();
            this.diOverviewAnteilFahrzeuggruppe3Achser = new DevComponents.Editors.DoubleInput();
            this.diOverviewAnteilFahrzeuggruppe2Achser = new DevComponents.Editors.DoubleInput();
            this.labelX47 = new DevComponents.DotNetBar.LabelX();
            this.pnlVerkehrSettingsTop = new System.Windows.Forms.Panel();
            this.faktor_VComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.btnSaveData = new DevComponents.DotNetBar.ButtonX();
            this.tlpStrukturOuter = new TalviNo.TableLayoutPanelFlickerFree();
            this.pnlStrukturEStarInput = new DevComponents.DotNetBar.PanelEx();
            this.pnlStrukturMain = new System.Windows.Forms.Panel();
            this.tlpStruktur = new System.Windows.Forms.TableLayoutPanel();
            this.comboStrukturBitumenSorte = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStrukturBitumenart = new DevComponents.DotNetBar.LabelX();
            this.comboStrukturVertrauensniveau = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.diStrukturSMin = new DevComponents.Editors.DoubleInput();
            this.lblStrukturVertrauensniveau = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturBitumenHeader1 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturSMin = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturBitumensorte = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturBitumenHeader2 = new DevComponents.DotNetBar.LabelX();
            this.pnlStrukturEinstellungen = new DevComponents.DotNetBar.PanelEx();
            this.lblStrukturBitumenHeader6 = new DevComponents.DotNetBar.LabelX();
            this.vFBDoubleInput = new DevComponents.Editors.DoubleInput();
            this.vMADoubleInput = new DevComponents.Editors.DoubleInput();
            this.pnlStrukturHMAHeader = new DevComponents.DotNetBar.PanelEx();
            this.lblStrukturHMAHeader = new DevComponents.DotNetBar.LabelX();
            this.modus_HMAComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStrukturBitumenHeader5 = new DevComponents.DotNetBar.LabelX();
            this.bindemittelgehaltDoubleInput = new DevComponents.Editors.DoubleInput();
            this.hohlraumgehaltDoubleInput = new DevComponents.Editors.DoubleInput();
            this.raumdichte_PKDoubleInput = new DevComponents.Editors.DoubleInput();
            this.lblStrukturBitumenHeader3 = new DevComponents.DotNetBar.LabelX();
            this.comboStrukturBitumenart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rohdichte_bindemittelDoubleInput = new DevComponents.Editors.DoubleInput();
            this.lblStrukturBitumenHeader4 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEpsilon6 = new DevComponents.DotNetBar.LabelX();
            this.diStrukturEpsilon6 = new DevComponents.Editors.DoubleInput();
            this.tlpStrukturEStarInput = new TalviNo.TableLayoutPanelFlickerFree();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp1 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp2 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp3 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp4 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp5 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp6 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp7 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp8 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp9 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp10 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp11 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturEmodTemp12 = new DevComponents.DotNetBar.LabelX();
            this.diStrukturEmod1 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod2 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod3 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod4 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod5 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod6 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod7 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod8 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod9 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod10 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod11 = new DevComponents.Editors.DoubleInput();
            this.diStrukturEmod12 = new DevComponents.Editors.DoubleInput();
            this.diStrukturZementstabilE = new DevComponents.Editors.DoubleInput();
            this.dgvStrukturEModOverview = new TalviNo.ObratorDGV();
            this.comboStrukturBemessungsstufe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStrukturBemessungsstufe = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturUKlasse2 = new DevComponents.DotNetBar.LabelX();
            this.lblStrukturZementstabilE = new DevComponents.DotNetBar.LabelX();
            this.comboStrukturUKlasse2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStrukturUKlasse1 = new DevComponents.DotNetBar.LabelX();
            this.comboStrukturUKlasse1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.bezeichnungDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStrukturNu = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colSchichthoehe = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colSpringcompliance = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.pnlStrukturEModOverviewHeader = new DevComponents.DotNetBar.PanelEx();
            this.colOverviewSchicht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverviewSchichtdicke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverviewBemessungsstufe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverviewBitumenart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverviewBitumenSorte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverviewSMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFahrzeuggruppe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.colFahrzeugklasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHaeufigkeitgruppe = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colVerkehrButton = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.tlpKlimaMain = new TalviNo.TableLayoutPanelFlickerFree();
            this.pnlKlimaMap = new System.Windows.Forms.Panel();
            this.pnlKlimaMapLegend = new System.Windows.Forms.Panel();
            this.lblKlimaMapLegendColorZone2 = new System.Windows.Forms.Label();
            this.lblKlimaMapLegendColorZone1 = new System.Windows.Forms.Label();
            this.lblKlimaMapLegendTempZone2 = new DevComponents.DotNetBar.LabelX();
            this.lblKlimaMapLegendTempZone1 = new DevComponents.DotNetBar.LabelX();
            this.map = new GMapEnhanced.Map();
            this.btnKlimaCenterMap = new DevComponents.DotNetBar.ButtonX();
            this.lblKlimaTempZoneHeader = new DevComponents.DotNetBar.LabelX();
            this.sliderAlpha = new DevComponents.DotNetBar.Controls.Slider();
            this.pnlKlimaDGV = new System.Windows.Forms.Panel();
            this.dgvKlimaTemp = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewTextBoxColumn7 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewTextBoxColumn8 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();

            this.SuspendLayout();

            // Plain layout: controls at fixed positions, docked, or in table cells.
            T Put<T>(Control parent, T c, int x, int y, int w, int h) where T : Control
            {
                c.SetBounds(x, y, w, h);
                parent.Controls.Add(c);
                return c;
            }
            LabelX Caption(Control parent, string text, int x, int y, int w)
            {
                return Put(parent, new LabelX() { Text = text }, x, y, w, 23);
            }
            T Cell<T>(TableLayoutPanel tlp, T c, int col, int row, int width = 0, int colSpan = 1) where T : Control
            {
                if (width > 0)
                    c.Size = new Size(width, 23);
                else
                    c.Dock = DockStyle.Fill;
                tlp.Controls.Add(c, col, row);
                tlp.SetColumnSpan(c, colSpan);
                return c;
            }
            // Sizes > 0 are pixels, < 0 percent, 0 AutoSize.
            void Grid(TableLayoutPanel tlp, float[] cols, float[] rows)
            {
                tlp.ColumnCount = cols.Length;
                tlp.RowCount = rows.Length;
                foreach (float w in cols)
                    tlp.ColumnStyles.Add(w > 0 ? new ColumnStyle(SizeType.Absolute, w) : w < 0 ? new ColumnStyle(SizeType.Percent, -w) : new ColumnStyle(SizeType.AutoSize));
                foreach (float h in rows)
                    tlp.RowStyles.Add(h > 0 ? new RowStyle(SizeType.Absolute, h) : h < 0 ? new RowStyle(SizeType.Percent, -h) : new RowStyle(SizeType.AutoSize));
            }
            void Bind(Control c, string property, BindingSource source, string column, DataSourceUpdateMode mode = DataSourceUpdateMode.OnValidation)
            {
                c.DataBindings.Add(new Binding(property, source, column, true, mode));
            }
            DataGridView Grd(DataGridView dgv, object source, params DataGridViewColumn[] columns)
            {
                dgv.AutoGenerateColumns = false;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.RowHeadersVisible = false;
                dgv.Columns.AddRange(columns);
                dgv.DataSource = source;
                return dgv;
            }
            T Col<T>(T col, string name, string header, string dataProperty, int width) where T : DataGridViewColumn
            {
                col.Name = name;
                col.HeaderText = header;
                col.DataPropertyName = dataProperty;
                col.Width = width;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                return col;
            }

            // 
            // data: data set, binding sources, list combos
            // 
            this.berechnungBindingSource.DataMember = "Berechnung";
            this.berechnungBindingSource.DataSource = this.ds;
            // The form loads only this calculation's layers and temperatures (Berechnung.cs relies on that too),
            // so their binding sources show the whole tables; the vehicles are shown through the relation.
            this.berechnungSchichtBindingSource.DataMember = "BerechnungSchicht";
            this.berechnungSchichtBindingSource.DataSource = this.ds;
            this.berechnungSchichtBindingSource.Sort = "Schichtnummer";
            this.berechnungTemperaturBindingSource.DataMember = "BerechnungTemperatur";
            this.berechnungTemperaturBindingSource.DataSource = this.ds;
            this.berechnungTemperaturBindingSource.Sort = "Periode";
            // When the layers of an existing calculation are loaded, Mono reports the new position while the old
            // one (none) still stands, so the form's handler could not read the current layer: the first layer
            // is made current before that handler runs.
            this.berechnungSchichtBindingSource.PositionChanged += (s, e) =>
            {
                if (this.berechnungSchichtBindingSource.Position < 0 && this.berechnungSchichtBindingSource.Count > 0)
                    this.berechnungSchichtBindingSource.Position = 0;
            };
            this.berechnungFahrzeugBindingSource.DataMember = "FK_BerechnungFahrzeug_Berechnung";
            this.berechnungFahrzeugBindingSource.DataSource = this.berechnungBindingSource;
            // Mono raises no CurrentChanged when a row enters the empty calculation list, so the
            // binding source over its relation would keep an empty list: reset it then.
            this.berechnungBindingSource.ListChanged += (s, e) => { if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded) this.berechnungBindingSource.ResetBindings(false); };
            this.bemessungsstufeVerkehrBindingSource.DataMember = "BemessungsstufeVerkehr";
            this.bemessungsstufeVerkehrBindingSource.DataSource = this.ds;
            this.tempzoneBindingSource.DataMember = "Tempzone";
            this.tempzoneBindingSource.DataSource = this.ds;
            this.tempzoneOrtBindingSource.DataMember = "TempzoneOrt";
            this.tempzoneOrtBindingSource.DataSource = this.ds;
            this.tempzoneOrtBindingSource.Sort = "Ort";
            this.bitumenBindingSource.DataMember = "Bitumen";
            this.bitumenBindingSource.DataSource = this.ds;

            foreach (DevComponents.DotNetBar.Controls.ComboBoxEx combo in new[] { this.comboVerkehrBemessungsstufe, this.comboVerkehrAchsabstand, this.faktor_VComboBoxEx, this.faktor_SComboBoxEx,
                this.faktor_VComboBoxExOverview, this.faktor_SComboBoxExOverview, this.comboKlimaModus, this.comboKlimaBundesland, this.comboKlimaOrt, this.comboKlimaZoneDirekt,
                this.comboStrukturBemessungsstufe, this.comboStrukturUKlasse1, this.comboStrukturUKlasse2, this.comboStrukturBitumenart, this.comboStrukturBitumenSorte,
                this.comboStrukturVertrauensniveau, this.modus_HMAComboBoxEx })
                combo.DropDownStyle = ComboBoxStyle.DropDownList;

            this.comboVerkehrBemessungsstufe.DataSource = this.bemessungsstufeVerkehrBindingSource;
            this.comboVerkehrBemessungsstufe.DisplayMember = "Bezeichnung";
            this.comboVerkehrBemessungsstufe.ValueMember = "ID_bemessungsstufe_verkehr";
            this.comboKlimaOrt.DataSource = this.tempzoneOrtBindingSource;
            this.comboKlimaOrt.DisplayMember = "Ort";
            this.comboKlimaOrt.ValueMember = "ID_tempzone_ort";
            this.comboKlimaZoneDirekt.DataSource = this.tempzoneBindingSource;
            this.comboKlimaZoneDirekt.DisplayMember = "Bezeichnung";
            this.comboKlimaZoneDirekt.ValueMember = "ID_tempzone";
            this.comboStrukturBitumenSorte.DataSource = this.bitumenBindingSource;
            this.comboStrukturBitumenSorte.DisplayMember = "Bezeichnung";
            this.comboStrukturBitumenSorte.ValueMember = "ID_bitumen";

            // Inputs with no code that writes their row value are bound. The check box is set by
            // the code on loading (AddBerechnung_Load), so the binding only carries its changes to
            // the row.
            Bind(this.diVerkehrReifeninnendruck, "ValueObject", this.berechnungBindingSource, "Reifeninnendruck");
            Bind(this.comboVerkehrBemessungsstufe, "SelectedValue", this.berechnungBindingSource, "Bemessungsstufe_verkehr");
            Bind(this.anmerkungTextBoxX, "Text", this.berechnungBindingSource, "Anmerkung");
            Bind(this.tbKlimaSearch, "Text", this.berechnungBindingSource, "Tempzone_ort_suche", DataSourceUpdateMode.OnPropertyChanged);
            Bind(this.comboKlimaOrt, "SelectedValue", this.berechnungBindingSource, "FID_tempzone_ort");
            this.cbZementstabilisierteTragschicht.DataBindings.Add(new Binding("Checked", this.berechnungBindingSource, "Zementstabilisiert", true, DataSourceUpdateMode.OnPropertyChanged) { ControlUpdateMode = ControlUpdateMode.Never });

            this.errorProvider.ContainerControl = this;
            this.highlighter.ContainerControl = this;

            // 
            // tabControl
            // 
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Controls.Add(this.tabPnlVerkehr);
            this.tabControl.Controls.Add(this.tabPnlKlima);
            this.tabControl.Controls.Add(this.tabPnlStruktur);
            this.tabControl.Controls.Add(this.tabPnlBerechnung);
            this.tabControl.Tabs.AddRange(new BaseItem[] { this.tabItemVerkehr, this.tabItemKlima, this.tabItemStruktur, this.tabItemBerechnung });
            this.tabItemVerkehr.Text = "Verkehr";
            this.tabItemKlima.Text = "Klima";
            this.tabItemStruktur.Text = "Struktur";
            this.tabItemBerechnung.Text = "Berechnung";
            this.tabItemVerkehr.AttachedControl = this.tabPnlVerkehr;
            this.tabItemKlima.AttachedControl = this.tabPnlKlima;
            this.tabItemStruktur.AttachedControl = this.tabPnlStruktur;
            this.tabItemBerechnung.AttachedControl = this.tabPnlBerechnung;
            this.tabPnlVerkehr.TabItem = this.tabItemVerkehr;
            this.tabPnlKlima.TabItem = this.tabItemKlima;
            this.tabPnlStruktur.TabItem = this.tabItemStruktur;
            this.tabPnlBerechnung.TabItem = this.tabItemBerechnung;

            // 
            // Verkehr
            // 
            this.tlpVerkehrRight.Dock = DockStyle.Fill;
            this.tlpVerkehrLeft.Dock = DockStyle.Left;
            this.tlpVerkehrLeft.Width = 520;
            this.tabPnlVerkehr.Controls.Add(this.tlpVerkehrRight);
            this.tabPnlVerkehr.Controls.Add(this.tlpVerkehrLeft);
            Grid(this.tlpVerkehrLeft, new float[] { -100 }, new float[] { 28, 284, 160, -100 });
            Cell(this.tlpVerkehrLeft, this.pnlVerkehrHeaderTop, 0, 0).Text = "Verkehr";
            Cell(this.tlpVerkehrLeft, this.pnlVerkehrSettingsTop, 0, 1);
            Cell(this.tlpVerkehrLeft, this.tlpAnteilFahrzeuggruppen, 0, 2);

            Caption(this.pnlVerkehrSettingsTop, "Bemessungsstufe Verkehr:", 6, 8, 220);
            Put(this.pnlVerkehrSettingsTop, this.comboVerkehrBemessungsstufe, 232, 8, 270, 23);
            Caption(this.pnlVerkehrSettingsTop, "JDTLV:", 6, 42, 220);
            Put(this.pnlVerkehrSettingsTop, this.jDTLVIntegerInput, 232, 42, 120, 23);
            Caption(this.pnlVerkehrSettingsTop, "Faktor Fahrstreifenanzahl f_V:", 6, 76, 220);
            Put(this.pnlVerkehrSettingsTop, this.faktor_VComboBoxEx, 232, 76, 270, 23);
            Caption(this.pnlVerkehrSettingsTop, "Faktor Fahrstreifenbreite f_S:", 6, 110, 220);
            Put(this.pnlVerkehrSettingsTop, this.faktor_SComboBoxEx, 232, 110, 120, 23);
            Caption(this.pnlVerkehrSettingsTop, "Bemessungsperiode n [Jahre]:", 6, 144, 220);
            Put(this.pnlVerkehrSettingsTop, this.bemessungsperiode_nDoubleInput, 232, 144, 120, 23);
            Caption(this.pnlVerkehrSettingsTop, "Zuwachsrate p [%/Jahr]:", 6, 178, 220);
            Put(this.pnlVerkehrSettingsTop, this.zuwachsrate_pDoubleInput, 232, 178, 120, 23);
            Put(this.pnlVerkehrSettingsTop, this.lblAchsabstand, 6, 212, 220, 23).Text = "Achsabstand:";
            Put(this.pnlVerkehrSettingsTop, this.comboVerkehrAchsabstand, 232, 212, 120, 23);
            Put(this.pnlVerkehrSettingsTop, this.lblReifeninnendruck, 6, 246, 220, 23).Text = "Reifeninnendruck [MPa]:";
            Put(this.pnlVerkehrSettingsTop, this.diVerkehrReifeninnendruck, 232, 246, 120, 23);

            Grid(this.tlpAnteilFahrzeuggruppen, new float[] { 226, -100 }, new float[] { 28, 30, 30, 30, 30 });
            Cell(this.tlpAnteilFahrzeuggruppen, this.panelEx2, 0, 0, 0, 2).Text = "Anteile der Fahrzeuggruppen";
            Cell(this.tlpAnteilFahrzeuggruppen, new LabelX() { Text = "2-Achser [%]:" }, 0, 1, 220);
            Cell(this.tlpAnteilFahrzeuggruppen, this.diAnteilFahrzeuggruppe2Achser, 1, 1, 120);
            Cell(this.tlpAnteilFahrzeuggruppen, new LabelX() { Text = "3-Achser [%]:" }, 0, 2, 220);
            Cell(this.tlpAnteilFahrzeuggruppen, this.diAnteilFahrzeuggruppe3Achser, 1, 2, 120);
            Cell(this.tlpAnteilFahrzeuggruppen, new LabelX() { Text = "4+-Achser [%]:" }, 0, 3, 220);
            Cell(this.tlpAnteilFahrzeuggruppen, this.diAnteilFahrzeuggruppe4PlusAchser, 1, 3, 120);
            Cell(this.tlpAnteilFahrzeuggruppen, this.labelX3, 0, 4, 220).Text = "Summe:";
            Cell(this.tlpAnteilFahrzeuggruppen, this.lblSumPercent, 1, 4, 120);
            this.diAnteilFahrzeuggruppe2Achser.ValueChanged += new System.EventHandler(this.diAnteilFahrzeuggruppe_ValueChanged);
            this.diAnteilFahrzeuggruppe3Achser.ValueChanged += new System.EventHandler(this.diAnteilFahrzeuggruppe_ValueChanged);
            this.diAnteilFahrzeuggruppe4PlusAchser.ValueChanged += new System.EventHandler(this.diAnteilFahrzeuggruppe_ValueChanged);

            Grid(this.tlpVerkehrRight, new float[] { -100 }, new float[] { 28, -100, 32 });
            Cell(this.tlpVerkehrRight, this.pnlVerkehrFahrzeuge, 0, 0).Text = "Fahrzeuge";
            Cell(this.tlpVerkehrRight, Grd(this.dgvFahrzeug, this.berechnungFahrzeugBindingSource,
                Col(this.colFahrzeuggruppe, "colFahrzeuggruppe", "Gruppe", "FID_fahrzeug", 90),
                Col(this.colIcon, "colIcon", "", "Icon", 60),
                Col(this.colFahrzeugklasse, "colFahrzeugklasse", "Fahrzeugklasse", "Bezeichnung", 200),
                Col(this.colHaeufigkeitgruppe, "colHaeufigkeitgruppe", "Häufigkeit [%]", "Haeufigkeit_gruppe", 100),
                Col(this.colVerkehrButton, "colVerkehrButton", "Fahrzeug", "", 90)), 0, 1);
            this.colFahrzeuggruppe.ReadOnly = true;
            this.colFahrzeuggruppe.MinimumWidth = 80;
            this.colIcon.ReadOnly = true;
            this.colIcon.DefaultCellStyle.NullValue = null;
            this.colFahrzeugklasse.ReadOnly = true;
            this.colHaeufigkeitgruppe.DisplayFormat = "F2";
            this.colVerkehrButton.Text = "Bearbeiten";
            this.colVerkehrButton.UseColumnTextForButtonValue = true;
            this.dgvFahrzeug.KeyDown += new KeyEventHandler(this.dgv_KeyDown);
            // Mono maps a grid's columns to its list only when the grid is bound: the vehicle grid, created with
            // the first tab while its list is still empty, is bound again when the list is replaced, or it would
            // neither show nor write back the rows' values.
            this.berechnungFahrzeugBindingSource.ListChanged += (s, e) =>
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
                {
                    this.dgvFahrzeug.DataSource = null;
                    this.dgvFahrzeug.DataSource = this.berechnungFahrzeugBindingSource;
                }
            };
            Cell(this.tlpVerkehrRight, this.pnlSumFahrzeugPercent, 0, 2);
            Put(this.pnlSumFahrzeugPercent, this.labelX1, 6, 4, 60, 23).Text = "Summe:";
            Put(this.pnlSumFahrzeugPercent, this.lblSumFahrzeugDGV, 70, 4, 150, 23);

            // 
            // Klima
            // 
            this.comboKlimaModus.Size = new Size(220, 23);
            this.tbKlimaSearch.Size = new Size(260, 23);
            this.tbKlimaSearch.ButtonCustom.Visible = true;
            this.tbKlimaSearch.ButtonCustom.Text = "Suchen";
            this.comboKlimaBundesland.Size = new Size(180, 23);
            this.comboKlimaOrt.Size = new Size(220, 23);
            this.comboKlimaZoneDirekt.Size = new Size(220, 23);
            this.sliderAlpha.Size = new Size(160, 28);
            this.sliderAlpha.Minimum = 0;
            this.sliderAlpha.Maximum = 255;
            this.sliderAlpha.Value = 128;
            this.btnKlimaCenterMap.Size = new Size(130, 23);
            this.btnKlimaCenterMap.Text = "Karte zentrieren";
            this.btnKlimaCenterMap.Click += new System.EventHandler(this.btnKlimaCenterMap_Click);
            this.flpKlimaModus.Controls.AddRange(new Control[] { this.comboKlimaModus, this.tbKlimaSearch, this.comboKlimaBundesland, this.comboKlimaOrt,
                this.comboKlimaZoneDirekt, this.sliderAlpha, this.btnKlimaCenterMap });
            this.flpKlimaModus.Dock = DockStyle.Top;
            this.flpKlimaModus.Height = 32;
            this.lblKlimaTempZoneHeader.Dock = DockStyle.Top;
            this.tlpKlimaMain.Dock = DockStyle.Fill;
            this.tabPnlKlima.Controls.AddRange(new Control[] { this.tlpKlimaMain, this.lblKlimaTempZoneHeader, this.flpKlimaModus });

            this.tlpKlimaMain.ColumnCount = 1;
            this.tlpKlimaMain.RowCount = 2;
            this.tlpKlimaMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpKlimaMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpKlimaMain.RowStyles.Add(new RowStyle(SizeType.Percent, 0F));
            Cell(this.tlpKlimaMain, this.pnlKlimaMap, 0, 0);
            Cell(this.tlpKlimaMain, this.pnlKlimaDGV, 0, 1);
            Put(this.pnlKlimaMap, this.pnlKlimaMapLegend, 10, 10, 190, 56);
            Put(this.pnlKlimaMapLegend, this.lblKlimaMapLegendColorZone1, 8, 8, 16, 16);
            Put(this.pnlKlimaMapLegend, this.lblKlimaMapLegendTempZone1, 30, 5, 150, 23);
            Put(this.pnlKlimaMapLegend, this.lblKlimaMapLegendColorZone2, 8, 32, 16, 16);
            Put(this.pnlKlimaMapLegend, this.lblKlimaMapLegendTempZone2, 30, 29, 150, 23);
            this.map.Dock = DockStyle.Fill;
            this.pnlKlimaMap.Controls.Add(this.map);
            this.pnlKlimaDGV.Controls.Add(Grd(this.dgvKlimaTemp, this.berechnungTemperaturBindingSource,
                Col(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5", "Periode", "Periode", 80),
                Col(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6", "Temperatur Deckschicht [°C]", "Temperatur_deckschicht", 180),
                Col(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7", "Temperatur Binderschicht [°C]", "Temperatur_binderschicht", 180),
                Col(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8", "Temperatur Tragschicht [°C]", "Temperatur_tragschicht", 180)));
            this.dgvKlimaTemp.Dock = DockStyle.Fill;
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.DisplayFormat = "F2";
            this.dataGridViewTextBoxColumn7.DisplayFormat = "F2";
            this.dataGridViewTextBoxColumn8.DisplayFormat = "F2";
            this.dgvKlimaTemp.KeyDown += new KeyEventHandler(this.dgv_KeyDown);

            // 
            // Struktur
            // 
            this.pnlStrukturMain.Dock = DockStyle.Fill;
            this.tabPnlStruktur.Controls.Add(this.pnlStrukturMain);
            this.tlpStrukturOuter.Dock = DockStyle.Fill;
            this.pnlStrukturMain.Controls.Add(this.tlpStrukturOuter);
            Grid(this.tlpStrukturOuter, new float[] { -100 }, new float[] { -65, 28, -35 });
            Cell(this.tlpStrukturOuter, this.tlpStrukturMain, 0, 0);
            Cell(this.tlpStrukturOuter, this.pnlStrukturEModOverviewHeader, 0, 1).Text = "E-Moduln der Schichten je Temperaturperiode";
            Cell(this.tlpStrukturOuter, Grd(this.dgvStrukturEModOverview, null), 0, 2).ReadOnly = true;

            Grid(this.tlpStrukturMain, new float[] { 400, 260, -100 }, new float[] { 28, -100 });
            Cell(this.tlpStrukturMain, this.pnlStrukturSchichtheader, 0, 0, 0, 2).Text = "Schichtaufbau";
            Cell(this.tlpStrukturMain, this.pnlStrukturSchichtDetailHeader, 2, 0);
            Cell(this.tlpStrukturMain, this.pnlStrukturDGVSchicht, 0, 1);
            Cell(this.tlpStrukturMain, this.oberbauSchichtControl, 1, 1);
            Cell(this.tlpStrukturMain, this.pnlStrukturSchichtDetails, 2, 1).AutoScroll = true;

            Put(this.pnlStrukturDGVSchicht, Grd(this.dgvSchicht, this.berechnungSchichtBindingSource,
                Col(this.bezeichnungDataGridViewTextBoxColumn, "bezeichnungDataGridViewTextBoxColumn", "Schicht", "Bezeichnung", 180),
                Col(this.colStrukturNu, "colStrukturNu", "ν", "nu", 50),
                Col(this.colSchichthoehe, "colSchichthoehe", "Dicke [cm]", "Schichthoehe", 70),
                Col(this.colSpringcompliance, "colSpringcompliance", "Spring compliance", "Springcompliance", 90)), 0, 0, 394, 180).Dock = DockStyle.Top;
            this.bezeichnungDataGridViewTextBoxColumn.ReadOnly = true;
            this.dgvSchicht.KeyDown += new KeyEventHandler(this.dgv_KeyDown);
            Put(this.pnlStrukturDGVSchicht, this.cbZementstabilisierteTragschicht, 4, 186, 300, 23).Text = "Zementstabilisierte Tragschicht";

            // Layers 1-3 show the design stage, layer 4 the U class or the cement modulus, layer 5
            // the U class: one of these pairs at a time, in the same place.
            Put(this.pnlStrukturSchichtDetails, this.lblStrukturBemessungsstufe, 6, 6, 190, 23).Text = "Bemessungsstufe:";
            Put(this.pnlStrukturSchichtDetails, this.comboStrukturBemessungsstufe, 200, 6, 260, 23);
            Put(this.pnlStrukturSchichtDetails, this.lblStrukturUKlasse1, 6, 6, 190, 23).Text = "U-Klasse:";
            Put(this.pnlStrukturSchichtDetails, this.comboStrukturUKlasse1, 200, 6, 120, 23);
            Put(this.pnlStrukturSchichtDetails, this.lblStrukturUKlasse2, 6, 6, 190, 23).Text = "U-Klasse:";
            Put(this.pnlStrukturSchichtDetails, this.comboStrukturUKlasse2, 200, 6, 120, 23);
            Put(this.pnlStrukturSchichtDetails, this.lblStrukturZementstabilE, 6, 6, 190, 23).Text = "E-Modul [N/mm²]:";
            Put(this.pnlStrukturSchichtDetails, this.diStrukturZementstabilE, 200, 6, 120, 23).Value = 5000;
            foreach (Control c in new Control[] { this.lblStrukturUKlasse1, this.comboStrukturUKlasse1, this.lblStrukturUKlasse2, this.comboStrukturUKlasse2,
                this.lblStrukturZementstabilE, this.diStrukturZementstabilE, this.lblStrukturEpsilon6, this.diStrukturEpsilon6, this.pnlStrukturEStarInput, this.tlpStrukturEStarInput })
                c.Visible = false;
            Put(this.pnlStrukturSchichtDetails, this.lblStrukturEpsilon6, 6, 34, 190, 23).Text = "ε6 [µm/m]:";
            Put(this.pnlStrukturSchichtDetails, this.diStrukturEpsilon6, 200, 34, 120, 23);
            Put(this.pnlStrukturSchichtDetails, this.pnlStrukturEinstellungen, 6, 62, 466, 24).Text = "Bindemittel und Asphaltmischgut";

            // Stage 1-3 inputs; stage 4 shows the direct E* input in the same place instead.
            Put(this.pnlStrukturSchichtDetails, this.tlpStruktur, 6, 90, 466, 330).AutoSize = true;
            Grid(this.tlpStruktur, new float[] { 196, 266 }, new float[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            Cell(this.tlpStruktur, this.lblStrukturBitumenart, 0, 0, 190).Text = "Bitumenart:";
            Cell(this.tlpStruktur, this.comboStrukturBitumenart, 1, 0, 260);
            Cell(this.tlpStruktur, this.lblStrukturBitumensorte, 0, 1, 190).Text = "Bitumensorte:";
            Cell(this.tlpStruktur, this.comboStrukturBitumenSorte, 1, 1, 260);
            Cell(this.tlpStruktur, this.lblStrukturVertrauensniveau, 0, 2, 190).Text = "Vertrauensniveau:";
            Cell(this.tlpStruktur, this.comboStrukturVertrauensniveau, 1, 2, 120);
            Cell(this.tlpStruktur, this.lblStrukturSMin, 0, 3, 190).Text = "S_min [N/mm²]:";
            Cell(this.tlpStruktur, this.diStrukturSMin, 1, 3, 120);
            Cell(this.tlpStruktur, this.pnlStrukturHMAHeader, 0, 4, 456, 2);
            Put(this.pnlStrukturHMAHeader, this.lblStrukturHMAHeader, 2, 0, 400, 23).Text = "Asphaltmischgut";
            Cell(this.tlpStruktur, new LabelX() { Text = "Eingabe:" }, 0, 5, 190);
            Cell(this.tlpStruktur, this.modus_HMAComboBoxEx, 1, 5, 260);
            Cell(this.tlpStruktur, this.lblStrukturBitumenHeader1, 0, 6, 190).Text = "Bindemittelgehalt [M.-%]:";
            Cell(this.tlpStruktur, this.bindemittelgehaltDoubleInput, 1, 6, 120);
            Cell(this.tlpStruktur, this.lblStrukturBitumenHeader2, 0, 7, 190).Text = "Raumdichte Probekörper [g/cm³]:";
            Cell(this.tlpStruktur, this.raumdichte_PKDoubleInput, 1, 7, 120);
            Cell(this.tlpStruktur, this.lblStrukturBitumenHeader3, 0, 8, 190).Text = "Rohdichte Bindemittel [g/cm³]:";
            Cell(this.tlpStruktur, this.rohdichte_bindemittelDoubleInput, 1, 8, 120);
            Cell(this.tlpStruktur, this.lblStrukturBitumenHeader4, 0, 9, 190).Text = "Hohlraumgehalt [Vol.-%]:";
            Cell(this.tlpStruktur, this.hohlraumgehaltDoubleInput, 1, 9, 120);
            Cell(this.tlpStruktur, this.lblStrukturBitumenHeader5, 0, 10, 190).Text = "VMA [Vol.-%]:";
            Cell(this.tlpStruktur, this.vMADoubleInput, 1, 10, 120);
            Cell(this.tlpStruktur, this.lblStrukturBitumenHeader6, 0, 11, 190).Text = "VFB [%]:";
            Cell(this.tlpStruktur, this.vFBDoubleInput, 1, 11, 120);

            Put(this.pnlStrukturSchichtDetails, this.pnlStrukturEStarInput, 6, 90, 466, 24).Text = "Direkte Eingabe der E-Moduln";
            Put(this.pnlStrukturSchichtDetails, this.tlpStrukturEStarInput, 6, 118, 466, 340).AutoSize = true;
            Grid(this.tlpStrukturEStarInput, new float[] { 100, 150, 200 }, new float[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            Cell(this.tlpStrukturEStarInput, this.labelX4, 0, 0, 94).Text = "Periode";
            Cell(this.tlpStrukturEStarInput, this.labelX25, 1, 0, 144).Text = "Temperatur [°C]";
            Cell(this.tlpStrukturEStarInput, this.labelX26, 2, 0, 194).Text = "E* [N/mm²]";
            LabelX[] temps = { this.lblStrukturEmodTemp1, this.lblStrukturEmodTemp2, this.lblStrukturEmodTemp3, this.lblStrukturEmodTemp4, this.lblStrukturEmodTemp5, this.lblStrukturEmodTemp6,
                this.lblStrukturEmodTemp7, this.lblStrukturEmodTemp8, this.lblStrukturEmodTemp9, this.lblStrukturEmodTemp10, this.lblStrukturEmodTemp11, this.lblStrukturEmodTemp12 };
            DoubleInput[] emods = { this.diStrukturEmod1, this.diStrukturEmod2, this.diStrukturEmod3, this.diStrukturEmod4, this.diStrukturEmod5, this.diStrukturEmod6,
                this.diStrukturEmod7, this.diStrukturEmod8, this.diStrukturEmod9, this.diStrukturEmod10, this.diStrukturEmod11, this.diStrukturEmod12 };
            for (int i = 0; i < 12; i++)
            {
                Cell(this.tlpStrukturEStarInput, new LabelX() { Text = (i + 1).ToString() }, 0, i + 1, 94);
                Cell(this.tlpStrukturEStarInput, temps[i], 1, i + 1, 144);
                Cell(this.tlpStrukturEStarInput, emods[i], 2, i + 1, 120);
                Bind(emods[i], "ValueObject", this.berechnungSchichtBindingSource, "EMod" + (i + 1));
            }

            // 
            // Berechnung (overview)
            // 
            // The group panels are the headers of their rows; the last row holds the buttons.
            this.tlpOverviewMain.Dock = DockStyle.Fill;
            this.tabPnlBerechnung.Controls.Add(this.tlpOverviewMain);
            Grid(this.tlpOverviewMain, new float[] { -100, 0 }, new float[] { 26, 160, 26, 66, 26, -100, 26, 80, 40 });
            Cell(this.tlpOverviewMain, this.pnlOverviewVerkehr, 0, 0, 0, 2).Text = "Übersicht Verkehr";
            Cell(this.tlpOverviewMain, this.tlpOverviewVerkehr, 0, 1);
            Cell(this.tlpOverviewMain, this.tlpAnteilFahrzeuggruppenOverview, 1, 1, 340).Height = 154;
            Cell(this.tlpOverviewMain, this.pnlOverviewKlima, 0, 2, 0, 2).Text = "Übersicht Klima";
            Cell(this.tlpOverviewMain, this.tlpOverviewKlima, 0, 3, 0, 2);
            Cell(this.tlpOverviewMain, this.pnlOverviewStruktur, 0, 4, 0, 2).Text = "Übersicht Struktur";
            Cell(this.tlpOverviewMain, this.tlpOverviewStruktur, 0, 5, 0, 2);
            Cell(this.tlpOverviewMain, this.pnlOverviewAnmerkung, 0, 6, 0, 2).Text = "Anmerkung";
            Cell(this.tlpOverviewMain, this.anmerkungTextBoxX, 0, 7, 0, 2).Multiline = true;
            FlowLayoutPanel buttons = Cell(this.tlpOverviewMain, new FlowLayoutPanel() { FlowDirection = FlowDirection.RightToLeft }, 0, 8, 0, 2);
            Put(buttons, this.btnStartCalculation, 0, 0, 156, 30).Text = "Berechnung starten";
            Put(buttons, this.btnSaveData, 0, 0, 140, 30).Text = "Speichern";
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            this.btnStartCalculation.Click += new System.EventHandler(this.btnStartCalculation_Click);

            Grid(this.tlpOverviewVerkehr, new float[] { 40, 226, 306 }, new float[] { 30, 30, 30, 30, 30 });
            Cell(this.tlpOverviewVerkehr, this.pbOverviewVerkehr, 0, 0, 32);
            Cell(this.tlpOverviewVerkehr, new LabelX() { Text = "JDTLV:" }, 1, 0, 220);
            Cell(this.tlpOverviewVerkehr, this.iiOverviewJDTLV, 2, 0, 120);
            Cell(this.tlpOverviewVerkehr, new LabelX() { Text = "Faktor Fahrstreifenanzahl f_V:" }, 1, 1, 220);
            Cell(this.tlpOverviewVerkehr, this.faktor_VComboBoxExOverview, 2, 1, 300);
            Cell(this.tlpOverviewVerkehr, new LabelX() { Text = "Faktor Fahrstreifenbreite f_S:" }, 1, 2, 220);
            Cell(this.tlpOverviewVerkehr, this.faktor_SComboBoxExOverview, 2, 2, 120);
            Cell(this.tlpOverviewVerkehr, new LabelX() { Text = "Bemessungsperiode n [Jahre]:" }, 1, 3, 220);
            Cell(this.tlpOverviewVerkehr, this.bemessungsperiode_nDoubleInputOverview, 2, 3, 120);
            Cell(this.tlpOverviewVerkehr, new LabelX() { Text = "Zuwachsrate p [%/Jahr]:" }, 1, 4, 220);
            Cell(this.tlpOverviewVerkehr, this.zuwachsrate_pDoubleInputOverview, 2, 4, 120);

            Grid(this.tlpAnteilFahrzeuggruppenOverview, new float[] { 206, 126 }, new float[] { 28, 30, 30, 30, 30 });
            Cell(this.tlpAnteilFahrzeuggruppenOverview, this.labelX47, 0, 0, 320, 2).Text = "Anteile der Fahrzeuggruppen";
            Cell(this.tlpAnteilFahrzeuggruppenOverview, new LabelX() { Text = "2-Achser [%]:" }, 0, 1, 200);
            Cell(this.tlpAnteilFahrzeuggruppenOverview, this.diOverviewAnteilFahrzeuggruppe2Achser, 1, 1, 120);
            Cell(this.tlpAnteilFahrzeuggruppenOverview, new LabelX() { Text = "3-Achser [%]:" }, 0, 2, 200);
            Cell(this.tlpAnteilFahrzeuggruppenOverview, this.diOverviewAnteilFahrzeuggruppe3Achser, 1, 2, 120);
            Cell(this.tlpAnteilFahrzeuggruppenOverview, new LabelX() { Text = "4+-Achser [%]:" }, 0, 3, 200);
            Cell(this.tlpAnteilFahrzeuggruppenOverview, this.diOverviewAnteilFahrzeuggruppe4PlusAchser, 1, 3, 120);
            Cell(this.tlpAnteilFahrzeuggruppenOverview, new LabelX() { Text = "Summe:" }, 0, 4, 200);
            Cell(this.tlpAnteilFahrzeuggruppenOverview, this.lblSumPercentOverview, 1, 4, 120);
            this.diOverviewAnteilFahrzeuggruppe2Achser.ValueChanged += new System.EventHandler(this.diAnteilFahrzeuggruppeOverview_ValueChanged);
            this.diOverviewAnteilFahrzeuggruppe3Achser.ValueChanged += new System.EventHandler(this.diAnteilFahrzeuggruppeOverview_ValueChanged);
            this.diOverviewAnteilFahrzeuggruppe4PlusAchser.ValueChanged += new System.EventHandler(this.diAnteilFahrzeuggruppeOverview_ValueChanged);

            Grid(this.tlpOverviewKlima, new float[] { 40, 226, -100 }, new float[] { 30, 30 });
            Cell(this.tlpOverviewKlima, this.pbOverviewKlima, 0, 0, 32);
            Cell(this.tlpOverviewKlima, new LabelX() { Text = "Temperaturzone:" }, 1, 0, 220);
            Cell(this.tlpOverviewKlima, this.lblOverviewTempZone, 2, 0, 500);
            Cell(this.tlpOverviewKlima, new LabelX() { Text = "Ort:" }, 1, 1, 220);
            Cell(this.tlpOverviewKlima, this.lblOverviewTempOrt, 2, 1, 500);

            Grid(this.tlpOverviewStruktur, new float[] { 40, -100 }, new float[] { -100 });
            Cell(this.tlpOverviewStruktur, this.pbOverviewStruktur, 0, 0, 32);
            Cell(this.tlpOverviewStruktur, Grd(this.dgvOverviewSchichten, null,
                Col(this.colOverviewSchicht, "colOverviewSchicht", "Schicht", "", 220),
                Col(this.colOverviewSchichtdicke, "colOverviewSchichtdicke", "Dicke [cm]", "", 80),
                Col(this.colOverviewBemessungsstufe, "colOverviewBemessungsstufe", "Bemessungsstufe", "", 200),
                Col(this.colOverviewBitumenart, "colOverviewBitumenart", "Bitumenart", "", 200),
                Col(this.colOverviewBitumenSorte, "colOverviewBitumenSorte", "Bitumensorte", "", 120),
                Col(this.colOverviewSMin, "colOverviewSMin", "S_min/ε6", "", 120)), 1, 0).ReadOnly = true;

            // 
            // AddEditBerechnung
            // 
            this.ClientSize = new Size(1200, 740);
            this.StartPosition = FormStartPosition.Manual;
            this.Controls.Add(this.tabControl);
            this.Load += new System.EventHandler(this.AddBerechnung_Load);
            this.FormClosing += new FormClosingEventHandler(this.AddEditBerechnung_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.AddEditBerechnung_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
