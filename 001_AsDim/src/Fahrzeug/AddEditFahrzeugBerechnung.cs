using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace AsDim.Fahrzeug
{
    public partial class AddEditFahrzeugBerechnung : AddEditBaseForm
    {

        public AddEditFahrzeugBerechnung(long fahrzeugID, long berechnungFahrzeugID, AsDimDataSet _ds)
        {
            InitializeComponent();

            this.Text = Utils.SoftwareName + " - Fahrzeugeeinstellungen ändern";
            // Clears the sum error when the user returns to either weight input.
            this.g1DoubleInput.Enter += ResetErrorOnFocus_Enter;
            this.g2DoubleInput.Enter += ResetErrorOnFocus_Enter;
            this.intFahrzeugID = fahrzeugID;

            this.ds = _ds;
            // Fahrzeugdaten und Bild laden
            AsDimDataSet.FahrzeugRow fahrzeugRow = this.ds.Fahrzeug.FindByID_fahrzeug(fahrzeugID);

            // The stream stays open: GDI+ reads the image from it for as long as the image lives.
            MemoryStream stmByteArray = new MemoryStream(fahrzeugRow.Icon);
            Image img = Image.FromStream(stmByteArray);
            this.iconPictureBox.Image = img;
            this.pnlHeader.Text = fahrzeugRow.Bezeichnung;

            // InitializeComponent bound this source to the form's own dataset before the passed
            // one replaced it at construction, so it must be rebound here.
            this.berechnungFahrzeugBindingSource.DataSource = this.ds;

            // Mono drops this relation while the designer initialises the binding sources.
            this.berechnungFahrzeugAchseBindingSource.DataMember = "BerechnungFahrzeug_BerechnungFahrzeugAchse";
            // Achsendaten nach Achsnummer sortieren
            this.berechnungFahrzeugAchseBindingSource.Sort = "Nummer_achse";

            // Übergebene Berechnung als aktuelle Zeile wählen
            this.berechnungFahrzeugBindingSource.Position = this.berechnungFahrzeugBindingSource.Find("ID_berechnung_Fahrzeug", berechnungFahrzeugID);
        }

        private void FahrzeugAddEdit_Load(object sender, EventArgs e)
        {
            this.SetPicturepoxSizeMode();
        }

        private void SetPicturepoxSizeMode()
        {
            if (this.iconPictureBox.Image == null)
                return;

            // Zoom only shrinks images that exceed the box. Smaller ones are centred at native
            // size rather than enlarged.
            if (this.iconPictureBox.Image.Size.Width > this.iconPictureBox.Size.Width ||
                    this.iconPictureBox.Image.Size.Height > this.iconPictureBox.Size.Height)
                this.iconPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            else
                this.iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        protected override bool ValidateInput()
        {
            bool success = true;

            // g1 and g2 are weights that must sum to 1 at the four decimals shown, e.g. 0.2500 and
            // 0.7500. Both inputs get the error because either one may be the one to change.
            if (Math.Round(this.g1DoubleInput.Value + this.g2DoubleInput.Value, 4) != 1)
            {
                errorProvider.SetError(this.g1DoubleInput, "Die Summe von g1 und g2 muss genau 1 ergeben!");
                highlighter.SetHighlightColor(this.g1DoubleInput, DevComponents.DotNetBar.Validator.eHighlightColor.Red);

                errorProvider.SetError(this.g2DoubleInput, "Die Summe von g1 und g2 muss genau 1 ergeben!");
                highlighter.SetHighlightColor(this.g2DoubleInput, DevComponents.DotNetBar.Validator.eHighlightColor.Red);

                success = false;
            }

            return success;
        }

        protected override void SaveData()
        {
            // Commits pending edits into the dataset rows so the caller sees them.
            this.berechnungFahrzeugBindingSource.EndEdit();
            this.berechnungFahrzeugAchseBindingSource.EndEdit();
        }
    }
}
