/*
 * Defines the handler signature for layer-selection events: a sender plus LayerSelectedEventArgs.
 */
using System.Windows.Forms;
using TalviNo;

namespace AsDim.Controls
{
    public delegate void LayerSelectedEventHandler(object sender, LayerSelectedEventArgs e);
}
