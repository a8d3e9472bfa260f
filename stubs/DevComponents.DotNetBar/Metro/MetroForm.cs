// Stands in for DotNetBar's MetroForm and BorderColors (DevComponents.DotNetBar.Metro): a plain Form that keeps
// the border colours it is given.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    public class BorderColors
    {
        public BorderColors(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class MetroForm : Form
    {
        public BorderColors[] BorderColors { get; set; }
    }
}
