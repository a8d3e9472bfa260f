using System;
using System.Data;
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
            konstantenBindingSource.DataSource = ds;
            konstantenTableAdapter.Connection.ConnectionString = Utils.AsDimConnString;
            Text = Utils.SoftwareName + " - Parameter definieren";

            foreach (DataColumn column in ds.Konstanten.Columns)
            {
                if (column.DataType != typeof(double)) continue;
                tlpParameter.Controls.Add(new Label() { Text = column.ColumnName + ":", AutoSize = true, Anchor = AnchorStyles.Left });
                DoubleInput input = new DoubleInput() { Name = column.ColumnName, DisplayFormat = "G", Width = 100 };
                input.DataBindings.Add(new Binding("ValueObject", konstantenBindingSource, column.ColumnName, true));
                tlpParameter.Controls.Add(input);
            }
        }

        private void EditParameters_Load(object sender, EventArgs e)
        {
            konstantenTableAdapter.Fill(ds.Konstanten);
        }

        protected override void SaveData()
        {
            konstantenBindingSource.EndEdit();
            try
            {
                konstantenTableAdapter.Update(ds.Konstanten);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Fehler beim Speichern!" + "\r\n" + ex.Message, Utils.SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            konstantenBindingSource.CancelEdit();
            ds.Konstanten.RejectChanges();
        }
    }
}
