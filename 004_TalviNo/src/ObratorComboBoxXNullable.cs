/*
 * Combines a combo box with a reset button and a hidden-by-default list button in one user
 * control. Reset clears the selection, then raises AfterResetButtonClicked. The list button only
 * raises BtnOpenListClick for the host to act on. Hosts fill the list through
 * SetComboBoxDataSource and may bind SelectedValue to a column of another binding source.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TalviNo
{
    public partial class ObratorComboBoxXNullable : UserControl
    {
        [Category("Misc"), Description("Gets the ComboBox")]
        public ObratorComboBoxEx DataComboBox { get => ComboBox; }

        [Category("Misc"), Description("Gets or sets the Visibility of the List Button")]
        public bool BtnOpenListVisible { get => btnOpenList.Visible; set => btnOpenList.Visible = value; }

        [Category("Misc"), Description("Occurs after the open list button was clicked")]
        public event EventHandler BtnOpenListClick;

        [Category("Misc"), Description("Occurs after the reset button was clicked")]
        public event EventHandler AfterResetButtonClicked;

        public ObratorComboBoxXNullable()
        {
            InitializeComponent();
            BtnOpenListVisible = false;
            // Both buttons leave the tab order, so Tab moves focus only into the combo box.
            btnOpenList.TabStop = false;
            ResetButton.TabStop = false;
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            // Clearing the choice first means handlers of the event below see an empty selection.
            // Twice: a data-bound box sets itself back to the first item after the first -1.
            ComboBox.SelectedIndex = -1;
            ComboBox.SelectedIndex = -1;
            // Subscribers run after both clears, so they see SelectedIndex -1.
            if (AfterResetButtonClicked != null)
                AfterResetButtonClicked(this, new EventArgs());
        }

        public void SetComboBoxDataSource(BindingSource bs_dataSource, String displayMember, String valueMember, string dataBindingMember = null, BindingSource bs_dataBinding = null)
        {
            ComboBox.DataSource = bs_dataSource;
            ComboBox.DisplayMember = displayMember;
            ComboBox.ValueMember = valueMember;
            // A binding is added only when a member name is given; bs_dataBinding is used as
            // passed.
            if (!String.IsNullOrEmpty(dataBindingMember))
            {
                // Passing true enables formatting, so values are converted between the bound
                // column and SelectedValue.
                ComboBox.DataBindings.Add("SelectedValue", bs_dataBinding, dataBindingMember, true);
            }
        }

        /// <summary>
        /// Same steps as the BindingSource overload, but the items come straight from the table.
        /// </summary>
        public void SetComboBoxDataSource(DataTable dt, String displayMember, String valueMember, string dataBindingMember = null, BindingSource bs_dataBinding = null)
        {
            ComboBox.DataSource = dt;
            ComboBox.DisplayMember = displayMember;
            ComboBox.ValueMember = valueMember;
            if (!String.IsNullOrEmpty(dataBindingMember))
            {
                ComboBox.DataBindings.Add("SelectedValue", bs_dataBinding, dataBindingMember, true);
            }
        }

        private void btnOpenList_Click(object sender, EventArgs e)
        {
            // The sender is this control rather than the button; the call is skipped when nobody
            // subscribed.
            BtnOpenListClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
