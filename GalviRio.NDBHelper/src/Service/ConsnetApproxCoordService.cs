/*
 * Reads and writes ConsnetApproxCoord rows. The delete removes every row for one line code through
 * HQL. The bulk insert turns each entity into a SQL value tuple and sends multi-row INSERT
 * statements in batches through ExecuteSql. GetValueString and EscapeSqlValue build the text that
 * AddObjects joins, so the column list from ConsnetApproxCoordReflection must name columns in the
 * same order the tuple writes its values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NHibernate;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.SqlStatement;

namespace GalviRio.NDBHelper.Service {
	public class ConsnetApproxCoordService : GenericService<ConsnetApproxCoord, int >,IConsnetApproxCoordService {
        public IVo<object> DeleteByProjectCode(string projectCode)
        {
            // The projectCode argument is matched against NearCLineCode. Its quotes are doubled
            // before it is put inside the HQL literal.
            string hql = "delete ConsnetApproxCoord a where a.NearCLineCode =  '" + EscapeSqlValue(projectCode) + "'";
            return ExecuteHql(hql);
        }
        private string GetValueString(ConsnetApproxCoord data)
        {
            StringBuilder dataStr = new StringBuilder();
            // Text values are quoted and escaped, while numbers go in bare. A null text field
            // escapes to null and concatenates as empty, giving ''.
            dataStr.Append("('");
            dataStr.Append(EscapeSqlValue(data.NearCLineCode) + "',");
            dataStr.Append(data.NearCSplite.ToString() + ",");
            dataStr.Append(data.NearCConsID.ToString() + ",'");
            dataStr.Append(EscapeSqlValue(data.NearCName) + "',");
            dataStr.Append(data.NearCX.ToString(CultureInfo.InvariantCulture) + ",");
            // NearCY is appended with the invariant culture, unquoted like the other numeric fields.
            dataStr.Append(Convert.ToString(data.NearCY, CultureInfo.InvariantCulture));
            dataStr.Append(")");
            return dataStr.ToString();
        }
        public IVo<object> AddObjects(List<ConsnetApproxCoord> dataLS)
        {
            string colName = SqlStatement.ColumnsReflection.ConsnetApproxCoordReflection.GetColumnsString();
            if (dataLS == null || dataLS.Count == 0)
            {
                return CreateGenericVo(Code.SUCCESS,null);
            }
            colName = "(" + colName + ")";
            StringBuilder allDataStr = new StringBuilder();
            for (int i = 0; i < dataLS.Count; i++)
            {
                string valueStr = GetValueString(dataLS[i]);
                allDataStr.Append(valueStr.ToString() + ",");
                // A batch is sent when i is a nonzero multiple of InsertNumber. With InsertNumber
                // 2 and 5 rows, the first statement sends rows 0-2 at i=2 and the second sends
                // rows 3-4 at i=4, so the first batch holds one row more than the rest.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    string valueSqlStr = allDataStr.ToString();
                    valueSqlStr = valueSqlStr.Substring(0, valueSqlStr.Length - 1);
                    string sqlStr = "Insert into consnet_approx_coord " + colName + " Values " + valueSqlStr;
                    IVo<object> execResult = ExecuteSql(sqlStr);
                    if (!execResult.IsSuccess())
                    {
                        // A failed batch ends the method at once, and this code does not undo
                        // batches that were already sent.
                        return execResult;
                    }
                    allDataStr.Clear();
                }
            }
            // Every tuple is longer than 10 characters, so this works as a non-empty test for rows
            // left after the last flush.
            if (allDataStr.Length > 10)
            {
                string valueSqlStr = allDataStr.ToString();
                valueSqlStr = valueSqlStr.Substring(0, valueSqlStr.Length - 1);
                string sqlStr = "Insert into consnet_approx_coord " + colName + " Values " + valueSqlStr;
                var execResult = ExecuteSql(sqlStr);
                allDataStr.Clear();
                return execResult;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }

        private static string EscapeSqlValue(string value)
        {
            // Backslashes are doubled first, then single quotes, so O'Brien becomes O''Brien and
            // a\b becomes a\\b. Null comes back as null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
