/*
 * Writes an adjustment result to a sectioned text file and parses that file back into a
 * CLAdjResultInfo. The writer emits four bracketed headers in a fixed order: approximate heights,
 * point results, height-difference results, then eight label:value network parameters. The reader
 * walks the same order, using one loop per section, and each loop ends on the next section's
 * header. Reading therefore depends on the exact header text, the field counts per line and the
 * order of the parameter lines that the writer produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Core_Algorithm_CLibrary_Adjust;
using System.IO;
using System.Globalization;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// 水准平差结果数据文件操作
    /// </summary>
    public class LevelAdjResultFileIO
    {
        /// <summary>
        /// Headers and their order here must match what ReadAdjRltFileToObject looks for; renaming
        /// or reordering a section stops it from reading the file.
        /// </summary>
        public static void SaveAdjRltToFile(CLAdjResultInfo rltInfo, string fileName)
        {
            // The file is UTF-8 and overwritten if present. Comma-separated numbers use the
            // invariant culture, and the reader parses them with that same culture.
            StreamWriter file = new StreamWriter(fileName, false, Encoding.UTF8);
            file.WriteLine("[ApproximateHeight]");
            for (int i = 0; i < rltInfo.ApproxHeights.Length; i++)
            {
                // Approximate-height lines have exactly two fields, name and height to five
                // decimals, and the reader recognises them by that count.
                file.WriteLine(rltInfo.ApproxHeights[i].PName + "," + rltInfo.ApproxHeights[i].H.ToString("0.00000", CultureInfo.InvariantCulture));
            }
            file.WriteLine("[PointAdjustResult]");
            for (int i = 0; i < rltInfo.PointAcys.Length; i++)
            {
                // Point lines have three fields: name, height to five decimals, and Mh to three
                // decimals.
                file.WriteLine(rltInfo.PointAcys[i].PName + "," + rltInfo.PointAcys[i].H.ToString("0.00000", CultureInfo.InvariantCulture) + "," + rltInfo.PointAcys[i].Mh.ToString("0.000", CultureInfo.InvariantCulture));
            }
            file.WriteLine("[LevelDiffResult]");
            for (int i = 0; i < rltInfo.DiffAcys.Length; i++)
            {
                // Difference lines have seven fields in this order: SP, EP, L, Dist, Rlt, V, M.
                file.WriteLine(rltInfo.DiffAcys[i].SP + "," + rltInfo.DiffAcys[i].EP + "," +
                    rltInfo.DiffAcys[i].L.ToString("0.000000", CultureInfo.InvariantCulture) + "," + rltInfo.DiffAcys[i].Dist.ToString("0.00000", CultureInfo.InvariantCulture) + "," +
                    rltInfo.DiffAcys[i].Rlt.ToString("0.000000", CultureInfo.InvariantCulture) + "," + rltInfo.DiffAcys[i].V.ToString("0.000", CultureInfo.InvariantCulture) + "," +
                    rltInfo.DiffAcys[i].M.ToString("0.000", CultureInfo.InvariantCulture));
            }
            file.WriteLine("[NetworkAdjustParameter]");
            // Parameter values use the current culture. The reader ignores the labels and assigns
            // values by line position, so these eight lines must keep this order.
            file.WriteLine("PVV:" + rltInfo.ParamAcy.PVV.ToString("0.000"));
            file.WriteLine("R:" + rltInfo.ParamAcy.R.ToString());
            file.WriteLine("Sigm:" + rltInfo.ParamAcy.Sigma.ToString("0.000"));
            file.WriteLine("TotalS:" + rltInfo.ParamAcy.SumDist.ToString("0.000"));
            file.WriteLine("KnPNum:" + rltInfo.ParamAcy.KnPNum.ToString());
            file.WriteLine("UnKnPNum:" + rltInfo.ParamAcy.UknPNum.ToString());
            file.WriteLine("LevelDiffNum:" + rltInfo.ParamAcy.LuNumber.ToString());
            file.WriteLine("Ri:" + rltInfo.ParamAcy.Ri.ToString("0.000"));
            file.Close();
        }
        public static CLAdjResultInfo ReadAdjRltFileToObject(string fileName)
        {
            CLAdjResultInfo info = new CLAdjResultInfo();
            string line;
            List<MKnHeight> KNPoints = new List<MKnHeight>();
            List<MLevelPointAccuracy> PointAcys = new List<MLevelPointAccuracy>();
            List<MLevelDiffAccuracy> DiffAcys = new List<MLevelDiffAccuracy>();
            MLevelParameterAccuracy ParamAcy = new MLevelParameterAccuracy();
            // UTF-8 matches the encoding the writer uses.
            StreamReader file = new StreamReader(fileName, Encoding.UTF8);
            // The first line is taken to be the [ApproximateHeight] header and is skipped without
            // checking.
            line = file.ReadLine().Trim();
            while (true)
            {
                // If the file ends before the expected header, ReadLine returns null and Split
                // throws NullReferenceException; lines matching no rule are skipped.
                line = file.ReadLine();
                string[] names = line.Split(new char[] { ',' });
                if (names.Length == 2)
                {
                    MKnHeight KNPoint = new MKnHeight();
                    KNPoint.PName = names[0];
                    KNPoint.H = Convert.ToDouble(names[1], CultureInfo.InvariantCulture);
                    KNPoints.Add(KNPoint);
                }
                else
                {
                    if (line == "[PointAdjustResult]")
                    {
                        break;
                    }
                }
            }
            while (true)
            {
                line = file.ReadLine();
                string[] names = line.Split(new char[] { ',' });
                // Any line with more than one field is taken as a point, so it must have at least
                // three fields or names[2] throws.
                if (names.Length > 1)
                {
                    MLevelPointAccuracy ptAcy=new MLevelPointAccuracy();
                    ptAcy.PName = names[0];
                    ptAcy.H = Convert.ToDouble(names[1], CultureInfo.InvariantCulture);
                    ptAcy.Mh = Convert.ToDouble(names[2], CultureInfo.InvariantCulture);
                    PointAcys.Add(ptAcy);
                }
                else
                {
                    if (line == "[LevelDiffResult]")
                    {
                        break;
                    }
                }
            }
            while (true)
            {
                line = file.ReadLine();
                string[] names = line.Split(new char[] { ',' });
                // Difference lines need all seven fields; fewer than seven, but more than one,
                // makes the indexing below throw.
                if (names.Length > 1)
                {
                    MLevelDiffAccuracy diffAcy = new MLevelDiffAccuracy();
                    diffAcy.SP = names[0];
                    diffAcy.EP = names[1];
                    diffAcy.L = Convert.ToDouble(names[2], CultureInfo.InvariantCulture);
                    diffAcy.Dist = Convert.ToDouble(names[3], CultureInfo.InvariantCulture);
                    diffAcy.Rlt = Convert.ToDouble(names[4], CultureInfo.InvariantCulture);
                    diffAcy.V = Convert.ToDouble(names[5], CultureInfo.InvariantCulture);
                    diffAcy.M = Convert.ToDouble(names[6], CultureInfo.InvariantCulture);
                    DiffAcys.Add(diffAcy);
                }
                else
                {
                    if (line == "[NetworkAdjustParameter]")
                    {
                        break;
                    }
                }
            }

            // The parameter lines are read strictly in the writer's order, and arrVal[1] is the
            // text after the label's colon.
            line = file.ReadLine();
            string[] arrVal = line.Split(new char[] { ':' });
            ParamAcy.PVV = Convert.ToDouble(arrVal[1]);
            line = file.ReadLine();
            arrVal = line.Split(new char[] { ':' });
            ParamAcy.R = Convert.ToInt32(arrVal[1]);
            line = file.ReadLine();
            arrVal = line.Split(new char[] { ':' });
            ParamAcy.Sigma = Convert.ToDouble(arrVal[1]);
            line = file.ReadLine();
            arrVal = line.Split(new char[] { ':' });
            ParamAcy.SumDist = Convert.ToDouble(arrVal[1]);
            line = file.ReadLine();
            arrVal = line.Split(new char[] { ':' });
            ParamAcy.KnPNum = Convert.ToInt32(arrVal[1]);
            line = file.ReadLine();
            arrVal = line.Split(new char[] { ':' });
            ParamAcy.UknPNum = Convert.ToInt32(arrVal[1]);
            line = file.ReadLine();
            arrVal = line.Split(new char[] { ':' });
            ParamAcy.LuNumber = Convert.ToInt32(arrVal[1]);
            line = file.ReadLine();
            arrVal = line.Split(new char[] { ':' });
            ParamAcy.Ri = Convert.ToDouble(arrVal[1]);
            file.Close();
            List<MKnHeight> knHeights = new List<MKnHeight>();
            // KnPNum must not exceed the number of approximate heights read, or indexing KNPoints
            // throws ArgumentOutOfRangeException.
            for (int i = 0; i < ParamAcy.KnPNum; i++)
            {
                knHeights.Add(KNPoints[i]);
            }
            // ApproxHeights receives every point from the first section, not only the first KnPNum
            // of them.
            info.ApproxHeights = KNPoints.ToArray();
            (info.DiffAcys) = DiffAcys.ToArray();
            (info.PointAcys) = PointAcys.ToArray();
            (info.ParamAcy) = ParamAcy;
            return info;
        }
    }
}
