/*
 * Parses and checks three dash-separated keys (a license key, a registration key and an unlock
 * key) and builds new registration keys. Each key's plain text has five numeric fields. Every
 * field except the key's own random number is stored as the real value plus a multiple of that
 * random number, so the parsers subtract the multiple to recover the value.
 * GetAppLizenzGesamtDetail decrypts all three keys through modLizenz, checks their shape with
 * CheckAppKey, parses them and requires customer and place to agree across the keys and with the
 * entered name and place. MakeAppRegistrierkey reverses the registration parser: it encodes place,
 * customer and the system drive's volume serial into a new key.
 */
#pragma warning disable 277, 169, 168, 126, 114, 108, 162
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace NorveRo
{
	sealed class modAppLizenz
	{

		/// <summary>
		/// Parsed license key. The str fields keep each part's raw text. The int fields hold the
		/// decoded values: intKunde, intOrt, intLizenzart and intApplicationnummer already have
		/// their random-number offset removed, and intRNDNummer is the offset itself.
		/// </summary>
		public struct AppLizenzkeyDetail
		{
			public string AppLizenzkey;
			public string strRNDNummer;
			public long intRNDNummer;
			public string strKunde;
			public long intKunde;
			public string strOrt;
			public long intOrt;
			public string strApplicationnummer;
			public long intApplicationnummer;
			public string strLizenzart;
			public long intLizenzart;
		}

		/// <summary>
		/// Parsed registration key, laid out like AppLizenzkeyDetail. It adds the two four-digit
		/// halves of a volume serial (HDNr1, HDNr2) and their eight-digit join (HDNrGesamt). The
		/// int fields are decoded values and the str fields are raw parts, except strHDNrGesamt,
		/// which is built from the decoded halves.
		/// </summary>
		public struct AppRegistrierkeyDetail
		{
			public string AppRegistrierkey;
			public string strRNDNummer2;
			public long intRNDNummer2;
			public string strKunde;
			public long intKunde;
			public string strOrt;
			public long intOrt;
			public string strHDNr1;
			public long intHDNr1;
			public string strHDNr2;
			public long intHDNr2;
			public string strHDNrGesamt;
			public long intHDNrGesamt;
		}

		/// <summary>
		/// Parsed unlock key. bolGueltig is true only when the decoded fifth field equals the fixed
		/// value tested in GetAppFreischaltkeyDetail.
		/// </summary>
		public struct AppFreischaltkeyDetail
		{
			public string AppFreischaltkey;
			public string strRNDNummer3;
			public long intRNDNummer3;
			public string strKunde;
			public long intKunde;
			public string strOrt;
			public long intOrt;
			public string strAppLizenznummer;
			public long intAppLizenznummer;
			public string strGueltig;
			public long intGueltig;
			public bool bolGueltig;
		}

		/// <summary>
		/// Combined result of GetAppLizenzGesamtDetail. An empty strMeldung means every check
		/// passed. Otherwise it holds one or more CRLF-terminated error lines, and the numeric
		/// fields may still be zero.
		/// </summary>
		public struct AppLizenzDetail
		{
			public string AppLizenzkey;
			public string AppRegistrierkey;
			public string AppFreischaltkey;
			public long intRNDNummer;
			public long intRNDNummer2;
			public long intRNDNummer3;
			public long intKunde;
			public long intOrt;
			public long intApplicationnummer;
			public long intAppLizenznummer;
			public long intLizenzart;
			public long intHDNr1;
			public long intHDNr2;
			public long intHDNrGesamt;
			public bool bolGueltig;
			public string strMeldung;
		}

		/// <summary>
		/// Checks only the shape of a key: exactly five dash-separated parts, each exactly five
		/// characters long. For example, "12345-67890-11111-22222-33333" passes, but
		/// "1234-67890-11111-22222-33333" fails. An empty string splits into a single empty part
		/// and fails. A null string makes Split throw. Digits are not checked, so a part like "ab
		/// cd" passes here and is rejected by the callers' space test or by Conversions.ToLong
		/// later.
		/// </summary>
		public static bool CheckAppKey(string strKey)
		{
            string[] Parts = null;
            long lngAnzahlTeile = 0;
            bool bolDatenOK = true;

            Parts = strKey.Split('-');
            lngAnzahlTeile = 0;

            foreach (string strPart in Parts)
            {
                lngAnzahlTeile += 1;
                if ((strPart.Length != 5))
                {
                    bolDatenOK = false;
                }
            }
            
            // The loop has already marked bad part lengths. This test rejects a wrong part count
            // even when every part is five characters long.
            if ((lngAnzahlTeile != 5))
            {
                bolDatenOK = false;
            }

            return bolDatenOK;
        }

		/// <summary>
		/// Field order in the license key is customer, place, random number, license type,
		/// application number. The decoded result is customer minus R, place minus R, type minus 4R
		/// and application number minus 3R. For example, "10500-10700-00500-02100-01600" gives
		/// R=500, customer 10000, place 10200, type 100 and application number 100.
		/// </summary>
		public static AppLizenzkeyDetail GetAppLizenzkeyDetail(string strAppLizenzkey)
		{
            AppLizenzkeyDetail functionReturnValue = default(AppLizenzkeyDetail);

            functionReturnValue.AppLizenzkey = "";
            functionReturnValue.strRNDNummer = "";
            functionReturnValue.intRNDNummer = 0;
            functionReturnValue.strKunde = "";
            functionReturnValue.intKunde = 0;
            functionReturnValue.strOrt = "";
            functionReturnValue.intOrt = 0;
            functionReturnValue.strApplicationnummer = "";
            functionReturnValue.intApplicationnummer = 0;
            functionReturnValue.strLizenzart = "";
            functionReturnValue.intLizenzart = 0;

            // Operators.CompareString treats null like "", so a null or empty key returns the
            // all-blank struct without calling Split.
            if (Operators.CompareString(strAppLizenzkey, "", true) != 0)
            {
                functionReturnValue.AppLizenzkey = strAppLizenzkey;

                string[] Parts = strAppLizenzkey.Split('-');
                short intPartsCounter = 0;

                // Conversions.ToLong throws on a part that is not a number, so malformed text
                // raises an exception here instead of returning a blank result.
                foreach (string strPart in Parts)
                {
                    switch (intPartsCounter)
                    {
                        case 0:
                            functionReturnValue.strKunde = strPart;
                            functionReturnValue.intKunde = Conversions.ToLong(strPart);
                            break;
                        case 1:
                            functionReturnValue.strOrt = strPart;
                            functionReturnValue.intOrt = Conversions.ToLong(strPart);
                            break;
                        case 2:
                            functionReturnValue.strRNDNummer = strPart;
                            functionReturnValue.intRNDNummer = Conversions.ToLong(strPart);
                            break;
                        case 3:
                            functionReturnValue.strLizenzart = strPart;
                            functionReturnValue.intLizenzart = Conversions.ToLong(strPart);
                            break;
                        case 4:
                            functionReturnValue.strApplicationnummer = strPart;
                            functionReturnValue.intApplicationnummer = Conversions.ToLong(strPart);
                            break;
                    }
                    intPartsCounter = (short)(intPartsCounter + 1);
                }

                // Extra parts are skipped by the switch but still counted, so four or six parts
                // both wipe the result back to blanks, including fields already filled in.
                if ((intPartsCounter != 5))
                {
                    functionReturnValue.AppLizenzkey = "";
                    functionReturnValue.strRNDNummer = "";
                    functionReturnValue.intRNDNummer = 0;
                    functionReturnValue.strKunde = "";
                    functionReturnValue.intKunde = 0;
                    functionReturnValue.strOrt = "";
                    functionReturnValue.intOrt = 0;
                    functionReturnValue.strApplicationnummer = "";
                    functionReturnValue.intApplicationnummer = 0;
                    functionReturnValue.strLizenzart = "";
                    functionReturnValue.intLizenzart = 0;
                }
                else
                {
                    // The offsets can only be removed after the loop, because the random number is
                    // the third part and is not known when customer and place are read.
                    functionReturnValue.intKunde = functionReturnValue.intKunde - functionReturnValue.intRNDNummer;
                    functionReturnValue.intOrt = functionReturnValue.intOrt - functionReturnValue.intRNDNummer;
                    functionReturnValue.intLizenzart = functionReturnValue.intLizenzart - (4 * functionReturnValue.intRNDNummer);
                    functionReturnValue.intApplicationnummer = functionReturnValue.intApplicationnummer - (3 * functionReturnValue.intRNDNummer);
                }
            }

            return functionReturnValue;
        }

		/// <summary>
		/// Field order in the registration key is place, random number R2, serial half 2, customer,
		/// serial half 1. Decoding subtracts R2 from place, 2·R2 from customer, 3·R2 from half 1
		/// and 4·R2 from half 2. This mirrors the encoding in MakeAppRegistrierkey.
		/// </summary>
		public static AppRegistrierkeyDetail GetAppRegistrierkeyDetail(string strAppRegistrierkey)
		{
            AppRegistrierkeyDetail functionReturnValue = default(AppRegistrierkeyDetail);

            functionReturnValue.AppRegistrierkey = "";
            functionReturnValue.strRNDNummer2 = "";
            functionReturnValue.intRNDNummer2 = 0;
            functionReturnValue.strKunde = "";
            functionReturnValue.intKunde = 0;
            functionReturnValue.strOrt = "";
            functionReturnValue.intOrt = 0;
            functionReturnValue.strHDNr1 = "";
            functionReturnValue.intHDNr1 = 0;
            functionReturnValue.strHDNr2 = "";
            functionReturnValue.intHDNr2 = 0;
            functionReturnValue.strHDNrGesamt = "";
            functionReturnValue.intHDNrGesamt = 0;

            if (Operators.CompareString(strAppRegistrierkey, "", true) != 0)
            {
                functionReturnValue.AppRegistrierkey = strAppRegistrierkey;
                string[] Parts = strAppRegistrierkey.Split('-');
                short intPartsCounter = 0;

                foreach (string strPart in Parts)
                {
                    // The string fields keep the raw, still-offset text. Only the int fields are
                    // decoded after the loop.
                    switch (intPartsCounter)
                    {
                        case 0:
                            functionReturnValue.strOrt = strPart;
                            functionReturnValue.intOrt = Conversions.ToLong(strPart);
                            break;
                        case 1:
                            functionReturnValue.strRNDNummer2 = strPart;
                            functionReturnValue.intRNDNummer2 = Conversions.ToLong(strPart);
                            break;
                        case 2:
                            functionReturnValue.strHDNr2 = strPart;
                            functionReturnValue.intHDNr2 = Conversions.ToLong(strPart);
                            break;
                        case 3:
                            functionReturnValue.strKunde = strPart;
                            functionReturnValue.intKunde = Conversions.ToLong(strPart);
                            break;
                        case 4:
                            functionReturnValue.strHDNr1 = strPart;
                            functionReturnValue.intHDNr1 = Conversions.ToLong(strPart);
                            break;
                    }
                    intPartsCounter = (short)(intPartsCounter + 1);
                }

                if ((intPartsCounter != 5))
                {
                    functionReturnValue.AppRegistrierkey = "";
                    functionReturnValue.strRNDNummer2 = "";
                    functionReturnValue.intRNDNummer2 = 0;
                    functionReturnValue.strKunde = "";
                    functionReturnValue.intKunde = 0;
                    functionReturnValue.strOrt = "";
                    functionReturnValue.intOrt = 0;
                    functionReturnValue.strHDNr1 = "";
                    functionReturnValue.intHDNr1 = 0;
                    functionReturnValue.strHDNr2 = "";
                    functionReturnValue.intHDNr2 = 0;
                    functionReturnValue.strHDNrGesamt = "";
                    functionReturnValue.intHDNrGesamt = 0;
                }
                else
                {
                    // For example, with R2=100, raw customer 10400 decodes to 10200, and raw half
                    // 1 11534 decodes to 11234 (11534 − 300).
                    functionReturnValue.intKunde = functionReturnValue.intKunde - (2 * functionReturnValue.intRNDNummer2);
                    functionReturnValue.intOrt = functionReturnValue.intOrt - functionReturnValue.intRNDNummer2;
                    functionReturnValue.intHDNr1 = functionReturnValue.intHDNr1 - (3 * functionReturnValue.intRNDNummer2);
                    functionReturnValue.intHDNr2 = functionReturnValue.intHDNr2 - (4 * functionReturnValue.intRNDNummer2);

                    // Each decoded half is 1xxxx, because MakeAppRegistrierkey prefixes "1".
                    // Padding and then keeping the last four characters drops that "1" and keeps
                    // leading zeros. For example, 11234 gives "1234", 10123 gives "0123", and
                    // together they give "12340123".
                    string strHDNr1 = "00000" + Conversions.ToString(functionReturnValue.intHDNr1);
                    string strHDNr2 = "00000" + Conversions.ToString(functionReturnValue.intHDNr2);

                    strHDNr1 = strHDNr1.Substring(strHDNr1.Length - 4, 4);
                    strHDNr2 = strHDNr2.Substring(strHDNr2.Length - 4, 4);

                    functionReturnValue.strHDNrGesamt = strHDNr1 + strHDNr2;
                    // Leading zeros of the joined serial are lost in the long value: "01230456"
                    // becomes 1230456. strHDNrGesamt keeps the full eight characters.
                    functionReturnValue.intHDNrGesamt = Conversions.ToLong(functionReturnValue.strHDNrGesamt);
                }
            }

            return functionReturnValue;
        }

		/// <summary>
		/// Field order in the unlock key is random number R3, customer, license number, place,
		/// validity code. Decoding subtracts R3 from customer, 2·R3 from place, 3·R3 from license
		/// number and 2·R3 from the validity code.
		/// </summary>
		public static AppFreischaltkeyDetail GetAppFreischaltkeyDetail(string strAppFreischaltkey)
		{
            AppFreischaltkeyDetail functionReturnValue = default(AppFreischaltkeyDetail);

            functionReturnValue.AppFreischaltkey = "";
            functionReturnValue.strRNDNummer3 = "";
            functionReturnValue.intRNDNummer3 = 0;
            functionReturnValue.strKunde = "";
            functionReturnValue.intKunde = 0;
            functionReturnValue.strOrt = "";
            functionReturnValue.intOrt = 0;
            functionReturnValue.strAppLizenznummer = "";
            functionReturnValue.intAppLizenznummer = 0;
            functionReturnValue.strGueltig = "";
            functionReturnValue.intGueltig = 0;
            functionReturnValue.bolGueltig = false;

            if (Operators.CompareString(strAppFreischaltkey, "", true) != 0)
            {
                functionReturnValue.AppFreischaltkey = strAppFreischaltkey;
                string[] Parts = strAppFreischaltkey.Split('-');
                short intPartsCounter = 0;

                // As in the other parsers, any non-numeric part makes Conversions.ToLong throw.
                foreach (string strPart in Parts)
                {
                    switch (intPartsCounter)
                    {
                        case 0:
                            functionReturnValue.strRNDNummer3 = strPart;
                            functionReturnValue.intRNDNummer3 = Conversions.ToLong(strPart);
                            break;
                        case 1:
                            functionReturnValue.strKunde = strPart;
                            functionReturnValue.intKunde = Conversions.ToLong(strPart);
                            break;
                        case 2:
                            functionReturnValue.strAppLizenznummer = strPart;
                            functionReturnValue.intAppLizenznummer = Conversions.ToLong(strPart);
                            break;
                        case 3:
                            functionReturnValue.strOrt = strPart;
                            functionReturnValue.intOrt = Conversions.ToLong(strPart);
                            break;
                        case 4:
                            functionReturnValue.strGueltig = strPart;
                            functionReturnValue.intGueltig = Conversions.ToLong(strPart);
                            break;
                    }
                    intPartsCounter = (short)(intPartsCounter + 1);
                }

                if ((intPartsCounter != 5))
                {
                    functionReturnValue.AppFreischaltkey = "";
                    functionReturnValue.strRNDNummer3 = "";
                    functionReturnValue.intRNDNummer3 = 0;
                    functionReturnValue.strKunde = "";
                    functionReturnValue.intKunde = 0;
                    functionReturnValue.strOrt = "";
                    functionReturnValue.intOrt = 0;
                    functionReturnValue.strAppLizenznummer = "";
                    functionReturnValue.intAppLizenznummer = 0;
                    functionReturnValue.strGueltig = "";
                    functionReturnValue.intGueltig = 0;
                    functionReturnValue.bolGueltig = false;
                }
                else
                {
                    functionReturnValue.intKunde = functionReturnValue.intKunde - functionReturnValue.intRNDNummer3;
                    functionReturnValue.intOrt = functionReturnValue.intOrt - (2 * functionReturnValue.intRNDNummer3);
                    functionReturnValue.intAppLizenznummer = functionReturnValue.intAppLizenznummer - (3 * functionReturnValue.intRNDNummer3);
                    functionReturnValue.intGueltig = functionReturnValue.intGueltig - (2 * functionReturnValue.intRNDNummer3);

                    // The decoded validity code must match this exact constant. Any other value,
                    // including a correct key for a different code, leaves bolGueltig false.
                    if (functionReturnValue.intGueltig == 1739)
                    {
                        functionReturnValue.bolGueltig = true;
                    }
                    else
                    {
                        functionReturnValue.bolGueltig = false;
                    }
                }
            }

            return functionReturnValue;
        }

		/// <summary>
		/// Runs in a fixed order: decrypt and shape-check all three keys, then parse them, then
		/// compare customer, then compare place. The function returns at the first stage that
		/// produces a message. On success it copies the decoded values, but bolGueltig comes
		/// straight from the unlock key and is not part of the pass test. A caller needs both an
		/// empty strMeldung and bolGueltig to treat the license as active. This method has no try
		/// block, so parse exceptions reach the caller.
		/// </summary>
		public static AppLizenzDetail GetAppLizenzGesamtDetail(string strName, string strOrt, string strAppLizenzkey, string strAppRegistrierkey, string strAppFreischaltkey)
		{
            long lngName = 0;
            long lngOrt = 0;
            string strAppLizenzkeyUnver = "";
            AppFreischaltkeyDetail uAppFreischaltkeyDetail = default(AppFreischaltkeyDetail);
            string strAppRegistrierkeyUnver = "";
            AppLizenzkeyDetail uAppLizenzkeyDetail = default(AppLizenzkeyDetail);
            string strAppFreischaltkeyUnver = "";
            AppRegistrierkeyDetail uAppRegistrierkeyDetail = default(AppRegistrierkeyDetail);
            bool bolDatenOK = false;
            AppLizenzDetail functionReturnValue = default(AppLizenzDetail);

            functionReturnValue.AppLizenzkey = "";
            functionReturnValue.AppRegistrierkey = "";
            functionReturnValue.AppFreischaltkey = "";
            functionReturnValue.intRNDNummer = 0;
            functionReturnValue.intRNDNummer2 = 0;
            functionReturnValue.intRNDNummer3 = 0;
            functionReturnValue.intKunde = 0;
            functionReturnValue.intOrt = 0;
            functionReturnValue.intApplicationnummer = 0;
            functionReturnValue.intAppLizenznummer = 0;
            functionReturnValue.intLizenzart = 0;
            functionReturnValue.intHDNr1 = 0;
            functionReturnValue.intHDNr2 = 0;
            functionReturnValue.intHDNrGesamt = 0;
            functionReturnValue.bolGueltig = false;
            functionReturnValue.strMeldung = "";

            string strMeldungDetail = "";

            // Name and place are turned into numbers by modLizenz.GetStringInt so they can be
            // compared with the customer and place numbers decoded from the keys.
            lngName = modLizenz.GetStringInt(strName);
            lngOrt = modLizenz.GetStringInt(strOrt);
            // Each key type has its own routine (GetKeyDecrypted, GetKeyDecrypted2,
            // GetKeyDecrypted3), so keys are checked only against their own type's decryption and
            // cannot be swapped between slots.
            strAppLizenzkeyUnver = modLizenz.GetKeyDecrypted(strAppLizenzkey);

            bolDatenOK = false;
            if ((CheckAppKey(strAppLizenzkeyUnver) == false))
            {
                bolDatenOK = true;
            }
            // IndexOf plus 1 is greater than 0 exactly when the decrypted text contains a space
            // anywhere.
            if (strAppLizenzkeyUnver.IndexOf(" ", 0) + 1 > 0)
            {
                bolDatenOK = true;
            }
            if (bolDatenOK == true)
            {
                strMeldungDetail = strMeldungDetail + "Ungültiger Lizenzschlüssel!" + "\r\n";
            }

            bolDatenOK = false;
            // bolDatenOK is reset before each key, so one bad key does not mark the next one. All
            // three keys are checked before returning, so the message lists every malformed key at
            // once.
            strAppRegistrierkeyUnver = modLizenz.GetKeyDecrypted2(strAppRegistrierkey);
            if ((CheckAppKey(strAppRegistrierkeyUnver) == false))
            {
                bolDatenOK = true;
            }
            if (strAppRegistrierkeyUnver.IndexOf(" ", 0) + 1 > 0)
            {
                bolDatenOK = true;
            }
            if (bolDatenOK == true)
            {
                strMeldungDetail = strMeldungDetail + "Ungültiger Aktivierungsschlüssel!" + "\r\n";
            }

            bolDatenOK = false;
            strAppFreischaltkeyUnver = modLizenz.GetKeyDecrypted3(strAppFreischaltkey);
            if ((CheckAppKey(strAppFreischaltkeyUnver) == false))
            {
                bolDatenOK = true;
            }
            if (strAppFreischaltkeyUnver.IndexOf(" ", 0) + 1 > 0)
            {
                bolDatenOK = true;
            }
            if (bolDatenOK == true)
            {
                strMeldungDetail = strMeldungDetail + "Ungültiger Freischaltschlüssel!" + "\r\n";
            }

            // Parsing runs only after all three keys pass CheckAppKey, so each parser sees exactly
            // five parts and skips its blanking branch.
            if (Operators.CompareString(strMeldungDetail, "", false) != 0)
            {
                functionReturnValue.strMeldung = strMeldungDetail;
                return functionReturnValue;
            }

            // The parsers get the decrypted text, but the result later stores the caller's
            // encrypted key strings.
            uAppLizenzkeyDetail = GetAppLizenzkeyDetail(strAppLizenzkeyUnver);
            uAppRegistrierkeyDetail = GetAppRegistrierkeyDetail(strAppRegistrierkeyUnver);
            uAppFreischaltkeyDetail = GetAppFreischaltkeyDetail(strAppFreischaltkeyUnver);

            // & on bools evaluates every comparison without short-circuiting, which gives the same
            // truth value here. The license customer must equal the entered name's number and the
            // customer in both other keys. A mismatch returns at once, so place is then not
            // checked.
            if ((uAppLizenzkeyDetail.intKunde == lngName & (uAppLizenzkeyDetail.intKunde == uAppRegistrierkeyDetail.intKunde & uAppLizenzkeyDetail.intKunde == uAppFreischaltkeyDetail.intKunde)))
            {
                functionReturnValue.intKunde = uAppLizenzkeyDetail.intKunde;
            }
            else
            {
                strMeldungDetail = strMeldungDetail + "Ungültiger Kundenname!" + "\r\n";
                functionReturnValue.strMeldung = strMeldungDetail;
                return functionReturnValue;
            }

            // Place follows the same three-way rule as the customer. It is reached only when the
            // customer matched.
            if ((uAppLizenzkeyDetail.intOrt == lngOrt & (uAppLizenzkeyDetail.intOrt == uAppRegistrierkeyDetail.intOrt & uAppLizenzkeyDetail.intOrt == uAppFreischaltkeyDetail.intOrt)))
            {
                functionReturnValue.intOrt = uAppLizenzkeyDetail.intOrt;
            }
            else
            {
                strMeldungDetail = strMeldungDetail + "Ungültiger Ort!" + "\r\n";
                functionReturnValue.strMeldung = strMeldungDetail;
                return functionReturnValue;
            }

            // The keys stored are the encrypted inputs, not the decrypted text, so the caller can
            // save them as entered.
            functionReturnValue.AppLizenzkey = strAppLizenzkey;
            functionReturnValue.AppRegistrierkey = strAppRegistrierkey;
            functionReturnValue.AppFreischaltkey = strAppFreischaltkey;
            functionReturnValue.intRNDNummer = uAppLizenzkeyDetail.intRNDNummer;
            functionReturnValue.intRNDNummer2 = uAppRegistrierkeyDetail.intRNDNummer2;
            functionReturnValue.intRNDNummer3 = uAppFreischaltkeyDetail.intRNDNummer3;
            functionReturnValue.intApplicationnummer = uAppLizenzkeyDetail.intApplicationnummer;
            functionReturnValue.intAppLizenznummer = uAppFreischaltkeyDetail.intAppLizenznummer;
            functionReturnValue.intLizenzart = uAppLizenzkeyDetail.intLizenzart;
            functionReturnValue.intHDNr1 = uAppRegistrierkeyDetail.intHDNr1;
            functionReturnValue.intHDNr2 = uAppRegistrierkeyDetail.intHDNr2;
            functionReturnValue.intHDNrGesamt = uAppRegistrierkeyDetail.intHDNrGesamt;
            // Validity is taken from the unlock key alone. strMeldung is cleared even when
            // bolGueltig is false.
            functionReturnValue.bolGueltig = uAppFreischaltkeyDetail.bolGueltig;
            functionReturnValue.strMeldung = "";

            return functionReturnValue;
        }

		/// <summary>
		/// Checks the license key against the entered name and place, then builds a registration
		/// key from a random number R. Its parts are place + R, R, 4R + serial half 2, 2R +
		/// customer, and 3R + serial half 1. GetAppRegistrierkeyDetail reverses this. Any
		/// exception, including checked-arithmetic overflow, ends up as strMeldung with an empty
		/// strKey.
		/// </summary>
		public static modLizenz.MakeKeyDetail MakeAppRegistrierkey(string strName, string strOrt, string strAppLizenzkey)
		{
            long lngName = 0;
            long lngOrt = 0;
            string strAppLizenzkeyUnver = "";
            AppLizenzkeyDetail uAppLizenzkeyDetail = default(AppLizenzkeyDetail);
            string strAppRegistrierkeyUnver = "";
            clsGetVolumeInformation uGetVolumeInformation = null;
            string strLW = "";
            bool bolDatenOK = false;
            long lngSeriennummerL1 = 0;
            long lngSeriennummerL2 = 0;
            long lngRN1 = 0;
            long lngName2 = 0;
            long lngOrt2 = 0;
            string strVolumeSerialL = "";
            string strVolumeSerialL2 = "";
            string strVolumeSerialL3 = "";
            string strAppRegistrierkeyMaskiert = "";
            modLizenz.MakeKeyDetail functionReturnValue = default(modLizenz.MakeKeyDetail);

            functionReturnValue.strKey = "";
            functionReturnValue.strMeldung = "";

            try
            {
                lngName = modLizenz.GetStringInt(strName);
                lngOrt = modLizenz.GetStringInt(strOrt);
                uGetVolumeInformation = new clsGetVolumeInformation();
                // Uses the first character of the temp path plus ":\\" as the drive root to read.
                // If the temp path is empty, the empty string is passed on.
                strLW = System.IO.Path.GetTempPath();
                bolDatenOK = false;
                if (strLW.Length > 0)
                {
                    strLW = strLW.Substring(0, 1);
                    strLW = strLW + ":\\";
                }
                strAppLizenzkeyUnver = modLizenz.GetKeyDecrypted(strAppLizenzkey);

                // The same shape and no-space test as in GetAppLizenzGesamtDetail, applied to the
                // license key only.
                if ((CheckAppKey(strAppLizenzkeyUnver) == false))
                {
                    bolDatenOK = true;
                }
                if (strAppLizenzkeyUnver.IndexOf(" ", 0) + 1 > 0)
                {
                    bolDatenOK = true;
                }
                if (bolDatenOK == true)
                {
                    functionReturnValue.strMeldung = "Ungültiger AppLizenzschlüssel!";
                    return functionReturnValue;
                }

                uAppLizenzkeyDetail = GetAppLizenzkeyDetail(strAppLizenzkeyUnver);

                string strNamen = "";
                bolDatenOK = false;
                // Both fields are compared before returning, so the message lists every mismatched
                // field, one per CRLF line.
                if (uAppLizenzkeyDetail.intKunde != lngName)
                {
                    strNamen = strNamen + "Kundenname" + "\r\n";
                    bolDatenOK = true;
                }
                if (uAppLizenzkeyDetail.intOrt != lngOrt)
                {
                    strNamen = strNamen + "Ort" + "\r\n";
                    bolDatenOK = true;
                }

                if (bolDatenOK == true)
                {
                    functionReturnValue.strMeldung = "Folgende Felder stimmen nicht mit dem Aktivierungsschlüssel überein:" + "\r\n" + "\r\n" + strNamen;
                    return functionReturnValue;
                }

                //Seriennummer ermitteln
                uGetVolumeInformation.GetInformations(strLW);

                // A negative serial is made positive by multiplying by −1 before padding.
                if (Conversions.ToDouble(uGetVolumeInformation.VolumeSerial) < 0)
                {
                    strVolumeSerialL = "00000000" + Conversions.ToString(Conversions.ToDouble(uGetVolumeInformation.VolumeSerial) * -1);
                }
                else
                {
                    strVolumeSerialL = "00000000" + uGetVolumeInformation.VolumeSerial;
                }

                // Left-padding with eight zeros and keeping the last eight characters always
                // yields eight characters. For example, 123 becomes "00000123".
                strVolumeSerialL = strVolumeSerialL.Substring(strVolumeSerialL.Length - 8, 8);
                // Each four-digit half gets a leading "1", so the number stays five digits from
                // 10000 to 19999 and keeps its leading zeros. For example, "00000123" gives 10000
                // and 10123.
                strVolumeSerialL2 = "1" + strVolumeSerialL.Substring(0, 4);
                strVolumeSerialL3 = "1" + strVolumeSerialL.Substring(strVolumeSerialL.Length - 4, 4);

                lngSeriennummerL1 = Conversions.ToLong(strVolumeSerialL2);
                lngSeriennummerL2 = Conversions.ToLong(strVolumeSerialL3);

                //Zufallsnummer ermitteln

                lngRN1 = modLizenz.GetRNDNummer();

                // An empty name or place encodes 0 instead of the GetStringInt result.
                if (Operators.CompareString(strName, "", false) != 0)
                {
                    lngName2 = lngName;
                }
                else
                {
                    lngName2 = 0;
                }
                if (Operators.CompareString(strOrt, "", false) != 0)
                {
                    lngOrt2 = lngOrt;
                }
                else
                {
                    lngOrt2 = 0;
                }

                // For example, R=100, place 10200, customer 10200 and serial "12345678" give
                // 10300-100-15678-10400-11534. Only parts with exactly five digits pass
                // CheckAppKey once decrypted, so R and the sums must stay in that range. checked
                // makes a long overflow throw into the catch.
                strAppRegistrierkeyUnver = Conversions.ToString(checked(lngRN1 + lngOrt2)) + "-" + Conversions.ToString(lngRN1) + "-" + Conversions.ToString(checked(lngRN1 * 4 + lngSeriennummerL2)) + "-" + Conversions.ToString(checked(lngRN1 * 2 + lngName2)) + "-" + Conversions.ToString(checked(lngRN1 * 3 + lngSeriennummerL1));

                // The registration key uses the second encryption routine, matching
                // GetKeyDecrypted2 in GetAppLizenzGesamtDetail.
                functionReturnValue.strKey = modLizenz.GetKeyEncrypted2(strAppRegistrierkeyUnver);
                functionReturnValue.strMeldung = "";
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                // strKey is cleared so that the caller sees only the exception text in strMeldung,
                // never a partial key.
                functionReturnValue.strKey = "";
                functionReturnValue.strMeldung = ex.Message;
                return functionReturnValue;
            }
        }
	}
}
