using DevComponents.DotNetBar.Controls;

namespace TalviNo
{
    /// <summary>
    /// Grid of the calculation form. DisableFocusCues leaves out the focus rectangle of the current
    /// cell.
    /// </summary>
    public class ObratorDGV : DataGridViewX
    {
        public bool DisableFocusCues { get; set; }

        protected override bool ShowFocusCues
        {
            get { return !DisableFocusCues && base.ShowFocusCues; }
        }
    }
}
