/*
 * Stores and queries sleeper alignment overlap results in per-line MySQL tables named
 * sleeperoutgeoinfo_result_ plus the line code. Reads go either through GetBySql, which maps raw
 * SQL rows onto SleeperoutgeoinfoResult and turns an empty result into NOT_FOUND, or through
 * parameterised queries that repeat that pattern; deletes report how many rows they removed.
 * Mileage filters are widened by 0.3 on each side before use. Bulk inserts build multi-row INSERT
 * text from GetValueString, passing string values through EscapeSqlValue and writing numbers and
 * dates in invariant-culture form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.DynDataModel;
using GalviRio.NDBHelper.SqlStatement;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using NHibernate;
using GalviRio.NDBHelper.Base.Vo;
using NHibernate.Transform;
using MySql.Data.MySqlClient;

namespace GalviRio.NDBHelper.DynDataService.Impl
{
    /// <summary>
    /// 轨枕外观搭接数据结果管理服务
    /// </summary>
    public class SleeperoutgeoinfoResultService : DynDataGenericService<SleeperoutgeoinfoResult, int>, ISleeperoutgeoinfoResultService
    {
        #region 任务号
        /// <summary>
        /// 根据作业编号查询
        /// </summary>
        /// <param name="lineCode">线路号</param>
        /// <param name="jobCode">作业编号</param>
        /// <returns>作业结果</returns>
        public IVo<Object> FindByJobCode(string lineCode, string jobCode)
        {
            // The job code is escaped and spliced into the SQL text. The rows come back through
            // GetBySql, so an unknown job yields NOT_FOUND rather than an empty list.
            string sql = " SELECT * from sleeperoutgeoinfo_result_" + lineCode + "  s where s.JobCode ='" + EscapeSqlValue(jobCode) + "' order by  SleeperDK asc";
            return GetBySql(sql);
        }

        /// <summary>
        /// 根据作业编号删除
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public IVo<Object> DeleteByJobCode(string lineCode, string jobCode) {
            string sql = " Delete  from sleeperoutgeoinfo_result_" + lineCode + "   where JobCode ='" + EscapeSqlValue(jobCode) + "'";
            // ExecuteSql is inherited, and whatever it returns, success or failure, is passed
            // straight back to the caller.
            return ExecuteSql(sql);
        }
        
        /// <summary>
        /// 工程编号删除
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="prjNo"></param>
        /// <returns></returns>
        public IVo<Object> DeleteByPrjNo(string lineCode, string prjNo)
        {
            // Removes every result row of the project in this line's table, across all jobs,
            // batches and splits.
            string sql = " Delete  from sleeperoutgeoinfo_result_" + lineCode + "   where ProjectNo ='" + EscapeSqlValue(prjNo) + "'";
            return ExecuteSql(sql);
        }

        /// <summary>
        /// 根据作业编号和观测批次删除结果数据
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="jobCode">作业编号</param>
        /// <param name="obsNum">观测批次</param>
        /// <returns></returns>
        public IVo<Object> DeleteByJobCodeAndObsNum(string lineCode, string jobCode, int obsNum)
        {
            IStatelessSession session = this.GetCurrentSession();
            // Both values are bound as named parameters. The row count from ExecuteUpdate becomes
            // the result data, and SUCCESS is reported even when no row matched.
            string sql = " Delete  from sleeperoutgeoinfo_result_" + lineCode + " s where s.ObsNum =:obsNum And s.JobCode =:jobCode";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetInt32("obsNum", obsNum);
            query.SetString("jobCode", jobCode);
            int num = query.ExecuteUpdate();
            IVo<Object> vo = this.CreateGenericVo(Code.SUCCESS, num);
            vo.Msg = string.Format("共删除{0}条数据", num);
            return vo;

        }

        /// <summary>
        /// 根据里程范围和观测批次删除结果数据
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="minMileage">最小里程</param>
        /// <param name="maxMileage">最大里程</param>
        /// <param name="obsNum">观测批次</param>
        /// <returns></returns>
        public IVo<Object> DeleteByChainageAndObsNum(string lineCode, double minMileage, double maxMileage, int obsNum)
        {
            IStatelessSession session = this.GetCurrentSession();
            string sql = " Delete  from sleeperoutgeoinfo_result_" + lineCode + " where ObsNum =:obsNum And SleeperDK>=:minMileage And SleeperDK <=:maxMileage";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetInt32("obsNum", obsNum);
            // The range is widened by 0.3 on each side, so 100 to 200 deletes rows with SleeperDK
            // from 99.7 to 200.3. There is no project filter, so matching rows of every project
            // go.
            query.SetDecimal("minMileage", (decimal)(minMileage - 0.3));
            query.SetDecimal("maxMileage", (decimal)(maxMileage + 0.3));
            int num = query.ExecuteUpdate();
            IVo<Object> vo = this.CreateGenericVo(Code.SUCCESS, num);
            vo.Msg = string.Format("共删除{0}条数据", num);
            return vo;
        }

        #endregion 任务号

        #region 批量写入历史结果
        /// <summary>
        /// 批量写入历史数据
        /// </summary>
        /// <param name="dataLS">批量写入数据结果</param>
        /// <returns></returns>
        public IVo<Object> AddDataObjects(List<SleeperoutgeoinfoResult> dataLS, string lineCode)
        {
            // The column list comes from SleeperoutgeoinfoResultReflection. INSERT pairs columns
            // and values by position, so this order must match the order in which GetValueString
            // writes values.
            string columnsStr = SleeperoutgeoinfoResultReflection.GetColumnsString();
            // Null or empty input writes nothing and reports SUCCESS with null data.
            if (dataLS == null || dataLS.Count == 0)
            {
                return this.CreateGenericVo(Code.SUCCESS, null);
            }
            columnsStr = "(" + columnsStr + ")";
            StringBuilder valueBuilder = new StringBuilder();
           
            for (int i = 0; i < dataLS.Count; i++)
            {
                // GetValueString returns one parenthesised tuple, and the comma separates it from
                // the next tuple in the same statement.
                string value = GetValueString(dataLS[i]);
                valueBuilder.Append(value.ToString() + ",");
                // A batch is flushed when i is a nonzero multiple of BaseDAOHelper.InsertNumber.
                // The first batch therefore holds InsertNumber + 1 rows and later batches hold
                // InsertNumber. If InsertNumber were 100, flushes would follow rows 0–100, then
                // 101–200, and so on.
                if (i % BaseDAOHelper.InsertNumber == 0 && i != 0)
                {
                    string valueStr = valueBuilder.ToString();
                    // Drops the trailing comma left after the last tuple in the batch.
                    valueStr = valueStr.Substring(0, valueStr.Length - 1);
                    string sql = "Insert into sleeperoutgeoinfo_result_" + lineCode + " " + columnsStr + " Values " + valueStr;
                    IVo<Object> tempVo = this.ExecuteSql(sql);
                    // A failed batch is returned at once. This method does nothing to undo batches
                    // it has already executed.
                    if (!tempVo.IsSuccess())
                    {
                        return tempVo;
                    }
                    valueBuilder.Clear();
                }
            }
            // Any leftover tuple is far longer than 10 characters, so this flushes the rows that
            // came after the last full batch. The result of this final statement, success or
            // failure, is what the caller receives.
            if (valueBuilder.Length > 10)
            {
                string valueStr = valueBuilder.ToString();
                valueStr = valueStr.Substring(0, valueStr.Length - 1);
                string sql = "Insert into sleeperoutgeoinfo_result_" + lineCode + " " + columnsStr + " Values " + valueStr;
                IVo<Object> tempVo = this.ExecuteSql(sql);
                valueBuilder.Clear();
                return tempVo;
            }
            // Reached when the last row closed a full batch and nothing was left over.
            return this.CreateGenericVo(Code.SUCCESS, null);
        }
        #endregion

        #region 指定里程及以后的数据
        /// <summary>
        /// 获取指定里程及之后的
        /// </summary>
        /// <param name="chainage">里程</param>
        /// <param name="spliteNum">搭接批次</param>
        /// <param name="obsNum">观测批次</param>
        /// <returns>执行结构</returns>
        public IVo<Object> FindMoreThanMileage(String lineCode, double chainage, int spliteNum, Int32 obsNum, string prjNo)
        {
            // The first query finds rows within ±0.3 of chainage in the given batch and split,
            // only to learn which job they belong to. The doubles are formatted with the invariant
            // culture, so the decimal separator is always a period.
            string sql = " SELECT * from sleeperoutgeoinfo_result_" + lineCode + "  s where s.ProjectNo ='"+EscapeSqlValue(prjNo)+"' And s.SleeperDK >=" + (chainage - 0.3).ToString(CultureInfo.InvariantCulture) + " And s.SleeperDK <=" + (chainage + 0.3).ToString(CultureInfo.InvariantCulture) 
                + " And s.ObsNum =" + obsNum.ToString() + " And s.SplitNum =" + spliteNum.ToString() + " order by  SleeperDK asc ";
            // If no row lies near chainage, the NOT_FOUND result of the first query is returned
            // unchanged.
            IVo<Object> vo1 = this.GetBySql(sql);
            if (!vo1.IsSuccess())
            {
                return vo1;
            }
            // GetBySql reports success only with at least one row, so dataList[0], the
            // lowest-mileage match, exists here.
            List<SleeperoutgeoinfoResult> dataList = (List<SleeperoutgeoinfoResult>)vo1.Data;
            // The second query keeps only the job and project filters and drops the batch and
            // split filters. It returns every row of that job from chainage - 0.3 upward. Example:
            // chainage 500 finds job A between 499.7 and 500.3, then returns all of job A's rows
            // with SleeperDK ≥ 499.7.
            sql = " SELECT * from sleeperoutgeoinfo_result_" + lineCode + " s where s.JobCode ='" + EscapeSqlValue(dataList[0].JobCode) + "' And s.ProjectNo ='"+EscapeSqlValue(prjNo)+"' And s.SleeperDK >=" + (chainage - 0.3).ToString(CultureInfo.InvariantCulture) + " order by  SleeperDK Asc";
            return this.GetBySql(sql);
        }

        /// <summary>
        /// 搜索前数据
        /// </summary>
        /// <param name="chainage">里程</param>
        /// <param name="spliteNum">搭接批次</param>
        /// <param name="obsNum">观测批次</param>
        /// <returns>搜先限制数据</returns>
        public IVo<Object> FindLessThanMileage(string lineCode, double chainage, int spliteNum, int obsNum, string prjNo)
        { 
          
            // Same lookup as in FindMoreThanMileage: rows within ±0.3 of chainage in the given
            // project, batch and split, used only to choose a job.
            string sql = " SELECT * from sleeperoutgeoinfo_result_" + lineCode + "  s where s.ProjectNo ='"+EscapeSqlValue(prjNo)+"'  And s.SleeperDK <=" + (chainage + 0.3).ToString(CultureInfo.InvariantCulture) + "  And s.SleeperDK >=" + (chainage - 0.3).ToString(CultureInfo.InvariantCulture) 
                + "  And s.ObsNum =" + obsNum.ToString() + "  And s.SplitNum =" + spliteNum.ToString() + " order by  SleeperDK ASC ";
            IVo<Object> vo1 = this.GetBySql(sql);
            if (!vo1.IsSuccess())
            {
                return vo1;
            }
            // The first query succeeded, so GetBySql guarantees at least one row and dataList[0]
            // can be read.
            List<SleeperoutgeoinfoResult> dataList = (List<SleeperoutgeoinfoResult>)vo1.Data;
            // Mirrors FindMoreThanMileage in the downward direction. It returns every row of the
            // first match's job and project with SleeperDK at or below chainage + 0.3, in
            // ascending order.
            sql = " SELECT * from sleeperoutgeoinfo_result_" + lineCode + " s where s.JobCode ='" + EscapeSqlValue(dataList[0].JobCode) + "' And s.ProjectNo ='"+EscapeSqlValue(prjNo)+"' And s.SleeperDK <=" + (chainage + 0.3).ToString(CultureInfo.InvariantCulture) + " order by  SleeperDK Asc";
            return this.GetBySql(sql);
        }
        #endregion 指定里程及以后的

        #region 删除指定区域的结果
        /// <summary>
        /// 删除指定范围内的结果
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="minChainage">最小里程</param>
        /// <param name="maxChainage">最大里程</param>
        /// <param name="obsNum">批次</param>
        /// <returns>执行结构</returns>
        public IVo<Object> DeleteByMileageAndObsNum(string lineCode, double minChainage, double maxChainage, int obsNum, string prjNo)
        {
            IStatelessSession session = this.GetCurrentSession();
            // Removes rows of the project and batch whose mileage falls in the range widened by
            // 0.3 on each side. The removed count is returned as data, without a message.
            string sql = " Delete from sleeperoutgeoinfo_result_" + lineCode + "  where ProjectNo =:projectNo  And SleeperDK >= :minChainage  And SleeperDK <= :maxChainage  And ObsNum =:obsNum order by  SleeperDK ASC ";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetString("projectNo", prjNo);
            query.SetDecimal("minChainage", (decimal)(minChainage-0.3));
            query.SetDecimal("maxChainage", (decimal)(maxChainage + 0.3));
            query.SetInt32("obsNum", obsNum);
            int num = query.ExecuteUpdate();
            return this.CreateGenericVo(Code.SUCCESS, num);
        }
        #endregion 删除指定区域的结果

        #region 查询指定批次的里程内的数据
        /// <summary>
        /// 指定的数据结果
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="minChainage">最小里程</param>
        /// <param name="maxChainage">最大里程</param>
        /// <param name="obsNum">批次</param>
        /// <returns>执行数据</returns>
        public IVo<Object> FindByMileageAndObsNum(string lineCode, double minChainage, double maxChainage, int obsNum, string prjNo)
        {
            IStatelessSession session = this.GetCurrentSession();
            // Uses the same filters and widening as DeleteByMileageAndObsNum, so with the same
            // arguments it reads exactly the rows that delete would remove.
            string sql = " Select * from sleeperoutgeoinfo_result_" + lineCode + "  where ProjectNo =:projectNo  And SleeperDK >= :minChainage  And SleeperDK <= :maxChainage  And ObsNum =:obsNum order by  SleeperDK ASC ";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetString("projectNo", prjNo);
            query.SetDecimal("minChainage", (decimal)(minChainage - 0.3));
            query.SetDecimal("maxChainage", (decimal)(maxChainage + 0.3));
            query.SetInt32("obsNum", obsNum);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(SleeperoutgeoinfoResult)));
            IList<SleeperoutgeoinfoResult> lsit = query.List<SleeperoutgeoinfoResult>();
            if (lsit == null || lsit.Count < 1)
            {
                IVo<Object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到对应的线形搭接数据信息！";
                return vo;
            }

            IVo<Object> vo1 = this.CreateGenericVo(Code.SUCCESS, lsit);
            vo1.Msg = "查询数据成果，共查询到" + lsit.Count.ToString() + "条数据！";
            return vo1;

        }


        /// <summary>
        /// 指定的数据结果
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="minChainage">最小里程</param>
        /// <param name="maxChainage">最大里程</param>
        /// <param name="obsNum">批次</param>
        /// <returns>执行数据</returns>
        public IVo<Object> FindByMileageAndObsNum(string lineCode, double minChainage, double maxChainage, int obsNum)
        {
            IStatelessSession session = this.GetCurrentSession();
            // Unlike the overload above, no project filter is applied, so matching rows from every
            // project in the line's table are returned.
            string sql = " Select * from sleeperoutgeoinfo_result_" + lineCode + "  where  SleeperDK >= :minChainage  And SleeperDK <= :maxChainage  And ObsNum =:obsNum order by  SleeperDK ASC ";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetDecimal("minChainage", (decimal)(minChainage - 0.3));
            query.SetDecimal("maxChainage", (decimal)(maxChainage + 0.3));
            query.SetInt32("obsNum", obsNum);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(SleeperoutgeoinfoResult)));
            IList<SleeperoutgeoinfoResult> lsit = query.List<SleeperoutgeoinfoResult>();
            if (lsit == null || lsit.Count < 1)
            {
                IVo<Object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到对应的线形搭接数据信息！";
                return vo;
            }

            IVo<Object> vo1 = this.CreateGenericVo(Code.SUCCESS, lsit);
            vo1.Msg = "查询数据成果，共查询到" + lsit.Count.ToString() + "条数据！";
            return vo1;

        }
        #endregion 查询指定批次的里程内的数据

        #region 指定
        /// <summary>
        /// 查询指定里程大于等于打搭接批次的数据
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="chainage"></param>
        /// <param name="prjNo"></param>
        /// <returns></returns>
        public IVo<Object> FindGreatThanChainage(string lineCode, double chainage, int spliteNum, int obsNum, int count, string prjNo)
        {
            IStatelessSession session = this.GetCurrentSession();
            // Returns at most count rows from chainage - 0.3 upward, nearest first. For example,
            // chainage 1000 with count 5 gives the first five rows at or above 999.7 in the batch,
            // split and project.
            string sql = " Select * from sleeperoutgeoinfo_result_" + lineCode + "  where  SleeperDK >= :chaiange  And ObsNum =:obsNum  And SplitNum=:spliteId And ProjectNo =:projectNo   order by  SleeperDK ASC Limit 0, :count";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetString("projectNo", prjNo);
            query.SetDecimal("chaiange", (decimal)(chainage - 0.3));
            query.SetInt32("obsNum", obsNum);
            query.SetInt32("spliteId", spliteNum);
            // The limit is bound as an integer parameter, and the leading 0 in Limit 0, :count is
            // the offset.
            query.SetInt32("count", count);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(SleeperoutgeoinfoResult)));
            IList<SleeperoutgeoinfoResult> lsit = query.List<SleeperoutgeoinfoResult>();
            if (lsit == null || lsit.Count < 1)
            {
                IVo<Object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到对应的线形搭接数据信息！";
                return vo;
            }

            IVo<Object> vo1 = this.CreateGenericVo(Code.SUCCESS, lsit);
            vo1.Msg = "查询数据成果，共查询到" + lsit.Count.ToString() + "条数据！";
            return vo1;
        }

        /// <summary>
        /// 查询指定里程小于等于打搭接批次的数据
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="chainage"></param>
        /// <param name="prjNo"></param>
        /// <returns></returns>
        public IVo<Object> FindLessThanChainage(string lineCode, double chainage, int spliteNum, int obsNum, int count, string prjNo)
        {
            IStatelessSession session = this.GetCurrentSession();
            // Takes the count rows nearest chainage + 0.3 from below, then returns them in
            // ascending mileage order.
            string sql = " Select * from (Select * from sleeperoutgeoinfo_result_" + lineCode + "  where  SleeperDK <= :chaiange  And ObsNum =:obsNum  And SplitNum=:spliteId And  ProjectNo =:projectNo order by  SleeperDK DESC Limit 0, :count) t order by  SleeperDK ASC";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetString("projectNo", prjNo);
            // The bound is chainage + 0.3, the mirror of the - 0.3 lower bound used in
            // FindGreatThanChainage.
            query.SetDecimal("chaiange", (decimal)(chainage + 0.3));
            query.SetInt32("obsNum", obsNum);
            query.SetInt32("spliteId", spliteNum);
            query.SetInt32("count", count);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(SleeperoutgeoinfoResult)));
            IList<SleeperoutgeoinfoResult> lsit = query.List<SleeperoutgeoinfoResult>();
            if (lsit == null || lsit.Count < 1)
            {
                IVo<Object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到对应的线形搭接数据信息！";
                return vo;
            }

            IVo<Object> vo1 = this.CreateGenericVo(Code.SUCCESS, lsit);
            vo1.Msg = "查询数据成果，共查询到" + lsit.Count.ToString() + "条数据！";
            return vo1;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 获取对象Value数据
        /// </summary>
        /// <param name="data">轨枕搭接数据</param>
        /// <returns>轨枕value值</returns>
        private String GetValueString(SleeperoutgeoinfoResult data)
        {
            // Builds one parenthesised row tuple for a multi-row INSERT. The value order is fixed
            // and must follow the column list from GetColumnsString.
            StringBuilder sb = new StringBuilder();
            sb.Append("(");
            // For a null string EscapeSqlValue returns null, and concatenation turns that into '',
            // so nulls are stored as empty strings rather than SQL NULL.
            sb.Append("'" + EscapeSqlValue(data.SleeperName) + "',");
            // Numbers use the invariant culture, so a comma decimal separator cannot split
            // one value into two.
            sb.Append(data.SleeperDK.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.DesignMiddleX.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.DesignMiddleY.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.DesignMiddleH.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.RealMiddleX.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.RealMiddleY.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.RealMiddleH.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.MiddleXYF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.MiddleHF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.LeftXYF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.RightXYF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.LeftHF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.RightHF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.DesignExtraHigh.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.RealExtraHigh.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.ExtraHighF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.DesignGauge.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.RealGauge.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append(data.GaugeF.ToString(CultureInfo.InvariantCulture) + ",");
            sb.Append("'" + EscapeSqlValue(data.SlabName) + "',");
            sb.Append("'" + EscapeSqlValue(data.JobCode) + "',");
            // The date is formatted with the invariant culture's ToString and a pattern; the pattern
            // matches MySQL DATETIME text.
            sb.Append("'" + data.ObsDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "',");
            // Integer fields are written unquoted, using the default ToString.
            sb.Append(data.ObsNum.ToString() + ",");
            sb.Append(data.SplitNum.ToString() + ",");
            // The last value has no trailing comma, because the tuple closes right after it.
            sb.Append("'" + EscapeSqlValue(data.ProjectNo) + "'");
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSqlValue(string value)
        {
            // MySqlHelper.EscapeString escapes quote and backslash characters so the value can sit
            // inside single quotes. A null value passes through unchanged.
            return value == null ? null : MySqlHelper.EscapeString(value);
        }


        /// <summary>
        /// 根据Sql获取数据
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>返回结果</returns>
        private IVo<Object> GetBySql(string sql)
        {
            // Runs the given SQL as is. AliasToBeanResultTransformer then sets the
            // SleeperoutgeoinfoResult properties whose names match the returned column names.
            ISQLQuery query = this.GetCurrentSession().CreateSQLQuery(sql);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(SleeperoutgeoinfoResult)));
            IList<SleeperoutgeoinfoResult> lsit = query.List<SleeperoutgeoinfoResult>();
            // An empty result becomes NOT_FOUND with null data, so SUCCESS from here always
            // carries at least one row. FindMoreThanMileage and FindLessThanMileage rely on this
            // when they read the first element.
            if (lsit == null || lsit.Count < 1)
            {
                IVo<Object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到对应的线形搭接数据信息！";
                return vo;
            }

            IVo<Object> vo1 = this.CreateGenericVo(Code.SUCCESS, lsit);
            vo1.Msg = "查询数据成果，共查询到" + lsit.Count.ToString() + "条数据！";
            return vo1;
        }
        #endregion 私有方法
    }
}
