/*
 * Deletes and bulk-inserts Consnetdisadjinfo rows. DeleteByProjectCode issues an HQL delete scoped
 * to one project number. AddDataObjects turns each entity into a SQL value tuple through
 * GetValueString and sends multi-row INSERT statements each time the index reaches a nonzero
 * multiple of BaseDAOHelper.InsertNumber, then one more for the leftovers. The column list from
 * ConsnetdisadjinfoReflection.GetColumnsString sets the order the tuple follows.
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
    /// 水平网平差结果信息
    /// </summary>
    public class ConsnetdisadjinfoService : GenericService<Consnetdisadjinfo, int>, IConsnetdisadjinfoService
    {
        /// <summary>
        /// 删除项目下的数据
        /// </summary>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public IVo<Object> DeleteByProjectCode(String projectCode)
        {
            // The bulk delete is HQL on the entity name. The escaped project number sits between
            // quotes, and a null becomes ''.
            string delSql = "delete Consnetdisadjinfo a where a.CSAProjectNo =  '" + SqlTextHelper.Escape(projectCode) + "'";
            return ExecuteHql(delSql);
        }
        /// <summary>
        /// 获取单行数据插入时的value字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String GetValueString(Consnetdisadjinfo data)
        {
            //linecode,consid,stPoint,EndPoint,ObsVal,m,v,adjustVal,ri,remark
            //('线路编码',-273,'J3-274','ZGB69',32.3732,0.0388,0.0008,32.3740,0.045,'第二次测量')
            StringBuilder insertValue = new StringBuilder();
            // The tuple opens with a quote because the line code comes first.
            insertValue.Append("('");
            insertValue.Append(SqlTextHelper.Escape(data.CSALineCode) + "',");
            insertValue.Append(data.CSAConsID + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.CSAStartPoint) + "','");
            insertValue.Append(SqlTextHelper.Escape(data.CSAEndPoint) + "',");
            // Observed value, error, correction, adjusted value and ri are unquoted, formatted
            // with the invariant culture.
            insertValue.Append(Convert.ToString(data.CSAObsVal, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CSAM, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CSAV, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CSAAdjustVal, CultureInfo.InvariantCulture) + ",");
            // After ri the ",'" opens the remark quote, so the remark must be the next value
            // appended.
            insertValue.Append(Convert.ToString(data.CSARi, CultureInfo.InvariantCulture) + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.CSARemark) + "',");
            // The over-run values come last, unquoted and formatted with the invariant culture.
            insertValue.Append(Convert.ToString(data.CSAMOverRun, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.CSAVOverRun, CultureInfo.InvariantCulture));
            insertValue.Append(")");
            return insertValue.ToString();
        }
        /// <summary>
        /// 插增水平网平差结果数据
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<Object> AddDataObjects(List<Consnetdisadjinfo> dataLS)
        {
            //获取列字符串
            string columnString = ConsnetdisadjinfoReflection.GetColumnsString();
            // Nothing to insert returns success without touching the database.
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
                // Index 0 never triggers a send, so the first statement carries InsertNumber + 1
                // rows. With an InsertNumber of 2 and 4 rows, sends happen at i=2 (rows 0–2), and
                // row 3 goes in the remainder.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    //每InsertNumber个数据插入一次
                    string tempStr = insertValues.ToString();
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                    string sql = "Insert into consnetdisadjinfo " + columnString + " Values " + tempStr;
                    IVo<object> resultVo = ExecuteSql(sql);
                    if (!resultVo.IsSuccess())
                    {
                        // Stops at the first failed statement; no later rows are sent.
                        return resultVo;
                    }
                    insertValues.Clear();
                }
            }
            //剩余数据一次插入
            if (insertValues.Length > 10)
            {
                // Any unsent tuple makes the buffer exceed ten characters, so the leftovers go out
                // here and their result is returned.
                string tempStr = insertValues.ToString();
                tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                string sql = "Insert into consnetdisadjinfo " + columnString + " Values " + tempStr;
                IVo<object> resultVo = ExecuteSql(sql);
                insertValues.Clear();
                return resultVo;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
