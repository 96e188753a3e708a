/*
 * Saves a plane control network adjustment result to a UTF-8 text file, reads that file back into
 * a CPAdjustResultInfo, and writes a fixed-width report of the values that exceed configured
 * limits. SaveAdjRltToFile and ReadAdjRltFileToObject must stay in step: the reader expects the
 * same seven bracketed sections in the same order, the same field count per row, and the parameter
 * lines in the same positional order. The reader also takes the first KnPNum approximate
 * coordinates as the known points. WriteOverToleranceDataFile passes each result array through a
 * private filter method that compares absolute values with the limits in Consnetadjustref, and
 * prints a table only for the groups that return rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Core_Algorithm_CLibrary_Adjust;
using System.IO;
using System.Globalization;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// 控制网平差结果写入到文件或者从文件中读取
    /// </summary>
    public class CPlusPlaneAdjResultFileIO
    {
        #region 保存平差结果到文件
        /// <param name="spliteId">平差时数据分割的ID</param>
        public void SaveAdjRltToFile(CPAdjustResultInfo rltInfo, string fileName, int spliteId)
        {
            // Opening with append set to false replaces any existing file. The sections are
            // written in a fixed order, ending with the parameter block, because
            // ReadAdjRltFileToObject finds each section by reading up to the next header.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
            //近似值
            sw.WriteLine("[ApproximateCoordinate]");
            // Order matters here: ReadAdjRltFileToObject treats the first ParamAcy.KnPNum entries
            // of this section as the known points, so known points must come before unknown ones
            // in ApproxCoords.
            for (int i = 0; i < rltInfo.ApproxCoords.Length; i++)
            {
                // Numbers are formatted with the invariant culture, and the reader parses them with
                // the invariant culture too, so the decimal separator is always a period.
                // The reader splits this section on commas only, so a point name must not contain
                // a comma.
                sw.WriteLine(rltInfo.ApproxCoords[i].PointName + "," + rltInfo.ApproxCoords[i].X.ToString("0.00000", CultureInfo.InvariantCulture) + "," + rltInfo.ApproxCoords[i].Y.ToString("0.00000", CultureInfo.InvariantCulture));
            }
            //方向改正结果
            sw.WriteLine("[DirectAdjustResult]");
            // Each direction row has seven fields in this order: SP, EP, L, M, V, Rlt, Ri. The
            // reader takes them by index 0 to 6. L and Rlt are written to six decimals and the
            // rest to two.
            for (int i = 0; i < rltInfo.DirAccays.Length; i++)
            {
                sw.WriteLine(rltInfo.DirAccays[i].SP + "," + rltInfo.DirAccays[i].EP + "," + rltInfo.DirAccays[i].L.ToString("0.000000", CultureInfo.InvariantCulture)
                    + "," + rltInfo.DirAccays[i].M.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.DirAccays[i].V.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.DirAccays[i].Rlt.ToString("0.000000", CultureInfo.InvariantCulture) + "," + rltInfo.DirAccays[i].Ri.ToString("0.00", CultureInfo.InvariantCulture));
            }
            //距离改正结果
            sw.WriteLine("[DistanceAdjustResult]");
            // Each distance row has the same seven-field layout as a direction row: SP, EP, S, M,
            // V, Rlt, Ri. S and Rlt are written to five decimals.
            for (int i = 0; i < rltInfo.SideAccays.Length; i++)
            {
                sw.WriteLine(rltInfo.SideAccays[i].SP + "," + rltInfo.SideAccays[i].EP + "," + rltInfo.SideAccays[i].S.ToString("0.00000", CultureInfo.InvariantCulture)
                    + "," + rltInfo.SideAccays[i].M.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.SideAccays[i].V.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.SideAccays[i].Rlt.ToString("0.00000", CultureInfo.InvariantCulture) + "," + rltInfo.SideAccays[i].Ri.ToString("0.00", CultureInfo.InvariantCulture));
            }
            //点位精度
            sw.WriteLine("[CoordinateAdjustResult]");
            // Each point row has nine fields: PName, X, Y, Mx, My, Mp, E, F, T. The reader takes
            // them at indexes 0 to 8.
            for (int i = 0; i < rltInfo.PointAccays.Length; i++)
            {
                sw.WriteLine(rltInfo.PointAccays[i].PName + "," + rltInfo.PointAccays[i].X.ToString("0.00000", CultureInfo.InvariantCulture)
                    + "," + rltInfo.PointAccays[i].Y.ToString("0.00000", CultureInfo.InvariantCulture) + "," + rltInfo.PointAccays[i].Mx.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.PointAccays[i].My.ToString("0.00", CultureInfo.InvariantCulture)
                    + "," + rltInfo.PointAccays[i].Mp.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.PointAccays[i].E.ToString("0.00", CultureInfo.InvariantCulture)
                    + "," + rltInfo.PointAccays[i].F.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.PointAccays[i].T.ToString("0.000000", CultureInfo.InvariantCulture));
            }
            //相对精度
            sw.WriteLine("[RelativeAdjustResult]");
            // Each relative row has eleven fields. SDivMS is written without a format string
            // because the reader parses it with Convert.ToInt32, so its text must be a whole
            // number such as 25000.
            for (int i = 0; i < rltInfo.RelativeAccays.Length; i++)
            {
                sw.WriteLine(rltInfo.RelativeAccays[i].SP + "," + rltInfo.RelativeAccays[i].EP + "," + rltInfo.RelativeAccays[i].A.ToString("0.000000", CultureInfo.InvariantCulture)
                    + "," + rltInfo.RelativeAccays[i].MA.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.RelativeAccays[i].S.ToString("0.00000", CultureInfo.InvariantCulture)
                    + "," + rltInfo.RelativeAccays[i].MS.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.RelativeAccays[i].SDivMS.ToString()
                    + "," + rltInfo.RelativeAccays[i].M.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.RelativeAccays[i].E.ToString("0.00", CultureInfo.InvariantCulture)
                    + "," + rltInfo.RelativeAccays[i].F.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.RelativeAccays[i].T.ToString("0.000000", CultureInfo.InvariantCulture));
            }
            //CPIII邻点相对精度
            sw.WriteLine("[CPIIIRelativeAdjustResult]");
            // When there are no neighbour rows, a single blank line is written instead. The reader
            // splits that line into zero fields and skips it. As a result, a null NerborRelccays
            // comes back from the file as an empty array.
            if (rltInfo.NerborRelccays != null && rltInfo.NerborRelccays.Length != 0)//CPIII不一定有CPIII邻点相对精度
            {
                for (int i = 0; i < rltInfo.NerborRelccays.Length; i++)
                {
                    sw.WriteLine(rltInfo.NerborRelccays[i].SP + "," + rltInfo.NerborRelccays[i].EP + "," + rltInfo.NerborRelccays[i].A.ToString("0.000000", CultureInfo.InvariantCulture)
                        + "," + rltInfo.NerborRelccays[i].MA.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.NerborRelccays[i].S.ToString("0.00000", CultureInfo.InvariantCulture)
                        + "," + rltInfo.NerborRelccays[i].MS.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.NerborRelccays[i].SDivMS.ToString()
                        + "," + rltInfo.NerborRelccays[i].M.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.NerborRelccays[i].E.ToString("0.00", CultureInfo.InvariantCulture)
                        + "," + rltInfo.NerborRelccays[i].F.ToString("0.00", CultureInfo.InvariantCulture) + "," + rltInfo.NerborRelccays[i].T.ToString("0.000000", CultureInfo.InvariantCulture));
                }
            }
            else
            {
                sw.WriteLine();
            }
            //平差参数精度信息
            sw.WriteLine("[NetworkAdjustParameter]");
            // The parameter block holds one key:value line per value. The reader ignores the key
            // and reads these lines by position, so their order and count (sixteen values plus
            // SpliteId) must match the reader exactly.
            sw.WriteLine("PrioUW:" + rltInfo.ParamAcy.PrioUW.ToString("0.00"));
            sw.WriteLine("PostUW:" + rltInfo.ParamAcy.PostUW.ToString("0.00"));
            sw.WriteLine("MSErr:" + rltInfo.ParamAcy.MSErr.ToString("0.00"));
            sw.WriteLine("FixedErr:" + rltInfo.ParamAcy.FixedErr.ToString("0.00"));
            sw.WriteLine("ScaledErr:" + rltInfo.ParamAcy.ScaledErr.ToString("0.00"));
            sw.WriteLine("R:" + rltInfo.ParamAcy.R.ToString());
            sw.WriteLine("Ri:" + rltInfo.ParamAcy.Ri.ToString("0.00"));
            sw.WriteLine("Pvv1:" + rltInfo.ParamAcy.Pvv1.ToString("0.000"));
            sw.WriteLine("Pvv2:" + rltInfo.ParamAcy.Pvv2.ToString("0.000"));
            sw.WriteLine("KnPNum:" + rltInfo.ParamAcy.KnPNum.ToString());
            sw.WriteLine("UknPNum:" + rltInfo.ParamAcy.UknPNum.ToString());
            sw.WriteLine("AziNum:" + rltInfo.ParamAcy.AziNum.ToString());
            sw.WriteLine("BslNum:" + rltInfo.ParamAcy.BslNum.ToString());
            sw.WriteLine("StaNum:" + rltInfo.ParamAcy.StaNum.ToString());
            sw.WriteLine("DirNum:" + rltInfo.ParamAcy.DirNum.ToString());
            sw.WriteLine("SidNum:" + rltInfo.ParamAcy.SidNum.ToString());
            // The split ID is not part of CPAdjustResultInfo. It is stored only in this line and
            // handed back through the reader's ref parameter.
            sw.WriteLine("SpliteId:" + spliteId.ToString());//平差时数据分割的ID

            // Closing flushes the buffered text to disk. Without it, the file may be left
            // incomplete.
            sw.Close();
        }
        #endregion

        #region 从结果文件中读取平差结果数据
        /// <summary>
        /// Rebuilds a CPAdjustResultInfo from a file written by SaveAdjRltToFile and returns the
        /// stored split ID through spliteId. Each section loop keeps reading until it sees the
        /// exact next header line. If a header is missing, ReadLine eventually returns null and the
        /// following Split throws a NullReferenceException.
        /// </summary>
        public CPAdjustResultInfo ReadAdjRltFileToObject(string fileName, ref int spliteId)
        {
            CPAdjustResultInfo rltInfo = new CPAdjustResultInfo();

            //几个临时变量
            List<MPoint2D> ptLs = new List<MPoint2D>();
            // Rows are collected in lists because the row counts are not known until each section
            // ends. They are turned into arrays on the result object at the end.
            List<MPointAccuracy> ptAyLs = new List<MPointAccuracy>();
            List<MDirAccuaracy> dirAayLs = new List<MDirAccuaracy>();
            List<MSideAccuracy> slAayLs = new List<MSideAccuracy>();
            List<MRelativeAccuracy> relAayLs = new List<MRelativeAccuracy>();
            List<MRelativeAccuracy> nbrRelAyLs = new List<MRelativeAccuracy>();
            List<MPoint2D> knPtLs = new List<MPoint2D>();
            MPlaneParameterAccuracy accParam = new MPlaneParameterAccuracy();


            StreamReader rd = new StreamReader(fileName, Encoding.UTF8);
            // The first line is consumed as the [ApproximateCoordinate] header without being
            // checked. On an empty file ReadLine returns null, and Trim throws.
            string line = rd.ReadLine().Trim();//第一行是[ApproximateCoordinate]
            char[] spliteSignal;
            string[] fields;

            #region //近似值
            // This section is split on commas only. A line is accepted as a point only when it has
            // exactly three fields; for example, "P1,100.00000,200.00000" gives name P1, X 100, Y
            // 200. Any other line is skipped unless it equals the next header.
            while (true)
            {
                line = rd.ReadLine();
                fields = line.Split(new char[] { ',' });
                if (fields.Length == 3)
                {
                    MPoint2D pt = new MPoint2D();
                    pt.PointName = fields[0].Trim();
                    pt.X = Convert.ToDouble(fields[1].Trim(), CultureInfo.InvariantCulture);
                    pt.Y = Convert.ToDouble(fields[2].Trim(), CultureInfo.InvariantCulture);
                    ptLs.Add(pt);
                }
                else if (line == "[DirectAdjustResult]")
                    break;
            }
            #endregion

            #region  方向改正结果
            while (true)
            {
                line = rd.ReadLine();
                spliteSignal = new char[] { ',', ' ', '\t' };
                // Later sections split on comma, space and tab, dropping empty entries. A blank
                // line gives zero fields and a header gives one, so neither is parsed as a row.
                // Point names in these rows must therefore contain no spaces or tabs, or the
                // columns shift.
                fields = line.Split(spliteSignal, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 1)
                {
                    MDirAccuaracy dirAcy = new MDirAccuaracy();

                    dirAcy.SP = fields[0].Trim();
                    dirAcy.EP = fields[1].Trim();
                    // A row with two to six fields reaches an index past the end of the array and
                    // throws IndexOutOfRangeException. Fields beyond the seventh are ignored.
                    dirAcy.L = Convert.ToDouble(fields[2].Trim(), CultureInfo.InvariantCulture);
                    dirAcy.M = Convert.ToDouble(fields[3].Trim(), CultureInfo.InvariantCulture);
                    dirAcy.V = Convert.ToDouble(fields[4].Trim(), CultureInfo.InvariantCulture);
                    dirAcy.Rlt = Convert.ToDouble(fields[5].Trim(), CultureInfo.InvariantCulture);
                    dirAcy.Ri = Convert.ToDouble(fields[6].Trim(), CultureInfo.InvariantCulture);

                    dirAayLs.Add(dirAcy);
                }
                else if (line == "[DistanceAdjustResult]")
                    break;
            }
            #endregion

            #region 距离改正结果
            while (true)
            {
                line = rd.ReadLine();
                spliteSignal = new char[] { ',', ' ', '\t' };
                // Same splitting rules as the direction section. Every distance row needs at least
                // seven fields, read in the order SP, EP, S, M, V, Rlt, Ri.
                fields = line.Split(spliteSignal, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 1)
                {
                    MSideAccuracy slAcy = new MSideAccuracy();

                    slAcy.SP = fields[0].Trim();
                    slAcy.EP = fields[1].Trim();
                    slAcy.S = Convert.ToDouble(fields[2].Trim(), CultureInfo.InvariantCulture);
                    slAcy.M = Convert.ToDouble(fields[3].Trim(), CultureInfo.InvariantCulture);
                    slAcy.V = Convert.ToDouble(fields[4].Trim(), CultureInfo.InvariantCulture);
                    slAcy.Rlt = Convert.ToDouble(fields[5].Trim(), CultureInfo.InvariantCulture);
                    slAcy.Ri = Convert.ToDouble(fields[6].Trim(), CultureInfo.InvariantCulture);

                    slAayLs.Add(slAcy);
                }
                else if (line == "[CoordinateAdjustResult]")
                    break;
            }
            #endregion

            #region 点位精度
            while (true)
            {
                line = rd.ReadLine();
                spliteSignal = new char[] { ',', ' ', '\t' };
                // A point row needs at least nine fields, matching the order the writer uses. This
                // loop ends at the [RelativeAdjustResult] header.
                fields = line.Split(spliteSignal, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 1)
                {
                    MPointAccuracy ptAcy = new MPointAccuracy();

                    ptAcy.PName = fields[0].Trim();
                    ptAcy.X = Convert.ToDouble(fields[1].Trim(), CultureInfo.InvariantCulture);
                    ptAcy.Y = Convert.ToDouble(fields[2].Trim(), CultureInfo.InvariantCulture);
                    ptAcy.Mx = Convert.ToDouble(fields[3].Trim(), CultureInfo.InvariantCulture);
                    ptAcy.My = Convert.ToDouble(fields[4].Trim(), CultureInfo.InvariantCulture);
                    ptAcy.Mp = Convert.ToDouble(fields[5].Trim(), CultureInfo.InvariantCulture);
                    ptAcy.E = Convert.ToDouble(fields[6].Trim(), CultureInfo.InvariantCulture);
                    ptAcy.F = Convert.ToDouble(fields[7].Trim(), CultureInfo.InvariantCulture);
                    ptAcy.T = Convert.ToDouble(fields[8].Trim(), CultureInfo.InvariantCulture);

                    ptAyLs.Add(ptAcy);
                }
                else if (line == "[RelativeAdjustResult]")
                    break;
            }
            #endregion

            #region 相对精度
            while (true)
            {
                line = rd.ReadLine();
                spliteSignal = new char[] { ',', ' ', '\t' };
                // A relative row needs at least eleven fields. Field 6 (SDivMS) is parsed as an
                // integer, so a value with a decimal point would throw a FormatException.
                fields = line.Split(spliteSignal, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 1)
                {
                    MRelativeAccuracy relAcy = new MRelativeAccuracy();

                    relAcy.SP = fields[0].Trim();
                    relAcy.EP = fields[1].Trim();
                    relAcy.A = Convert.ToDouble(fields[2].Trim(), CultureInfo.InvariantCulture);
                    relAcy.MA = Convert.ToDouble(fields[3].Trim(), CultureInfo.InvariantCulture);
                    relAcy.S = Convert.ToDouble(fields[4].Trim(), CultureInfo.InvariantCulture);

                    relAcy.MS = Convert.ToDouble(fields[5].Trim(), CultureInfo.InvariantCulture);
                    relAcy.SDivMS = Convert.ToInt32(fields[6].Trim());
                    relAcy.M = Convert.ToDouble(fields[7].Trim(), CultureInfo.InvariantCulture);
                    relAcy.E = Convert.ToDouble(fields[8].Trim(), CultureInfo.InvariantCulture);
                    relAcy.F = Convert.ToDouble(fields[9].Trim(), CultureInfo.InvariantCulture);

                    relAcy.T = Convert.ToDouble(fields[10].Trim(), CultureInfo.InvariantCulture);

                    relAayLs.Add(relAcy);
                }
                else if (line == "[CPIIIRelativeAdjustResult]")
                    break;
            }
            #endregion

            #region CPIII邻点相对精度
            while (true)
            {
                line = rd.ReadLine();
                spliteSignal = new char[] { ',', ' ', '\t' };
                // The neighbour section uses the same eleven-field layout as the relative section.
                // The blank placeholder line the writer emits for an empty section is skipped
                // because it splits into zero fields.
                fields = line.Split(spliteSignal, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 1)
                {
                    MRelativeAccuracy relAcy = new MRelativeAccuracy();

                    relAcy.SP = fields[0].Trim();
                    relAcy.EP = fields[1].Trim();
                    relAcy.A = Convert.ToDouble(fields[2].Trim(), CultureInfo.InvariantCulture);
                    relAcy.MA = Convert.ToDouble(fields[3].Trim(), CultureInfo.InvariantCulture);
                    relAcy.S = Convert.ToDouble(fields[4].Trim(), CultureInfo.InvariantCulture);

                    relAcy.MS = Convert.ToDouble(fields[5].Trim(), CultureInfo.InvariantCulture);
                    relAcy.SDivMS = Convert.ToInt32(fields[6].Trim());
                    relAcy.M = Convert.ToDouble(fields[7].Trim(), CultureInfo.InvariantCulture);
                    relAcy.E = Convert.ToDouble(fields[8].Trim(), CultureInfo.InvariantCulture);
                    relAcy.F = Convert.ToDouble(fields[9].Trim(), CultureInfo.InvariantCulture);

                    relAcy.T = Convert.ToDouble(fields[10].Trim(), CultureInfo.InvariantCulture);

                    nbrRelAyLs.Add(relAcy);
                }
                else if (line == "[NetworkAdjustParameter]")
                    break;
            }
            #endregion

            #region 平差参数精度信息

            //PrioUW:6.25
            line = rd.ReadLine();
            // Parameter lines are read strictly by position, and the key before the colon is never
            // compared. For example, "PrioUW:6.25" splits into "PrioUW" and "6.25", and 6.25 is
            // stored. A line without a colon has no fields[1] and throws.
            fields = line.Split(new char[] { ':' });
            accParam.PrioUW = Convert.ToDouble(fields[1].Trim());
            //PostUW:0.15
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.PostUW = Convert.ToDouble(fields[1].Trim());
            //MSErr:6.97
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.MSErr = Convert.ToDouble(fields[1].Trim());
            //FixedErr:2.23
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.FixedErr = Convert.ToDouble(fields[1].Trim());
            //ScaledErr:6.27
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.ScaledErr = Convert.ToDouble(fields[1].Trim());
            //R:40
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            // R is parsed as an integer, so "R:40" gives 40.
            accParam.R = Convert.ToInt32(fields[1].Trim());
            //Ri:8.23
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.Ri = Convert.ToDouble(fields[1].Trim());
            //Pvv1:24.963
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.Pvv1 = Convert.ToDouble(fields[1].Trim());
            //Pvv2:0.400
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.Pvv2 = Convert.ToDouble(fields[1].Trim());
            //KnPNum:17
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            // KnPNum also decides how many of the leading approximate coordinates become
            // KnownPoints further down.
            accParam.KnPNum = Convert.ToInt32(fields[1].Trim());
            //UknPNum:14
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.UknPNum = Convert.ToInt32(fields[1].Trim());
            //AziNum:0
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.AziNum = Convert.ToInt32(fields[1].Trim());
            //BslNum:34
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.BslNum = Convert.ToInt32(fields[1].Trim());
            //StaNum:17
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.StaNum = Convert.ToInt32(fields[1].Trim());
            //DirNum:0
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.DirNum = Convert.ToInt32(fields[1].Trim());
            //SidNum:17
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            accParam.SidNum = Convert.ToInt32(fields[1].Trim());

            //SpliteId
            line = rd.ReadLine();
            fields = line.Split(new char[] { ':' });
            // The last line written by SaveAdjRltToFile carries the split ID, returned to the
            // caller through the ref parameter.
            spliteId = Convert.ToInt32(fields[1].Trim());
            #endregion

            // Nothing after the SpliteId line is read.
            rd.Close();

            // Known points are taken from the start of the approximate coordinates; for example,
            // KnPNum 17 copies ptLs[0] to ptLs[16]. If KnPNum exceeds the number of coordinates
            // read, the indexer throws ArgumentOutOfRangeException.
            for (int i = 0; i < accParam.KnPNum; i++)  //提取已知点数据
            {
                knPtLs.Add(ptLs[i]);
            }



            // Every array assigned here is non-null after reading, including those for empty
            // sections, so callers can iterate them without null checks.
            rltInfo.KnownPoints = knPtLs.ToArray();
            rltInfo.ApproxCoords = ptLs.ToArray();
            rltInfo.PointAccays = ptAyLs.ToArray();
            rltInfo.DirAccays = dirAayLs.ToArray();
            rltInfo.ParamAcy = accParam;
            rltInfo.RelativeAccays = relAayLs.ToArray();
            rltInfo.SideAccays = slAayLs.ToArray();
            rltInfo.NerborRelccays = nbrRelAyLs.ToArray();

            return rltInfo;
        }
        #endregion

        #region 将超限数据写到文件保存
        /// <summary>
        /// Writes a human-readable table of every point, direction, distance and relative value
        /// that exceeds the limits in limit. A group is printed only if its filter returns rows.
        /// When limit is null or its Id is not positive, every filter returns nothing and the file
        /// holds only the title lines.
        /// </summary>
        public void WriteOverToleranceDataFile(CPAdjustResultInfo rltINfo, Consnetadjustref limit, string fileName)
        {
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
            sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
            sw.WriteLine("                                     平差超限信息统计");
            #region 坐标精度超限
            // Points are flagged only by their point error Mp.
            List<MPointAccuracy> ptAcyOrList = GetPointAccuracyOverRun(rltINfo.PointAccays, limit);
            if (ptAcyOrList.Count > 0)
            {
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                // The custom format "0.00mm" appends the literal mm, so a limit of 5 prints as
                // 5.00mm.
                sw.WriteLine("                           平差坐标点位超限  限差:" + limit.ADFMP.ToString("0.00mm"));
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("   NO.                 Name             X(m)             Y(m)  MX(mm)  MY(mm)  MP(mm)   E(mm)   F(mm)      T(dms)");
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                for (int i = 0; i < ptAcyOrList.Count; i++)
                {
                    // Columns are right-aligned with PadLeft. PadLeft never truncates, so a name
                    // longer than 21 characters pushes the rest of that row to the right. The row
                    // number is one-based: the first row starts with "     1".
                    sw.WriteLine((i + 1).ToString().PadLeft(6) + ptAcyOrList[i].PName.PadLeft(21) + ptAcyOrList[i].X.ToString("0.00000").PadLeft(17)
                            + ptAcyOrList[i].Y.ToString("0.00000").PadLeft(17) + ptAcyOrList[i].Mx.ToString("0.00").PadLeft(8) + ptAcyOrList[i].My.ToString("0.00").PadLeft(8)
                            + ptAcyOrList[i].Mp.ToString("0.00").PadLeft(8) + ptAcyOrList[i].E.ToString("0.00").PadLeft(8) + ptAcyOrList[i].F.ToString("0.00").PadLeft(8)
                            + ptAcyOrList[i].T.ToString("0.000000").PadLeft(12));
                }
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
            }
            #endregion

            #region 方向值精度超限
            // Known points are passed in because the correction limit for a direction depends on
            // whether its end point is a known point.
            List<MDirAccuaracy> dirValues = GetConsNetDirValues(rltINfo.DirAccays, rltINfo.KnownPoints, limit);
            if (dirValues.Count > 0)
            {
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("    方向平差超限 方向观测值中误差M的限差：" + limit.ADFDirObsMA.ToString("0.00") + "mm  轨道控制点方向改正值限差:" + limit.ADFConsCPIIIDirV.ToString("0.00") + "s");
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("   NO.                 FROM                   TO   TYPE   VALUE(dms)  M(sec)  V(sec)   RESULT(dms)     Ri");
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");

                for (int i = 0; i < dirValues.Count; i++)
                {
                    // The TYPE column is always "L" for direction observations.
                    sw.WriteLine((i + 1).ToString().PadLeft(6) + dirValues[i].SP.PadLeft(21) + dirValues[i].EP.PadLeft(21) + "L".PadLeft(6) + dirValues[i].L.ToString("0.000000").PadLeft(14)
                        + dirValues[i].M.ToString("0.00").PadLeft(8) + dirValues[i].V.ToString("0.00").PadLeft(8) + dirValues[i].Rlt.ToString("0.000000").PadLeft(14)
                        + dirValues[i].Ri.ToString("0.00").PadLeft(7));
                }
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
            }
            #endregion

            #region 距离精度超限
            // Distances are filtered the same way as directions: first by their error M, then by
            // the correction V against a limit chosen by the end point.
            List<MSideAccuracy> sidValues = GetConsNetSideValues(rltINfo.SideAccays, rltINfo.KnownPoints, limit);
            if (sidValues.Count > 0)
            {
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("   距离超限统计  距离中误差 超限:" + limit.ADFDisMS.ToString("0.00") + "mm  改正数限差:" + limit.ADFConsCPIIIDisV.ToString("0.00") + "mm");
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("  NO.                 FROM                   TO   TYPE     VALUE(m)   M(mm)   V(mm)     RESULT(m)     Ri");
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                for (int i = 0; i < sidValues.Count; i++)
                {
                    // The TYPE column is always "S". S and Rlt are printed here with six decimals,
                    // although the result file stores them with five.
                    sw.WriteLine((i + 1).ToString().PadLeft(6) + sidValues[i].SP.PadLeft(21) + sidValues[i].EP.PadLeft(21) + "S".PadLeft(6) + sidValues[i].S.ToString("0.000000").PadLeft(14)
                        + sidValues[i].M.ToString("0.00").PadLeft(8) + sidValues[i].V.ToString("0.00").PadLeft(8) + sidValues[i].Rlt.ToString("0.000000").PadLeft(14)
                        + sidValues[i].Ri.ToString("0.00").PadLeft(7));
                }
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
            }
            #endregion

            #region 网点间方位角及其相对精度超限
            // Relative entries are flagged only by their distance error MS. The CPIII neighbour
            // entries are not checked in this report.
            List<MRelativeAccuracy> dirAndSidePrecValues = GetConsNetDirAndSidePrecValues(rltINfo.RelativeAccays, limit);
            if (dirAndSidePrecValues.Count > 0)
            {
                sw.WriteLine("           网点间边长、方位角及其相对精度超限信息统计 相对精度限差:" + limit.ADFConsRelativeM.ToString("0.00") + "mm");
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("   NO.                 FROM                   TO      A(dms) MA(sec)        S(m)  MS(mm)       S/MS   M(mm)   E(mm)   F(mm)      T(dms)");
                sw.WriteLine("-------------------------------------------------------------------------------------------------------------------------");

                for (int i = 0; i < dirAndSidePrecValues.Count; i++)
                {
                    // Each field is written separately with its own width, and WriteLine("") ends
                    // the row.
                    sw.Write((i + 1).ToString().PadLeft(6));
                    sw.Write(dirAndSidePrecValues[i].SP.PadLeft(21));
                    sw.Write(dirAndSidePrecValues[i].EP.PadLeft(21));
                    sw.Write(dirAndSidePrecValues[i].A.ToString("0.000000").PadLeft(12));
                    sw.Write(dirAndSidePrecValues[i].MA.ToString("0.00").PadLeft(8));

                    sw.Write(dirAndSidePrecValues[i].S.ToString("0.00000").PadLeft(12));
                    sw.Write(dirAndSidePrecValues[i].MS.ToString("0.00").PadLeft(8));
                    sw.Write(dirAndSidePrecValues[i].SDivMS.ToString().PadLeft(11));

                    sw.Write(dirAndSidePrecValues[i].M.ToString("0.00").PadLeft(8));
                    sw.Write(dirAndSidePrecValues[i].E.ToString("0.00").PadLeft(8));
                    sw.Write(dirAndSidePrecValues[i].F.ToString("0.00").PadLeft(8));
                    sw.Write(dirAndSidePrecValues[i].T.ToString("0.000000").PadLeft(12));

                    sw.WriteLine("");
                }
            }
            #endregion

            sw.Close();
        }


        #region 获取点坐标精度数据
        /// <summary>
        ///  获取超限点坐标精度数据 
        /// </summary>
        private List<MPointAccuracy> GetPointAccuracyOverRun(MPointAccuracy[] pointAccuracys, Consnetadjustref limitParam)
        {
            // Any exception in the loop is swallowed and the points collected so far are returned.
            // For example, a null array yields an empty list, and a double that cannot be cast to
            // decimal ends the scan early.
            List<MPointAccuracy> pts = new List<MPointAccuracy>();
            try
            {
                for (int i = 0; i < pointAccuracys.Length; i++)
                {
                    MPointAccuracy pt = pointAccuracys[i];
                    // Mp is cast to decimal to compare with the decimal limit, and absolute values
                    // are taken on both sides. For example, Mp 3.2 against ADFMP 3.0 is included,
                    // while 3.0 against 3.0 is not.
                    if (limitParam != null && limitParam.Id > 0 && (decimal)Math.Abs(pt.Mp) > Math.Abs(limitParam.ADFMP))
                    {
                        pts.Add(pt);
                    }
                }
            }
            catch (Exception)
            {
            }
            return pts;
        }
        #endregion
        #region 获取方向值精度数据
        /// <summary>
        /// 获取超限方向值精度数据 
        /// </summary>
        private List<MDirAccuaracy> GetConsNetDirValues(MDirAccuaracy[] dirAccayDataLS, MPoint2D[] knownPts, Consnetadjustref limitParam)//Consnetadjustref 现行限差
        {
            // Each direction is added at most once. It is added either because its error M is over
            // the limit, or, failing that, because its correction V is over the limit that applies
            // to its end point.
            List<MDirAccuaracy> dirLS = new List<MDirAccuaracy>();
            for (int i = 0; i < dirAccayDataLS.Length; i++)
            {
                int isInclued = 0;
                if (limitParam != null && limitParam.Id > 0)
                {
                    // The error test compares |M| with ADFDirObsMA directly, without taking the
                    // absolute value of the limit. For example, M 1.2 against a limit of 1.0 is
                    // flagged whatever V is.
                    isInclued = (decimal)Math.Abs(dirAccayDataLS[i].M) > limitParam.ADFDirObsMA ? 1 : 0;
                    if (isInclued == 1)
                    {
                        dirLS.Add(dirAccayDataLS[i]);
                    }
                    else//验证方向值的改正数是否超限
                    {
                        // A direction ending at a known point is judged against ADFConsCP12DirV,
                        // and any other direction against ADFConsCPIIIDirV. For example, V 2.5
                        // with limits 3 and 2 is flagged only when the end point is not known.
                        if (IsKnownPoints(knownPts, dirAccayDataLS[i].EP))
                        {
                            isInclued = (decimal)Math.Abs(dirAccayDataLS[i].V) > Math.Abs(limitParam.ADFConsCP12DirV) ? 1 : 0;
                        }
                        else
                        {
                            isInclued = (decimal)Math.Abs(dirAccayDataLS[i].V) > Math.Abs(limitParam.ADFConsCPIIIDirV) ? 1 : 0;
                        }
                        if (isInclued == 1)
                        {
                            dirLS.Add(dirAccayDataLS[i]);
                        }
                    }
                }
            }
            return dirLS;
        }
        #endregion
        #region 获取距离精度数据
        /// <summary>
        /// 获取超限距离精度数据 
        /// </summary>
        private List<MSideAccuracy> GetConsNetSideValues(MSideAccuracy[] sideAccayLS, MPoint2D[] knownPts, Consnetadjustref limitParam)
        {
            // Works like GetConsNetDirValues but on distances. Each distance is added at most
            // once, first tested on |M| against ADFDisMS, then on |V| against the limit chosen by
            // its end point.
            List<MSideAccuracy> sideLS = new List<MSideAccuracy>();
            for (int i = 0; i < sideAccayLS.Length; i++)
            {
                int isInclued = 0;
                if (limitParam != null && limitParam.Id > 0)
                {
                    isInclued = (decimal)Math.Abs(sideAccayLS[i].M) > Math.Abs(limitParam.ADFDisMS) ? 1 : 0;
                    if (isInclued == 1)
                    {
                        sideLS.Add(sideAccayLS[i]);
                    }
                    else
                    {
                        // A distance ending at a known point uses ADFConsCP12DisV, and any other
                        // distance uses ADFConsCPIIIDisV. The end point EP is the only point
                        // checked; the start point does not affect the choice.
                        if (IsKnownPoints(knownPts, sideAccayLS[i].EP))
                        {
                            isInclued = (decimal)Math.Abs(sideAccayLS[i].V) > Math.Abs(limitParam.ADFConsCP12DisV) ? 1 : 0;
                        }
                        else
                        {
                            isInclued = (decimal)Math.Abs(sideAccayLS[i].V) > Math.Abs(limitParam.ADFConsCPIIIDisV) ? 1 : 0;
                        }
                        if (isInclued == 1)
                        {
                            sideLS.Add(sideAccayLS[i]);
                        }
                    }
                }
            }
            return sideLS;
        }
        #endregion
        #region 获取网点间方向和距离的相对精度
        /// <summary>
        /// 获取网点间方向和距离的相对精度 
        /// </summary>
        private List<MRelativeAccuracy> GetConsNetDirAndSidePrecValues(MRelativeAccuracy[] relAccays, Consnetadjustref limitParam)
        {
            // Only entries whose |MS| is strictly greater than |ADFConsRelativeM| are returned. A
            // null or inactive limit returns an empty list.
            List<MRelativeAccuracy> relList = new List<MRelativeAccuracy>();
            for (int i = 0; i < relAccays.Length; i++)
            {
                int isInclued = 0;
                if (limitParam != null && limitParam.Id > 0)
                {
                    isInclued = (decimal)Math.Abs(relAccays[i].MS) > Math.Abs(limitParam.ADFConsRelativeM) ? 1 : 0;
                    if (isInclued == 1)
                    {
                        relList.Add(relAccays[i]);
                    }
                }
            }
            return relList;
        }
        #endregion
        #region 判断已知点
        /// <summary>
        /// 判断已知点
        /// </summary>
        /// <param name="knwonPoints">所有已知点</param>
        /// <param name="pointName">某个方向值的结束点名称</param>
        /// <returns></returns>
        private bool IsKnownPoints(MPoint2D[] knwonPoints, string pointName)
        {
            // A null or empty known-point array means no point counts as known, so callers fall
            // back to the CPIII limits.
            if (knwonPoints == null || knwonPoints.Length < 1)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < knwonPoints.Length; i++)
                {
                    // Names are matched by exact, case-sensitive string equality, and the search
                    // stops at the first match.
                    if (knwonPoints[i].PointName == pointName)
                    {
                        return true;
                    }
                }
                return false;
            }

        }
        #endregion
        #endregion

    }
}
