/*
 * Builds the constant editor at run time from the Konstanten table's schema, then fills and saves
 * it through konstantenTableAdapter on the shared AsDimDataSet. The constructor creates and binds
 * the inputs, Load fills the table, SaveData commits and writes it, and cancel discards unsaved
 * edits in the dataset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace AsDim.Einstellungen
{
    /// <summary>
    /// Edits the single Konstanten row the calculation reads: one input per constant, loaded and saved
    /// with the form's own adapter.
    /// </summary>
    public partial class EditParameters : AddEditBaseForm
    {
        public EditParameters(AsDimDataSet _ds)
        {
            InitializeComponent();
            ds = _ds;
            // InitializeComponent bound the source to the value ds had before the assignment
            // above, so it is rebound to the passed dataset.
            konstantenBindingSource.DataSource = ds;
            konstantenTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            Text = Utils.SoftwareName + " - Parameter definieren";

            // Two columns of a label and an input per constant.
            int i = 0;
            foreach (DataColumn column in ds.Konstanten.Columns)
            {
                // Only double columns get an input, and i counts just those, so skipped columns
                // leave no gaps: i = 0, 1, 2, 3 go to (6,6), (286,6), (6,32), (286,32).
                if (column.DataType != typeof(double)) continue;
                Point location = new Point(6 + (i % 2) * 280, 6 + (i / 2) * 26);
                pnlParameter.Controls.Add(new Label() { Text = column.ColumnName + ":", AutoSize = true, Location = new Point(location.X, location.Y + 3) });
                DoubleInput input = new DoubleInput() { Name = column.ColumnName, DisplayFormat = "G", Location = new Point(location.X + 160, location.Y), Size = new Size(100, 20) };
                input.DataBindings.Add(new Binding("ValueObject", konstantenBindingSource, column.ColumnName, true));
                pnlParameter.Controls.Add(input);
                i++;
            }
        }

        private void EditParameters_Load(object sender, EventArgs e)
        {
            // ClearBeforeFill is set, so each load replaces the table's rows instead of appending.
            konstantenTableAdapter.Fill(ds.Konstanten);
        }

        protected override void SaveData()
        {
            // Commits the value still being edited into the row, otherwise Update would not see
            // it.
            konstantenBindingSource.EndEdit();
            try
            {
                konstantenTableAdapter.Update(ds.Konstanten);
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown.
                MessageBoxEx.Show("Fehler beim Speichern!" + "\r\n" + ex.Message, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            konstantenBindingSource.CancelEdit();
            // CancelEdit drops only the current uncommitted edit; RejectChanges also reverts
            // changes already committed to the shared dataset since its last accepted state.
            ds.Konstanten.RejectChanges();
        }
    }
}
