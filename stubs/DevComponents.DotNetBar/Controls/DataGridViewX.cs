// Stands in for DotNetBar's DataGridViewX and its double-input and button columns (DevComponents.DotNetBar.Controls).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }
        public bool UseCustomBackgroundColor { get; set; }
    }

    /// <summary>A column of double values shown in DisplayFormat.</summary>
    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewDoubleInputColumn() { ValueType = typeof(double); }

        public string DisplayFormat { get { return DefaultCellStyle.Format; } set { DefaultCellStyle.Format = value; } }
        public double Increment { get; set; }
        public bool ShowUpDown { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
    }
}
