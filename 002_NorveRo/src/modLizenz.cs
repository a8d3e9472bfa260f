using System;

namespace NorveRo
{
	/// <summary>
	/// Schlüssel-Grundfunktionen. Die Schlüssel-Verschlüsselung des Herstellers ist hier nicht verfügbar:
	/// GetKeyDecrypted, GetKeyDecrypted2, GetKeyDecrypted3 und GetKeyEncrypted2 ent- und verschlüsseln keinen
	/// Schlüssel und liefern für jede Eingabe "". Damit weist modAppLizenz jeden Schlüssel mit eigener Meldung ab.
	/// </summary>
	static class modLizenz
	{
		public struct MakeKeyDetail
		{
			public string strKey;
			public string strMeldung;
		}

		/// <summary>
		/// Prüfsumme eines Namens/Orts, 0..59999 (so bleiben alle Schlüsselfelder fünfstellig).
		/// </summary>
		public static long GetStringInt(string strText)
		{
			long lngSumme = 0;
			foreach (char c in strText ?? "")
			{
				lngSumme = (lngSumme * 31 + c) % 60000;
			}
			return lngSumme;
		}

		/// <summary>
		/// Zufallsnummer 10000..20000.
		/// </summary>
		public static long GetRNDNummer()
		{
			return new Random().Next(10000, 20001);
		}

		public static string GetKeyDecrypted(string strKey)
		{
			return "";
		}

		public static string GetKeyDecrypted2(string strKey)
		{
			return "";
		}

		public static string GetKeyDecrypted3(string strKey)
		{
			return "";
		}

		public static string GetKeyEncrypted2(string strKey)
		{
			return "";
		}
	}
}
