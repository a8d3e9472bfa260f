/*
 * Creates a new vehicle or edits an existing one in the dataset passed in by the caller. The
 * vehicle row, its axle rows and its gross-weight rows are bound through three related binding
 * sources. When the form loads, it positions the vehicle binding source on the chosen vehicle, or
 * adds a new row with two axles. Axle count changes, axle distance edits and the weight
 * distribution calculation all pass through CalculationQ, and they share fahrzeugRow and the
 * cached q sum. OK saves through the table adapter manager; any other way of closing rejects the
 * dataset's changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static AsDim.AsDimDataSet;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;

namespace AsDim.Fahrzeug
{
    public partial class AddEditFahrzeug : AsDim.AddEditBaseForm
    {
        /// <summary>
        /// -1 means a new vehicle is to be created. Load replaces it with the key of the row it
        /// adds.
        /// </summary>
        private int intFahrzeugID = -1;  //Fahrzeug ID in der DB
        private FahrzeugRow fahrzeugRow;
        /// <summary>
        /// Sum of q rounded to four decimals. Only CalculateSumQ sets it, and ValidateInput checks
        /// it.
        /// </summary>
        private double sumQ;

        public AddEditFahrzeug(int id, AsDimDataSet _ds) : base()
        {
            InitializeComponent();
            intFahrzeugID = id;
            ds = _ds;
            fahrzeugBindingSource.DataSource = ds;
            // Mono drops the relation of a BindingSource bound to another one while both are initialised
            // (and refuses a sort until it has it), so relation and sort are set once the vehicles are bound.
            fahrzeugAchseBindingSource.DataMember = "FK_FahrzeugAchse_Fahrzeug";
            fahrzeugAchseBindingSource.Sort = "Nummer";
            fahrzeugGesamtgewichtBindingSource.DataMember = "FK_FahrzeugGesamtgewicht_Fahrzeug";
            fahrzeugGesamtgewichtBindingSource.Sort = "Gesamtgewicht";
            bezeichnungTextBoxX.Enter += ResetErrorOnFocus_Enter;
            iiGesamtgewichtBereichAbstand.Enter += ResetErrorOnFocus_Enter;
            g1DoubleInput.Enter += ResetErrorOnFocus_Enter;
            g2DoubleInput.Enter += ResetErrorOnFocus_Enter;

            // All three adapters that UpdateAll and the refills use get the same connection
            // string.
            fahrzeugTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            fahrzeugAchseTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            fahrzeugGesamtgewichtTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;

            this.Text = Utils.SoftwareName + " - Fahrzeuge anlegen/ändern";
        }

        private void FahrzeugAddEdit_Load(object sender, EventArgs e)
        {
            // Suppresses iiNumAchsen_ValueChanged while Value is set to the stored axle count, so
            // loading does not add or remove axles.
            bCallEventHandler = false;
            if (intFahrzeugID != -1)  //ID != -1 --> Vorhanden Datensatz einlesen
            {
                fahrzeugBindingSource.Position = fahrzeugBindingSource.Find("ID_fahrzeug", intFahrzeugID);
                iiNumAchsen.Value = fahrzeugAchseBindingSource.Count;
            }
            else //Datensatz anlegen
            {
                // MoveLast keeps the new row current, so the child binding sources filter on it
                // and AddAxisRow numbers the axles from 0 as 1 and 2.
                DataRowView dataRowView = (DataRowView)fahrzeugBindingSource.AddNew();

                fahrzeugBindingSource.MoveLast();

                dataRowView["Bezeichnung"] = "";
                dataRowView["g1"] =  0d;
                dataRowView["g2"] = 0d;
                dataRowView["mu1"] = 0d;
                dataRowView["mu2"] = 0d;
                dataRowView["sigma1"] = 0d;
                dataRowView["sigma2"] = 0d;
                dataRowView["Gewichtsbereich_start"] = 0d;
                dataRowView["Gewichtsbereich_ende"] = 0d;

                fahrzeugBindingSource.EndEdit();
                // The new row's key comes from the table's auto-increment; the axles and the lookup
                // below use it.
                intFahrzeugID = (int)(long)dataRowView["ID_fahrzeug"];

                AddAxisRow();
                AddAxisRow();
            }

            fahrzeugRow = ds.Fahrzeug.FindByID_fahrzeug(intFahrzeugID);

            // The interval is taken from the spacing of the second and third weight classes, e.g.
            // 105 and 115 give 10 (the first gap is only half an interval and the last class closes
            // the range); with fewer than four rows the control keeps its value.
            var lstGW = fahrzeugRow.GetFahrzeugGesamtgewichtRows().OrderBy(x => x.Gesamtgewicht).ToList();
            if (lstGW.Count > 3)
            {
                iiGesamtgewichtBereichAbstand.Value = lstGW[2].Gesamtgewicht - lstGW[1].Gesamtgewicht;
            }

            SetPicturepoxSizeMode();
            bCallEventHandler = true;
            // Attached only after setup, so the grid being filled during load triggers no axle
            // load calculation.
            fahrzeugAchseDataGridViewX.CellValueChanged += fahrzeugAchseDataGridViewX_CellValueChanged;
            CalculateSumQ();
        }

        private void fahrzeugAchseDataGridViewX_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!bCallEventHandler) return;
            // Only the a and b distance columns feed the axle loads; position edits do not trigger
            // a recalculation.
            if (e.ColumnIndex == colAchseA.Index || e.ColumnIndex == colAchseB.Index)
            {
                //Neu die Achslast errechnen, da sich die Abstände geändert haben
                CalculationQ.CalculateAchslast(fahrzeugRow, iiNumAchsen.Value);
            }
        }

        private void iconPictureBox_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Bitte Icon auswählen!";
            openFileDialog.Filter = "Bild-Dateien|*.jpg;*.png;*.gif;*.bmp";

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                System.Drawing.Image previous = iconPictureBox.Image;
                // The image is bound to the Icon column. The old image is disposed only after it
                // has been replaced, so the box never shows a disposed image.
                iconPictureBox.Image = System.Drawing.Image.FromFile(openFileDialog.FileName);
                previous?.Dispose();
                SetPicturepoxSizeMode();
            }
        }

        private void SetPicturepoxSizeMode()
        {
            if (iconPictureBox.Image == null) return;
            // Larger images are zoomed to fit and smaller ones are centred unscaled. For example,
            // a 200x40 image in the 150x50 box exceeds the width and gets Zoom.
            if (iconPictureBox.Image.Size.Width > iconPictureBox.Size.Width || iconPictureBox.Image.Size.Height > iconPictureBox.Size.Height)
            {
                iconPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        private void btnDelIcon_Click(object sender, EventArgs e)
        {
            System.Drawing.Image previous = iconPictureBox.Image;
            iconPictureBox.Image = null;
            previous?.Dispose();
        }

        protected override bool ValidateInput()
        {
            bool isValid = true;
            //Pflichtfelder prüfen:
            //Prüfung Bezeichnung
            if (string.IsNullOrWhiteSpace(bezeichnungTextBoxX.Text))
            {
                errorProvider.SetError(bezeichnungTextBoxX, "Die Bezeichnung muss angegeben werden!");
                highlighter.SetHighlightColor(bezeichnungTextBoxX, eHighlightColor.Red);
                isValid = false;
            }

            // Deleted rows are excluded. A vehicle with no weight classes skips the q check, so
            // its sum of 0 is accepted.
            if (fahrzeugRow.GetFahrzeugGesamtgewichtRows().Where(x => x.RowState != DataRowState.Deleted).Count() > 0)
            {
                // sumQ is already rounded, so 0.33333+0.33333+0.33334 gives exactly 1.0000 and
                // passes.
                if (sumQ != 1)
                {
                    errorProvider.SetError(lblSummeQ, "Die Summe der Häufigkeiten q muss genau 1 ergeben!");
                    highlighter.SetHighlightColor(lblSummeQ, eHighlightColor.Red);
                    isValid = false;
                }
            }

            // Rounded to the four decimals shown, so that weights stepped with the spin buttons still sum to 1.
            if (Math.Round(g1DoubleInput.Value + g2DoubleInput.Value, 4) != 1)
            {
                errorProvider.SetError(g1DoubleInput, "Die Summe von g1 und g2 muss genau 1 ergeben!");
                highlighter.SetHighlightColor(g1DoubleInput, eHighlightColor.Red);
                errorProvider.SetError(g2DoubleInput, "Die Summe von g1 und g2 muss genau 1 ergeben!");
                highlighter.SetHighlightColor(g2DoubleInput, eHighlightColor.Red);
                isValid = false;
            }

            return isValid;
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            CancelInput();
        }

        private void AddEditFahrzeug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route other than OK reverts the edits, so the shared dataset never
            // keeps unsaved changes.
            if (!bOKClicked) CancelInput();
        }

        private void CancelInput()
        {
            fahrzeugAchseBindingSource.CancelEdit();
            fahrzeugGesamtgewichtBindingSource.CancelEdit();
            fahrzeugBindingSource.CancelEdit();
            // RejectChanges acts on the whole dataset passed in, so it also removes the added
            // vehicle and axle rows and undoes the regenerated weight rows.
            ds.RejectChanges();
        }

        protected override void SaveData()
        {
            // Pending grid and field edits are committed first; otherwise UpdateAll would not see
            // them.
            fahrzeugBindingSource.EndEdit();
            fahrzeugGesamtgewichtBindingSource.EndEdit();
            fahrzeugAchseBindingSource.EndEdit();

            try
            {
                tableAdapterManager.UpdateAll(ds);
                // The child tables are refilled after saving so they hold the rows as now stored.
                // A failure is reported in a message box and not rethrown.
                fahrzeugAchseTableAdapter.Fill(ds.FahrzeugAchse);
                fahrzeugGesamtgewichtTableAdapter.Fill(ds.FahrzeugGesamtgewicht);
            }
            catch (Exception E)
            {
                MessageBoxEx.Show("Fehler beim Speichern der Daten!\r\n" + E.Message, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void iiNumAchsen_ValueChanged(object sender, EventArgs e)
        {
            if (!bCallEventHandler) return;
            // The input is read-only text, limited to 2–5 and stepped only by the spin buttons, so
            // each change differs from the row count by one. Going from 3 to 2 removes index 2,
            // the third axle in Nummer order.
            if (iiNumAchsen.Value < fahrzeugAchseBindingSource.Count)
            {
                fahrzeugAchseBindingSource.RemoveAt(iiNumAchsen.Value);
            }
            else if (iiNumAchsen.Value > fahrzeugAchseBindingSource.Count)
            {
                AddAxisRow();
            }

            //Neu die Achslast errechnen, da sich die Abstände geändert haben
            CalculationQ.CalculateAchslast(fahrzeugRow, iiNumAchsen.Value);
        }

        private void AddAxisRow()
        {
            // Numbers follow the visible rows of the current vehicle, for example 2 axles give
            // Nummer 3.
            int nextId = fahrzeugAchseBindingSource.Count;

            FahrzeugAchseRow newRow = ds.FahrzeugAchse.NewFahrzeugAchseRow();

            newRow.FID_fahrzeug = intFahrzeugID;
            newRow.Nummer = ++nextId;
            newRow.a = 0;
            newRow.b = 0;
            newRow.Achspos_min = 0;
            newRow.Achspos_max = 0;

            // Adding the row to the table makes it appear in the axle binding source through the
            // foreign-key relation.
            ds.FahrzeugAchse.AddFahrzeugAchseRow(newRow);
        }

        private void CalculateQ()
        {
            // The grid is detached while CalcQ rewrites the weight rows and reattached afterwards.
            dgvGW.DataSource = null;
            CalculationQ.CalcQ(ds, fahrzeugRow, g1DoubleInput.Value, sigma1DoubleInput.Value, mu1DoubleInput.Value, g2DoubleInput.Value, sigma2DoubleInput.Value, mu2DoubleInput.Value, iiGesamtgewichtBereichAbstand.Value);
            dgvGW.DataSource = fahrzeugGesamtgewichtBindingSource;

            // The sum must follow CalcQ because it reads the new q values. The axle loads come
            // last and use the fresh weight rows.
            CalculateSumQ();

            //Wenn jetzt die Q-Werte errechnet sind, auch gleich die Achslast neu errechnen
            CalculationQ.CalculateAchslast(fahrzeugRow, iiNumAchsen.Value);
        }

        private void CalculateSumQ()
        {
            FahrzeugGesamtgewichtRow[] gwRows = fahrzeugRow.GetFahrzeugGesamtgewichtRows();
            sumQ = Math.Round(gwRows.Sum(x => x.q), 4);
            lblSummeQ.Text = sumQ.ToString("F4");
            // Recomputing the sum also clears any earlier q error on the label, because the label
            // has no Enter handler to reset it.
            highlighter.SetHighlightColor(lblSummeQ, eHighlightColor.None);
            errorProvider.SetError(lblSummeQ, "");
        }

        private void btnCalcQ_Click(object sender, EventArgs e)
        {
            CalculateQ();
        }
    }
}
