/*
 * Deletes the in-round quality check records of one job and station with a single HQL bulk delete.
 * The delete is passed to the inherited ExecuteHql, and its IVo is returned as is.
 */
using System;
using NHibernate.Util;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 测回内数据质量检核服务实现
    /// </summary>
    public class StaindataqualityinfoService : GenericService<Staindataqualityinfo, System.Int32>, IStaindataqualityinfoService
    {
        /// <summary>
        /// 根据作业编码和测站名称删除测回内数据质量检核信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="stationName">测站名称</param>
        public IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName)
        {
            // Both the job code and the station name must match, and each is escaped before it is
            // put between quotes.
            string hql = "delete Staindataqualityinfo s where s.SIQIJobCode =  '" + HqlLiteral.Escape(jobCode) + "' And s.SIQIStaName= '" + HqlLiteral.Escape(stationName) + "'";
            return ExecuteHql(hql);
        }
    }
}
