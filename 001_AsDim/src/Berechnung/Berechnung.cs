/*
 * Writes the input files for the external solver BIDIM.exe into a folder under the temp path, runs
 * it as a child process and reports its progress through the BackgroundWorker. It then reads the
 * principal stresses the solver produced and turns them, with temperature-dependent fatigue
 * relations, into a damage sum Cges for each selected vehicle. From those sums it derives the
 * allowable load count, the expected load count and the technical lifetime, and stores them on the
 * calculation row. dblTotalCalcCount is set while INPUT.txt is written and is read later by the
 * stdout handler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Threading;
using System.ComponentModel;
using DevComponents.DotNetBar.SuperGrid;

namespace AsDim.Berechnung
{
	/// <summary>
	/// DoCalculation blocks the calling thread until the solver exits, polling the worker's
	/// CancellationPending flag while it waits.
	/// </summary>
	public class Berechnung
	{
		AsDimDataSet ds;
		AsDimDataSet.BerechnungRow berechnungRow;
		BackgroundWorker bgw;
		/// <summary>
		/// This is the number of records written to INPUT.txt: one per selected vehicle, per
		/// temperature period and per total weight. It is the denominator of the progress
		/// percentage.
		/// </summary>
		double dblTotalCalcCount;
		System.Diagnostics.Process processBIDIM;

		public Berechnung(AsDimDataSet _ds, AsDimDataSet.BerechnungRow _br, BackgroundWorker _bgw)
		{
			this.ds = _ds;
			this.berechnungRow = _br;
			this.bgw = _bgw;
		}

		/// <summary>
		/// Berechnung starten
		/// </summary>
		/// <param name="errorMsg">evtl. Fehlermeldung</param>
		internal bool DoCalculation(ref string errorMsg)
		{
			bool returnValue = true;

			Stopwatch sw = new Stopwatch();
			sw = Stopwatch.StartNew();

			// Temp Verzeichnis für die Berechnungsparameter
			string strWorkPath = Path.GetTempPath();
			string strApplikationName = "AsDim";
			// Every later file name is appended directly to this path, so it has to end with the
			// directory separator.
			strWorkPath += strApplikationName + Path.DirectorySeparatorChar;
			if (!Directory.Exists(strWorkPath))
			{
				Directory.CreateDirectory(strWorkPath);
			}

			// BIDIM.exe Pfad
			string strAppsDir = AppDomain.CurrentDomain.BaseDirectory;
			string strBIDIM_Source = Path.Combine(strAppsDir, "BIDIM.exe");
			string strLibiomp5md_Source = Path.Combine(strAppsDir, "libiomp5md.dll");
			try
			{
				// The copies overwrite older ones so that the solver and its DLL sit together in
				// the working directory the process starts in.
				File.Copy(strBIDIM_Source, strWorkPath + "BIDIM.exe", true);
				File.Copy(strLibiomp5md_Source, strWorkPath + "libiomp5md.dll", true);
			}
			catch (Exception ex)
			{
				errorMsg = string.Format("Fehler beim Kopieren von {0} nach {1}!\r\n{2}", strBIDIM_Source, strWorkPath, ex.Message);
				return false;
			}
			try
			{
				File.Copy(strLibiomp5md_Source, strWorkPath + "libiomp5md.dll", true);
			}
			catch (Exception ex)
			{
				errorMsg = string.Format("Fehler beim Kopieren von {0} nach {1}!\r\n{2}", strLibiomp5md_Source, strWorkPath, ex.Message);
				return false;
			}
			// BDM_DatAll.TXT
			string strBDM_DatAll = "Kopf.txt\r\nINPUT.txt";
			// The solver reads the two file names listed here, one per line: the header file
			// first, then the data file.
			File.WriteAllText(strWorkPath + "BDM_DatAll.TXT", strBDM_DatAll);

			// Kopf.txt
			string strKopf = string.Format("  1.0000E-04  1.0000E-04  1.0000E-03  Ue  No  00\r\nUR UT UZ SRRSTTSZZSRTSRZSTZERRETTEZZERTERZETZUX UY SXXSXYSXZSYYSYZEXXEXYEXZEYYEY");
				File.WriteAllText(strWorkPath + "Kopf.txt", strKopf);

				//INPUT.txt
				foreach (AsDimDataSet.BerechnungFahrzeugRow fahrzeugRow in berechnungRow.GetBerechnungFahrzeugRows())
				{
					// Cges is reset on every vehicle row of the calculation, not only on the
					// selected ones, so vehicles that are not computed keep 0.
					fahrzeugRow.Cges = 0;
				}

				char[] chrSplits = new char[] { ' ' };

				// schicht emoduli dictionary <Schichtnummer, double[12] emodul>
				Dictionary<int, double[]> dictSchichtEmod = new Dictionary<int, double[]>();
				// The key is the layer number and the array holds the 12 period moduli, indexed by
				// period minus 1. A duplicate layer number makes Add throw.
				foreach (AsDimDataSet.BerechnungSchichtRow sr in ds.BerechnungSchicht.OrderBy(x => x.Schichtnummer))
				{
					double[] dblEmoduli = new double[12];
					dblEmoduli[0] = sr.EMod1;
					dblEmoduli[1] = sr.EMod2;
					dblEmoduli[2] = sr.EMod3;
					dblEmoduli[3] = sr.EMod4;
					dblEmoduli[4] = sr.EMod5;
					dblEmoduli[5] = sr.EMod6;
					dblEmoduli[6] = sr.EMod7;
					dblEmoduli[7] = sr.EMod8;
					dblEmoduli[8] = sr.EMod9;
					dblEmoduli[9] = sr.EMod10;
					dblEmoduli[10] = sr.EMod11;
					dblEmoduli[11] = sr.EMod12;
					dictSchichtEmod.Add(sr.Schichtnummer, dblEmoduli);
				}
				// temp faktoren
				AsDimDataSet.KonstantenRow kr = ds.Konstanten.Single();
				double[] dblTempPeriodFaktoren = new double[12];
				dblTempPeriodFaktoren[0] = kr.TempPeriode_p1;
				dblTempPeriodFaktoren[1] = kr.TempPeriode_p2;
				dblTempPeriodFaktoren[2] = kr.TempPeriode_p3;
				dblTempPeriodFaktoren[3] = kr.TempPeriode_p4;
				dblTempPeriodFaktoren[4] = kr.TempPeriode_p5;
				dblTempPeriodFaktoren[5] = kr.TempPeriode_p6;
				dblTempPeriodFaktoren[6] = kr.TempPeriode_p7;
				dblTempPeriodFaktoren[7] = kr.TempPeriode_p8;
				dblTempPeriodFaktoren[8] = kr.TempPeriode_p9;
				dblTempPeriodFaktoren[9] = kr.TempPeriode_p10;
				dblTempPeriodFaktoren[10] = kr.TempPeriode_p11;
				dblTempPeriodFaktoren[11] = kr.TempPeriode_p12;

				//Berechnungsumfang aufteilen
				List<AsDimDataSet.BerechnungSchichtRow> schichten = ds.BerechnungSchicht.OrderBy(x => x.Schichtnummer).ToList();
				// The evaluation depth lies just above the bottom of layer 3, or of layer 4 for
				// cement-stabilised builds. It is divided by 100 like the layer heights written to
				// INPUT.txt.
				double dblTiefe = (schichten[0].Schichthoehe + schichten[1].Schichthoehe + schichten[2].Schichthoehe) / 100 - 0.0001;
				if (berechnungRow.Zementstabilisiert)
				{
					dblTiefe = (schichten[0].Schichthoehe + schichten[1].Schichthoehe + schichten[2].Schichthoehe + schichten[3].Schichthoehe) / 100 - 0.0001;
				}
				//berechnung von e6 um am ende den epsilon wert einsetzten zu können
				double dbl_E6 = 0;
				// Single throws unless exactly one layer 3 exists. Its bitumen type picks which
				// constant feeds the E6 term used in the asphalt fatigue relation.
				AsDimDataSet.BerechnungSchichtRow row_Schicht3 = ds.BerechnungSchicht.Single(x => x.Schichtnummer == 3);
				if (row_Schicht3.Bitumenart == 1)
				{
					dbl_E6 = kr.EB_strassenbaubitumen * 130 / row_Schicht3.Epsilon6;
				}
				else if (row_Schicht3.Bitumenart == 2)
				{
					dbl_E6 = kr.EB_pmB * 130 / row_Schicht3.Epsilon6;
				}


				// Only vehicles with a positive group share are written, computed and later
				// summed.
				List<AsDimDataSet.BerechnungFahrzeugRow> lstSelectedFahrzeuge = berechnungRow.GetBerechnungFahrzeugRows().Where(x => x.Haeufigkeit_gruppe > 0).ToList();
				// Anzahl Datensätze als vorlagen für Shellcommand
				dblTotalCalcCount = 0;
				using (StreamWriter currentValueFile = File.CreateText(strWorkPath + "INPUT.txt"))
				{
					foreach (AsDimDataSet.BerechnungFahrzeugRow fzg in lstSelectedFahrzeuge)
					{
						// Axles are sorted by number so that the load lines, the point lines and
						// the 1-based axle index parsed back from the results refer to the same
						// axles.
						List<AsDimDataSet.FahrzeugGesamtgewichtRow> lstGewichte = fzg.FahrzeugRow.GetFahrzeugGesamtgewichtRows().OrderBy(x => x.Gesamtgewicht).ToList();
						List<AsDimDataSet.BerechnungFahrzeugAchseRow> lstAchsen = fzg.GetBerechnungFahrzeugAchseRows().OrderBy(x => x.Nummer_achse).ToList();
						int intAchsAnzahl = lstAchsen.Count;
						for (int intTempPeriode = 1; intTempPeriode <= 12; intTempPeriode++)
						{
							foreach (var gewicht in lstGewichte)
							{
								dblTotalCalcCount++;
								double totalWeigth = gewicht.Gesamtgewicht;
								// This line starts one record: layer count 6, then vehicle id,
								// period and weight. These three fields return in the result table
								// as the dictionary key.
								currentValueFile.WriteLine(string.Format(" 6 1 1 {0} {1} {2}", fzg.FID_fahrzeug, intTempPeriode, totalWeigth));
								for (int i = 0; i < 6; i++)
								{
									AsDimDataSet.BerechnungSchichtRow currentSchicht = schichten[i];
									// Layers 1 to 6 must all be in the dictionary, and the list
									// needs at least six rows.
									double e = dictSchichtEmod[i + 1][intTempPeriode - 1];
									double nu = currentSchicht.nu;
									double h = currentSchicht.Schichthoehe / 100.0;
									double springcompliance = currentSchicht.Springcompliance;
									currentValueFile.WriteLine(string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "  {0:0.0000E+00}  {1:0.0000E+00}  {2:0.0000E+00}  {3:0.0000E+00}", e, nu, h, springcompliance));
								}
								currentValueFile.WriteLine(string.Format(" {0}", intAchsAnzahl));
								foreach (var achse in lstAchsen)
								{
									// For example, a=0.5, b=0 and weight 40000 give
									// (0.5*40000)/2000 = 10. With a tyre pressure of 0.8, the
									// radius is sqrt(10/(0.8*π)) ≈ 1.995.
									double currentLoad = (achse.a * totalWeigth + achse.b) / 2000.0; // current load [kN] = Gesamtlast [kg] * axb Faktor / 2000 (1/2 Rad) / 2000 (Gewicht->Last)
									double radius = Math.Sqrt(currentLoad / (berechnungRow.Reifeninnendruck * Math.PI)); // Radius = sqrt (Last / (Reifendruck * Pi))

									double dblPos = 0;
									// For example, min 1.2 and max 1.8 give 1.5 for Mittel. Any
									// other Achsabstand value leaves the position at 0.
									switch (berechnungRow.Achsabstand)
									{
										case (int)enumAchsabstand.Minimum: dblPos = achse.Achspos_min; break;
										case (int)enumAchsabstand.Mittel: dblPos = (achse.Achspos_min + achse.Achspos_max) / 2; break;
										case (int)enumAchsabstand.Maximum: dblPos = achse.Achspos_max; break;
									}
									double x = dblPos, y = 0 /*Y positionen kommen aus Geometrie Tabelle, brauchen wir hier nicht da nur 1 Rad Berechnung */;
									double dblFlaechenpressung = 0;
									double dblReifentemp = 0;
									currentValueFile.WriteLine(string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "LOAD    {0:0.0000E+00}  {1:0.0000E+00}  {2:0.0000E+00}  {3:0.0000E+00}  {4:0.0}         {5:0.0000}",
															currentLoad, radius, x, y, dblFlaechenpressung, dblReifentemp));
								}
								// The second axle block lists one evaluation point per axle, at
								// the axle's x position and at depth dblTiefe.
								currentValueFile.WriteLine(string.Format(" {0}", intAchsAnzahl));
								foreach (var achse in lstAchsen)
								{
									double dblPos = 0;
									switch (berechnungRow.Achsabstand)
									{
										case (int)enumAchsabstand.Minimum: dblPos = achse.Achspos_min; break;
										case (int)enumAchsabstand.Mittel: dblPos = (achse.Achspos_min + achse.Achspos_max) / 2; break;
										case (int)enumAchsabstand.Maximum: dblPos = achse.Achspos_max; break;
									}
									double x = dblPos, y = 0;
									if (!berechnungRow.Zementstabilisiert)
									{
										// The leading 3 or 4 is the layer number, matching the
										// depth chosen for dblTiefe.
										currentValueFile.WriteLine(string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, " 3  {0:0.0000E+00}  {1:0.0000E+00}  {2:0.0000E+00}  0.0000E+00",
														x, y, dblTiefe));
									}
									else
									{
										currentValueFile.WriteLine(string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, " 4  {0:0.0000E+00}  {1:0.0000E+00}  {2:0.0000E+00}  0.0000E+00",
														x, y, dblTiefe));
									}
								}
							}
						}
					}
				}

				// BIDIM ausführen
				ProcessStartInfo psi = new ProcessStartInfo(strWorkPath + "BIDIM.exe");
				psi.CreateNoWindow = true;
				psi.WorkingDirectory = strWorkPath;
				// Shell execution has to be off for the output and error streams to be redirected.
				psi.UseShellExecute = false;
				psi.RedirectStandardError = true;
				psi.RedirectStandardOutput = true;
				
				processBIDIM = new Process();
				processBIDIM.StartInfo = psi;
				// The handler is attached before Start, and BeginOutputReadLine then delivers
				// lines asynchronously on another thread.
				processBIDIM.OutputDataReceived += OutputDataReceived;
				processBIDIM.Start();
				processBIDIM.BeginOutputReadLine();
				// Stderr is read while the solver runs, so that a full pipe cannot block it.
				System.Threading.Tasks.Task<string> errorsRead = processBIDIM.StandardError.ReadToEndAsync();

				// The loop polls every 100 ms. On cancellation the process is killed, the folder
				// is deleted after a short wait with delete errors ignored, and false is returned.
				while (!processBIDIM.HasExited)
				{
					Thread.Sleep(100);
					if (this.bgw.CancellationPending)
					{
						//Berechnung anhalten
						processBIDIM.OutputDataReceived -= OutputDataReceived;
						processBIDIM.Kill();
						processBIDIM.Close();
						processBIDIM.Dispose();
						Thread.Sleep(500);
						try
						{
							Directory.Delete(strWorkPath, true);
						}
						catch (Exception)
						{
						}
						errorMsg = "Die Berechnung wurde abgebrochen!";
						return false;
					}
				}
				// Output that starts with 99999 is not treated as an error.
				string strErrors = errorsRead.Result;
				processBIDIM.Close();
				processBIDIM.Dispose();
				// Non-empty stderr that does not start with 99999 aborts the calculation with the
				// error text.
				if (!string.IsNullOrEmpty(strErrors) && !strErrors.Trim().StartsWith("99999"))
				{
					//Exception (Program ungültig?)
					errorMsg = string.Format("Fehler beim Ausführen von \"BIDIM.exe\"!\r\n{0}", strErrors);
					return false;
				}

				//Tab01UeNo.txt einlesen
				Dictionary<Tuple<long, int, int>, List<Hauptnormalspannung>> dictHauptnormalspannungen = new Dictionary<Tuple<long, int, int>, List<Hauptnormalspannung>>();
				// The first three lines and the last two are skipped. Field 4 of each line holds
				// the axle count.
				string[] lines = File.ReadAllLines(strWorkPath + "Tab01UeNo.txt");
				for (int line = 3; line < lines.Length - 2; line++)
				{
					string[] _list = lines[line].Split(chrSplits, StringSplitOptions.RemoveEmptyEntries);
					long fzgid = Convert.ToInt64(_list[0]);
					int tempPeriode = Convert.ToInt32(_list[1]);
					int gesamtgewicht = Convert.ToInt32(_list[2]);
					Tuple<long, int, int> tplkey = new Tuple<long, int, int>(fzgid, tempPeriode, gesamtgewicht);
					int intAchsen = Convert.ToInt32(_list[4]);
					List<Hauptnormalspannung> lstHS = new List<Hauptnormalspannung>(intAchsen);
					for (int achse = 0; achse < intAchsen; achse++)
					{
						Hauptnormalspannung hns = new Hauptnormalspannung();
						hns.TempPeriode = tempPeriode;
						hns.FahrzeugID = fzgid;
						hns.Gesamtgewicht = gesamtgewicht;
						hns.Achse = achse + 1;

						// Each axle takes three columns starting at index 6; the first two are
						// read. Axle 0 uses 6 and 7, axle 1 uses 9 and 10.
						int index_sigma1 = (achse*3)+6;
						int index_sigma3 = index_sigma1 + 1;

						hns.Sigma1 = Convert.ToDouble(_list[index_sigma1], System.Globalization.NumberFormatInfo.InvariantInfo);
						hns.Sigma3 = Convert.ToDouble(_list[index_sigma3], System.Globalization.NumberFormatInfo.InvariantInfo);
						lstHS.Add(hns);
					}
					// Weights are parsed as int, so the lookup below casts the weight to int to
					// rebuild the key. A repeated key makes Add throw.
					dictHauptnormalspannungen.Add(tplkey, lstHS);
				}


				foreach (var fzg in lstSelectedFahrzeuge)
				{
					List<AsDimDataSet.FahrzeugGesamtgewichtRow> lstGewicht = fzg.FahrzeugRow.GetFahrzeugGesamtgewichtRows().ToList();

					double dblAnzahlEinzelberechnungen = 0;

					for (int intTempPeriode = 1; intTempPeriode <= 12; intTempPeriode++)
					{
						// First throws if no temperature row exists for the period.
						double dblTempTragschicht = ds.BerechnungTemperatur.First(x => x.Periode == intTempPeriode).Temperatur_tragschicht;

						// For example, 20 gives (52.7749/32.8565)^1.923 ≈ 2.49, so the first
						// branch below is taken. Above 39.9184, c drops below 1. Above 72.7749,
						// Math.Pow returns NaN, which fails both tests and also reaches the throw.
						double c = Math.Pow((72.7749 - dblTempTragschicht) / 32.8565, 1.923);
						double m = 0.5 * (c + 2 - 2 * Math.Sqrt(c + 1));
						double po = Math.Pow(10, -1 * (0.0077 * dblTempTragschicht  * dblTempTragschicht - 0.4859 * dblTempTragschicht + 17.602));
						double n = 0.0015 * dblTempTragschicht * dblTempTragschicht - 0.0875 * dblTempTragschicht + 6.1803;


						double dblEModul_asphalttragschicht = dictSchichtEmod[3][intTempPeriode-1];

						double dblHSum = 0;
						foreach (var gewicht in lstGewicht)
						{
							double totalWeigth = gewicht.Gesamtgewicht;
							double dblAnteil = gewicht.q;
							Tuple<long, int, int> tplkey = new Tuple<long, int, int>(fzg.FID_fahrzeug, intTempPeriode, (int)totalWeigth);
							double hbzaehl = 0;
							foreach (Hauptnormalspannung hns in dictHauptnormalspannungen[tplkey])
							{
								double sigma1 = hns.Sigma1;
								double sigma3 = hns.Sigma3;

								double hbnenn = 0;
								// hbnenn combines sigma1 and sigma3 into one reference stress,
								// using the formula chosen by the range of c.
								if (c >= 1 && c < 3)
								{
									hbnenn = (((c - 1.0) / (2.0 * c)) * (sigma1 + sigma3) +
										Math.Sqrt(((c - 1.0) * (c - 1.0)) / (4.0 * c * c) * (sigma1 + sigma3) * (sigma1 + sigma3) +
										1.0 / c * (sigma1 - sigma3) * (sigma1 - sigma3)));
								}
								else if (c >= 3)
								{
									hbnenn = -(sigma1 + sigma3) / 2.0 / (m - 2.0) + Math.Sqrt((Math.Pow(sigma1 + sigma3, 2) / (4.0 * Math.Pow(m - 2.0, 2))
										- Math.Pow(sigma1 - sigma3, 2) / (4.0 * m * (m - 2.0))));
								}
								else
								{
									throw new Exception("c is smaller than 1!");
								}
								double dblEzul = 0;
								if (berechnungRow.Zementstabilisiert)
								{
									dblEzul = Math.Pow(kr.Estz_1 * (1.0 / hbnenn), kr.Estz_2) * 1E+06;    // ' E(beta E-6 in [%] -> Epsilon 1E+6)
								}
								else
								{
									dblEzul = po / dbl_E6 * Math.Pow(dblEModul_asphalttragschicht / hbnenn, n);                       //' = E( e-6 in [%] -> Epsilon 1E+6)
								}
								// Each axle pass adds its weight share divided by the allowable
								// repetitions, and these fractions are summed as damage.
								double hb = dblAnteil / dblEzul;

								hbzaehl += hb;
							}
							dblHSum += hbzaehl;
						}
						// The damage of each period is weighted by its period factor from
						// Konstanten before it is summed.
						dblAnzahlEinzelberechnungen += dblHSum * dblTempPeriodFaktoren[intTempPeriode - 1];
					}
					fzg.Cges = dblAnzahlEinzelberechnungen;
				}
				CalculateBemessungsnachweis(lstSelectedFahrzeuge, berechnungRow);
				sw.Stop();
				long ms = sw.ElapsedMilliseconds;
				try
				{
					Directory.Delete(strWorkPath, true);
				}
				catch (Exception)
				{
				}
				return returnValue;
		}

		/// <summary>
		/// The first token of each non-blank solver output line is taken as the number of finished
		/// records and shown as a percentage. For example, 120 of 480 reports 25.0 %. Lines without
		/// a space are ignored, and the number is parsed with the current culture.
		/// </summary>
		private void OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (string.IsNullOrEmpty(e.Data))
			{
				return;
			}
			string dataReceived = e.Data.Trim();
			int index = dataReceived.IndexOf(' ');
			if (-1 != index)
			{
				// Produkt Zahl nehmen
				dataReceived = dataReceived.Substring(0, index);
				double read = Convert.ToDouble(dataReceived);
				double percentage = (100.0 * read) / dblTotalCalcCount;
				bgw.ReportProgress((int)percentage, string.Format("{0:0.0} % abgeschlossen...", percentage));
			}
		}

		/// <summary>
		/// Bemesseungsnachweis erstellen
		/// </summary>
		internal static void CalculateBemessungsnachweis(List<AsDimDataSet.BerechnungFahrzeugRow> lstSelectedFahrzeuge, AsDimDataSet.BerechnungRow br)
		{
			//Anteil Schädigung pro Fahrzeug
			double dblSchaedigung = 0;
			// The group share is a percentage. For example, 60 % with Cges 2e-7 plus 40 % with
			// 5e-7 sums to 3.2e-7, which gives N_zulaessig = 3125000.
			foreach (AsDimDataSet.BerechnungFahrzeugRow fzg in lstSelectedFahrzeuge)
			{
				dblSchaedigung += (fzg.Haeufigkeit_gruppe / 100.0) * fzg.Cges;
			}
			br.N_zulaessig = Math.Round(1.0 / dblSchaedigung);

			double njdll = br.JDTLV;
			double f_v = br.Faktor_V;
			double f_s = br.Faktor_S;
			double bem_pd = br.Bemessungsperiode;
			double zuwachs = br.Zuwachsrate;
			double q = 1.0;
			// q is the mean growth factor ((1+r)^T−1)/(T·r) with r = Zuwachsrate/100. For example,
			// 2 % over 20 gives 0.4859/0.4 ≈ 1.215.
			if (zuwachs > 0)
			{
				double temp = 1 + zuwachs / 100;
				q = (System.Math.Pow(temp, bem_pd) - 1) / (bem_pd * (temp - 1));
			}
			br.N_erwartet = njdll * f_v * f_s * 365 * bem_pd * q;

			double n_zul = br.N_zulaessig;
			// With growth, the lifetime t solves n_zul = daily load·365·((1+r)^t−1)/r for t.
			// Without growth, it is n_zul divided by the yearly load.
			if (zuwachs > 0)
			{
				double temp = 1 + zuwachs / 100;
				double temp_t = ((temp - 1) * n_zul) / (njdll * f_v * f_s * 365) + 1;
				br.TechnischeLebensdauer = System.Math.Log(temp_t) / System.Math.Log(temp);
			}
			else
			{
				br.TechnischeLebensdauer = n_zul / (njdll * f_v * f_s * 365);
			}
		}
	}

	/// <summary>
	/// Holds one parsed result per axle. Only Sigma1 and Sigma3 are read by the damage loop.
	/// </summary>
	public class Hauptnormalspannung
	{
		public int TempPeriode { get; set; }
		public long FahrzeugID { get; set; }
		/// <summary>
		/// Achse von 1 beginnend
		/// </summary>
		public int Achse { get; set; }
		public double Gesamtgewicht { get; set; }
		public double Sigma1 { get; set; }
		public double Sigma3 { get; set; }
	}
}
