/*
 * Pairs a combo box with a button docked to its right and forwards the button's click as
 * BtnOpenListClick, leaving what happens next to the host.
 */
using System;
using System.Windows.Forms;

namespace TalviNo.UserControls
{
    public partial class ObratorListButtonComboBox : UserControl
    {
        public event EventHandler BtnOpenListClick;

        /// <summary>
        /// Content serialization lets the designer save the inner combo's own properties through
        /// this getter.
        /// </summary>
        [System.ComponentModel.Description("Gets the internal ComboBoxEx")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ObratorComboBoxEx ComboBoxIntern
        {
            get { return this.combo; }
        }

        public ObratorListButtonComboBox()
        {
            InitializeComponent();
            // Keeps the button out of the tab order, so Tab skips it.
            this.btnOpenList.TabStop = false;
        }

        private void btnOpenList_Click(object sender, EventArgs e)
        {
            BtnOpenListClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
