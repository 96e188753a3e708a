/*
 * Stores and reads level difference rows keyed by job code. Creates turns each row into a SQL
 * value tuple with GetValueString and pairs the tuples with the column list from GetColumnsString.
 * It then sends multi-row INSERT statements in batches through ExecuteSql. Deletion goes through
 * HQL, and lookups go through query-by-example or raw SQL. The insert writes ten columns and
 * leaves out HDD_ID and HDD_Remark.
 */
using NHibernate;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.SqlStatement;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class LeveldifferencedataService : GenericService<Leveldifferencedata, int>, ILeveldifferencedataService
    {
        #region 列定义

        private const String TableName = "leveldifferencedata";
        private const String IdColumnId = "HDD_ID";
        private const String JobCodeColumn = "HDD_JobCode";
        private const String StartPointColumn = "HDD_StartPoint";
        private const String EndPointColumn = "HDD_EndPoint";
        private const String LevelDiffColumn = "HDD_LevelDiff";
        private const String LevelDistanceColumn = "HDD_LevelDistance";
        private const String LevelWeightColumn = "HDD_LevelWeight";
        private const String LevelVColumn = "HDD_LevelV";
        private const String LevelRltColumn = "HDD_LevelRlt";
        private const String LevelRelErrorColumn = "HDD_LevelRelError";
        private const String StationNumColumn = "HDD_StationNum";
        private const String RemarkColumn = "HDD_Remark";
        #endregion


        public IVo<Object> DeleteByJobCode(String jobCode)
        {
            // Matches on the mapped property HDDJobCode, with the escaped code quoted inline; a
            // null code becomes ''.
            string hql = "delete Leveldifferencedata a where a.HDDJobCode =  '" + EscapeSqlValue(jobCode) + "'";
            return ExecuteHql(hql);
        }


        public IVo<Object> Creates(List<Leveldifferencedata> items)
        {
            String column = this.GetColumnsString();
            // A null or empty list sends no statement and reports success.
            if (items == null || items.Count == 0)
            {
                return this.CreateGenericVo(Code.SUCCESS, null);
            }
            column = "(" + column + ")";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < items.Count; i++)
            {
                String valueString = this.GetValueString(items[i]);
                sb.Append(valueString + ",");

                // Flushes when i is a nonzero multiple of BaseDAOHelper.InsertNumber. The first
                // batch therefore carries InsertNumber + 1 tuples and later batches carry
                // InsertNumber. With InsertNumber of 3, rows 0–3 go out at i = 3 and rows 4–6 at i
                // = 6.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    String valueStr = sb.ToString();
                    // Drops the trailing comma left after the last appended tuple.
                    valueStr = valueStr.Substring(0, valueStr.Length - 1);
                    String sql = "Insert into " + LeveldifferencedataService.TableName + " " + column + " Values " + valueStr;
                    IVo<Object> rnt = this.ExecuteSql(sql);
                    // The first failing batch ends the call with its result, and later rows are
                    // not sent.
                    if (!rnt.IsSuccess())
                    {
                        return rnt;
                    }
                    sb.Clear();
                }
            }
            // Every tuple is longer than ten characters, so this holds exactly when rows remain
            // after the last flush. The remainder goes out as one final INSERT, and its result is
            // returned.
            if (sb.Length > 10)
            {
                String valueStr = sb.ToString();
                valueStr = valueStr.Substring(0, valueStr.Length - 1);
                String sql = "Insert into " + LeveldifferencedataService.TableName + " " + column + " Values " + valueStr;
                IVo<Object> rnt = this.ExecuteSql(sql);
                sb.Clear();
                return rnt;
            }
            return this.CreateGenericVo(Code.SUCCESS, null);
        }

        /// <summary>
        /// The value order must match GetColumnsString exactly. Strings are quoted and escaped;
        /// numbers are written with the invariant culture.
        /// </summary>
        private String GetValueString(Leveldifferencedata item)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("('");
            // Text fields go inside single quotes after EscapeSqlValue, and a null field is
            // written as ''.
            strBuilder.Append(EscapeSqlValue(item.HDDJobCode) + "','");
            strBuilder.Append(EscapeSqlValue(item.HDDStartPoint) + "','");
            strBuilder.Append(EscapeSqlValue(item.HDDEndPoint) + "',");
            strBuilder.Append(item.HDDLevelDiff.ToString(CultureInfo.InvariantCulture) + ",");
            strBuilder.Append(item.HDDLevelDistance.ToString(CultureInfo.InvariantCulture) + ",");
            strBuilder.Append(item.HDDLevelWeight.ToString(CultureInfo.InvariantCulture) + ",");
            strBuilder.Append(item.HDDLevelV.ToString(CultureInfo.InvariantCulture) + ",");
            strBuilder.Append(item.HDDLevelRlt.ToString(CultureInfo.InvariantCulture) + ",");
            strBuilder.Append(item.HDDLevelRelError.ToString(CultureInfo.InvariantCulture) + ",");
            // HDDStationNum closes the tuple. For example, a row could give
            // ('J1','A','B',0.5,120,1,0.1,0.6,0.01,3).
            strBuilder.Append(item.HDDStationNum + ")");
            return strBuilder.ToString();
        }


        public IVo<Object> FindByJobCode(String jobCode)
        {
            Leveldifferencedata query = new Leveldifferencedata();
            query.HDDJobCode = jobCode;
            List<string> properties = new List<string>();
            properties.Add("HDDJobCode");


            IList<string> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            IList<Leveldifferencedata> items = FindAll(query, propertyNames);
            IVo<Object> vo = CreateGenericVo(Code.SUCCESS, items);
            // An empty result reports NOT_FOUND with the job code in the message, and Data keeps
            // the list.
            if (items == null || items.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到作业编码为" + jobCode + "的水准测量高差信息";
            }
            return vo;
        }


        /// <summary>
        /// Lists the ten insert columns in the same order that GetValueString writes values. Adding
        /// or moving a column means changing both methods together.
        /// </summary>
        private String GetColumnsString()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeveldifferencedataService.JobCodeColumn + ",");
            strBuilder.Append(LeveldifferencedataService.StartPointColumn + ",");
            strBuilder.Append(LeveldifferencedataService.EndPointColumn + ",");
            strBuilder.Append(LeveldifferencedataService.LevelDiffColumn + ",");
            strBuilder.Append(LeveldifferencedataService.LevelDistanceColumn + ",");
            strBuilder.Append(LeveldifferencedataService.LevelWeightColumn + ",");
            strBuilder.Append(LeveldifferencedataService.LevelVColumn + ",");
            strBuilder.Append(LeveldifferencedataService.LevelRltColumn + ",");
            strBuilder.Append(LeveldifferencedataService.LevelRelErrorColumn + ",");
            strBuilder.Append(LeveldifferencedataService.StationNumColumn);
            return strBuilder.ToString();
        }

        public IVo<Object> FindByIds(List<int> ids)
        {
            // A null or empty id list is refused with SYSTEM_ERROR before any query, because an
            // empty IN () would not be valid SQL.
            if (ids == null || ids.Count == 0)
            {
                IVo<Object> Vo = CreateGenericVo(Code.SYSTEM_ERROR, null);
                Vo.Msg = "查询水准高差时，主键的参数列表不能为空！";
                return Vo;
            }
            // The ids are ints, so they join unquoted; for example, [4, 9] gives "in (4,9)".
            String str = String.Join(",", ids);

            String strSql = "Select * from leveldifferencedata t where t.HDD_ID  in (" + str + ") ";
            IVo<Object> Vo1 = this.FindAllBySql(strSql);
            if (!Vo1.IsSuccess())
            {
                Vo1.Msg = "未查询到当前高差数据！";
            }
            return Vo1;
        }

        private static String EscapeSqlValue(String value)
        {
            // Doubles backslashes and single quotes for use inside a quoted literal. Null stays
            // null and concatenates as empty.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
