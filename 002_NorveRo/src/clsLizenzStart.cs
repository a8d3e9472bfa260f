/*
 * Checks the application licence once, inside the constructor: five stored values are read into
 * modGlobals and passed to modAppLizenz.GetAppLizenzGesamtDetail, and the outcome is copied both
 * into modGlobals and into CurrentAppLizenzDetail. An invalid licence, including one whose check
 * threw, is reported in a warning box before the constructor returns.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace NorveRo
{
	/// <summary>
	/// Ergebnis der Lizenzprüfung für die Anwendung.
	/// </summary>
	public struct AppLizenzStartDetail
	{
		public bool bolGueltig;
		public string AppKunde;
		public string AppOrt;
		public long intLizenzart;
		public string strMeldung;
	}

	/// <summary>
	/// Lizenzprüfung beim Start: liest Kunde, Ort und die drei Schlüssel der Anwendung aus den
	/// Anwendungseinstellungen (GetSetting, Abschnitt "Lizenz"), prüft sie und meldet eine ungültige Lizenz.
	/// </summary>
	public class clsLizenzStart : IDisposable
	{
		public AppLizenzStartDetail CurrentAppLizenzDetail { get; private set; }

		public clsLizenzStart(string strAppName)
		{
			modAppLizenz.AppLizenzDetail uAppLizenzDetail;

			// A missing or unreadable value becomes an empty string, so the check never receives
			// null.
			modGlobals.strSYSAppKunde = GetLizenzSetting(strAppName, "Kunde");
			modGlobals.strSYSAppOrt = GetLizenzSetting(strAppName, "Ort");
			modGlobals.strSYSAppLizenzkey = GetLizenzSetting(strAppName, "Lizenzkey");
			modGlobals.strSYSAppRegistrierkey = GetLizenzSetting(strAppName, "Registrierkey");
			modGlobals.strSYSAppFreischaltkey = GetLizenzSetting(strAppName, "Freischaltkey");

			try
			{
				uAppLizenzDetail = modAppLizenz.GetAppLizenzGesamtDetail(modGlobals.strSYSAppKunde, modGlobals.strSYSAppOrt, modGlobals.strSYSAppLizenzkey, modGlobals.strSYSAppRegistrierkey, modGlobals.strSYSAppFreischaltkey);
			}
			catch (Exception ex)
			{
				// The default struct has bolGueltig false, so a check that throws counts as
				// invalid and its exception message is shown.
				uAppLizenzDetail = default(modAppLizenz.AppLizenzDetail);
				uAppLizenzDetail.strMeldung = ex.Message;
			}

			// Written even when the check failed, then holding the struct's default values.
			modGlobals.intSYSAppLizenzart = uAppLizenzDetail.intLizenzart;
			modGlobals.intSYSAppLizenznummer = uAppLizenzDetail.intAppLizenznummer;
			modGlobals.bolSYSAppLizenzGueltig = uAppLizenzDetail.bolGueltig;

			CurrentAppLizenzDetail = new AppLizenzStartDetail
			{
				bolGueltig = uAppLizenzDetail.bolGueltig,
				AppKunde = modGlobals.strSYSAppKunde,
				AppOrt = modGlobals.strSYSAppOrt,
				intLizenzart = uAppLizenzDetail.intLizenzart,
				strMeldung = uAppLizenzDetail.strMeldung
			};

			// MessageBox.Show is modal, so the constructor waits here until the user closes the
			// warning.
			if (!uAppLizenzDetail.bolGueltig)
			{
				MessageBox.Show(uAppLizenzDetail.strMeldung, "Lizenzprüfung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Gespeicherter Wert oder "" (nichts gespeichert oder Speicher unlesbar).
		/// </summary>
		private static string GetLizenzSetting(string strAppName, string strKey)
		{
			try
			{
				return Interaction.GetSetting(strAppName, "Lizenz", strKey, "") ?? "";
			}
			catch (Exception)
			{
				return "";
			}
		}

		public void Dispose()
		{
		}
	}
}
