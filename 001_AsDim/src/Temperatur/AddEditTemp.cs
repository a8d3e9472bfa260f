/*
 * Loads temperature zones and their profile rows into the shared dataset and writes both tables
 * back on save. The zone combo box drives the grid: the profile binding source follows a relation
 * from the zone binding source, so the grid shows only the rows of the selected zone. The
 * constructor points both table adapters at the application connection string and relabels the
 * twelve period columns.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AsDim.Temperatur
{
    public partial class AddEditTemp : AddEditBaseForm
    {
        /// <summary>
        /// The twelve period columns in period order; SetupSuperGrid relies on index i being period
        /// i + 1.
        /// </summary>
        List<GridColumn> lstTempColumns = new List<GridColumn>(12);

        public AddEditTemp()
        {
            InitializeComponent();
            this.Text = Utils.SoftwareName + " - Temperaturzonen verwalten";
            this.tempzoneTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            this.tempprofilTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            lstTempColumns.Add(colTemp1);
            lstTempColumns.Add(colTemp2);
            lstTempColumns.Add(colTemp3);
            lstTempColumns.Add(colTemp4);
            lstTempColumns.Add(colTemp5);
            lstTempColumns.Add(colTemp6);
            lstTempColumns.Add(colTemp7);
            lstTempColumns.Add(colTemp8);
            lstTempColumns.Add(colTemp9);
            lstTempColumns.Add(colTemp10);
            lstTempColumns.Add(colTemp11);
            lstTempColumns.Add(colTemp12);
            // Must run after the list is filled, or the loop and the group header span would see
            // no columns.
            this.SetupSuperGrid();
        }

        /// <summary>
        /// The twelve period columns get the period number as header, under one group header.
        /// </summary>
        private void SetupSuperGrid()
        {
            for (int i = 0; i < lstTempColumns.Count; i++)
            {
                // Overrides the designer header text, e.g. index 0 becomes "1" and index 11
                // becomes "12".
                lstTempColumns[i].HeaderText = (i + 1).ToString();
                lstTempColumns[i].HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            }
            // Display index 0 is the h1 column, so display indices 1 through Count (12) cover
            // exactly the period columns.
            sg.PrimaryGrid.ColumnHeader.GroupHeaders.Add(GetNewHeader(1, lstTempColumns.Count, "Temperaturperiode"));
        }

        private ColumnGroupHeader GetNewHeader(int start, int end, string text)
        {
            ColumnGroupHeader newH = new ColumnGroupHeader();
            newH.HeaderText = text;
            newH.MinRowHeight = 36;
            newH.StartDisplayIndex = start;
            newH.EndDisplayIndex = end;
            return newH;
        }

        private void AddEditTemp_Load(object sender, EventArgs e)
        {
            // Zones are filled before profiles, so the parent rows of the relation are present
            // when the profile rows arrive.
            this.tempzoneTableAdapter.Fill(this.ds.Tempzone);
            this.tempprofilTableAdapter.Fill(this.ds.Tempprofil);
            // Mono drops this relation while the designer initialises the binding sources, and leaves the
            // refilled zone list unselected.
            this.tempprofilBindingSource.DataMember = "FK_Tempprofil_0_0";
            this.comboBoxEx1.SelectedIndex = this.tempzoneBindingSource.Position;
        }

        protected override void SaveData()
        {
            try
            {
                // Commits pending edits into the dataset rows so that Update sees them.
                this.tempzoneBindingSource.EndEdit();
                this.tempprofilBindingSource.EndEdit();
                // Zones are written first; if this throws, the profile update is skipped and only
                // the message is shown.
                this.tempzoneTableAdapter.Update(this.ds);
                this.tempprofilTableAdapter.Update(this.ds);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Fehler beim Speichern!" + "\r\n" + ex.Message, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
