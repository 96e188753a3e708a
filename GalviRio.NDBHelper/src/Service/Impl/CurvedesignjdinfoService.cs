/*
 * Looks up curve design rows for a railway line, optionally narrowed by split ID or by chainage.
 * The simple lookups fill a query-by-example object and call the inherited FindAll. The split and
 * chainage lookups build raw SQL, pass the line code through EscapeSqlValue, and call
 * FindAllBySql. The double overload of GetByLineCodeAndChainage loads the whole line, and
 * GetCurvedesignjdinfos keeps only the splits whose span covers the chainage. The decimal overload
 * first finds the rows around the range, then fetches whole splits through
 * GetByLineCodeAndSpiltes.
 */
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class CurvedesignjdinfoService : GenericService<Curvedesignjdinfo, int>, ICurvedesignjdinfoService
    {
        public IVo<Object> GetByLineCode(String lineCode)
        {
            Curvedesignjdinfo query = new Curvedesignjdinfo();
            query.CARailWayNo = lineCode;


            List<String> properties = new List<String>();
            properties.Add("CARailWayNo");
            IList<String> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            IList<Curvedesignjdinfo> lists = this.FindAll(query, propertyNames);
            IVo<Object> vo = this.CreateGenericVo(Code.SUCCESS, lists);
            // A null or empty result becomes NOT_FOUND with a message, and Data still holds the
            // list given to CreateGenericVo.
            if (lists == null || lists.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到当信息，请确认输入的参数正确！";
            }
            return vo;
        }

        public IVo<Object> GetByLineCodeAndSpilte(String lineCode, int splite)
        {
            Curvedesignjdinfo query = new Curvedesignjdinfo();
            query.CARailWayNo = lineCode;
            query.CA1SplitID = splite;


            List<String> properties = new List<String>();
            properties.Add("CARailWayNo");
            properties.Add("CA1SplitID");
            IList<String> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            IList<Curvedesignjdinfo> lists = this.FindAll(query, propertyNames);
            IVo<Object> vo = this.CreateGenericVo(Code.SUCCESS, lists);
            if (lists == null || lists.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到当平面定线信息！";
            }
            return vo;
        }


        public IVo<Object> GetByLineCodeAndSpiltes(String lineCode, List<int> splites)
        {
            String condition = "";
            // A null or empty splits list leaves condition empty, so every row of the line comes
            // back. For example, [1, 3] gives " And CA_1SplitID in(1,3)".
            if (splites != null && splites.Count > 0)
            {
                condition = String.Join(",", splites);
            }
            if (condition.Length > 0)
            {
                condition = " And CA_1SplitID in(" + condition + ")";
            }
            String strSql = " SELECT * from curvedesignjdinfo   where CA_RailWayNo='" + EscapeSqlValue(lineCode) + "' " + condition;
            return this.FindAllBySql(strSql);
        }

        public IVo<Object> GetByLineCodeAndChainage(String lineCode, Double chainage)
        {
            // Ordering by split and then ID makes each split a contiguous run.
            // GetCurvedesignjdinfos relies on this when it records where each split starts.
            String strSql = " SELECT * from curvedesignjdinfo  where   CA_RailWayNo ='" + EscapeSqlValue(lineCode) + "' Order by  CA_1SplitID, CA_ID";
            IVo<Object> Vo = this.FindAllBySql(strSql);
            if (!Vo.IsSuccess())
            {
                Vo.Msg = "未查询到当平面定线信息！！！";
                return Vo;
            }
            // The cast works only if FindAllBySql puts a List<Curvedesignjdinfo> in Data; anything
            // else throws InvalidCastException.
            List<Curvedesignjdinfo> EnSiteTypeInfoList = (List<Curvedesignjdinfo>)Vo.Data;

            List<Curvedesignjdinfo> resultList = GetCurvedesignjdinfos(EnSiteTypeInfoList, chainage);

            // No split span covers the chainage, so Data is cleared rather than left holding the
            // whole line.
            if (resultList == null || resultList.Count == 0)
            {
                Vo.Code = Code.NOT_FOUND;
                Vo.Msg = "未查询到当平面定线信息！！！";
                Vo.Data = null;
                return Vo;
            }

            Vo.Code = Code.SUCCESS;
            Vo.Data = resultList;
            Vo.Msg = "查询成功！";
            return Vo;
        }


        private Boolean IsContains(List<int> dataList, int item)
        {

            if (dataList == null || dataList.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < dataList.Count; i++)
            {
                if (dataList[i] == item)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the rows of each split whose span contains chainage, from the CA4ZHZYDK of its
        /// first row to the CA5HZYZDK of its last row. Null or empty input, or input with only one
        /// distinct split, is returned unchanged without checking chainage.
        /// </summary>
        private List<Curvedesignjdinfo> GetCurvedesignjdinfos(List<Curvedesignjdinfo> totaList, Double chainage)
        {
            if (totaList == null || totaList.Count == 0)
            {
                return totaList;
            }

            List<int> splitIds = new List<int>();
            List<int> splitIndexes = new List<int>();
            // splitIndexes holds the start index of each split, followed by a sentinel equal to
            // totaList.Count. For example, splits [1,1,2,2,2] give splitIds [1,2] and splitIndexes
            // [0,2,5].
            splitIndexes.Add(0);
            splitIds.Add(totaList[0].CA1SplitID);
            for (int i = 1; i < totaList.Count; i++)
            {
                if (!IsContains(splitIds, totaList[i].CA1SplitID))
                {
                    splitIds.Add(totaList[i].CA1SplitID);
                    splitIndexes.Add(i);
                }
            }

            splitIndexes.Add(totaList.Count);

            if (splitIds.Count < 2)
            {
                return totaList;
            }

            List<Curvedesignjdinfo> resultList = new List<Curvedesignjdinfo>();
            for (int i = 0; i < splitIds.Count; i++)
            {
                Double start = (Double)totaList[splitIndexes[i]].CA4ZHZYDK;
                Double end = (Double)totaList[splitIndexes[i + 1] - 1].CA5HZYZDK;
                // Both ends are inclusive, so a chainage on the boundary shared by two splits
                // returns the rows of both.
                if (chainage >= start && chainage <= end)
                {
                    for (int j = splitIndexes[i]; j < splitIndexes[i + 1]; j++)
                    {
                        resultList.Add(totaList[j]);
                    }
                }
            }

            return resultList;
        }

        public IVo<Object> GetByLineCodeAndChainage(String lineCode, Decimal startDk, Decimal endDk)
        {
            // Keeps rows on this line whose CA4ZHZYDK is at or above the greatest value at or
            // below startDk, and whose CA5HZYZDK is at or below the least value at or above endDk.
            // The invariant culture writes '.' as the decimal separator. If no row lies at or
            // below startDk, the max subquery yields NULL and no row matches.
            String strSql = " SELECT * from curvedesignjdinfo  where CA_4ZHZYDK >= (select max(CA_4ZHZYDK) from  curvedesignjdinfo  where CA_4ZHZYDK <=" + startDk.ToString(CultureInfo.InvariantCulture) + " And  CA_RailWayNo ='" + EscapeSqlValue(lineCode) + "') and  CA_5HZYZDK <=(select min(CA_5HZYZDK) from curvedesignjdinfo   where CA_5HZYZDK >=" + endDk.ToString(CultureInfo.InvariantCulture) + " And  CA_RailWayNo ='" + EscapeSqlValue(lineCode) + "')  And  CA_RailWayNo ='" + EscapeSqlValue(lineCode) + "'";
            IVo<Object> Vo = this.FindAllBySql(strSql);
            if (!Vo.IsSuccess())
            {
                Vo.Msg = "未查询到当平面定线信息！！！";
                return Vo;
            }
            // The follow-up query returns every row of these splits, not only the rows around the
            // range. An empty list here would drop the split filter in GetByLineCodeAndSpiltes.
            List<Int32> splites = ((List<Curvedesignjdinfo>)Vo.Data).Select(r => r.CA1SplitID).Distinct().ToList();

            return GetByLineCodeAndSpiltes(lineCode, splites);
        }

        private static String EscapeSqlValue(String value)
        {
            // Doubles each backslash and each single quote so the value stays inside the quoted
            // literal. Null returns null, and concatenation writes that as nothing, which gives
            // ''.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
