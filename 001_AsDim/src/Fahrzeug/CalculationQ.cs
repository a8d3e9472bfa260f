/*
 * Rebuilds a vehicle's gross-weight rows from a weighted mix of two normal distributions, g1·F1 +
 * g2·F2, evaluated at every integer weight from 1 to the configured maximum and used as a
 * cumulative value. CalcQ deletes the old rows, trims the weight range to where the mix rises from
 * 0.01 to within 0.01 of 1, and adds one row per step of abstand holding that step's probability
 * mass q. CalculateAchslast then fills each row's axle loads from the axles' linear coefficients,
 * so it must run after CalcQ has created the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static AsDim.AsDimDataSet;

namespace AsDim.Fahrzeug
{
    static class CalculationQ
    {
        internal static void CalcQ(AsDimDataSet ds, FahrzeugRow fahrzeugRow, double g1, double sigma1, double mu1, double g2, double sigma2, double mu2, int abstand)
        {
            //vorhandene Einträge löschen
            foreach (AsDimDataSet.FahrzeugGesamtgewichtRow gk in fahrzeugRow.GetFahrzeugGesamtgewichtRows().ToList())
            {
                // The rows are copied with ToList first, so deleting them does not change the
                // collection being enumerated.
                gk.Delete();
            }

            //"gemischte Normalverteilung"
            int max = Properties.Settings.Default.MaxGesamtgewicht;
            double[] v1 = new double[max];
            double[] v2 = new double[max];
            // Keys are weights 1..max (k + 1), so weight 0 is never a key.
            Dictionary<int, double> dicNv = new Dictionary<int, double>(max);
            for (int k = 0; k < max; k++)
            {
                int i = k + 1;

                //Normalverteilung Erstbahn
                v1[k] = Utils.Normalverteilung(i, mu1, sigma1, true);

                //Normalverteilung Zweitbahn
                v2[k] = Utils.Normalverteilung(i, mu2, sigma2, true);

                //gemischt
                double nv = g1 * v1[k] + g2 * v2[k];

                dicNv.Add(i, nv);
            }

            int startGW = 0;
            int endGW = max;
            bool found = false;
            for (int i = 0; i < max; i++)
            {
                int j = i + 1;
                double nv = dicNv[j];

                if (!found)
                {
                    // The range starts at the first weight where the mix reaches 0.01.
                    if (nv >= 0.01)
                    {
                        startGW = j;
                        found = true;
                    }
                }
                else
                {
                    // The range ends at the first weight where the mix comes within 0.01 of 1. If
                    // none does, it ends at the maximum weight.
                    if (1 - nv < 0.01)
                    {
                        endGW = j;
                        break;
                    }
                }
            }

            fahrzeugRow.Gewichtsbereich_start = startGW;
            fahrzeugRow.Gewichtsbereich_ende = endGW;

            double q = 0;

            int lastGw = 0;
            AsDimDataSet.FahrzeugGesamtgewichtRow gRowLast = null; ;
            // abstand must be positive, or i never advances. Example: startGW 10, endGW 35,
            // abstand 10 gives i = 10, 20, 30, and lastGw ends at 30.
            for (int i = startGW; i < endGW; i += abstand)
            {
                int g = 0;
                if (i == startGW)
                {
                    // The first row takes all the mass up to startGW, F(startGW).
                    q = dicNv[i] - 0.0;
                    g = startGW;
                }
                else
                {
                    // This is the mass gained over one step, filed under the step's midpoint.
                    // Integer division rounds it down: with abstand 5, i 20 gives g 18.
                    q = dicNv[i] - dicNv[i - abstand];
                    g = i-abstand/2;
                }

                AsDimDataSet.FahrzeugGesamtgewichtRow gRow = ds.FahrzeugGesamtgewicht.NewFahrzeugGesamtgewichtRow();
                gRow.FahrzeugRow = fahrzeugRow;
                gRow.Gesamtgewicht = g;
                gRow.q = q;
                gRow.Last1 = 0.0;
                gRow.Last2 = 0.0;
                gRow.Last3 = 0.0;
                gRow.Last4 = 0.0;
                gRow.Last5 = 0.0;

                ds.FahrzeugGesamtgewicht.AddFahrzeugGesamtgewichtRow(gRow);
                lastGw = i;
           }
            // The closing row is looked up at endGW. If there is none, one is added at the
            // midpoint of the last step: with lastGw 30 and endGW 35, that is 30 + 5/2 = 32.
            gRowLast = fahrzeugRow.GetFahrzeugGesamtgewichtRows().SingleOrDefault(x=>x.Gesamtgewicht == endGW );
            if (gRowLast == null)
            {
                int value = lastGw + (endGW - lastGw) / 2;
                gRowLast = ds.FahrzeugGesamtgewicht.NewFahrzeugGesamtgewichtRow();
                gRowLast.FahrzeugRow = fahrzeugRow;
                gRowLast.Gesamtgewicht = value;
                gRowLast.q = 0.0; ;
                gRowLast.Last1 = 0.0;
                gRowLast.Last2 = 0.0;
                gRowLast.Last3 = 0.0;
                gRowLast.Last4 = 0.0;
                gRowLast.Last5 = 0.0;

                ds.FahrzeugGesamtgewicht.AddFahrzeugGesamtgewichtRow(gRowLast);

            }

            //q für den gRowLast=e(endGw) - e(lastGw) + 1- e(endGw)
            q = dicNv[endGW]- dicNv[lastGw] + (1 - dicNv[endGW]);
            // F(endGW) − F(lastGw) + 1 − F(endGW) reduces to 1 − F(lastGw). With the first row's
            // F(startGW) and the differences in between, which telescope to F(lastGw), the q
            // values add up to 1.
            gRowLast.q = q;

        }
        internal static void CalculateAchslast(FahrzeugRow fahrzeugRow, int numAchsen)
        {
            AsDimDataSet.FahrzeugAchseRow[] achslasten = fahrzeugRow.GetFahrzeugAchseRows();
            // Single throws if axle 1 or 2 is missing, or appears more than once among the rows
            // that are not deleted.
            AsDimDataSet.FahrzeugAchseRow traglast1Row = achslasten.Single(x => x.RowState != System.Data.DataRowState.Deleted && x.Nummer == 1);
            AsDimDataSet.FahrzeugAchseRow traglast2Row = achslasten.Single(x => x.RowState != System.Data.DataRowState.Deleted && x.Nummer == 2);
            AsDimDataSet.FahrzeugAchseRow traglast3Row = null;
            AsDimDataSet.FahrzeugAchseRow traglast4Row = null;
            AsDimDataSet.FahrzeugAchseRow traglast5Row = null;
            // Axles 3 to 5 are fetched only when numAchsen includes them. Their rows must then
            // exist, or Single throws.
            if(numAchsen > 2)
            {
                traglast3Row = achslasten.Single(x => x.RowState != System.Data.DataRowState.Deleted && x.Nummer == 3);
            }
            if (numAchsen > 3)
            {
                traglast4Row = achslasten.Single(x => x.RowState != System.Data.DataRowState.Deleted && x.Nummer == 4);
            }
            if (numAchsen > 4)
            {
                traglast5Row = achslasten.Single(x => x.RowState != System.Data.DataRowState.Deleted && x.Nummer == 5);
            }
            
            // Deleted rows, such as the ones CalcQ removed, are skipped.
            foreach (AsDimDataSet.FahrzeugGesamtgewichtRow gRow in fahrzeugRow.GetFahrzeugGesamtgewichtRows().Where(x => x.RowState != System.Data.DataRowState.Deleted))
            {
                // Each load is linear in the gross weight: (a·Gesamtgewicht + b) / 2000. Example:
                // a 0.3, b 1000, weight 20000 gives 3.5.
                gRow.Last1 = (traglast1Row.a * gRow.Gesamtgewicht + traglast1Row.b) / 2000;
                gRow.Last2 = (traglast2Row.a * gRow.Gesamtgewicht + traglast2Row.b) / 2000;
                // Axles not fetched have their load set to null rather than 0.
                if(traglast3Row != null) 
                    gRow.Last3 = (traglast3Row.a * gRow.Gesamtgewicht + traglast3Row.b) / 2000;
                else
                    gRow.SetLast3Null();
                if (traglast4Row != null)
                    gRow.Last4 = (traglast4Row.a * gRow.Gesamtgewicht + traglast4Row.b) / 2000;
                else
                    gRow.SetLast4Null();
                if (traglast5Row != null)
                    gRow.Last5 = (traglast5Row.a * gRow.Gesamtgewicht + traglast5Row.b) / 2000;
                else
                    gRow.SetLast5Null();
            }

        }
    }
}
