/*
 * Drives the climate tab and the layer-structure inputs of the calculation form. SetupMap turns
 * the dataset's temperature zone polygons into map polygons, grouped by zone ID in
 * dictKlimaMapPolys. SelectTempZone, the place search and SetKlimaModus read that dictionary and
 * the shared search marker, so SetupMap must run before any of them. The structure part fills
 * combo boxes from small in-memory DataTables and wires handlers that write control values into
 * the current BerechnungSchicht row and recalculate. The bCallEventHandler flag is shared by these
 * handlers: while it is false they return early, which lets code set controls without triggering
 * them.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using DevComponents.Rendering;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMapEnhanced;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using MigraDoc.DocumentObjectModel;
using PdfSharp.Drawing;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using static AsDim.Resources.Classes;


namespace AsDim.Berechnung
{
    public partial class AddEditBerechnung : DevComponents.DotNetBar.Metro.MetroForm
    {
        #region Temperaturermittlung

        /// <summary>
        /// Highlights one zone on the map and in the legend, or clears the highlight when
        /// tempZoneID is -1, then calls SetTempZone. Every polygon is first reset to a 1px black
        /// stroke so that only the chosen zone ends up 2px red. The ID is used as a key of
        /// dictKlimaMapPolys, which SetupMap fills with an entry for every Tempzone row.
        /// </summary>
        private void SelectTempZone(long tempZoneID)
        {
            // Both legend labels go back to the regular font, so after the name match below at
            // most one of them is bold and underlined.
            lblKlimaMapLegendTempZone1.Font = fontKlimaLegend;
            lblKlimaMapLegendTempZone2.Font = fontKlimaLegend;

            // HoldInvalidation defers repaints while many strokes change; the Refresh at the end
            // draws everything once.
            map.HoldInvalidation = true;

            foreach (var kvPair in dictKlimaMapPolys)
            {
                foreach (var klimaPoly in kvPair.Value)
                {
                    klimaPoly.Stroke.Width = 1.0f;
                    klimaPoly.Stroke.Color = Color.Black;
                }
            }

            // -1 means no zone. SetKlimaModus and the failed or missed search both pass it.
            if (-1 == tempZoneID)
            {
                lblKlimaTempZoneHeader.Text = "Ausgewählte Zone: -";
            }
            else
            {
                AsDim.AsDimDataSet.TempzoneRow tempZoneRow = ds.Tempzone.FindByID_tempzone(tempZoneID);
                // SetupMap puts the zone names into the legend labels, so comparing Bezeichnung
                // with the label text finds the legend entry to emphasize. A zone matching neither
                // label leaves both labels regular.
                if (tempZoneRow.Bezeichnung == lblKlimaMapLegendTempZone1.Text)
                {
                    lblKlimaMapLegendTempZone1.Font = fontKlimaLegendSelected;
                }
                else if (tempZoneRow.Bezeichnung == lblKlimaMapLegendTempZone2.Text)
                {
                    lblKlimaMapLegendTempZone2.Font = fontKlimaLegendSelected;
                }
                foreach (var klimaPoly in dictKlimaMapPolys[tempZoneID])
                {
                    klimaPoly.Stroke.Width = 2.0f;
                    klimaPoly.Stroke.Color = Color.Red;
                }
                lblKlimaTempZoneHeader.Text = "Ausgewählte Zone: " + tempZoneRow.Bezeichnung;
            }

            this.map.Refresh();

            // SetTempZone runs on every call, including the -1 case, after the map has been
            // updated.
            this.SetTempZone();
        }

        /// <summary>
        /// Switches the climate tab between its four input modes. All mode-specific controls are
        /// hidden and the layout is reset to map row 100 / grid row 0 first, so each case only has
        /// to show its own controls. When bCallEventHandler is set, the current highlight is
        /// cleared as well.
        /// </summary>
        private void SetKlimaModus(KlimaModus km)
        {
            this.pnlKlimaMap.Visible = false;
            this.pnlKlimaDGV.Visible = false;
            this.tbKlimaSearch.Visible = false;
            this.comboKlimaBundesland.Visible = false;
            this.comboKlimaOrt.Visible = false;
            this.comboKlimaZoneDirekt.Visible = false;

            // Row 0 holds the map panel and row 1 the grid panel. FreeEntry swaps these two
            // percentages below.
            tlpKlimaMain.RowStyles[0].Height = 100.0f;
            tlpKlimaMain.RowStyles[1].Height = 0.0f;

            if (this.bCallEventHandler)
            {
                this.SelectTempZone(-1);
            }

            // The search pin is hidden on every mode change. Only a successful search makes it
            // visible again.
            this.markerTempzonePos.IsVisible = false;

            switch (km)
            {
                case KlimaModus.Search:
                    {
                        this.pnlKlimaMap.Visible = true;
                        this.tbKlimaSearch.Visible = true;
                        break;
                    }

                case KlimaModus.SelectFromList:
                    {
                        this.pnlKlimaMap.Visible = true;
                        this.comboKlimaBundesland.Visible = true;
                        this.comboKlimaOrt.Visible = true;

                        // Calling the handlers with null arguments replays the current list
                        // selection, so the map shows the chosen place's zone as soon as this mode
                        // is entered.
                        comboKlimaBundesland_SelectedIndexChanged(null, null);

                        tempzoneOrtBindingSource_CurrentChanged(null, null);
                        break;
                    }

                case KlimaModus.SelectZone:
                    {
                        this.pnlKlimaMap.Visible = true;
                        this.comboKlimaZoneDirekt.Visible = true;

                        // Replays the current entry of the direct zone list in the same way.
                        tempzoneBindingSource_CurrentChanged(null, null);
                        break;
                    }

                case KlimaModus.FreeEntry:
                    {
                        tlpKlimaMain.RowStyles[0].Height = 0.0f;
                        tlpKlimaMain.RowStyles[1].Height = 100.0f;

                        this.pnlKlimaDGV.Visible = true;

                        // ResetTempZone is skipped while bCallEventHandler is false, as it is when
                        // the mode is set from code.
                        if (this.bCallEventHandler)
                        {
                            this.ResetTempZone();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the legend, configures the map control and tile cache, and creates one polygon per
        /// TempzonePolygonRow. The two Single calls throw unless the dataset holds exactly one row
        /// with each legend name.
        /// </summary>
        private void SetupMap()
        {
            AsDim.AsDimDataSet.TempzoneRow tempZoneRow1 = ds.Tempzone.Single(x => x.Bezeichnung == "Temperaturzone I");
            // Farbe is stored as a packed ARGB integer, and Color.FromArgb(int) unpacks it.
            lblKlimaMapLegendColorZone1.BackColor = Color.FromArgb(tempZoneRow1.Farbe);

            AsDim.AsDimDataSet.TempzoneRow tempZoneRow2 = ds.Tempzone.Single(x => x.Bezeichnung == "Temperaturzone II");
            lblKlimaMapLegendColorZone2.BackColor = Color.FromArgb(tempZoneRow2.Farbe);

            lblKlimaMapLegendTempZone1.Text = tempZoneRow1.Bezeichnung;
            lblKlimaMapLegendTempZone2.Text = tempZoneRow2.Bezeichnung;

            fontKlimaLegendSelected = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold | FontStyle.Underline);
            fontKlimaLegend = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular);

            lblKlimaMapLegendTempZone1.Font = fontKlimaLegend;
            lblKlimaMapLegendTempZone2.Font = fontKlimaLegend;

            map.LevelsKeepInMemmory = 12;
            map.AllowMeasuring = false;
            map.AllowSelection = false;
            map.AllowMouseWheelZoom = true;
            map.CanDragMap = true;
            map.MinZoom = 7;
            map.MaxZoom = 19;
            map.MapScaleInfoEnabled = false;
            map.AllowPDFSelection = false;
            map.EmptyTileText = "Keine Kartendaten";
            map.DisableFocusOnMouseEnter = true;
            map.OneMarkerInteraction = true;
            map.RenderTooltipsOnTop = true;

            // ServerAndCache loads tiles from the server and keeps them in the disk cache at
            // CacheLocation. The other GMaps caches are switched off.
            GMaps.Instance.Mode = AccessMode.ServerAndCache;
            GMaps.Instance.UseDirectionsCache = false;
            GMaps.Instance.UseGeocoderCache = false;
            GMaps.Instance.UseMemoryCache = false;
            GMaps.Instance.UsePlacemarkCache = false;
            GMaps.Instance.UseRouteCache = false;
            GMaps.Instance.UseUrlCache = false;

            // The cache folder lies under the common application data folder, so all users of the
            // machine share it.
            string cachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"RENBEDORAsDim\MapData");
            map.CacheLocation = cachePath;

            // These two corners span a box from latitude 49.1 / longitude 9.4 down to 46.3 / 17.2.
            // The route is never added to an overlay, so it is not drawn; CenterMap uses it only
            // to fit the view.
            PointLatLng r1 = new PointLatLng(49.1, 9.4);
            PointLatLng r2 = new PointLatLng(46.3, 17.2);
            List<PointLatLng> points = new List<PointLatLng>();
            points.Add(r1);
            points.Add(r2);
            austriaOutline = new GMapRoute(points, "", false);

            mapOverlay = new GMapOverlay();
            // Polygons and routes on this overlay are not hit-tested for mouse events.
            mapOverlay.PerformPolygonHitTest = false;
            mapOverlay.PerformRouteHitTest = false;
            map.Overlays.Add(mapOverlay);

            // A single shared marker that the search moves into place. It starts hidden and is not
            // hit-testable.
            markerTempzonePos = new GMarkerGoogle(new PointLatLng(48.00000, 16.00000), GMarkerGoogleType.red_pushpin);
            markerTempzonePos.IsVisible = false;
            markerTempzonePos.IsHitTestVisible = false;
            mapOverlay.Markers.Add(this.markerTempzonePos);

            dictKlimaMapPolys = new Dictionary<long, List<GMapPolygon>>();

            map.HoldInvalidation = true;
            foreach (AsDim.AsDimDataSet.TempzoneRow tempZoneRow in ds.Tempzone)
            {
                // Every zone gets a list, even one without polygon rows, so lookups by any
                // Tempzone ID find a key.
                dictKlimaMapPolys.Add(tempZoneRow.ID_tempzone, new List<GMapPolygon>());

                foreach (AsDim.AsDimDataSet.TempzonePolygonRow polyRow in tempZoneRow.GetTempzonePolygonRows())
                {
                    List<PointLatLng> polyPoints = new List<PointLatLng>();
                    // Points are added in the order GetTempzonePolygonPointRows returns them, and
                    // that order forms the outline.
                    foreach (AsDim.AsDimDataSet.TempzonePolygonPointRow pointRow in polyRow.GetTempzonePolygonPointRows())
                    {
                        polyPoints.Add(new PointLatLng(pointRow.Latitude, pointRow.Longitude));
                    }

                    GMapPolygon poly = new GMapPolygon(polyPoints, tempZoneRow.Bezeichnung);
                    poly.Stroke.Width = 1.0f;
                    poly.Stroke.Color = Color.Black;
                    (poly.Fill as SolidBrush).Color = Color.FromArgb(sliderAlpha.Value, Color.FromArgb(tempZoneRow.Farbe));

                    // The fill alpha comes from the slider's current value and the RGB from the
                    // zone colour; for example, slider 128 with a pure red Farbe gives a
                    // half-transparent red. Each polygon goes into the overlay to be drawn and
                    // into the zone's list for highlighting and the search.
                    mapOverlay.Polygons.Add(poly);

                    dictKlimaMapPolys[tempZoneRow.ID_tempzone].Add(poly);
                }
            }

            this.map.Refresh();

            // The slider handler is attached only after the polygons exist, because it walks
            // mapOverlay.Polygons.
            sliderAlpha.ValueChanged += sliderAlpha_ValueChanged;
        }

        /// <summary>
        /// Sets the slider value as the alpha of every polygon fill and keeps each fill's RGB. For
        /// example, value 80 turns a fill of (A 128, R 255, G 0, B 0) into (80, 255, 0, 0).
        /// </summary>
        private void sliderAlpha_ValueChanged(object sender, EventArgs e)
        {
            this.map.HoldInvalidation = true;

            foreach (GMapPolygon poly in mapOverlay.Polygons)
            {
                Color clr = (poly.Fill as SolidBrush).Color;
                (poly.Fill as SolidBrush).Color = Color.FromArgb(sliderAlpha.Value, clr);
            }

            this.map.Refresh();
        }

        private void btnKlimaCenterMap_Click(object sender, EventArgs e)
        {
            this.CenterMap();
        }

        /// <summary>
        /// Zooms and centres the map so that the box held in austriaOutline fits the view.
        /// </summary>
        private void CenterMap()
        {
            map.ZoomAndCenterRoute(austriaOutline);
        }

        /// <summary>
        /// Looks up the typed place, finds the zone whose polygon contains the returned point,
        /// highlights that zone and pins the marker there. Blank input does nothing. If the lookup
        /// throws, an error box is shown, the row's zone and place references are set to null,
        /// tempZoneSearchID is set to 0, the highlight is cleared and the cursor is restored before
        /// returning.
        /// </summary>
        private async void tbKlimaSearch_ButtonCustomClick(object sender, EventArgs e)
        {
            string city = this.tbKlimaSearch.Text.Trim();
            if (city != string.Empty)
            {
                this.Cursor = Cursors.WaitCursor;

                // If the result stays PointLatLng.Empty, no zone or row value changes and only the
                // cursor is restored.
                PointLatLng res = PointLatLng.Empty;
                GoogleMapsService mapsService = new GoogleMapsService("YOUR_GOOGLE_MAPS_API_KEY");

                try
                {
                    res = await mapsService.GetCoordinatesAsync(city);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("Fehler beim Suchen: " + ex.Message, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    berechnungRow.SetFID_tempzoneNull();
                    berechnungRow.SetFID_tempzone_ortNull();
                    this.tempZoneSearchID = 0;
                    this.SelectTempZone(-1);
                    this.Cursor = Cursors.Default;
                    markerTempzonePos.IsVisible = false;
                    return;
                }

                if (!res.IsEmpty)
                {
                    bool bFound = false;
                    long tempZoneID = -1;
                    // tempZoneSearchID is reset to 0 before the scan, so a miss does not keep the
                    // previous hit.
                    this.tempZoneSearchID = 0;

                    // Both loops stop at the first polygon that contains the point. If zones
                    // overlap, the dictionary's enumeration order decides which zone wins.
                    foreach (KeyValuePair<long, List<GMapPolygon>> kvPair in dictKlimaMapPolys)
                    {
                        foreach (GMapPolygon klimaPoly in kvPair.Value)
                        {
                            if (GMapUtils.IsPointInsidePolygon(res, klimaPoly, false))
                            {
                                tempZoneID = kvPair.Key;
                                this.tempZoneSearchID = tempZoneID;
                                bFound = true;
                                break;
                            }
                        }

                        if (bFound)
                        {
                            break;
                        }
                    }

                    // A miss passes -1 and so clears the highlight; a hit passes the found zone
                    // ID.
                    this.SelectTempZone(tempZoneID);

                    if (bFound)
                    {
                        tempZoneSearchID = tempZoneID;

                        markerTempzonePos.Position = res;
                        markerTempzonePos.IsVisible = true;
                    }
                    else
                    {
                        // On a miss both the zone and the place reference are cleared, so the
                        // calculation keeps no old zone.
                        berechnungRow.SetFID_tempzoneNull();
                        berechnungRow.SetFID_tempzone_ortNull();

                        MessageBoxEx.Show(string.Format("Der eingegbene Ort \"{0}\" konnte keiner Temperaturzone zugewiesen werden!", city), Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Aufbau

        /// <summary>
        /// Sets up the structure tab: panel borders, the combo contents, then the handlers. The
        /// combos get their initial SelectedIndex before the handlers wired here are attached, so
        /// those initial selections do not run them.
        /// </summary>
        private void SetupStrukturGUI()
        {
            pnlStrukturEinstellungen.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Top;
            pnlStrukturHMAHeader.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;

            this.SetupBemessungsstufeCombo();
            this.SetupModusHMACombo();
            this.SetupBitumenartCombo();

            this.SetupUCombos();
            this.SetupVertauensniveauCombo();

            this.dgvSchicht.CurrentCellDirtyStateChanged += dgvSchicht_CurrentCellDirtyStateChanged;
            this.dgvSchicht.CellValueChanged += dgvSchicht_CellValueChanged;
            this.berechnungSchichtBindingSource.PositionChanged += berechnungSchichtBindingSource_PositionChanged;
            this.bemessungsStufeBindingSource.PositionChanged += bemessungStufeBindingSource_PositionChanged;

            // Bitumen sort and SMin share RecalcEmodOn_SelectedValueChanged with U class 1 and the
            // confidence level combo, which are wired in their setup methods.
            this.comboStrukturBitumenSorte.SelectedValueChanged += RecalcEmodOn_SelectedValueChanged;
            this.diStrukturSMin.ValueChanged += RecalcEmodOn_SelectedValueChanged;
            this.cbZementstabilisierteTragschicht.CheckedChanged += cbZementstabilisierteTragschicht_CheckedChanged;

            // Changes to the four mix inputs go to CalculateVMAandVFB. Changes to VMA or VFB are
            // written into the current layer row by vMA_VFB_DoubleInput_ValueChanged.
            this.bindemittelgehaltDoubleInput.ValueChanged += this.CalcVMA_VFB_OnValueChanged;
            this.hohlraumgehaltDoubleInput.ValueChanged += this.CalcVMA_VFB_OnValueChanged;
            this.rohdichte_bindemittelDoubleInput.ValueChanged += this.CalcVMA_VFB_OnValueChanged;
            this.raumdichte_PKDoubleInput.ValueChanged += this.CalcVMA_VFB_OnValueChanged;

            this.vMADoubleInput.ValueChanged += vMA_VFB_DoubleInput_ValueChanged;
            this.vFBDoubleInput.ValueChanged += vMA_VFB_DoubleInput_ValueChanged;

            // Changes to this input are handled by diStrukturZementstabilE_ValueChanged.
            this.diStrukturZementstabilE.ValueChanged += diStrukturZementstabilE_ValueChanged;
        }

        /// <summary>
        /// Tab in a grid moves down one row in the same column instead of to the next cell. A
        /// pending edit is committed first so the typed value is stored, and SuppressKeyPress stops
        /// the default Tab handling.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (e.KeyCode == Keys.Tab)
            {
                if (dgv.IsCurrentCellInEditMode)
                {
                    dgv.EndEdit();
                }

                e.SuppressKeyPress = true;

                int c = dgv.CurrentCell.ColumnIndex;
                int r = dgv.CurrentCell.RowIndex;
                // On the last row the current cell stays put; for example, with Rows.Count 3, Tab
                // in row 2 does nothing.
                if (r < dgv.Rows.Count - 1)
                {
                    dgv.CurrentCell = dgv[c, r + 1];
                }
            }
        }

        /// <summary>
        /// The choices depend on the version mode. Basic offers only IDs 1 and 3 under its own
        /// names, so the IDs keep the Advanced numbering, and the check for ID 1 in
        /// comboStrukturBitumenart_SelectedValueChanged matches the first entry in both modes.
        /// </summary>
        private void SetupBemessungsstufeCombo()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(int));
            dataTable.Columns.Add("Name", typeof(string));

            switch (Utils.CurrentVersionMode)
            {
                case AsDimVersionMode.Advanced:
                    {
                        dataTable.Rows.Add(1, "Bemessungsstufe 1");
                        dataTable.Rows.Add(2, "Bemessungsstufe 2");
                        dataTable.Rows.Add(3, "Bemessungsstufe 3");
                        dataTable.Rows.Add(4, "Bemessungsstufe 4");
                        break;
                    }

                case AsDimVersionMode.Basic:
                    {
                        dataTable.Rows.Add(1, "Modellasphalt");
                        dataTable.Rows.Add(3, "GVO-Prüfungen");
                        break;
                    }
            }

            // A new binding source is created here. SetupStrukturGUI attaches
            // bemessungStufeBindingSource_PositionChanged after this call, so the handler goes
            // onto this instance.
            bemessungsStufeBindingSource = new BindingSource();
            bemessungsStufeBindingSource.DataSource = dataTable;

            comboStrukturBemessungsstufe.DataSource = bemessungsStufeBindingSource;
            comboStrukturBemessungsstufe.DisplayMember = "Name";
            comboStrukturBemessungsstufe.ValueMember = "ID";
            comboStrukturBemessungsstufe.SelectedIndex = 0;
        }

        private void SetupBitumenartCombo()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(int));
            dataTable.Columns.Add("Text", typeof(string));

            dataTable.Rows.Add(1, "Straßenbaubitumen");
            dataTable.Rows.Add(2, "Polymermodifiziertes Bitumen");

            comboStrukturBitumenart.ValueMember = "ID";
            comboStrukturBitumenart.DisplayMember = "Text";
            comboStrukturBitumenart.DataSource = dataTable;
            comboStrukturBitumenart.SelectedIndex = 0;

            // The handler is attached after SelectedIndex 0, so the initial selection does not run
            // it.
            this.comboStrukturBitumenart.SelectedValueChanged += comboStrukturBitumenart_SelectedValueChanged;
        }

        /// <summary>
        /// For layer 3 under Bemessungsstufe 1, a bitumen type change presets epsilon 6: 130 for ID
        /// 1 and 190 for ID 2. It then pushes the control values into the current layer row and
        /// recalculates the E-modulus. Nothing happens while handlers are off or no layer row is
        /// current.
        /// </summary>
        private void comboStrukturBitumenart_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.bCallEventHandler)
            {
                return;
            }

            DataRowView drv = this.berechnungSchichtBindingSource.Current as DataRowView;

            if (drv != null)
            {
                AsDim.AsDimDataSet.BerechnungSchichtRow row = drv.Row as AsDim.AsDimDataSet.BerechnungSchichtRow;

                // The casts rely on SelectedValue being the int from the ID column.
                if (row.Schichtnummer == 3 && (int)comboStrukturBemessungsstufe.SelectedValue == 1)
                {
                    if ((int)comboStrukturBitumenart.SelectedValue == 1)
                    {
                        this.diStrukturEpsilon6.Value = 130.0;
                    }
                    else if ((int)comboStrukturBitumenart.SelectedValue == 2)
                    {
                        this.diStrukturEpsilon6.Value = 190.0;
                    }
                }

                // SetSchichtDataRowValues copies the form values into the row before CalcEModul,
                // so the recalculation sees the new bitumen type and epsilon.
                SetSchichtDataRowValues(row);
                CalcEModul(row);
            }
        }

        /// <summary>
        /// U class 1 offers IDs 1 to 4, and a change recalculates the E-modulus through
        /// SelectedIndexChanged. U class 2 offers IDs 6 and 7 and gets no handler here. Neither
        /// combo sets SelectedIndex.
        /// </summary>
        private void SetupUCombos()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(int));
            dataTable.Columns.Add("Name", typeof(string));

            dataTable.Rows.Add(1, "U1");
            dataTable.Rows.Add(2, "U2");
            dataTable.Rows.Add(3, "U3");
            dataTable.Rows.Add(4, "U4");

            this.comboStrukturUKlasse1.DataSource = dataTable;
            comboStrukturUKlasse1.DisplayMember = "Name";
            comboStrukturUKlasse1.ValueMember = "ID";
            this.comboStrukturUKlasse1.SelectedIndexChanged += RecalcEmodOn_SelectedValueChanged;

            dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(int));
            dataTable.Columns.Add("Name", typeof(string));

            dataTable.Rows.Add(6, "U6");
            dataTable.Rows.Add(7, "U7");

            this.comboStrukturUKlasse2.DataSource = dataTable;
            comboStrukturUKlasse2.DisplayMember = "Name";
            comboStrukturUKlasse2.ValueMember = "ID";
        }

        /// <summary>
        /// Values are doubles, so SelectedValue is the percentage as a number, for example 85.0 for
        /// "85 %".
        /// </summary>
        private void SetupVertauensniveauCombo()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Value", typeof(double));
            dataTable.Columns.Add("Name", typeof(string));

            dataTable.Rows.Add(68.0, "68 %");
            dataTable.Rows.Add(85.0, "85 %");
            dataTable.Rows.Add(90.0, "90 %");
            dataTable.Rows.Add(95.0, "95 %");

            this.comboStrukturVertrauensniveau.DataSource = dataTable;
            comboStrukturVertrauensniveau.DisplayMember = "Name";
            comboStrukturVertrauensniveau.ValueMember = "Value";
            comboStrukturVertrauensniveau.SelectedIndex = 0;
            this.comboStrukturVertrauensniveau.SelectedValueChanged += RecalcEmodOn_SelectedValueChanged;
        }

        /// <summary>
        /// Writes the VMA and VFB inputs into the current layer row, storing a database null when
        /// an input is empty (ValueObject null), then recalculates the E-modulus. SetHMA calls it
        /// directly with null arguments.
        /// </summary>
        private void vMA_VFB_DoubleInput_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bCallEventHandler)
            {
                return;
            }

            DataRowView drv = this.berechnungSchichtBindingSource.Current as DataRowView;

            if (drv != null)
            {
                AsDim.AsDimDataSet.BerechnungSchichtRow row = drv.Row as AsDim.AsDimDataSet.BerechnungSchichtRow;

                if (this.vMADoubleInput.ValueObject != null)
                {
                    row.VMA = this.vMADoubleInput.Value;
                }
                else
                {
                    row.SetVMANull();
                }

                if (this.vFBDoubleInput.ValueObject != null)
                {
                    row.VFB = this.vFBDoubleInput.Value;
                }
                else
                {
                    row.SetVFBNull();
                }

                CalcEModul(row);
            }
        }

        #region HMA

        /// <summary>
        /// HMA mode combo: ID 1 computes VMA and VFB from binder content, void content and the two
        /// densities; ID 2 takes VMA and VFB as direct input. Its handler is attached after
        /// SelectedIndex 0.
        /// </summary>
        private void SetupModusHMACombo()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(int));
            dataTable.Columns.Add("Text", typeof(string));

            dataTable.Rows.Add(1, "Eingabe Parameter zur Berechnung von VMA und VFB");
            dataTable.Rows.Add(2, "Direkte Eingabe von VMA und VFB");

            this.hmaModusBindingSource = new BindingSource();
            this.hmaModusBindingSource.DataSource = dataTable;

            this.modus_HMAComboBoxEx.ValueMember = "ID";
            this.modus_HMAComboBoxEx.DisplayMember = "Text";
            this.modus_HMAComboBoxEx.DataSource = this.hmaModusBindingSource;
            this.modus_HMAComboBoxEx.SelectedIndex = 0;

            this.hmaModusBindingSource.CurrentChanged += hmaModusBindingSource_CurrentChanged;
        }

        /// <summary>
        /// A user change of HMA mode reapplies the mode and clears all six inputs.
        /// </summary>
        private void hmaModusBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (!this.bCallEventHandler)
            {
                return;
            }

            DataRowView drv = this.hmaModusBindingSource.Current as DataRowView;

            if (drv != null)
            {
                SetHMA(true);
            }
        }

        /// <summary>
        /// Sets which inputs can be edited in the chosen mode. ID 1 enables the four mix inputs and
        /// makes VMA and VFB read-only, without spinners. HMAModus.Advanced does the reverse. Bold
        /// headers mark the active group. With no selection it returns at once.
        /// </summary>
        private void SetHMA(bool resetVals)
        {
            if (this.modus_HMAComboBoxEx.SelectedValue == null)
            {
                return;
            }

            int id = (int)modus_HMAComboBoxEx.SelectedValue;

            if (id == 1)
            {
                lblStrukturBitumenHeader1.Font = this.fontDGVBold;
                lblStrukturBitumenHeader2.Font = this.fontDGVBold;
                lblStrukturBitumenHeader3.Font = this.fontDGVBold;
                lblStrukturBitumenHeader4.Font = this.fontDGVBold;
                lblStrukturBitumenHeader5.Font = this.Font;
                lblStrukturBitumenHeader6.Font = this.Font;

                this.bindemittelgehaltDoubleInput.Enabled = true;
                this.raumdichte_PKDoubleInput.Enabled = true;
                this.rohdichte_bindemittelDoubleInput.Enabled = true;
                this.hohlraumgehaltDoubleInput.Enabled = true;

                this.vMADoubleInput.IsInputReadOnly = true;
                this.vMADoubleInput.ShowUpDown = false;
                this.vFBDoubleInput.IsInputReadOnly = true;
                this.vFBDoubleInput.ShowUpDown = false;
            }
            else if (id == (int)HMAModus.Advanced)
            {
                lblStrukturBitumenHeader1.Font = this.Font;
                lblStrukturBitumenHeader2.Font = this.Font;
                lblStrukturBitumenHeader3.Font = this.Font;
                lblStrukturBitumenHeader4.Font = this.Font;
                lblStrukturBitumenHeader5.Font = this.fontDGVBold;
                lblStrukturBitumenHeader6.Font = this.fontDGVBold;

                this.bindemittelgehaltDoubleInput.Enabled = false;
                this.raumdichte_PKDoubleInput.Enabled = false;
                this.rohdichte_bindemittelDoubleInput.Enabled = false;
                this.hohlraumgehaltDoubleInput.Enabled = false;

                this.vMADoubleInput.IsInputReadOnly = false;
                this.vMADoubleInput.ShowUpDown = true;
                this.vFBDoubleInput.IsInputReadOnly = false;
                this.vFBDoubleInput.ShowUpDown = true;
            }

            // All six inputs are cleared while bCallEventHandler is false, so
            // vMA_VFB_DoubleInput_ValueChanged returns early on each clear. The explicit call
            // afterwards then writes the empty VMA and VFB into the row and recalculates once.
            if (resetVals)
            {
                bCallEventHandler = false;

                this.vMADoubleInput.ValueObject = null;
                this.vFBDoubleInput.ValueObject = null;

                this.bindemittelgehaltDoubleInput.ValueObject = null;
                this.raumdichte_PKDoubleInput.ValueObject = null;
                this.rohdichte_bindemittelDoubleInput.ValueObject = null;
                this.hohlraumgehaltDoubleInput.ValueObject = null;

                bCallEventHandler = true;

                vMA_VFB_DoubleInput_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// Runs for each of the four mix inputs. It has no bCallEventHandler check of its own, so
        /// it also runs while SetHMA clears those inputs.
        /// </summary>
        private void CalcVMA_VFB_OnValueChanged(object sender, EventArgs e)
        {
            this.CalculateVMAandVFB();
        }

        #endregion

        #endregion
    }
}
