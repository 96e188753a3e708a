/*
 * Deletes every CPIII repair point record of one job with a single HQL bulk delete. It runs
 * through the inherited ExecuteHql, and that IVo is returned unchanged.
 */
using System;
using NHibernate.Util;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// CPIII控制网修复点信息服务实现
    /// </summary>
    public class CpiiirepairfactService : GenericService<Cpiiirepairfact, System.Int32>, ICpiiirepairfactService
    {
        /// <summary>
        /// 根据作业编码删除CPIII修复点数据
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>根据作业编码删除CPIII修复点数据</returns>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            // The statement names the mapped entity and property (Cpiiirepairfact, CriJobCode),
            // not table columns. A null job code escapes to null and concatenates as ''.
            string hql = "delete Cpiiirepairfact s where s.CriJobCode =  '" + HqlLiteral.Escape(jobCode) + "'";
            return ExecuteHql(hql);
        }
    }
}
