/*
 * Reads, freezes, inserts and deletes trigonometric-levelling height-difference rows in the
 * triangle_elevation_difference table. Each method builds a MySQL statement as text and runs it
 * through the inherited FindAllBySql or ExecuteSql. String values go through EscapeSql and are
 * single-quoted, and numbers are formatted with the invariant culture. Freezing sets status to
 * 100, and both find methods keep only rows with status below 100. AddObjects writes rows in
 * multi-row INSERT batches sized by BaseDAOHelper.InsertNumber, and DeleteByObjects removes
 * segments in both directions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using NHibernate;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Model.Entity;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.SqlStatement;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 三角高程测量数据服务
    /// </summary>
    public  class TriangleelevationdifferenceService : GenericService<Triangleelevationdifference, Int32>, ITriangleElevationDifferenceService
    {
        /// <summary>
        /// 按照线路编码和里程数查询数据
        /// </summary>
        /// <param name="startDk">起始里程</param>
        /// <param name="endDk">终止里程</param>
        /// <param name="lineCode">线路编码</param>
        /// <param name="travelType">往返测标识标识:0往测,1返测</param>
        /// <returns>成功返回成功</returns>
        public IVo<object> FindByChainageAndLineCode(double startDk, double endDk, string lineCode,int travelType)
        {
            string append = "";
            // A travelType of 0 adds no filter. Any other value, for example 1, appends And
            // t.travelType in (0,1), which keeps both type 0 rows and rows of that type.
            if (travelType != 0)
            {
                append = "  And t.travelType in (0," + travelType + ")";
            }
            // status 100 marks frozen rows, so the status<100 condition excludes them. The
            // chainage numbers are concatenated into the SQL text with the invariant culture's
            // number format.
            var sql = "Select * from triangle_elevation_difference t where t.lineCode ='"+EscapeSql(lineCode)+"' and t.chainage  >= "+startDk.ToString(CultureInfo.InvariantCulture)+" and t.chainage <= "+endDk.ToString(CultureInfo.InvariantCulture)+" and t.status<100  "+append+"";
            // On failure only the message is replaced; the code and data from FindAllBySql are
            // kept.
            var iVo = this.FindAllBySql(sql);
            if (!iVo.IsSuccess())
            {
                iVo.Msg = "未查询到当前作业的测站数据！";
            }
            return iVo;
        }
        /// <summary>
        /// 按照线路编码起始测站和终止测站编码查询数据
        /// </summary>
        /// <param name="startPoint">起始测站</param>
        /// <param name="endPoint">终止测站</param>
        /// <param name="lineCode">线路编码</param>
        /// <param name="travelType">往返测标识标识:0往测,1返测</param>
        /// <returns>成功返回成功</returns>
        public IVo<object> FindByStartAndEndPoint(string startPoint, string endPoint, string lineCode,int travelType)
        {
            string append = "";
            if (travelType != 0)
            {
                append = "  And t.travelType in (0," + travelType + ")";
            }
            // All three text values must match exactly, and point order matters, so a segment
            // stored as A to B is not found by asking for B to A.
            var sql = "Select * from triangle_elevation_difference t where t.lineCode ='" + EscapeSql(lineCode) + "' and t.startPoint ='" + EscapeSql(startPoint) + "' and t.endPoint ='"+EscapeSql(endPoint)+"'  and t.status<100  "+append+"";
            var iVo = this.FindAllBySql(sql);
            if (!iVo.IsSuccess())
            {
                iVo.Msg = "未查询到当前作业的测站数据！";
            }
            return iVo;
        }
        /// <summary>
        /// 按照线路编码起始测站和终止测站编码冻结数据
        /// </summary>
        /// <param name="startPoint">起始测站</param>
        /// <param name="endPoint">终止测站</param>
        /// <param name="lineCode">线路编码</param>
        /// <returns>成功返回成功</returns>
        public IVo<object> FrozenByStartAndEndPoint(string startPoint, string endPoint, string lineCode)
        {
            // Every matching row gets status 100 whatever its travel type, which hides it from
            // both find methods.
            string sql = "Update  triangle_elevation_difference  set status =100   where lineCode ='" + EscapeSql(lineCode) + "' and startPoint ='" + EscapeSql(startPoint) + "' and endPoint ='" + EscapeSql(endPoint) + "'";

            return this.ExecuteSql(sql);
        }
        /// <summary>
        /// 按照数据表识集合冻结数据
        /// </summary>
        /// <param name="ids">数据表识集合</param>
        /// <returns>成功返回成功</returns>
        public IVo<object> FrozenByIds(List<int> ids)
        {
            // A null or empty id list returns NOT_FOUND without running any SQL.
            if (ids == null || ids.Count == 0)
            {
                var iVoNull = this.CreateGenericVo(Code.SUCCESS, null);
                iVoNull.Code = Code.NOT_FOUND;
                iVoNull.Msg = "给定的查询条件为空！！";
                return iVoNull;
            }
            // Ids are integers, so they are joined unquoted; [3, 7, 9] gives where id in(3,7,9).
            string idStr = string.Join(",",ids);
            string sql = "Update  triangle_elevation_difference  set status =100   where id in("+idStr+")";
            return this.ExecuteSql(sql);
        }
        /// <summary>
        /// 获取给定数据对象的值字符串。
        /// </summary>
        /// <param name="data">给定数据源</param>
        /// <returns></returns>
        private string GetValueString(Triangleelevationdifference data)
        {
            // The value order must match the column list from
            // TriangleelevationdifferenceReflection: line code, chainage, start, end, distance,
            // difference, travel type, station number, status. Strings are quoted and escaped;
            // numbers are written with the invariant culture.
            StringBuilder sb = new StringBuilder();
            sb.Append("('");
            // A null text value becomes an empty quoted string, because EscapeSql returns null and
            // concatenation renders it as empty.
            sb.Append(EscapeSql(data.LineCode) + "',");
            sb.Append(Convert.ToString(data.Chainage, CultureInfo.InvariantCulture) + ",'");
            sb.Append(EscapeSql(data.StartPoint) + "','");
            sb.Append(EscapeSql(data.EndPoint) + "',");
            sb.Append(Convert.ToString(data.LevelDist, CultureInfo.InvariantCulture) + ",");
            sb.Append(Convert.ToString(data.LevelDiff, CultureInfo.InvariantCulture) + ",");
            sb.Append(data.TravelType + ",");
            sb.Append(data.StaNum + ",");
            sb.Append(data.Status);
            sb.Append(")");
            return sb.ToString();
        }
        /// <summary>
        /// 批量保存给定的数据对象集合
        /// </summary>
        /// <param name="dataLS">给定的数据对象集合</param>
        /// <returns></returns>
        public IVo<object> AddObjects(List<Triangleelevationdifference> dataLS)
        {
            string columnNames = TriangleelevationdifferenceReflection.GetColumnsString();
            // A null or empty list returns SUCCESS without running any SQL.
            if (dataLS == null || dataLS.Count==0)
            {
                return this.CreateGenericVo(Code.SUCCESS, null);
            }
            columnNames = "(" + columnNames + ")";
            // InsertNumber must be positive, because zero makes the modulo below throw
            // DivideByZeroException.
            int daoInsertCount = BaseDAOHelper.InsertNumber;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dataLS.Count; i++)
            {
                string valueString = GetValueString(dataLS[i]);
                sb.Append(valueString + ",");
                // A batch is flushed when i is a nonzero multiple of InsertNumber. With 100, the
                // first statement holds rows 0 to 100 (101 rows) and each later one holds 100
                // rows.
                if (i % daoInsertCount==0 && i!= 0)
                {
                    string valueString1 = sb.ToString();
                    // Drops the trailing comma left after the last value group.
                    valueString1 = valueString1.Substring(0, valueString1.Length - 1);
                    string sqlInsert = "Insert into triangle_elevation_difference " + columnNames + " Values " + valueString1;
                    var iVo1 = this.ExecuteSql(sqlInsert);
                    // A failed batch returns its vo at once, so the later rows are not inserted.
                    if (!iVo1.IsSuccess())
                    {
                        return iVo1;
                    }
                    sb.Clear();
                }
            }
           // Any value group is longer than 10 characters, so any leftover rows are written here
           // and the vo of that statement is returned. When the list ends exactly on a flush, the
           // builder is empty and plain SUCCESS is returned.
           if( sb.Length>10)
           {
               string valueString1 = sb.ToString();
               valueString1 = valueString1.Substring(0, valueString1.Length - 1);
               string sqlInsert = "Insert into triangle_elevation_difference " + columnNames + " Values " + valueString1;
               var iVo2 = this.ExecuteSql(sqlInsert);
               sb.Clear();
               return iVo2;
            }
            return this.CreateGenericVo(Code.SUCCESS, null);
        }
        /// <summary>
        /// 按照给定的测段集合删除测信息。
        /// </summary>
        /// <param name="dataLS">给定测段集合</param>
        /// <returns></returns>
        public IVo<object> DeleteByObjects(List<Triangleelevationdifference> dataLS)
        {
            if (dataLS == null || dataLS.Count == 0)
            {
                var iVo = this.CreateGenericVo(Code.NOT_FOUND, null);
                iVo.Msg = "给的查询条件为空";
                return iVo;
            }
            // The line code of the first item applies to every pair in the delete.
            string lineCode = dataLS[0].LineCode;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dataLS.Count; i++)
            {
                // Each segment is added in both directions, so deleting A to B also removes rows
                // stored as B to A.
                sb.Append("('" + EscapeSql(dataLS[i].StartPoint) + "','" + EscapeSql(dataLS[i].EndPoint) + "'),");
                sb.Append("('" + EscapeSql(dataLS[i].EndPoint) + "','" + EscapeSql(dataLS[i].StartPoint) + "'),");
            }
            // Removes the trailing comma and wraps the tuples, so one segment A to B gives
            // (('A','B'),('B','A')) for MySQL's row-constructor IN.
            string ss = "("+sb.ToString().Substring(0, sb.ToString().Length - 1)+")";
            // Rows are deleted whatever their status, frozen ones included.
            string sql = "Delete  from triangle_elevation_difference where (startPoint,endPoint) in "+ss +" And lineCode = '"+EscapeSql(lineCode)+"'";
            return this.ExecuteSql(sql);
        }

        /// <summary>
        /// Uses MySqlHelper.EscapeString for text that will be placed in single quotes, and passes
        /// null through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

    }
}
