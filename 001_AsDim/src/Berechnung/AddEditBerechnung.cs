/*
 * A Metro-styled dialog for creating or editing one "Berechnung" record, chosen by an ID and a
 * copy flag, with tab pages for traffic, climate, structure and an overview. The constructor
 * builds the designer controls, then points every table adapter at the shared connection string,
 * prepares validation, gathers the twelve E-modulus temperature labels and inputs into arrays, and
 * hooks the layer-selection event. After that it reshapes the controls for the running version
 * mode and attaches a placeholder tooltip. The fields declared ahead of the constructor hold state
 * shared across the form's handlers: the map overlay and polygons, temperature-profile lookups,
 * typed data tables, fonts and boolean flags.
 */
using AsDim.AsDimDataSetTableAdapters;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using NorveRo;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMapEnhanced;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using TalviNo;

namespace AsDim.Berechnung
{
    public partial class AddEditBerechnung : MetroForm
    {
        /// <summary>
        /// Two-level lookup: an outer long key selects an inner dictionary, whose double key
        /// selects a Tempprofil row. The outer dictionary starts empty, so a caller must check that
        /// a key exists before indexing it.
        /// </summary>
        private Dictionary<long, Dictionary<double, AsDimDataSet.TempprofilRow>> dictTempProfil = new Dictionary<long, Dictionary<double, AsDimDataSet.TempprofilRow>>();
        private Helpers.WaitDialog waitDialog;

        private long intID;
        private AsDimDataSet.BerechnungRow berechnungRow;

        GMap.NET.WindowsForms.GMapRoute austriaOutline;
        private GMap.NET.WindowsForms.GMapOverlay mapOverlay;
        /// <summary>
        /// Holds the map polygons grouped under a long key, so every polygon for one key can be
        /// reached together. It stays null until assigned, unlike dictTempProfil, which is created
        /// with the form.
        /// </summary>
        private Dictionary<long, List<GMapPolygon>> dictKlimaMapPolys;
        private Font fontKlimaLegendSelected;
        private Font fontKlimaLegend;

        /// <summary>
        /// Sized to twelve and filled in the constructor so that index i holds
        /// lblStrukturEmodTemp(i+1). Loops over these arrays can then address the twelve
        /// temperature labels and inputs by index instead of by name. Index 0 is
        /// lblStrukturEmodTemp1 and index 11 is lblStrukturEmodTemp12.
        /// </summary>
        private LabelX[] arrEModTempLabels = new LabelX[12];
        /// <summary>
        /// Parallel to arrEModTempLabels: the same index refers to the matching input, so
        /// arrEModTempDoubleInputs[3] is diStrukturEmod4, which sits next to lblStrukturEmodTemp4.
        /// </summary>
        private DevComponents.Editors.DoubleInput[] arrEModTempDoubleInputs = new DevComponents.Editors.DoubleInput[12];
        private GMarkerGoogle markerTempzonePos;

        private bool bCallEventHandler = true;
        private AsDimDataSet.BerechnungSchichtDataTable dtOriginalBerechnungSchicht;
        private AsDimDataSet.BerechnungFahrzeugDataTable dtOriginalBerechnungFahrzeug;
        private AsDimDataSet.BerechnungFahrzeugAchseDataTable dtOriginalBerechnungFahrzeugAchse;
        private AsDimDataSet.BerechnungDataTable dtOriginalBerechnung;
        /// <summary>
        /// Six layer names from top layer to subgrade. The two arrays have the same length and
        /// differ only at index 3, where the cement-stabilised variant replaces the unbound upper
        /// base course. Code that switches between them can therefore keep the same indexes.
        /// </summary>
        private string[] arrSchichtBezeichnungen = new string[] { "Deckschicht", "Binderschicht", "Tragschicht", "Ungebundene obere Tragschicht", "Ungebundene untere Tragschicht", "Untergrund" };
        private string[] arrSchichtBezeichnungenZementStabilisiert = new string[] { "Deckschicht", "Binderschicht", "Tragschicht", "Zementstabilisierte Tragschicht", "Ungebundene untere Tragschicht", "Untergrund" };

        private Font fontDGVBold;

        private bool bShowClosingWarning = true;

        private BindingSource bemessungsStufeBindingSource;
        private BindingSource hmaModusBindingSource;

