/*
 * Holds the program's shared settings as public static fields: version values, workstation and
 * proxy data, license details, data tables and connection strings. Any code in the assembly can
 * read or overwrite them, so their values depend on what has run before.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
namespace NorveRo {
	[OptionTextAttribute]
	internal static class modGlobals {
	
		
		
		/// <summary>
		/// Version Definition für das gesamte Produkt!
		/// </summary>
		public static string strSYSNorveRoVersion = "1.0.01";
		/// <summary>
		/// Numeric counterpart of strSYSNorveRoVersion; both must be changed together, since nothing
		/// here derives one from the other.
		/// </summary>
		public static double dblSoftwareVersion = 1.0d;
		
		public static string strSYSArbeitsplatz;
		public static string strAKTGuid;
		
		public static string strSYSProxyServer;
		public static string strSYSProxyUser;
		public static string strSYSProxyPassword;
		public static string strSYSProxyDomain;



		
		public static string strSYSMachineID;
		
		public static string strSYSAppKunde;
		public static string strSYSAppOrt;
		public static string strSYSAppLizenzkey;
		public static string strSYSAppRegistrierkey;
		public static string strSYSAppFreischaltkey;
		
		public static long intSYSAppLizenzart;
		public static long intSYSAppIDINTApplication;
		public static long intSYSAppLizenznummer;
		
		public static string strSYSAppIDAppLizenzen;

		/// <summary>
		/// These tables stay null until assigned, so readers must check before use.
		/// </summary>
		public static DataTable dtProxy;
		public static DataTable dtAppLizenzen;
		public static DataTable dtAppLizenzenArtikel;
		
		public static string strSYSUpdateDatei = "RENBEDORPruefUpdate.exe";
		/// <summary>
		/// Despite its prefix this field is a short, starting at zero.
		/// </summary>
		public static short strSYSProxyAuthType;
		public static bool bolSYSSPlashClose = false;
		public static bool bolSYSAppLizenzGueltig;
		
		/// <summary>
		/// Starting at empty rather than null lets string calls on these fields run before they are
		/// assigned.
		/// </summary>
		public static string strSYSDBPfad = "";
		public static string strConnectionRead = "";
		public static string strConnectionWrite = "";
	}
}
