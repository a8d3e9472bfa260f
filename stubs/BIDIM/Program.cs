// Stand-in for BIDIM.exe, the external (Windows) layered-elastic solver that AsDim runs.
// Simplified model: the layers above the evaluation point are turned into an equivalent thickness
// of the point's layer (Odemark: h_i * (E_i / E_L)^(1/3)), and the stresses are those of a
// homogeneous Boussinesq half-space with the point layer's E and nu. Each circular load is
// integrated numerically as point loads over rings and sectors of its contact area; the loads are
// superposed. Principal stresses are the eigenvalues of the summed tensor, tension positive.
// Interface spring compliances are read and ignored (full bond).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BIDIM
{
    static class Program
    {
        const int Rings = 12, Sectors = 24;

        static void Main()
        {
            string[] inputFiles = File.ReadAllLines("BDM_DatAll.TXT").Where(l => l.Trim() != "").ToArray();
            File.ReadAllLines(inputFiles[0].Trim()); // Kopf: tolerances and result codes, not needed here
            Queue<string[]> lines = new Queue<string[]>(File.ReadAllLines(inputFiles[1].Trim())
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(t => t.Length > 0));

            List<string> output = new List<string> { "BIDIM stand-in", "Hauptnormalspannungen [MN/m2]", "id p G loads points layer s1 s3 s2 ..." };
            var blocks = new List<Tuple<string[], double[,], double[][], double[][]>>();
            while (lines.Count > 0)
            {
                string[] head = lines.Dequeue();
                double[,] layers = new double[6, 4];
                for (int i = 0; i < 6; i++)
                {
                    string[] t = lines.Dequeue();
                    for (int j = 0; j < 4; j++) layers[i, j] = Num(t[j]);
                }
                int nLoads = int.Parse(lines.Dequeue()[0]);
                double[][] loads = Enumerable.Range(0, nLoads).Select(k => lines.Dequeue().Skip(1).Take(4).Select(Num).ToArray()).ToArray();
                int nPoints = int.Parse(lines.Dequeue()[0]);
                double[][] points = Enumerable.Range(0, nPoints).Select(k => lines.Dequeue().Take(4).Select(Num).ToArray()).ToArray();
                blocks.Add(Tuple.Create(head, layers, loads, points));
            }

            for (int b = 0; b < blocks.Count; b++)
            {
                var blk = blocks[b];
                string[] head = blk.Item1;
                List<string> row = new List<string> { head[3], head[4], head[5], blk.Item3.Length.ToString(), blk.Item4.Length.ToString(), ((int)blk.Item4[0][0]).ToString() };
                foreach (double[] p in blk.Item4)
                {
                    double[] s = PrincipalStresses(blk.Item2, blk.Item3, (int)p[0], p[1], p[2], p[3]);
                    row.Add(F(s[2])); row.Add(F(s[0])); row.Add(F(s[1]));
                }
                output.Add(string.Join(" ", row));
                Console.WriteLine("{0} {1}", b + 1, blocks.Count);
            }
            output.Add("");
            output.Add("Ende");
            File.WriteAllLines("Tab01UeNo.txt", output);
        }

        static double Num(string s)
        {
            double v = double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (double.IsNaN(v) || double.IsInfinity(v)) throw new InvalidDataException("Ungültiger Wert: " + s);
            return v;
        }

        static string F(double v) { return v.ToString("0.0000E+00", CultureInfo.InvariantCulture); }

        /// <summary>Sorted principal stresses {s3, s2, s1} at (x, y, z) in layer (1-based).</summary>
        static double[] PrincipalStresses(double[,] layers, double[][] loads, int layer, double x, double y, double z)
        {
            double eL = layers[layer - 1, 0], nu = layers[layer - 1, 1];
            double top = 0, zEq = 0;
            for (int i = 0; i < layer - 1; i++)
            {
                zEq += layers[i, 2] * Math.Pow(layers[i, 0] / eL, 1.0 / 3.0);
                top += layers[i, 2];
            }
            zEq += Math.Max(z - top, 1e-6);

            double[,] s = new double[3, 3];
            foreach (double[] load in loads)
            {
                double force = load[0], radius = load[1];
                double q = force / (Math.PI * radius * radius);
                for (int i = 0; i < Rings; i++)
                {
                    double r0 = radius * i / Rings, r1 = radius * (i + 1) / Rings, rm = (r0 + r1) / 2;
                    double dA = Math.PI * (r1 * r1 - r0 * r0) / Sectors;
                    for (int j = 0; j < Sectors; j++)
                    {
                        double phi = 2 * Math.PI * (j + 0.5) / Sectors;
                        AddPointLoad(s, q * dA, x - (load[2] + rm * Math.Cos(phi)), y - (load[3] + rm * Math.Sin(phi)), zEq, nu);
                    }
                }
            }
            return Eigenvalues(s);
        }

        /// <summary>Boussinesq point load P at the surface, field point at offset (dx, dy) and depth z; tension positive.</summary>
        static void AddPointLoad(double[,] s, double p, double dx, double dy, double z, double nu)
        {
            double r = Math.Sqrt(dx * dx + dy * dy), rr = Math.Sqrt(r * r + z * z);
            double f = p / (2 * Math.PI);
            double sz = -3 * f * z * z * z / Math.Pow(rr, 5);
            double sr = -f * (3 * r * r * z / Math.Pow(rr, 5) - (1 - 2 * nu) / (rr * (rr + z)));
            double st = f * (1 - 2 * nu) * (z / (rr * rr * rr) - 1 / (rr * (rr + z)));
            double trz = -3 * f * r * z * z / Math.Pow(rr, 5);
            double c = r > 0 ? dx / r : 1, sn = r > 0 ? dy / r : 0;
            s[0, 0] += sr * c * c + st * sn * sn;
            s[1, 1] += sr * sn * sn + st * c * c;
            s[0, 1] += (sr - st) * sn * c;
            s[0, 2] += trz * c;
            s[1, 2] += trz * sn;
            s[2, 2] += sz;
        }

        /// <summary>Eigenvalues of the symmetric tensor (upper triangle given), ascending; Jacobi rotations.</summary>
        static double[] Eigenvalues(double[,] u)
        {
            double[,] a = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = i; j < 3; j++) a[i, j] = a[j, i] = u[i, j];
            for (int sweep = 0; sweep < 50; sweep++)
            {
                for (int p = 0; p < 2; p++)
                    for (int q = p + 1; q < 3; q++)
                    {
                        if (Math.Abs(a[p, q]) < 1e-15) continue;
                        double theta = (a[q, q] - a[p, p]) / (2 * a[p, q]);
                        double t = Math.Sign(theta == 0 ? 1 : theta) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
                        double c = 1 / Math.Sqrt(t * t + 1), sn = t * c;
                        for (int k = 0; k < 3; k++)
                        {
                            double akp = a[k, p], akq = a[k, q];
                            a[k, p] = c * akp - sn * akq; a[k, q] = sn * akp + c * akq;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            double apk = a[p, k], aqk = a[q, k];
                            a[p, k] = c * apk - sn * aqk; a[q, k] = sn * apk + c * aqk;
                        }
                    }
            }
            double[] ev = { a[0, 0], a[1, 1], a[2, 2] };
            Array.Sort(ev);
            return ev;
        }
    }
}
