/*
 * Writes Consdifheightobsinfo rows in bulk. GetValueString formats each entity as a SQL value
 * tuple. AddObjects concatenates those tuples and sends multi-row INSERT statements whenever the
 * index reaches a nonzero multiple of BaseDAOHelper.InsertNumber, plus a final statement for the
 * leftovers. The column list from ConsdifheightobsinfoReflection.GetColumnsString fixes the order
 * the tuple must follow.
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
    /// 高差测量观测值信息
    /// </summary>
    public class ConsdifheightobsinfoService : GenericService<Consdifheightobsinfo,int>,IConsdifheightobsinfoService
    {
        /// <summary>
        /// 获取单行数据插入时的value字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String GetValueString(Consdifheightobsinfo data)
        {
            //(D1817,540101,'C17-J315','C21-J315',-7529.5481,7.301,10),
            StringBuilder insertValue = new StringBuilder();
            // The tuple starts with a quote for the project number text.
            insertValue.Append("('");
            insertValue.Append(SqlTextHelper.Escape(data.DHOProjectNo) + "','");
            // DHOConsID is written inside quotes here, so the database receives it as a string
            // literal.
            insertValue.Append(data.DHOConsID + "','");
            insertValue.Append(SqlTextHelper.Escape(data.DHOFrom) + "','");
            insertValue.Append(SqlTextHelper.Escape(data.DHOTo) + "',");
            // Observation, distance and weight are numeric and are written unquoted with the
            // invariant culture.
            insertValue.Append(Convert.ToString(data.DHOObserve, CultureInfo.InvariantCulture) + ",");
            // Distance and weight follow the same invariant-culture rule, so a value like 7.301
            // keeps its dot regardless of thread culture.
            insertValue.Append(Convert.ToString(data.DHODistance, CultureInfo.InvariantCulture) + ",");
            insertValue.Append(Convert.ToString(data.DHOWeight, CultureInfo.InvariantCulture));
            insertValue.Append(")");
            return insertValue.ToString();
        }
        /// <summary>
        /// 插入高差测量观测值信息
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<Object> AddObjects(List<Consdifheightobsinfo> dataLS)
        {
            //获取列字符串
            string columnString = ConsdifheightobsinfoReflection.GetColumnsString();
            // A null or empty list returns success with no SQL executed.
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
                // Batches fire at i = InsertNumber, 2·InsertNumber and so on, never at 0. The
                // first batch therefore carries one extra row: indices 0 through InsertNumber.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    //每InsertNumber个数据插入一次
                    string tempStr = insertValues.ToString();
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                    string sql = "Insert into consdifheightobsinfo " + columnString + " Values " + tempStr;
                    IVo<object> resultVo = ExecuteSql(sql);
                    if (!resultVo.IsSuccess())
                    {
                        // The first failing batch is returned immediately and stops the loop.
                        return resultVo;
                    }
                    insertValues.Clear();
                }
            }
            //剩余数据一次插入
            if (insertValues.Length > 10)
            {
                // Any unsent tuple makes the buffer longer than ten characters, so this sends the
                // leftovers and returns their result.
                string tempStr = insertValues.ToString();
                tempStr = tempStr.Substring(0, tempStr.Length - 1);//去掉最后一个括号后的","
                string sql = "Insert into consdifheightobsinfo " + columnString + " Values " + tempStr;
                IVo<object> resultVo = ExecuteSql(sql);
                insertValues.Clear();
                return resultVo;
            }
            return CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
