/*
 * Looks up order-match records by job code, station name, line code, point names or chainage. The
 * two job-code lookups fill a predicate entity, pick which of its properties to match, and call
 * the inherited FindAll. An empty or null result becomes NOT_FOUND. The line-code lookups build
 * raw SQL instead, with string literals passed through SqlValue.Escape, and run it with
 * FindAllBySql. For those, only the message is replaced when the data layer reports failure.
 */
using System.Collections.Generic;
using System.Globalization;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.DAO;
using GalviRio.NDBHelper.SqlStatement.Columns;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// N3-D数据库E航站信息表数据表Service类
    /// </summary>
    public class CpiiiordermatchinfoService : Base.Service.GenericService<Cpiiiordermatchinfo, int>, ICpiiiordermatchinfoService
    {
        
        /// <summary>
        /// Matches rows whose job code and station name both equal the arguments.
        /// </summary>
        public IVo<object> FindByJobCodeAndStaName(string jobCode, string staName)
        {
            Cpiiiordermatchinfo predicate = new Cpiiiordermatchinfo();
            predicate.COMJobCode = jobCode;
            predicate.COMStationName = staName;
         
            // These names choose which predicate properties act as conditions. The list that
            // GetObjectPropertiesName derives from them is what FindAll receives along with the
            // predicate.
            List<string> propName = new List<string>();
            propName.Add("COMJobCode");
            propName.Add("COMStationName");
            List<string> list = PropetiesTools.GetObjectPropertiesName(predicate, propName);

            IList<Cpiiiordermatchinfo> ilist = this.FindAll(predicate, list);

            // The result starts as SUCCESS and is downgraded afterwards, so a null list and an
            // empty list both end as NOT_FOUND carrying the same message.
            IVo<object> ivo = this.CreateGenericVo(Code.SUCCESS, ilist);
            if (ilist == null || ilist.Count<1)
            {
                ivo.Code = Code.NOT_FOUND;
                ivo.Msg = "未查詢到测点对应的数据";
            }
            return ivo;
        }
        //根据作业编码查询数据
        public IVo<object> FindByJobCode(string jobCode)
        {
            Cpiiiordermatchinfo predicate = new Cpiiiordermatchinfo();
            predicate.COMJobCode = jobCode;

            List<string> propName = new List<string>();
            propName.Add("COMJobCode");
            List<string> list = PropetiesTools.GetObjectPropertiesName(predicate, propName);

            IList<Cpiiiordermatchinfo> ilist = this.FindAll(predicate, list);

            IVo<object> ivo = this.CreateGenericVo(Code.SUCCESS, ilist);
            if (ilist == null || ilist.Count < 1)
            {
                ivo.Code = Code.NOT_FOUND;
                ivo.Msg = "未查詢到测点对应的数据";
            }
            return ivo;
        }

        /// <summary>
        /// A null or empty line code, or a null or empty name list, returns SYSTEM_ERROR before any
        /// SQL is built.
        /// </summary>
        public IVo<object> FindByLineCodeAndPointsName(string lineCode, List<string> pointNames)
        {
            if (string.IsNullOrEmpty(lineCode) || pointNames == null || pointNames.Count == 0)
            {
                IVo<object> vo = this.CreateGenericVo(Code.SYSTEM_ERROR, null);
                vo.Msg = "查询测点匹配表时出错，参数不能为空！";
                return vo;
            }
            // Each name is escaped, then joined with "','", and the surrounding quotes in the SQL
            // close the first and last. For example, A1 and B'2 give in ('A1','B''2').
            string strPointNames = string.Join("','", pointNames.ConvertAll(SqlValue.Escape));
            string sql = "Select * from cpiiiordermatchinfo t where t.COM_RailWayNo ='"+SqlValue.Escape(lineCode)+"'  And t.COM_PointName  in ('" + strPointNames + "') ";
            IVo<object> retVo = this.FindAllBySql(sql);
            // The Code set by FindAllBySql is kept; only the message changes on failure.
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到测点匹配数据！";
            }
          
            return retVo;
        }

        public IVo<object> FindByLineCodeAndChainage(string lineCode, double startDk, double endDk)
        {
            if (string.IsNullOrEmpty(lineCode))
            {
                IVo<object> vo = this.CreateGenericVo(Code.SYSTEM_ERROR, null);
                vo.Msg = "查询测点匹配表时出错，参数不能为空！";
                return vo;
            }
            //起点和终点各扩展1公里
            startDk = startDk - 1000;
            endDk = endDk + 1000;
            // The doubles go through ToString with the invariant culture, so a culture with a comma
            // decimal separator cannot produce invalid SQL.
            string sql = " Select * from cpiiiordermatchinfo t where t.COM_RailWayNo ='" + SqlValue.Escape(lineCode) + "'  And t.COM_DK >= " + startDk.ToString(CultureInfo.InvariantCulture) + " And t.COM_DK <= " + endDk.ToString(CultureInfo.InvariantCulture);
            // With startDk 5000 and endDk 7000, rows with COM_DK from 4000 to 8000 inclusive are
            // returned.
            IVo<object> retVo = this.FindAllBySql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到测点匹配数据！";
            }

            return retVo;
        }
    }
}
