/*
 * Deletes and bulk-inserts Adjcoordprecinfo rows. DeleteByLineCode removes the rows of one line
 * code with an HQL delete. AddDataObjects turns each entity into a SQL value tuple through
 * GetValueString and joins the tuples into multi-row INSERT statements. It sends a batch each time
 * the loop index reaches a nonzero multiple of BaseDAOHelper.InsertNumber, then sends whatever is
 * left. Text values pass through SqlTextHelper.Escape before being quoted, and the tuple order has
 * to match the column list from AdjcoordprecinfoReflection.GetColumnsString.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Dao;
using GalviRio.NDBHelper.SqlStatement;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 精密导线技术要求
    /// </summary>
    public class AdjcoordprecinfoService : GenericService<Adjcoordprecinfo,int>,IAdjcoordprecinfoService
    {
        /// <summary>
        /// 删除项目下的数据
        /// </summary>
        /// <param name="lineCode"></param>
        /// <returns></returns>
        public IVo<Object> DeleteByLineCode(string lineCode)
        {
            // This is HQL, so it names the mapped entity and property rather than the table. A
            // null code gives the literal '' because Escape returns null and concatenation turns
            // null into nothing.
            string delSql = "delete Adjcoordprecinfo a where a.ACPLineCode =  '" + SqlTextHelper.Escape(lineCode) + "'";
            return ExecuteHql(delSql);
        }
        /// <summary>
        /// 获取单行数据插入时的value字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String GetValueString(Adjcoordprecinfo data)
        {
            //('Insert','Demo1',430868.9298,3465760.0058,430868.9298,3465760.0058,15.8113,0.2106,0.00,0.070711,'备注',2853,2566,0),
            StringBuilder insertValue = new StringBuilder();
            // The tuple opens with a quote because the first value is text. Each following Append
            // closes one quoted field and opens the next, so quote characters must stay paired
            // with their fields.
            insertValue.Append("('");
            insertValue.Append(SqlTextHelper.Escape(data.ACPLineCode) + "','");
            insertValue.Append(SqlTextHelper.Escape(data.ACPPointName) + "',");
            // Numbers are appended with the invariant culture and no quotes, so the value text
            // must parse as a SQL number.
            insertValue.Append(Convert.ToString(data.ACPX, CultureInfo.InvariantCulture) + ",");
            // The invariant culture keeps the dot separator: 3465760.0058 stays one value, where a
            // comma-decimal culture would print 3465760,0058 and split it into two tuple entries.
            insertValue.Append(Convert.ToString(data.ACPY, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ACPMX, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ACPMY, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ACPMP, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ACPE, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ACPF, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ACPT, CultureInfo.InvariantCulture) + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.ACPRemark) + "',");
            insertValue.Append(data.ACPConsId + ",");
            insertValue.Append(data.ACPSpliteId + ",");
            insertValue.Append(data.ACPMPOverRun);
            insertValue.Append(")");
            return insertValue.ToString();
        }
        /// <summary>
        /// 插增精密导线技术要求数据
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<Object> AddDataObjects(List<Adjcoordprecinfo> dataLS)
        {
            //获取列字符串
            string columnString = AdjcoordprecinfoReflection.GetColumnsString();
            // A null or empty list returns success without any database call.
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
                // With an InsertNumber of 3 and 8 rows, batches go out at i=3 (rows 0–3, four
                // rows) and at i=6 (rows 4–6). Row 7 waits for the remainder insert, so the first
                // batch holds one row more than later ones.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    //每InsertNumber个数据插入一次
                    string tempStr = insertValues.ToString();
                    tempStr = tempStr.Substring(0,tempStr.Length-1);//去掉最后一个括号后的","
                    string sql = "Insert into adjcoordprecinfo " + columnString + " Values " + tempStr;
                    IVo<object> resultVo = ExecuteSql(sql);
                    if (!resultVo.IsSuccess())
                    {
                        // Stops at the first failed batch, so later rows are never sent.
                        return resultVo;
                    }
                    insertValues.Clear();
                }
            }
            //剩余数据一次插入
            if (insertValues.Length > 10)
            {
                // Every tuple built here is longer than ten characters, so the length test only
                // tells an empty buffer from one holding unsent rows; this last insert's result
                // becomes the method's result.
                string tempStr = insertValues.ToString();
                tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                string sql = "Insert into adjcoordprecinfo " + columnString + " Values " + tempStr;
                IVo<object> resultVo = ExecuteSql(sql);
                insertValues.Clear();
                return resultVo;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
