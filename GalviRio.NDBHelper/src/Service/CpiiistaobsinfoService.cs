/*
 * Reads CPIII station observation rows by job code, optionally narrowed to a list of station
 * names. Both reads build raw SQL and pass it to the inherited FindAllBySql. Each string value
 * goes through HqlLiteral.Escape before it is placed between single quotes.
 */
using System;
using System.Collections.Generic;
using NHibernate.Util;
using System.Linq;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// CPIII控制网测站原始观测数据服务实现
    /// </summary>
    public class CpiiistaobsinfoService : GenericService<Cpiiistaobsinfo, System.Int32>, ICpiiistaobsinfoService
    {

        /// <summary>
        /// 根据作业编码获取作业内所有测站信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>作业内测站观测信息</returns>
        public IVo<object> GetByJobCode(string jobCode)
        {
            
            // Rows whose quality state is 100 are left out. The explicit null test keeps rows that
            // have no state, because in SQL a NULL compared with <> 100 is not true.
            string sql = "Select * from cpiiistaobsinfo t where t.CP3SO_JobCode ='" + HqlLiteral.Escape(jobCode) + "' and (t.CP3SO_QualityState <> 100 Or t.CP3SO_QualityState is null)";
            return FindAllBySql(sql);
        }
        /// <summary>
        /// 根据作业编码和测站名称列表获取作业内所有测站信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="staNames">测站名称</param>
        /// <returns>作业内测站观测信息</returns>
        public IVo<object> GetByJobCodeAndStations(string jobCode,List<string> staNames)
        {
            // A null or empty list returns NOT_FOUND without querying, which also keeps the IN
            // list below from being empty.
            if (staNames == null || staNames.Count == 0)
            {
                var v = CreateGenericVo<object>(Code.NOT_FOUND, null);
                v.Msg = "未查询到测站信息";
                return v;
            }
             
            string staNamestr = "";
            for (int i = 0; i < staNames.Count; i++)
            {
                staNamestr = staNamestr + "'" + HqlLiteral.Escape(staNames[i]) + "',";
            }
            // Drops the trailing comma. For ["A","B"] the loop builds 'A','B', and this step cuts
            // the final comma so the list ends with 'B'.
            if (staNamestr.Length > 3)
            {
                staNamestr = staNamestr.Substring(0, staNamestr.Length - 1);
            }

            string sql = "Select * from cpiiistaobsinfo t where t.CP3SO_JobCode ='" + HqlLiteral.Escape(jobCode) + "' and t.CP3SO_StationName in( " + staNamestr + ") ";
            return FindAllBySql(sql);
        }
    }
}