        private AsDimDataSet.KonstantenRow constants;

        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style. Windows then paints the form and
        /// all of its child controls bottom-to-top into one double-buffered pass, which cuts
        /// flicker on a form with this many nested panels and grids.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bitwise OR keeps every extended style bit that the base class already set
                // and only adds this one. Plain assignment would drop them.
                cp.ExStyle |= 0x02000000;       //WS_EX_COMPOSITED       
                return cp;
            }
        }

        /// <summary>
        /// Stays null until assigned, so any reader of this list must handle the null case.
        /// </summary>
        private List<AsDimDataSet.BerechnungSchichtRow> schichtRows;

        private long tempZoneSearchID;
        private bool bCopyRow;
        private SuperTooltipInfo stiComboVerkehrBemessungstufe;
        /// <summary>
        /// A bool field starts as false until code sets it.
        /// </summary>
        private bool bMapProviderSet;

        /// <summary>
        /// Designer-generated controls, binding sources and table adapters. All of them are null
        /// until InitializeComponent runs at the start of the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.SuperTabControl tabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPnlVerkehr;
        private DevComponents.DotNetBar.SuperTabItem tabItemVerkehr;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPnlKlima;
        private DevComponents.DotNetBar.SuperTabItem tabItemKlima;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPnlBerechnung;
        private DevComponents.DotNetBar.SuperTabItem tabItemBerechnung;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPnlStruktur;
        private DevComponents.DotNetBar.SuperTabItem tabItemStruktur;
        private DevComponents.Editors.IntegerInput jDTLVIntegerInput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboVerkehrAchsabstand;
        private DevComponents.Editors.DoubleInput diVerkehrReifeninnendruck;
        private AsDimDataSet ds;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugTableAdapter fahrzeugTableAdapter;
        private DevComponents.DotNetBar.PanelEx pnlVerkehrFahrzeuge;
        private AsDim.AsDimDataSetTableAdapters.KonstantenTableAdapter konstantenTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugAchseTableAdapter fahrzeugAchseTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.TempzoneTableAdapter tempzoneTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.TempzonePolygonPointTableAdapter tempzonePolygonPointTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.TempzonePolygonTableAdapter tempzonePolygonTableAdapter;
        private System.Windows.Forms.FlowLayoutPanel flpKlimaModus;
        private DevComponents.DotNetBar.Controls.TextBoxX tbKlimaSearch;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboKlimaModus;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboKlimaBundesland;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboKlimaOrt;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboKlimaZoneDirekt;
        private System.Windows.Forms.BindingSource berechnungBindingSource;
        private System.Windows.Forms.BindingSource berechnungTemperaturBindingSource;
        private AsDim.AsDimDataSetTableAdapters.BerechnungTemperaturTableAdapter berechnungTemperaturTableAdapter;
        private System.Windows.Forms.BindingSource tempzoneOrtBindingSource;
        private AsDim.AsDimDataSetTableAdapters.TempzoneOrtTableAdapter tempzoneOrtTableAdapter;
        private System.Windows.Forms.BindingSource tempzoneBindingSource;
        private TalviNo.TableLayoutPanelFlickerFree tlpVerkehrLeft;
        private DevComponents.DotNetBar.PanelEx pnlVerkehrHeaderTop;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboVerkehrBemessungsstufe;
        private DevComponents.Editors.DoubleInput zuwachsrate_pDoubleInput;
        private DevComponents.Editors.DoubleInput bemessungsperiode_nDoubleInput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx faktor_SComboBoxEx;
        private TalviNo.ObratorDGV dgvFahrzeug;
        private System.Windows.Forms.BindingSource bemessungsstufeVerkehrBindingSource;
        private AsDim.AsDimDataSetTableAdapters.BemessungsstufeVerkehrTableAdapter bemessungsstufeVerkehrTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.BerechnungTableAdapter berechnungTableAdapter;
        private TalviNo.TableLayoutPanelFlickerFree tlpStrukturMain;
        private System.Windows.Forms.BindingSource berechnungSchichtBindingSource;
        private AsDim.AsDimDataSetTableAdapters.BerechnungSchichtTableAdapter berechnungSchichtTableAdapter;
        private DevComponents.DotNetBar.PanelEx pnlStrukturSchichtheader;
        private AsDim.Controls.OberbauSchichten oberbauSchichtControl;
        private DevComponents.DotNetBar.PanelEx pnlStrukturSchichtDetailHeader;
        private System.Windows.Forms.Panel pnlStrukturDGVSchicht;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbZementstabilisierteTragschicht;
        private TalviNo.ObratorDGV dgvSchicht;
        private System.Windows.Forms.BindingSource bitumenBindingSource;
        private AsDim.AsDimDataSetTableAdapters.BitumenTableAdapter bitumenTableAdapter;
        private System.Windows.Forms.Panel pnlStrukturSchichtDetails;
        private AsDim.AsDimDataSetTableAdapters.TempprofilTableAdapter tempprofilTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.BerechnungEModKonstantenTableAdapter berechnungEModKonstantenTableAdapter;
        private TalviNo.TableLayoutPanelFlickerFree tlpOverviewMain;
        private DevComponents.DotNetBar.PanelEx pnlOverviewStruktur;
        private DevComponents.DotNetBar.PanelEx pnlOverviewKlima;
        private DevComponents.DotNetBar.PanelEx pnlOverviewVerkehr;
        private DevComponents.Editors.DoubleInput zuwachsrate_pDoubleInputOverview;
        private DevComponents.Editors.DoubleInput bemessungsperiode_nDoubleInputOverview;
        private DevComponents.DotNetBar.Controls.ComboBoxEx faktor_SComboBoxExOverview;
        private DevComponents.DotNetBar.Controls.ComboBoxEx faktor_VComboBoxExOverview;
        private DevComponents.Editors.IntegerInput iiOverviewJDTLV;
        private System.Windows.Forms.TableLayoutPanel tlpOverviewVerkehr;
        private System.Windows.Forms.PictureBox pbOverviewVerkehr;
        private System.Windows.Forms.PictureBox pbOverviewKlima;
        private TalviNo.TableLayoutPanelFlickerFree tlpOverviewKlima;
        private DevComponents.DotNetBar.LabelX lblOverviewTempZone;
        private DevComponents.DotNetBar.LabelX lblOverviewTempOrt;
        private TalviNo.TableLayoutPanelFlickerFree tlpOverviewStruktur;
        private System.Windows.Forms.PictureBox pbOverviewStruktur;
        private DevComponents.DotNetBar.ButtonX btnStartCalculation;
        private TalviNo.ObratorDGV dgvOverviewSchichten;
        private DevComponents.DotNetBar.PanelEx pnlOverviewAnmerkung;
        private DevComponents.DotNetBar.Controls.TextBoxX anmerkungTextBoxX;
        private AsDim.AsDimDataSetTableAdapters.BerechnungFahrzeugTableAdapter berechnungFahrzeugTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.BerechnungFahrzeugAchseTableAdapter berechnungFahrzeugAchseTableAdapter;
        private System.Windows.Forms.BindingSource berechnungFahrzeugBindingSource;
        protected System.Windows.Forms.ErrorProvider errorProvider;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugGesamtgewichtTableAdapter fahrzeugGesamtgewichtTableAdapter;
        private System.Windows.Forms.TableLayoutPanel tlpVerkehrRight;
        private DevComponents.DotNetBar.LabelX lblAchsabstand;
        private DevComponents.DotNetBar.LabelX lblReifeninnendruck;
        private System.Windows.Forms.Panel pnlSumFahrzeugPercent;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX lblSumFahrzeugDGV;
        private TalviNo.TableLayoutPanelFlickerFree tlpAnteilFahrzeuggruppen;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.Editors.DoubleInput diAnteilFahrzeuggruppe3Achser;
        private DevComponents.Editors.DoubleInput diAnteilFahrzeuggruppe2Achser;
        private DevComponents.Editors.DoubleInput diAnteilFahrzeuggruppe4PlusAchser;
        private DevComponents.DotNetBar.LabelX lblSumPercent;
        private System.Windows.Forms.TableLayoutPanel tlpAnteilFahrzeuggruppenOverview;
        private DevComponents.DotNetBar.LabelX lblSumPercentOverview;
        private DevComponents.Editors.DoubleInput diOverviewAnteilFahrzeuggruppe4PlusAchser;
        private DevComponents.Editors.DoubleInput diOverviewAnteilFahrzeuggruppe3Achser;
        private DevComponents.Editors.DoubleInput diOverviewAnteilFahrzeuggruppe2Achser;
        private DevComponents.DotNetBar.LabelX labelX47;
        private System.Windows.Forms.Panel pnlVerkehrSettingsTop;
        private DevComponents.DotNetBar.Controls.ComboBoxEx faktor_VComboBoxEx;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.ButtonX btnSaveData;
        private TalviNo.TableLayoutPanelFlickerFree tlpStrukturOuter;
        private DevComponents.DotNetBar.PanelEx pnlStrukturEStarInput;
        private System.Windows.Forms.Panel pnlStrukturMain;
        private System.Windows.Forms.TableLayoutPanel tlpStruktur;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboStrukturBitumenSorte;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumenart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboStrukturVertrauensniveau;
        private DevComponents.Editors.DoubleInput diStrukturSMin;
        private DevComponents.DotNetBar.LabelX lblStrukturVertrauensniveau;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumenHeader1;
        private DevComponents.DotNetBar.LabelX lblStrukturSMin;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumensorte;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumenHeader2;
        private DevComponents.DotNetBar.PanelEx pnlStrukturEinstellungen;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumenHeader6;
        private DevComponents.Editors.DoubleInput vFBDoubleInput;
        private DevComponents.Editors.DoubleInput vMADoubleInput;
        private DevComponents.DotNetBar.PanelEx pnlStrukturHMAHeader;
        private DevComponents.DotNetBar.LabelX lblStrukturHMAHeader;
        private DevComponents.DotNetBar.Controls.ComboBoxEx modus_HMAComboBoxEx;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumenHeader5;
        private DevComponents.Editors.DoubleInput bindemittelgehaltDoubleInput;
        private DevComponents.Editors.DoubleInput hohlraumgehaltDoubleInput;
        private DevComponents.Editors.DoubleInput raumdichte_PKDoubleInput;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumenHeader3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboStrukturBitumenart;
        private DevComponents.Editors.DoubleInput rohdichte_bindemittelDoubleInput;
        private DevComponents.DotNetBar.LabelX lblStrukturBitumenHeader4;
        private DevComponents.DotNetBar.LabelX lblStrukturEpsilon6;
        private DevComponents.Editors.DoubleInput diStrukturEpsilon6;
        private TalviNo.TableLayoutPanelFlickerFree tlpStrukturEStarInput;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp1;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp2;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp3;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp4;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp5;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp6;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp7;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp8;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp9;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp10;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp11;
        private DevComponents.DotNetBar.LabelX lblStrukturEmodTemp12;
        private DevComponents.Editors.DoubleInput diStrukturEmod1;
        private DevComponents.Editors.DoubleInput diStrukturEmod2;
        private DevComponents.Editors.DoubleInput diStrukturEmod3;
        private DevComponents.Editors.DoubleInput diStrukturEmod4;
        private DevComponents.Editors.DoubleInput diStrukturEmod5;
        private DevComponents.Editors.DoubleInput diStrukturEmod6;
        private DevComponents.Editors.DoubleInput diStrukturEmod7;
        private DevComponents.Editors.DoubleInput diStrukturEmod8;
        private DevComponents.Editors.DoubleInput diStrukturEmod9;
        private DevComponents.Editors.DoubleInput diStrukturEmod10;
        private DevComponents.Editors.DoubleInput diStrukturEmod11;
        private DevComponents.Editors.DoubleInput diStrukturEmod12;
        private DevComponents.Editors.DoubleInput diStrukturZementstabilE;
        private TalviNo.ObratorDGV dgvStrukturEModOverview;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboStrukturBemessungsstufe;
        private DevComponents.DotNetBar.LabelX lblStrukturBemessungsstufe;
        private DevComponents.DotNetBar.LabelX lblStrukturUKlasse2;
        private DevComponents.DotNetBar.LabelX lblStrukturZementstabilE;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboStrukturUKlasse2;
        private DevComponents.DotNetBar.LabelX lblStrukturUKlasse1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboStrukturUKlasse1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colStrukturNu;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colSchichthoehe;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colSpringcompliance;
        private DevComponents.DotNetBar.PanelEx pnlStrukturEModOverviewHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverviewSchicht;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverviewSchichtdicke;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverviewBemessungsstufe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverviewBitumenart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverviewBitumenSorte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverviewSMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFahrzeuggruppe;
        private System.Windows.Forms.DataGridViewImageColumn colIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFahrzeugklasse;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colHaeufigkeitgruppe;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colVerkehrButton;
        private TalviNo.TableLayoutPanelFlickerFree tlpKlimaMain;
        private System.Windows.Forms.Panel pnlKlimaMap;
        private System.Windows.Forms.Panel pnlKlimaMapLegend;
        private System.Windows.Forms.Label lblKlimaMapLegendColorZone2;
        private System.Windows.Forms.Label lblKlimaMapLegendColorZone1;
        private DevComponents.DotNetBar.LabelX lblKlimaMapLegendTempZone2;
        private DevComponents.DotNetBar.LabelX lblKlimaMapLegendTempZone1;
        protected internal GMapEnhanced.Map map;
        private DevComponents.DotNetBar.ButtonX btnKlimaCenterMap;
        private DevComponents.DotNetBar.LabelX lblKlimaTempZoneHeader;
        private DevComponents.DotNetBar.Controls.Slider sliderAlpha;
        private System.Windows.Forms.Panel pnlKlimaDGV;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvKlimaTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewTextBoxColumn6;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewTextBoxColumn7;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewTextBoxColumn8;

        /// <summary>
        /// Builds the dialog for the record with the given id. copyRow is stored in bCopyRow for
        /// later use. The order of steps matters: the designer controls must exist before anything
        /// touches them, and the connection strings are set before validation and mode setup.
        /// </summary>
        public AddEditBerechnung(long id, bool copyRow)
        {
            // This must come first, because every later statement dereferences designer fields
            // that are null before this call.
            InitializeComponent();

            // A single gray border colour (131,131,131) for the Metro form frame.
            BorderColors = new BorderColors[] { new BorderColors(Color.FromArgb(131, 131, 131)) };

            Icon = Utils.GetSoftwareIcon();
            Text = Utils.SoftwareName + " - Berechnung durchführen";

            // Header highlighting follows the selection in both grids. Focus cues are turned off
            // only for the layer grid, so no dotted focus rectangle is drawn there.
            this.dgvFahrzeug.HighlightSelectedColumnHeaders = true;
            this.dgvSchicht.HighlightSelectedColumnHeaders = true;
            this.dgvSchicht.DisableFocusCues = true;

            // The id and copy flag are only stored here. Nothing in the constructor loads data
            // with them.
            this.intID = id;
            this.bCopyRow = copyRow;

            // Rewrites each adapter's connection string before any other setup step can run a
            // query through one of them.
            this.SetupTableAdapters();

            this.SetupGUIForValidation();

            // Maps the twelve designer labels into arrEModTempLabels in order, so index 0 is label
            // 1 and index 11 is label 12.
            this.arrEModTempLabels[0] = this.lblStrukturEmodTemp1;
            this.arrEModTempLabels[1] = this.lblStrukturEmodTemp2;
            this.arrEModTempLabels[2] = this.lblStrukturEmodTemp3;
            this.arrEModTempLabels[3] = this.lblStrukturEmodTemp4;
            this.arrEModTempLabels[4] = this.lblStrukturEmodTemp5;
            this.arrEModTempLabels[5] = this.lblStrukturEmodTemp6;
            this.arrEModTempLabels[6] = this.lblStrukturEmodTemp7;
            this.arrEModTempLabels[7] = this.lblStrukturEmodTemp8;
            this.arrEModTempLabels[8] = this.lblStrukturEmodTemp9;
            this.arrEModTempLabels[9] = this.lblStrukturEmodTemp10;
            this.arrEModTempLabels[10] = this.lblStrukturEmodTemp11;
            this.arrEModTempLabels[11] = this.lblStrukturEmodTemp12;

            // Fills arrEModTempDoubleInputs in the same order as the labels above, which keeps
            // both arrays index-aligned.
            this.arrEModTempDoubleInputs[0] = this.diStrukturEmod1;
            this.arrEModTempDoubleInputs[1] = this.diStrukturEmod2;
            this.arrEModTempDoubleInputs[2] = this.diStrukturEmod3;
            this.arrEModTempDoubleInputs[3] = this.diStrukturEmod4;
            this.arrEModTempDoubleInputs[4] = this.diStrukturEmod5;
            this.arrEModTempDoubleInputs[5] = this.diStrukturEmod6;
            this.arrEModTempDoubleInputs[6] = this.diStrukturEmod7;
            this.arrEModTempDoubleInputs[7] = this.diStrukturEmod8;
            this.arrEModTempDoubleInputs[8] = this.diStrukturEmod9;
            this.arrEModTempDoubleInputs[9] = this.diStrukturEmod10;
            this.arrEModTempDoubleInputs[10] = this.diStrukturEmod11;
            this.arrEModTempDoubleInputs[11] = this.diStrukturEmod12;

            // A new Font derived from the vehicle grid's current font with the bold style. The
            // form holds this instance for reuse instead of creating one per paint or cell.
            this.fontDGVBold = new Font(this.dgvFahrzeug.Font, FontStyle.Bold);

            // After subscribing to layer selection, the loop appends five zero thicknesses.
            // Indexes 0 through 4 of LstSchichtDicke then exist before any layer value is written
            // into them.
            this.oberbauSchichtControl.LayerSelected += oberbauSchichten_LayerSelected;
            for(int i = 0; i < 5; i++)
                this.oberbauSchichtControl.LstSchichtDicke.Add(0);

            // Runs after InitializeComponent and the other setup steps, because it changes
            // visibility, a binding-source filter and label text on controls that already exist.
            this.SetupGUIForModus();

            // fake supertooltip so it can be shown at all
            this.stiComboVerkehrBemessungstufe = new SuperTooltipInfo("Bemessungsstufe Verkehr",
                                                                        null,
                                                                        null,
                                                                        null, null, eTooltipColor.Yellow);
            // The info object is kept in a field, so other code can reach the same instance that
            // is attached to the combo box.
            this.superTooltip.SetSuperTooltip(this.comboVerkehrBemessungsstufe, this.stiComboVerkehrBemessungstufe);
        }

        /// <summary>
        /// Adjusts the controls for the current version mode. Advanced, and any value not listed,
        /// keeps the designer layout unchanged. Basic hides the axle-spacing and tyre-pressure
        /// inputs with their labels, limits the traffic design levels, and hides the alpha slider,
        /// the spring-compliance and Nu columns, the confidence-level input and the bitumen-sort
        /// overview column. It also relabels the design-level caption as an input mode.
        /// </summary>
        private void SetupGUIForModus()
        {
            AsDimVersionMode mode = Utils.CurrentVersionMode;
            switch(mode)
            {
                case AsDimVersionMode.Advanced:
                    break;
                case AsDimVersionMode.Basic:

                    // In Basic mode both the labels and the inputs for axle spacing and tyre
                    // pressure are hidden together, so no input remains without a caption.
                    this.lblAchsabstand.Visible = false;
                    this.lblReifeninnendruck.Visible = false;
                    this.comboVerkehrAchsabstand.Visible = false;
                    this.diVerkehrReifeninnendruck.Visible = false;

                    // A DataView-style row filter on the binding source. Only rows whose
                    // ID_bemessungsstufe_verkehr is 2 or less are offered. For example, with IDs 1
                    // to 4 in the table, only 1 and 2 remain selectable, and rows 3 and 4 are
                    // hidden but stay in the table.
                    this.bemessungsstufeVerkehrBindingSource.Filter = "ID_bemessungsstufe_verkehr <= 2";

                    // karte gibt´s noch gar nicht für basic
                    this.sliderAlpha.Visible = false;

                    this.colSpringcompliance.Visible = false;
                    // The confidence-level combo is first disabled and set to Simple style, then
                    // hidden together with its label. The user can neither see nor change it in
                    // Basic mode, and its bound value is left as it is.
                    this.comboStrukturVertrauensniveau.Enabled = false;
                    this.comboStrukturVertrauensniveau.DropDownStyle = ComboBoxStyle.Simple;
                    this.lblStrukturVertrauensniveau.Visible = false;
                    this.comboStrukturVertrauensniveau.Visible = false;
                    // Only the caption text changes. The combo under it keeps the same binding and
                    // data in both modes.
                    this.lblStrukturBemessungsstufe.Text = "Eingabemodus:";

                    this.colOverviewBitumenSorte.Visible = false;
                    this.colStrukturNu.Visible = false;

                    break;
                // Unknown modes fall through to the Advanced behaviour and leave the controls as
                // the designer built them.
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes Utils.AsDimConnString into the Connection of each of the seventeen table adapters
        /// declared on this form. An adapter added later must also be listed here; otherwise it
        /// keeps the connection string the designer gave it.
        /// </summary>
        private void SetupTableAdapters()
        {
            this.fahrzeugTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.konstantenTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.fahrzeugAchseTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.fahrzeugGesamtgewichtTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.tempzoneTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.tempzonePolygonPointTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.tempzonePolygonTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.berechnungTemperaturTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.tempzoneOrtTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.bemessungsstufeVerkehrTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.tempprofilTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.berechnungTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.berechnungSchichtTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.bitumenTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.berechnungEModKonstantenTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.berechnungFahrzeugTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.berechnungFahrzeugAchseTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
        }
    }
}
