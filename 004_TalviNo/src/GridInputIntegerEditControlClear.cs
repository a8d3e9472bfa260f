/*
 * Integer grid editor whose clear button is shown in red; clicking it empties the cell.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Rendering;

namespace TalviNo
{
    public class GridInputIntegerEditControlClear : GridIntegerInputEditControl
    {
        public GridInputIntegerEditControlClear()
            : base()
        {
            ButtonClear.Visible = true;
            ButtonClear.SymbolColor = Color.Red;
            ButtonClearClick += new CancelEventHandler(Ii_ButtonClearClick);
        }

        void Ii_ButtonClearClick(object sender, CancelEventArgs e)
        {
            // Sets null rather than zero, so the cell ends up empty. The CancelEventArgs is left
            // as it is.
            EditorCell.Value = null;
        }
    }
}
