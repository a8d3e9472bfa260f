/*
 * Defines two enums whose explicit values start at 1, so a zero default matches none of their
 * named members.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NorveRo;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using TalviNo;

namespace AsDim
{
    public enum AsDimVersionMode { Advanced = 1, Basic = 2 }

    public enum KlimaModus
    {
        Search = 1,
        SelectFromList = 2,
        SelectZone = 3,
        FreeEntry = 4
    }
}
