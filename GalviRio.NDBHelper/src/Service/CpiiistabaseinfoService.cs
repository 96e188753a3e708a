/*
 * Reads and deletes station-info rows. Deletes go through ExecuteHql using entity and property
 * names such as CP3SBIJobCode, while reads go through FindAllBySql using table and column names
 * such as CP3SBI_JobCode. Most SQL reads keep only rows with CP3SBI_QualityStatus below 50, and
 * the chainage reads sort ascending by CP3SBI_MidDK. Strings are escaped with SqlValue.Escape and
 * doubles are formatted with the invariant culture. On failure the data layer's code is kept and
 * only the message is replaced.
 */
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.DAO;
using GalviRio.NDBHelper.SqlStatement.Columns;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using System.Collections.Generic;
using System.Globalization;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// N3-D数据库E航站信息表数据表Service类
    /// </summary>
    public class CpiiistabaseinfoService : Base.Service.GenericService<Cpiiistabaseinfo, int>, ICpiiistabaseinfoService
    {
        /// <summary>
        /// Removes only the rows where both the job code and the station name match.
        /// </summary>
        public IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName)
        {
            string sql = "delete Cpiiistabaseinfo s where s.CP3SBIJobCode =  '" + SqlValue.Escape(jobCode) + "' And s.CP3SBIStaName= '" + SqlValue.Escape(stationName) + "'";

            IVo<object> retVo = this.ExecuteHql(sql);
            // A successful result is returned exactly as ExecuteHql produced it.
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }

            return retVo;
        }


        /// <summary>
        /// Removes every station row of the job, whatever its station name.
        /// </summary>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            string sql = "delete Cpiiistabaseinfo s where s.CP3SBIJobCode =  '" + SqlValue.Escape(jobCode) + "'";

            IVo<object> retVo = this.ExecuteHql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }

            return retVo;
        }
        /// <summary>
        /// Rows whose quality status is 50 or higher are excluded.
        /// </summary>
        public IVo<object> GetByJobCode(string jobCode)
        {
            string sql = "Select * from cpiiistabaseinfo t where t.CP3SBI_JobCode ='" + SqlValue.Escape(jobCode) + "'  And t.CP3SBI_QualityStatus <50  ";
            IVo<object> retVo = this.FindAllBySql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }

            return retVo;
        }

        /// <summary>
        /// A null or empty name list returns NOT_FOUND without running a query.
        /// </summary>
        public IVo<object> GetByJobCodeAndStations(string jobCode, List<string> staNames)
        {
            if (staNames == null || staNames.Count == 0)
            {
                IVo<object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到测站信息";
                return vo;
            }
            string sta = "";
            // Each name is quoted and followed by a comma. For S1 and S2 this builds 'S1','S2',
            // before the trailing comma is dropped below.
            for (int i = 0; i < staNames.Count; i++)
            {
                sta += "'"+ SqlValue.Escape(staNames[i])+"'"+",";
            }
            // Drops the trailing comma the loop leaves behind.
            if (sta.Length>3)
            {
                sta = sta.Substring(0, sta.Length - 1);
            }
            string sql = "Select * from cpiiistabaseinfo t where t.CP3SBI_JobCode ='" + SqlValue.Escape(jobCode) + "' and t.CP3SBI_StaName in( " + sta+")  And t.CP3SBI_QualityStatus <50";
            IVo<object> retVo = this.FindAllBySql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }

            return retVo;
        }

        public IVo<object> FindByJobCodeAndStationName(string jobCode, string stationName)
        {
            Cpiiistabaseinfo predicate = new Cpiiistabaseinfo();
            predicate.CP3SBIJobCode = jobCode;
            predicate.CP3SBIStaName = stationName;

            List<string> propName = new List<string>();
            propName.Add("CP3SBIJobCode");
            propName.Add("CP3SBIStaName");            
            List<string> list = PropetiesTools.GetObjectPropertiesName(predicate, propName);

            IList<Cpiiistabaseinfo> ilist = this.FindAll(predicate, list);

            IVo<object> ivo = this.CreateGenericVo(Code.SUCCESS, ilist);
            if (ilist == null || ilist.Count==0)
            {
                ivo.Code = Code.NOT_FOUND;
                ivo.Msg = "未查询到作业编码为"+jobCode+"的观测测站信息!";
            }
            return ivo;
        }

        /// <summary>
        /// Selects stations whose mid chainage lies between startDK and endDK inclusive on one
        /// line. The job type and station type filters are appended to the query depending on the
        /// arguments.
        /// </summary>
        public IVo<object> FindByChainageAndLineCode(double startDK, double endDK, string lineCode, int travelType, bool isLeveling)
        {
            string strtravelType = "";
            string strJobType = "";
            // Without leveling, planar and three-dimensional jobs are matched. With leveling,
            // trigonometric-height jobs are added to the same list.
            if (!isLeveling)
            {
                strJobType = " And s.CP3SBI_JobType in('平面测量','三维测量') ";
            }
            else
            {
                strJobType = " And s.CP3SBI_JobType in('平面测量','三维测量', '三角高程测量') ";
            }
            // travelType 0 and any value outside 0 to 2 add no filter. 1 keeps StaType 0 or 1, and
            // 2 keeps StaType 0 or 2.
            switch (travelType)
            {
                case 0:
                    strtravelType = "";
                    break;
                case 1:
                    strtravelType = " And s.CP3SBI_StaType in(0, 1) ";
                    break;
                case 2:
                    strtravelType = " And s.CP3SBI_StaType in(0, 2) ";
                    break;
                default:
                    break;
            }

            // The line code sits in a one-element IN list. For example, startDK 1000, endDK 2000
            // and travelType 1 return stations on that line with MidDK in [1000, 2000] and StaType
            // 0 or 1, sorted by MidDK.
            string sql = "Select * from  cpiiistabaseinfo s where s.CP3SBI_MidDK >= " + startDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_MidDK <=  " + endDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_LineCode in ('" + SqlValue.Escape(lineCode) + "') " + strJobType + strtravelType + " And s.CP3SBI_QualityStatus < 50  Order by CP3SBI_MidDK";
            IVo<object> retVo = this.FindAllBySql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }
            return retVo;
        }

        /// <summary>
        /// Same range, line and station-type rules as FindByChainageAndLineCode, but the job type
        /// is fixed to 高程测量.
        /// </summary>
        public IVo<object> FindLevelingStationInfos(double startDK, double endDK, string lineCode, int travleType)
        {
            string strtravelType = "";
            string strJobType = " And s.CP3SBI_JobType = '高程测量' ";
            switch (travleType)
            {
                case 0:
                    strtravelType = "";
                    break;
                case 1:
                    strtravelType = " And s.CP3SBI_StaType in(0, 1) ";
                    break;
                case 2:
                    strtravelType = " And s.CP3SBI_StaType in(0, 2) ";
                    break;
                default:
                    break;
            }
            string sql = "Select * from  cpiiistabaseinfo s where s.CP3SBI_MidDK >= " + startDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_MidDK <=  " + endDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_LineCode in ('" + SqlValue.Escape(lineCode) + "') " + strJobType + strtravelType + " And s.CP3SBI_QualityStatus < 50 Order by CP3SBI_MidDK";
            IVo<object> retVo = this.FindAllBySql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }
            return retVo;
        }

        /// <summary>
        /// 查询三角高程测量所有测站信息
        /// </summary>
        public IVo<object> FindTriangleStaInfos(double startDK, double endDK, string lineCode, int travleType)
        {
            // The station-type mapping matches the other chainage queries, and the job type is
            // fixed to 三角高程测量.
            string strtravelType = "";
            string strJobType = " And s.CP3SBI_JobType = '三角高程测量'";
            switch (travleType)
            {
                case 0:
                    strtravelType = "";
                    break;
                case 1:
                    strtravelType = " And s.CP3SBI_StaType in(0, 1) ";
                    break;
                case 2:
                    strtravelType = " And s.CP3SBI_StaType in(0, 2) ";
                    break;
                default:
                    break;
            }
            string sql = "Select * from  cpiiistabaseinfo s where s.CP3SBI_MidDK >= " + startDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_MidDK <=  " + endDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_LineCode in ('" + SqlValue.Escape(lineCode) + "') " + strJobType + strtravelType + " And s.CP3SBI_QualityStatus <50 Order by CP3SBI_MidDK";
            IVo<object> retVo = this.FindAllBySql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }
            return retVo;
        }

        /// <summary>
        /// Filters by project number instead of line code and applies no job-type condition. The
        /// range, station-type and quality rules are the same as in the other chainage queries.
        /// </summary>
        public IVo<object> FindLevelingStationInfosByPrjNo(double startDK, double endDK, string prjNo, int travleType)
        {
            string strtravelType = "";
        
            switch (travleType)
            {
                case 0:
                    strtravelType = "";
                    break;
                case 1:
                    strtravelType = " And s.CP3SBI_StaType in(0, 1) ";
                    break;
                case 2:
                    strtravelType = " And s.CP3SBI_StaType in(0, 2) ";
                    break;
                default:
                    break;
            }
            string sql = "Select * from  cpiiistabaseinfo s where s.CP3SBI_MidDK >= " + startDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_MidDK <=  " + endDK.ToString(CultureInfo.InvariantCulture) + " And s.CP3SBI_ProjectNo in ('" + SqlValue.Escape(prjNo) + "') "  + strtravelType + " And s.CP3SBI_QualityStatus <50 Order by CP3SBI_MidDK";
            IVo<object> retVo = this.FindAllBySql(sql);
            if (!retVo.IsSuccess())
            {
                retVo.Msg = "未查询到当前作业的测站数据！";
            }
            return retVo;
        }
    }
}
