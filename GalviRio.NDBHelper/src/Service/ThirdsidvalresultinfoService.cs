/*
 * Deletes all adjusted triangle network side length records of one job with an HQL bulk delete run
 * through the inherited ExecuteHql.
 */
using System;
using NHibernate.Util;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 平差后三角形网边长服务实现
    /// </summary>
    public class ThirdsidvalresultinfoService : GenericService<Thirdsidvalresultinfo, System.Int32>, IThirdsidvalresultinfoService
    {
        /// <summary>
        /// 根据作业编码删除边长信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            // The job code is escaped and quoted. A null code concatenates as '', so it targets
            // rows with an empty job code.
            string hql = "delete Thirdsidvalresultinfo s where s.TSVJobCode =  '" + HqlLiteral.Escape(jobCode) + "'";
            return ExecuteHql(hql);
        }
    }
}
