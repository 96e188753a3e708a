/*
 * Writes Consdifheightadjustinfo rows in bulk. GetValueString renders one entity as a
 * parenthesised SQL value tuple with escaped, quoted text and invariant-culture numbers.
 * AddObjects joins the tuples into multi-row INSERT statements sent in batches whenever the index
 * hits a nonzero multiple of BaseDAOHelper.InsertNumber, then sends the remainder. The tuple order
 * must match ConsdifheightadjustinfoReflection.GetColumnsString.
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
    /// 高差平差结果信息
    /// </summary>
    public class ConsdifheightadjustinfoService : GenericService<Consdifheightadjustinfo,int>,IConsdifheightadjustinfoService
    {
        /// <summary>
        /// 获取单行数据插入时的value字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String GetValueString(Consdifheightadjustinfo data)
        {
            //(23494,'C17-J315','C21-J315',-7529.5481,0.0086,3.3291,-7533.0781,'Demo20170623',0.009,3.187),
            StringBuilder insertValue = new StringBuilder();
            // No opening quote here: the first value, ADHConsID, is appended bare as a number.
            insertValue.Append("(");
            // The trailing ",'" opens the quote for the from-point name, and the next Append
            // closes it.
            insertValue.Append(data.ADHConsID + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.ADHFROM) + "','");
            insertValue.Append(SqlTextHelper.Escape(data.ADHTo) + "',");
            // Observed value, error, correction and result are written with the invariant culture
            // and no quotes.
            insertValue.Append(Convert.ToString(data.ADHVALUE, CultureInfo.InvariantCulture) + ",");
            // A dot separator is forced so that a value such as -7529.5481 is not printed as
            // -7529,5481, which would add a spurious tuple entry.
            insertValue.Append(Convert.ToString(data.ADHMdh, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ADHV, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.ADHRESULT, CultureInfo.InvariantCulture) + ",'");
            insertValue.Append(SqlTextHelper.Escape(data.ADHProjectNo) + "',");
            insertValue.Append(data.ADHMdhOverRun + ",");
            insertValue.Append(data.ADHVOverRun);
            insertValue.Append(")");
            return insertValue.ToString();
        }
        /// <summary>
        /// 插入高差平差结果信息
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<Object> AddObjects(List<Consdifheightadjustinfo> dataLS)
        {
            //获取列字符串
            string columnString = ConsdifheightadjustinfoReflection.GetColumnsString();
            // A null or empty list returns success and runs no SQL.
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
                // Index 0 never triggers a batch, so the first batch holds InsertNumber + 1 rows
                // and later ones InsertNumber. For example, with an InsertNumber of 2 and 5 rows,
                // batches go out at i=2 and i=4, leaving nothing for the remainder.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    //每InsertNumber个数据插入一次
                    string tempStr = insertValues.ToString();
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                    string sql = "Insert into consdifheightadjustinfo " + columnString + " Values " + tempStr;
                    IVo<object> resultVo = ExecuteSql(sql);
                    if (!resultVo.IsSuccess())
                    {
                        // A failed batch ends the method with that result, and no further rows are
                        // sent.
                        return resultVo;
                    }
                    insertValues.Clear();
                }
            }
            //剩余数据一次插入
            if (insertValues.Length > 10)
            {
                // Each tuple here exceeds ten characters, so this branch runs exactly when rows
                // remain unsent; its insert result is returned.
                string tempStr = insertValues.ToString();
                tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                string sql = "Insert into consdifheightadjustinfo " + columnString + " Values " + tempStr;
                IVo<object> resultVo = ExecuteSql(sql);
                insertValues.Clear();
                return resultVo;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
