/*
 * Serializable holder for a form's size, location, window state and splitter distance.
 */
using System;
using System.Windows.Forms;

namespace TalviNo
{
	[Serializable()]
	public class ObratorFormSettings
	{
		public System.Drawing.Size FormSize { get; set; }
		public System.Drawing.Point FormLocation { get; set; }
		public FormWindowState FormWinState { get; set; }
		public int SplitterDistance { get; set; }

		/// <summary>
		/// Defaults apply until saved values replace them: 1024×768 at the origin, normal state,
		/// splitter at 400.
		/// </summary>
		public ObratorFormSettings()
		{
            FormSize = new System.Drawing.Size(1024, 768);
            FormLocation = new System.Drawing.Point(0, 0);
            FormWinState = FormWindowState.Normal;
            SplitterDistance = 400;
		}

	}
}
