/*
 * Deletes and bulk-inserts Cpiiidirsideprecinfo rows. Two HQL deletes remove rows by project
 * number or by ConsId. AddDataObjects renders each entity through GetValueString as a SQL value
 * tuple and sends the tuples as multi-row INSERT statements, batched whenever the index reaches a
 * nonzero multiple of BaseDAOHelper.InsertNumber, with a last statement for any remainder. Text is
 * escaped with SqlTextHelper.Escape, and the tuple order must match
 * CpiiidirsideprecinfoReflection.GetColumnsString.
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
using GalviRio.NDBHelper.Base.Utils;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 方向观测精度数据增删改查操作
    /// </summary>
    public class CpiiidirsideprecinfoService : GenericService<Cpiiidirsideprecinfo, int>, ICpiiidirsideprecinfoService
    {
        /// <summary>
        /// 删除项目下的数据
        /// </summary>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public IVo<Object> DeleteByProjectCode(String projectCode)
        {
            // The HQL targets the entity property. The escaped project number is quoted, and a
            // null becomes ''.
            string delSql = "delete Cpiiidirsideprecinfo d where d.DSPProjectNo =  '" + SqlTextHelper.Escape(projectCode) + "'";
            return ExecuteHql(delSql);
        }
        /// <summary>
        /// 根据ConsId删除数据
        /// </summary>
        /// <param name="cosnId"></param>
        /// <returns></returns>
        public IVo<Object> DeleteByConsId(int cosnId)
        {
            // The Id is an int, so it is appended bare with no quotes or escaping; for example,
            // -266 gives "d.DSPConsId =  -266".
            string delSql = "delete Cpiiidirsideprecinfo d where d.DSPConsId =  " + cosnId;
            return ExecuteHql(delSql);
        }
        /// <summary>
        /// 获取单行数据插入时的value字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String GetValueString(Cpiiidirsideprecinfo data)
        {
            //(Demo,-266,'Demo2','Demo3',16.08,280.91,0.034601,0.409099,0.7170,0.1155,0.034601,0,'备注',280.91,280.91)
            StringBuilder insertValue = new StringBuilder();
            // The tuple opens with a quote for the project number, its first value.
            insertValue.Append("('");
            insertValue.Append(SqlTextHelper.Escape(data.DSPProjectNo) + "',");
            insertValue.Append(data.DSPConsId + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.DSPStartPoint) + "','");
            insertValue.Append(SqlTextHelper.Escape(data.DSPEndPoint) + "',");
            // The angle, distance, accuracy and ratio values through DSPT are unquoted numerics
            // written with the invariant culture.
            insertValue.Append(Convert.ToString(data.DSPA, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DSPMA, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DSPS, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DSPMS, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DSPSRatioMS, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DSPE, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DSPF, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DSPT, CultureInfo.InvariantCulture) + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.DSPRemark) + "',");
            // Both over-run values are appended by plain concatenation, unquoted and without a
            // format provider.
            insertValue.Append(data.DSPMAOverRun + ",");
            insertValue.Append(data.DSPMSOverRun);
            insertValue.Append(")");
            return insertValue.ToString();
        }
        /// <summary>
        /// 插增方向观测精度数据
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<Object> AddDataObjects(List<Cpiiidirsideprecinfo> dataLS)
        {
            //获取列字符串
            string columnString = CpiiidirsideprecinfoReflection.GetColumnsString();
            // A null or empty list returns success without any SQL.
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
                // With an InsertNumber of 3 and 5 rows, one batch goes out at i=3 (rows 0–3), and
                // row 4 is sent by the remainder insert. Later batches hold exactly InsertNumber
                // rows.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    //每InsertNumber个数据插入一次
                    string tempStr = insertValues.ToString();
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                    string sql = "Insert into cpiiidirsideprecinfo " + columnString + " Values " + tempStr;
                    IVo<object> resultVo = ExecuteSql(sql);
                    if (!resultVo.IsSuccess())
                    {
                        // The first failed batch is returned, and no later rows are sent.
                        return resultVo;
                    }
                    insertValues.Clear();
                }
            }
            //剩余数据一次插入
            if (insertValues.Length > 10)
            {
                // Every tuple exceeds ten characters, so this sends only when rows remain, and its
                // result becomes the method's result.
                string tempStr = insertValues.ToString();
                tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                string sql = "Insert into cpiiidirsideprecinfo " + columnString + " Values " + tempStr;
                IVo<object> resultVo = ExecuteSql(sql);
                insertValues.Clear();
                return resultVo;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
