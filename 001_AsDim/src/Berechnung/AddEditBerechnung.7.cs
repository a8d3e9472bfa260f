using DevComponents.DotNetBar.Metro;
using Newtonsoft.Json;

namespace AsDim.Berechnung
{
	public partial class AddEditBerechnung : MetroForm{
	}
}
