using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Validator;

namespace AsDim
{
    /// <summary>
    /// Base of the add/edit dialogs: OK validates, saves and closes; Cancel closes with
    /// DialogResult.Cancel. Subclasses override ValidateInput and SaveData.
    /// </summary>
    public partial class AddEditBaseForm : Form
    {
        /// <summary>
        /// Subclasses clear it while they fill controls, so their change handlers do nothing.
        /// </summary>
        protected bool bCallEventHandler = true;
        /// <summary>
        /// Set once OK has saved, so FormClosing can tell OK from other ways of closing.
        /// </summary>
        protected bool bOKClicked = false;

        public AddEditBaseForm()
        {
            InitializeComponent();
            Icon = Utils.GetSoftwareIcon();
        }

        protected virtual bool ValidateInput()
        {
            return true;
        }

        protected virtual void SaveData()
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateInput()) return;
            SaveData();
            bOKClicked = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The button's DialogResult closes the dialog; overrides add what a cancel must undo.
        /// </summary>
        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
        }

        protected void ResetErrorOnFocus_Enter(object sender, EventArgs e)
        {
            errorProvider.SetError((Control)sender, "");
            highlighter.SetHighlightColor((Control)sender, eHighlightColor.None);
        }
    }
}
