/*
 * Writes ConsnetApproxHeight rows into the nearheightdjresultinfo table. It also deletes rows by
 * project number through HQL on the Nearheightdjresultinfo entity. AddObjects renders each entity
 * as a value tuple with GetValueString and sends the tuples in batches as multi-row INSERTs
 * through ExecuteSql. The column list from NearheightdjresultinfoReflection must follow the
 * tuple's value order of line code, cons ID, name and height.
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
	public class NearheightdjresultinfoService : GenericService<ConsnetApproxHeight, int >,INearheightdjresultinfoService {
        public IVo<object> DeleteByProjectCode(string projectCode)
        {
            // Every row whose NearHProjectNo equals the escaped code is removed.
            string hql = "delete Nearheightdjresultinfo a where a.NearHProjectNo =  '" + EscapeSqlValue(projectCode) + "'";
            return ExecuteHql(hql);
        }

        private string GetValueString(ConsnetApproxHeight data)
        {
            StringBuilder dataStr = new StringBuilder();
            dataStr.Append("('");
            // A tuple reads like ('L1',3,'P''1',12.5). Text is quoted and escaped, and the height
            // uses '.' as the decimal mark through the invariant culture.
            dataStr.Append(EscapeSqlValue(data.NearHLineCode) + "',");
            dataStr.Append(data.NearHConsID.ToString() + ",'");
            dataStr.Append(EscapeSqlValue(data.NearHName) + "',");
            dataStr.Append(Convert.ToString(data.NearHH, CultureInfo.InvariantCulture));
            dataStr.Append(")");
            return dataStr.ToString();
        }
        public IVo<object> AddObjects(List<ConsnetApproxHeight> dataLS)
        {
            string colName = SqlStatement.ColumnsReflection.NearheightdjresultinfoReflection.GetColumnsString();
            if (dataLS == null || dataLS.Count == 0)
            {
                return CreateGenericVo(Code.SUCCESS, null);
            }
            colName = "(" + colName + ")";
            StringBuilder allDataStr = new StringBuilder();
            for (int i = 0; i < dataLS.Count; i++)
            {
                string valueStr = GetValueString(dataLS[i]);
                allDataStr.Append(valueStr.ToString() + ",");
                // A batch is sent at each nonzero multiple of InsertNumber. With InsertNumber 3
                // and 7 rows, rows 0-3 go at i=3 and rows 4-6 go at i=6, leaving nothing for the
                // final flush.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    string valueSqlStr = allDataStr.ToString();
                    valueSqlStr = valueSqlStr.Substring(0, valueSqlStr.Length - 1);
                    string sqlStr = "Insert into nearheightdjresultinfo " + colName + " Values " + valueSqlStr;
                    IVo<object> execResult = ExecuteSql(sqlStr);
                    if (!execResult.IsSuccess())
                    {
                        // A failed batch returns at once. Earlier batches are not undone here.
                        return execResult;
                    }
                    allDataStr.Clear();
                }
            }
            // Every tuple is longer than 10 characters, so this acts as a non-empty test for
            // leftover rows.
            if (allDataStr.Length > 10)
            {
                string valueSqlStr = allDataStr.ToString();
                valueSqlStr = valueSqlStr.Substring(0, valueSqlStr.Length - 1);
                string sqlStr = "Insert into nearheightdjresultinfo " + colName + " Values " + valueSqlStr;
                var execResult = ExecuteSql(sqlStr);
                allDataStr.Clear();
                return execResult;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

    }
}
