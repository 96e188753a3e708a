/*
 * Deletes precision rows by project code or construction id through HQL, and inserts many rows
 * with multi-row INSERT statements. GetValueString renders one record as a parenthesised value
 * tuple. Its order must match the column list from DirsideprecinfoReflection.GetColumnsString.
 * AddDataObjects accumulates these tuples and flushes them through ExecuteSql in batches, stopping
 * at the first batch that fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.DAO;
using GalviRio.NDBHelper.SqlStatement.Columns;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.SqlStatement;
using System.Text;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// N3-D数据库D边（角度）相对精度表数据表Service类
    /// </summary>
    public class DirsideprecinfoService : Base.Service.GenericService<Dirsideprecinfo, int>, IDirsideprecinfoService
    {
        public IVo<object> DeleteByProjectCode(string projectCode)
        {
            string sql = "delete Dirsideprecinfo d where d.DSPProjectNo =  '" + SqlValue.Escape(projectCode) + "'";
            return this.ExecuteHql(sql);
        }
        /// <summary>
        /// The integer id is concatenated unquoted, so no escaping is applied.
        /// </summary>
        public IVo<object> DeleteByConsId(int cosnId)
        {
            string sql = "delete Dirsideprecinfo d where d.DSPConsId =  " + cosnId.ToString() ;
            return this.ExecuteHql(sql);
        }

        /// <summary>
        /// Strings are escaped and wrapped in single quotes, while numbers are left bare. A null
        /// string field becomes '' because concatenating null yields an empty string. Changing the
        /// append order breaks the match with the column list.
        /// </summary>
        private string GetValueString(Dirsideprecinfo data)
        {
            StringBuilder strRet = new StringBuilder();
            strRet.Append("('");

            strRet.Append(SqlValue.Escape(data.DSPLineCode) + "',");
            strRet.Append(data.DSPConsId.ToString() + ",'");
            strRet.Append(SqlValue.Escape(data.DSPStartPoint) + "','");
            strRet.Append(SqlValue.Escape(data.DSPEndPoint) + "',");
            // Numeric fields are written without quotes using the invariant culture's number format.
            strRet.Append(Convert.ToString(data.DSPA, CultureInfo.InvariantCulture) + ",");
            strRet.Append(Convert.ToString(data.DSPMA, CultureInfo.InvariantCulture) + ",");
            strRet.Append(Convert.ToString(data.DSPS, CultureInfo.InvariantCulture) + ",");
            strRet.Append(Convert.ToString(data.DSPMS, CultureInfo.InvariantCulture) + ",");
            strRet.Append(Convert.ToString(data.DSPSRatioMS, CultureInfo.InvariantCulture) + ",");
            strRet.Append(Convert.ToString(data.DSPE, CultureInfo.InvariantCulture) + ",");
            strRet.Append(Convert.ToString(data.DSPF, CultureInfo.InvariantCulture) + ",");
            strRet.Append(Convert.ToString(data.DSPT, CultureInfo.InvariantCulture) + ",'");

            strRet.Append(SqlValue.Escape(data.DSPRemark) + "',");
            strRet.Append(data.DSPMAOverRun.ToString() + ",");
            strRet.Append(data.DSPMSOverRun);
            strRet.Append(")");

            return strRet.ToString();
          
        }
        /// <summary>
        /// 批量插入，提高效率
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public IVo<object> AddDataObjects(List<Dirsideprecinfo> dataLS)
        {
            // The column list is built before the empty check, but it is only used when there are
            // rows.
            string strColsName = SqlStatement.ColumnsReflection.DirsideprecinfoReflection.GetColumnsString();//属性列名的字符串
            // A null or empty list returns SUCCESS without touching the database.
            if (dataLS == null || dataLS.Count == 0)
            {
                return this.CreateGenericVo(Code.SUCCESS, null);
            }

            strColsName = "(" + strColsName + ")";

            StringBuilder strValues = new StringBuilder();
            for (int i = 0; i < dataLS.Count; i++)
            {
                string strValue = GetValueString(dataLS[i]);//添加的值的字符串               
                strValues.Append(strValue + ",");

                // A flush happens when i is a positive multiple of InsertNumber. With InsertNumber
                // 100, the first statement carries rows 0 to 100 (101 rows) and the next carries
                // rows 101 to 200 (100 rows).
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    string strGuidRows = strValues.ToString();
                   // Removes the comma after the last tuple.
                   strGuidRows = strGuidRows.Substring(0, strGuidRows.Length - 1) ;
                    string sql = "Insert into dirsideprecinfo " + strColsName + " Values " + strGuidRows;
                    IVo<object> retInVo = this.ExecuteSql(sql);
                    // The method returns at once, and batches already executed are not undone
                    // here.
                    if (!retInVo.IsSuccess())
                    {
                        return retInVo;
                    }

                    strValues.Clear();
                }

            }

            // Any leftover tuple is longer than 10 characters, so this runs whenever rows remain
            // after the last flush.
            if (strValues.Length > 10)
            {
                string strGuidRows = strValues.ToString();
                strGuidRows = strGuidRows.Substring(0, strGuidRows.Length - 1);
                string sql = "Insert into dirsideprecinfo " + strColsName + " Values " + strGuidRows;

                IVo<object> ret= this.ExecuteSql(sql);
  
                strValues.Clear();
                // Only the result of this final batch is returned.
                return ret;
            }
            return this.CreateGenericVo(Code.SUCCESS, null);
        }
    }
}
