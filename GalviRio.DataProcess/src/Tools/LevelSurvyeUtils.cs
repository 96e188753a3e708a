/*
 * Reduces levelling station records to section height differences. Consecutive stations whose
 * foresight is a turning point are summed until a foresight on any other point closes the section.
 * Each station adds (BS1 + BS2 − FS1 − FS2) / 2 and half the sum of its four sight distances. Each
 * closed section yields its start and end point names, the summed difference, the station count,
 * and the summed distance divided by 1000. One overload finds turning points by point type 3 and
 * corrects the readings first; the other finds them by name through IsNumber and IsZKT, as
 * selected by two flags.
 */
using System;
using System.Collections.Generic;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.Tools
{
    public class LevelSurvyeUtils
    {
        /// <summary>
        /// Moves the reading away from zero by the size of corrVal, so the sign of corrVal is
        /// ignored. With corrVal 0.05, 1.20 becomes 1.25 and −1.20 becomes −1.25. Zero counts as
        /// positive and becomes 0.05.
        /// </summary>
        private static double CorrectValue(double Value, double corrVal)
        {
            if (Value < 0.0D)
            {
                Value = Value - Math.Abs(corrVal);
            }
            else
            {
                Value = Value + Math.Abs(corrVal);
            }
            return Value;
        }

        /// <summary>
        /// 计算高程差
        /// </summary>
        /// <param name="oriDatas">Vo对象列表</param>
        /// <param name="correctValue">修正值</param>
        /// <returns>测段高程差列表</returns>
        public static List<MElevationDifference> GetLevelDiff(List<Levelorigindata> oriDatas, double correctValue = 0)
        {
            // Null or empty input returns null rather than an empty list, which is the same result
            // as input in which no section ever closes.
            if (oriDatas == null || oriDatas.Count == 0)
            {
                return null;
            }
            //find spName
            List<String> spName = new List<string>();
            // fpName, dists, diffs and StationNumList run parallel to spName: entry k of each list
            // describes the k-th closed section, and the build loop below reads them by the same
            // index.
            List<String> fpName = new List<string>();
            List<Double> dists = new List<double>();
            List<Double> diffs = new List<double>();
            List<int> StationNumList = new List<int>();
            // Carries the start point of the open section across records. It stays empty until a
            // backsight of a type other than 3 is seen, so a list that begins on a type-3
            // backsight gives a first section with an empty SP.
            string _spName = "";
            // Running totals for the section that is still open; they are reset to zero each time
            // a section is emitted.
            double dist = 0.0;
            double diff = 0.0;
            int StationNum = 0;
            for (int i = 0; i <= oriDatas.Count - 1; i++)
            {
                // A type-3 backsight lies inside a section, so only a backsight of any other type
                // moves the section start.
                if (oriDatas[i].LODBSPType != 3)
                {
                    _spName = oriDatas[i].LODBSPName;
                }
                // A type-3 foresight keeps the section open: the station's totals are added and
                // nothing is emitted. Example: back readings 1.500 and 1.500 with fore readings
                // 1.200 and 1.200 add (3.0 − 2.4) / 2 = 0.3.
                if (oriDatas[i].LODFSPType == 3)
                {
                    // FS点为暂存点
                    double bs1 = CorrectValue((double)oriDatas[i].LODBSFirst, correctValue);
                    double bs2 = CorrectValue((double)oriDatas[i].LODBSSecond, correctValue);
                    double fs1 = CorrectValue((double)oriDatas[i].LODFSFirst, correctValue);
                    double fs2 = CorrectValue((double)oriDatas[i].LODFSSecond, correctValue);
                    StationNum += 1;
                    diff = diff + (bs1 + bs2 - fs1 - fs2) / 2F;
                    // Half the sum of two foresight and two backsight distances equals the mean
                    // backsight distance plus the mean foresight distance; four sights of 40 give
                    // 80 for the station.
                    dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;
                }

                // This test is the complement of the one above, so every record is counted exactly
                // once. Any other foresight type closes the section. Continuing the example, a
                // station with back readings of 1.000 and fore readings of 1.400 adds −0.4, which
                // emits DiffValue −0.1 with StaNum 2 from the start point to this foresight.
                if (oriDatas[i].LODFSPType != 3)
                {                      
                    double bs3 = CorrectValue((double)oriDatas[i].LODBSFirst, correctValue);
                    double bs4 = CorrectValue((double)oriDatas[i].LODBSSecond, correctValue);
                    double fs3 = CorrectValue((double)oriDatas[i].LODFSFirst, correctValue);
                    double fs4 = CorrectValue((double)oriDatas[i].LODFSSecond, correctValue);
                    StationNum += 1;
                    diff = diff + (bs3 + bs4 - fs3 - fs4) / 2F;
                    dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;

                    spName.Add(_spName);
                    fpName.Add(oriDatas[i].LODFSPName);
                    // Only the stored distance is divided by 1000; the height difference keeps the
                    // input scale. Two stations of 80 store 0.16.
                    dists.Add(dist / 1000F);
                    diffs.Add(diff);
                    StationNumList.Add(StationNum);
                    dist = 0;
                    diff = 0;
                    StationNum = 0;
                }
            }

            // Records after the last closing foresight only add to the totals, and those totals
            // are discarded here. If no section closed at all, the method returns null.
            if (spName.Count > 0)
            {
                List<MElevationDifference> MElevationDifferenceList = new List<MElevationDifference>();

                for (int i = 0; i <= spName.Count - 1; i++)
                {
                    MElevationDifference _MElevationDifference = new MElevationDifference();
                    _MElevationDifference.SP = spName[i];
                    _MElevationDifference.EP = fpName[i];
                    _MElevationDifference.DiffValue = diffs[i];
                    _MElevationDifference.StaNum = StationNumList[i];
                    _MElevationDifference.Dist = dists[i];

                    MElevationDifferenceList.Add(_MElevationDifference);


                }

                return MElevationDifferenceList;
            }
            else
                return null;

             
        }

        /// <summary>
        /// 计算高程差
        /// </summary>
        /// <param name="oriDatas">Vo对象列表</param>
        /// <param name="TurningpointIsNumber">转点默认是数字则true</param>
        /// <param name="TurningPoingtIsAlpha">转点默认是ZKT开头则true</param>
        /// <returns>测段高程差列表</returns>
        public static List<MElevationDifference> GetLevelDiff(List<Levelorigindata> oriDatas, bool TurningpointIsNumber, bool TurningPoingtIsAlpha)
        {
            // Uses the same section scheme as the overload above, but finds turning points by name
            // and uses the raw readings without correction. oriDatas is not checked for null, so
            // null input throws on Count; an empty list returns null.
            List<String> spName = new List<string>();
            List<String> fpName = new List<string>();
            List<Double> dists = new List<double>();
            List<Double> diffs = new List<double>();
            List<int> StationNumList = new List<int>();

            string _spName = "";
            double dist = 0.0;
            double diff = 0.0;
            int StationNum = 0;

            // With only TurningpointIsNumber set, names made up only of digits are turning points.
            if (TurningpointIsNumber && !TurningPoingtIsAlpha)
            {
                #region 计算转点为默认数字的转点高程差
                for (int i = 0; i <= oriDatas.Count - 1; i++)
                {
                    // The start point moves only on a non-numeric backsight name. Because IsNumber
                    // treats an empty name as numeric, an empty backsight name never becomes the
                    // start point.
                    if (IsNumber(oriDatas[i].LODBSPName) == false)
                    {
                        _spName = oriDatas[i].LODBSPName;
                    }
                    if (IsNumber(oriDatas[i].LODFSPName))
                    {
                        // FS点为暂存点

                        StationNum += 1;
                        diff = diff + (double)(oriDatas[i].LODBSFirst + oriDatas[i].LODBSSecond - oriDatas[i].LODFSFirst - oriDatas[i].LODFSSecond) / 2F;
                        dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;
                    }

                    // This is the complement of the test above, so each record is added once, and
                    // a non-numeric foresight closes and emits the section.
                    if (IsNumber(oriDatas[i].LODFSPName) == false)
                    {
                        StationNum += 1;
                        diff = diff + (double)(oriDatas[i].LODBSFirst + oriDatas[i].LODBSSecond - oriDatas[i].LODFSFirst - oriDatas[i].LODFSSecond) / 2F;
                        dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;

                        spName.Add(_spName);
                        fpName.Add(oriDatas[i].LODFSPName);
                        dists.Add(dist / 1000F);
                        diffs.Add(diff);
                        StationNumList.Add(StationNum);

                        dist = 0;
                        diff = 0;
                        StationNum = 0;
                    }
                }
                #endregion
            }
            else if (TurningPoingtIsAlpha && !TurningpointIsNumber)
            {
                #region 计算转点为ZKT开头的高程差
                // With only TurningPoingtIsAlpha set, names starting with z or Z are turning
                // points; otherwise the logic matches the numeric branch.
                for (int i = 0; i <= oriDatas.Count - 1; i++)
                {
                    if (IsZKT(oriDatas[i].LODBSPName) == false)
                    {
                        _spName = oriDatas[i].LODBSPName;
                    }
                    if (IsZKT(oriDatas[i].LODFSPName))
                    {
                        // FS点为暂存点

                        StationNum += 1;
                        diff = diff + (double)(oriDatas[i].LODBSFirst + oriDatas[i].LODBSSecond - oriDatas[i].LODFSFirst - oriDatas[i].LODFSSecond) / 2F;
                        dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;
                    }

                    if (IsZKT(oriDatas[i].LODFSPName) == false)
                    {
                        StationNum += 1;
                        diff = diff + (double)(oriDatas[i].LODBSFirst + oriDatas[i].LODBSSecond - oriDatas[i].LODFSFirst - oriDatas[i].LODFSSecond) / 2F;
                        dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;

                        spName.Add(_spName);
                        fpName.Add(oriDatas[i].LODFSPName);
                        dists.Add(dist / 1000F);
                        diffs.Add(diff);
                        StationNumList.Add(StationNum);

                        dist = 0;
                        diff = 0;
                        StationNum = 0;
                    }
                }
                #endregion
            }
            else if (TurningPoingtIsAlpha && TurningpointIsNumber == true)
            {
                #region 转点为字符和数字
                // With both flags set, a name is a turning point if it starts with z/Z or consists
                // only of digits, and a section closes only on a foresight name that is neither.
                for (int i = 0; i <= oriDatas.Count - 1; i++)
                {
                    if (IsZKT(oriDatas[i].LODBSPName) == false && IsNumber(oriDatas[i].LODBSPName) == false)
                    {
                        _spName = oriDatas[i].LODBSPName;
                    }
                    if (IsZKT(oriDatas[i].LODFSPName) || IsNumber(oriDatas[i].LODFSPName))
                    {
                        // FS点为暂存点

                        StationNum += 1;
                        diff = diff + (double)(oriDatas[i].LODBSFirst + oriDatas[i].LODBSSecond - oriDatas[i].LODFSFirst - oriDatas[i].LODFSSecond) / 2F;
                        dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;
                    }

                    if (IsZKT(oriDatas[i].LODFSPName) == false && IsNumber(oriDatas[i].LODFSPName) == false)
                    {
                        StationNum += 1;
                        diff = diff + (double)(oriDatas[i].LODBSFirst + oriDatas[i].LODBSSecond - oriDatas[i].LODFSFirst - oriDatas[i].LODFSSecond) / 2F;
                        dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;

                        spName.Add(_spName);
                        fpName.Add(oriDatas[i].LODFSPName);
                        dists.Add(dist / 1000F);
                        diffs.Add(diff);
                        StationNumList.Add(StationNum);

                        dist = 0;
                        diff = 0;
                        StationNum = 0;
                    }
                }
                #endregion
            }
            else
            {
                #region 转点不做约束，全用
                // With neither flag set there are no turning points, so every record is emitted as
                // its own section with its own backsight and foresight names, and StaNum is always
                // 1.
                for (int i = 0; i <= oriDatas.Count - 1; i++)
                {

                    StationNum += 1;
                    diff = diff + (double)(oriDatas[i].LODBSFirst + oriDatas[i].LODBSSecond - oriDatas[i].LODFSFirst - oriDatas[i].LODFSSecond) / 2F;
                    dist = dist + (double)(oriDatas[i].LODFSDisFirst + oriDatas[i].LODFSDisSecond + oriDatas[i].LODBSDisFirst + oriDatas[i].LODBSDisSecond) / 2F;

                    spName.Add(oriDatas[i].LODBSPName);
                    fpName.Add(oriDatas[i].LODFSPName);
                    dists.Add(dist / 1000F);
                    diffs.Add(diff);
                    StationNumList.Add(StationNum);

                    dist = 0;
                    diff = 0;
                    StationNum = 0;

                }
                #endregion
            }

            // Builds the result in the same way as the first overload; if no section closed, it
            // returns null.
            if (spName.Count > 0)
            {
                List<MElevationDifference> MElevationDifferenceList = new List<MElevationDifference>();

                for (int i = 0; i <= spName.Count - 1; i++)
                {
                    MElevationDifference _MElevationDifference = new MElevationDifference();
                    _MElevationDifference.SP = spName[i];
                    _MElevationDifference.EP = fpName[i];
                    _MElevationDifference.DiffValue = diffs[i];
                    _MElevationDifference.StaNum = StationNumList[i];
                    _MElevationDifference.Dist = dists[i];

                    MElevationDifferenceList.Add(_MElevationDifference);


                }
                return MElevationDifferenceList;

            }
            else
                return null;
        }

        /// <summary>
        /// Returns true when every character is an ASCII digit, codes 48 to 57: "123" is true and
        /// "12a" is false. An empty string skips the loop and returns true, and a null string
        /// throws on Length.
        /// </summary>
        public static bool IsNumber(string str)
        {
            char[] mschar = new char[1];
            bool sumnum = true;
            for (int i = 0; i <= str.Length - 1; i++)
            {
                mschar[0] = System.Convert.ToChar(str.Substring(i, 1));
                if (mschar[0] < 48 | mschar[0] > 57)
                {
                    sumnum = false;
                    return false;
                }
            }
            return sumnum;
        }

        /// <summary>
        /// Checks only the first character: "ZD1" and "z5" are true and "AZ" is false. A null
        /// string throws.
        /// </summary>
        public static bool IsZKT(string str)
        {
            bool sumnum = false;
            if (str.StartsWith("z") || str.StartsWith("Z"))
            {
                sumnum = true;
            }
            return sumnum;
        }

    }
}
