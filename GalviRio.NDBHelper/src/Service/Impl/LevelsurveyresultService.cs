/*
 * Stores level survey results by job code. Creates builds multi-row INSERT statements from the
 * GetValueString tuples and the GetColumnsString column list. It sends them through ExecuteSql in
 * batches sized by BaseDAOHelper.InsertNumber. DeleteByJobCode removes a job's rows with one HQL
 * delete. The insert writes ten columns and leaves out LSR_Id, LSR_Csec and LSR_Remark.
 */
using NHibernate;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.SqlStatement;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class LevelsurveyresultService : GenericService<Levelsurveyresult, int>, ILevelsurveyresultService
    {
        #region 列定义

        private const String TableName = "levelsurveyresult";
        private const String IdColumnId = "LSR_Id";
        private const String JobCodeColumn = "LSR_JobCode";
        private const String CSECColumn = "LSR_Csec";
        private const String SurveyPointColumn = "LSR_SurveyPoint";
        private const String SurveyTypeColumn = "LSR_SurveyType";
        private const String SurveyValueColumn = "LSR_SurveyValue";
        private const String PointErrorColumn = "LSR_PointError";
        private const String SurveyTimeColumn = "LSR_SurveyTime";
        private const String UploadTimeColumn = "LSR_UploadTime";
        private const String DeltaValueColumn = "LSR_DeltaValue";
        private const String SurveyStatusColumn = "LSR_SurveyStatus";
        private const String DataSourceColumn = "LSR_DataSource";
        private const String RemarkColumn = "LSR_Remark";
        #endregion



        public IVo<Object> DeleteByJobCode(String jobCode)
        {
            // HQL matches on the mapped property LSRJobCode, and a null code becomes ''.
            string hql = "delete Levelsurveyresult l where l.LSRJobCode =  '" + EscapeSqlValue(jobCode) + "'";
            return ExecuteHql(hql);
        }

        public IVo<Object> Creates(List<Levelsurveyresult> items)
        {
            String column = this.GetColumnsString();
            // A null or empty list sends no statement and reports success.
            if (items == null || items.Count == 0)
            {
                return this.CreateGenericVo(Code.SUCCESS, null);
            }
            column = "(" + column + ")";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < items.Count; i++)
            {
                String valueString = this.GetValueString(items[i]);
                sb.Append(valueString + ",");

                // The first flush happens at i = InsertNumber and so sends InsertNumber + 1
                // tuples; each later flush sends InsertNumber. With InsertNumber of 2, rows 0–2 go
                // out at i = 2 and rows 3–4 at i = 4.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    String valueStr = sb.ToString();
                    // Removes the trailing comma after the last tuple.
                    valueStr = valueStr.Substring(0, valueStr.Length - 1);
                    String sql = "Insert into " + LevelsurveyresultService.TableName + " " + column + " Values " + valueStr;
                    IVo<Object> rnt = this.ExecuteSql(sql);
                    if (!rnt.IsSuccess())
                    {
                        return rnt;
                    }
                    sb.Clear();
                }
            }
            // Any tuple is longer than ten characters, so this is true exactly when rows remain
            // after the last flush. They go out as one final INSERT, and its result is returned.
            if (sb.Length > 10)
            {
                String valueStr = sb.ToString();
                valueStr = valueStr.Substring(0, valueStr.Length - 1);
                String sql = "Insert into " + LevelsurveyresultService.TableName + " " + column + " Values " + valueStr;
                IVo<Object> rnt = this.ExecuteSql(sql);
                sb.Clear();
                return rnt;
            }
            return this.CreateGenericVo(Code.SUCCESS, null);
        }

        /// <summary>
        /// Builds one value tuple in the order of GetColumnsString. Text is escaped and quoted, and
        /// numbers use the invariant culture so the decimal separator is always '.'.
        /// </summary>
        private String GetValueString(Levelsurveyresult item)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("('");
            strBuilder.Append(EscapeSqlValue(item.LSRJobCode) + "','");
            strBuilder.Append(EscapeSqlValue(item.LSRSurveyPoint) + "','");
            strBuilder.Append(EscapeSqlValue(item.LSRSurveyType) + "',");
            strBuilder.Append(Convert.ToString(item.LSRSurveyValue, CultureInfo.InvariantCulture) + ",");
            strBuilder.Append(Convert.ToString(item.LSRPointError, CultureInfo.InvariantCulture) + ",'");
            // Times are written as quoted yyyy-MM-dd HH:mm:ss text in the invariant culture, so
            // fractions of a second are dropped.
            strBuilder.Append(item.LSRSurveyTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "','");
            strBuilder.Append(item.LSRUploadTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "',");
            strBuilder.Append(Convert.ToString(item.LSRDeltaValue, CultureInfo.InvariantCulture) + ",");
            strBuilder.Append("'" + EscapeSqlValue(item.LSRSurveyStatus) + "','");
            strBuilder.Append(EscapeSqlValue(item.LSRDataSource) + "')");
            return strBuilder.ToString();
        }

        /// <summary>
        /// Must list columns in the same order that GetValueString writes values. A mismatch would
        /// put values into the wrong columns.
        /// </summary>
        private String GetColumnsString()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LevelsurveyresultService.JobCodeColumn + ",");
            strBuilder.Append(LevelsurveyresultService.SurveyPointColumn + ",");
            strBuilder.Append(LevelsurveyresultService.SurveyTypeColumn + ",");
            strBuilder.Append(LevelsurveyresultService.SurveyValueColumn + ",");
            strBuilder.Append(LevelsurveyresultService.PointErrorColumn + ",");
            strBuilder.Append(LevelsurveyresultService.SurveyTimeColumn + ",");
            strBuilder.Append(LevelsurveyresultService.UploadTimeColumn + ",");
            strBuilder.Append(LevelsurveyresultService.DeltaValueColumn + ",");
            strBuilder.Append(LevelsurveyresultService.SurveyStatusColumn + ",");
            strBuilder.Append(LevelsurveyresultService.DataSourceColumn);
            return strBuilder.ToString();
        }

        private static String EscapeSqlValue(String value)
        {
            // Doubles backslashes and single quotes for a quoted literal. Null stays null and
            // concatenates as empty.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
