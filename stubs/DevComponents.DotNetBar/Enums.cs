// Stands in for the DotNetBar enumerations (DevComponents.DotNetBar) that the code names, and for
// namespaces of the library that files only import.
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Each enum lists only the members used here, so numeric values may differ from DotNetBar's
    /// fuller enums.
    /// </summary>
    public enum eDotNetBarStyle { StyleManagerControlled, Office2016 }
    public enum eButtonColor { OrangeWithBackground, Magenta }
    public enum eCornerType { Square }
    public enum eShortcut { None, F2 }
    public enum eProgressItemType { Standard, Marquee }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eStyleBorderType { None, Solid }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemBorder, BarDockedBorder }
    public enum eBorderType { None, SingleLine }
    public enum eButtonTextAlignment { Center, Left }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eImagePosition { Left, Top }
    public enum eHorizontalItemsAlignment { Left, Center }
    public enum eOrientation { Horizontal, Vertical }
    public enum eMenuVisibility { VisibleAlways }
    public enum eTooltipColor { Yellow }
}

namespace DevComponents.DotNetBar.Rendering { public static class RenderingNamespace { } }
namespace DevComponents.Rendering { public static class RenderingNamespace { } }
namespace DevComponents.DotNetBar.Metro.ColorTables { public static class ColorTablesNamespace { } }
namespace DevComponents.DotNetBar.Controls.MultiColumnList.Display { public static class DisplayNamespace { } }
