/*
 * Bulk-inserts Consheightadjustinfo rows. GetValueString builds a value tuple of line code,
 * ConsID, point name, height, error and over-run flag. AddObjects joins the tuples into multi-row
 * INSERT statements, sending one batch each time the index reaches a nonzero multiple of
 * BaseDAOHelper.InsertNumber and one for the remainder. The order must line up with
 * ConsheightadjustinfoReflection.GetColumnsString.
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
    /// 测点高程平差结果信息
    /// </summary>
    public class ConsheightadjustinfoService : GenericService<Consheightadjustinfo,int>,IConsheightadjustinfoService
    {
        /// <summary>
        /// 获取单行数据插入时的value字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String GetValueString(Consheightadjustinfo data)
        {
            //('线路编码',23494,'C17-J315',4.3229,0.0073,0.007)
            StringBuilder insertValue = new StringBuilder();
            // Opens the quote for the line code, the first and textual value.
            insertValue.Append("('");
            insertValue.Append(SqlTextHelper.Escape(data.APHLineCode) + "',");
            insertValue.Append(data.APHConsID + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.APHName) + "',");
            // Height, error and over-run flag follow unquoted; numbers use the invariant culture.
            insertValue.Append(Convert.ToString(data.APHHeight, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.APHMh, CultureInfo.InvariantCulture) + ",");
            // The last value has no trailing comma, and ")" closes the tuple; AddObjects adds the
            // comma between tuples.
            insertValue.Append(data.APHMhOverRun);
            insertValue.Append(")");
            return insertValue.ToString();
        }
        /// <summary>
        /// 插入测点高程平差结果信息
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<Object> AddObjects(List<Consheightadjustinfo> dataLS)
        {
            //获取列字符串
            string columnString = ConsheightadjustinfoReflection.GetColumnsString();
            // No rows means an immediate success result and no database call.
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
                // With an InsertNumber of 4 and 10 rows, batches go out at i=4 (rows 0–4) and i=8
                // (rows 5–8), and row 9 goes in the remainder insert.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    //每InsertNumber个数据插入一次
                    string tempStr = insertValues.ToString();
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                    string sql = "Insert into consheightadjustinfo " + columnString + " Values " + tempStr;
                    IVo<object> resultVo = ExecuteSql(sql);
                    if (!resultVo.IsSuccess())
                    {
                        // Returning here leaves all later rows unsent.
                        return resultVo;
                    }
                    insertValues.Clear();
                }
            }
            //剩余数据一次插入
            if (insertValues.Length > 10)
            {
                // The minimum tuple is well over ten characters, so this runs only when unsent
                // rows remain, and its result is returned.
                string tempStr = insertValues.ToString();
                tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                string sql = "Insert into consheightadjustinfo " + columnString + " Values " + tempStr;
                IVo<object> resultVo = ExecuteSql(sql);
                insertValues.Clear();
                return resultVo;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
