using DevComponents.DotNetBar.SuperGrid;

namespace TalviNo
{
    /// <summary>
    /// The library's SuperGrid control, used by the settings form for the vehicle list.
    /// </summary>
    public class ObratorSuperGrid : SuperGridControl
    {
    }
}
