/*
 * Deletes and bulk-inserts Consnetdiradjinfo rows. DeleteByProjectCode runs an HQL delete on the
 * project number. AddDataObjects builds one SQL value tuple per entity through GetValueString and
 * sends them as multi-row INSERT statements in batches keyed to BaseDAOHelper.InsertNumber,
 * followed by a remainder batch. The tuple order has to follow
 * ConsnetdiradjinfoReflection.GetColumnsString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Dao;
using NHibernate;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.SqlStatement;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 平差方向观测值
    /// </summary>
    public class ConsnetdiradjinfoService : GenericService<Consnetdiradjinfo, int>, IConsnetdiradjinfoService
    {
        /// <summary>
        /// 删除项目下的数据
        /// </summary>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public IVo<Object> DeleteByProjectCode(String projectCode)
        {
            // The HQL names the entity and its property; the escaped code is wrapped in quotes,
            // and a null code yields ''.
            string delSql = "delete Consnetdiradjinfo c where c.CRAProjectNo =  '" + SqlTextHelper.Escape(projectCode) + "'";
            return ExecuteHql(delSql);
        }
        /// <summary>
        /// 获取单行数据插入时的value字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String GetValueString(Consnetdiradjinfo data)
        {
            StringBuilder insertValue = new StringBuilder();
            insertValue.Append("(");
            // CRAConsID comes first and bare, so the tuple starts with "(" rather than "('".
            insertValue.Append(data.CRAConsID + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.CRALineCode) + "','");
            insertValue.Append(SqlTextHelper.Escape(data.CRAStartPoint) + "','");
            insertValue.Append(SqlTextHelper.Escape(data.CRAEndPoint) + "',");
            // These values are numeric and are written unquoted with invariant culture, up to
            // CRARi, which opens the remark quote.
            insertValue.Append(Convert.ToString(data.CRAObsVal, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CRAM, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CRAV, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CRAAdjustVal, CultureInfo.InvariantCulture) + ",");
            // The trailing ",'" opens the remark's quote, closed by the next Append.
            insertValue.Append(Convert.ToString(data.CRARi, CultureInfo.InvariantCulture) + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.CRARemark) + "',");
            // The two over-run values close the tuple unquoted, formatted with the invariant
            // culture like the measurements.
            insertValue.Append(Convert.ToString(data.CRAMOverRun, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CRAVOverRun, CultureInfo.InvariantCulture));
            insertValue.Append(")");
            return insertValue.ToString();
        }
        /// <summary>
        /// 插增平差方向观测值数据
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<Object> AddDataObjects(List<Consnetdiradjinfo> dataLS)
        {
            //获取列字符串
            string columnString = ConsnetdiradjinfoReflection.GetColumnsString();
            // A null or empty list returns success without running SQL.
            if (dataLS == null || dataLS.Count == 0)
            {
                return CreateGenericVo(Code.SUCCESS, null);
            }
            columnString = "(" + columnString + ")";
            //拼写Insert into 语句
            StringBuilder insertValues = new StringBuilder();
            for (int i = 0; i < dataLS.Count; i++)
            {
                string tempValue = GetValueString(dataLS[i]);
                insertValues.Append(tempValue + ",");
                // The test skips i=0, so the first batch holds InsertNumber + 1 tuples. With an
                // InsertNumber of 3 and 7 rows, batches go out at i=3 and i=6, and nothing is left
                // over.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    //每InsertNumber个数据插入一次
                    string tempStr = insertValues.ToString();
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                    string sql = "Insert into consnetdiradjinfo " + columnString + " Values " + tempStr;
                    IVo<object> resultVo = ExecuteSql(sql);
                    if (!resultVo.IsSuccess())
                    {
                        // A failed batch is returned at once; later rows are not sent.
                        return resultVo;
                    }
                    insertValues.Clear();
                }
            }
            //剩余数据一次插入
            if (insertValues.Length > 10)
            {
                // A non-empty buffer always exceeds ten characters here, so leftovers are sent and
                // their result is returned.
                string tempStr = insertValues.ToString();
                tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                string sql = "Insert into consnetdiradjinfo " + columnString + " Values " + tempStr;
                IVo<object> resultVo = ExecuteSql(sql);
                insertValues.Clear();
                return resultVo;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
