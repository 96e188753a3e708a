/*
 * Deletes and reads the triangle side records of a job. Two HQL bulk deletes go through
 * ExecuteHql: one is narrowed to a single station by TSIStaName, and the other removes the whole
 * job. The read fills a probe Thirdsidinfo with the job code and calls the inherited FindAll.
 */
using System;
using System.Collections.Generic;
using NHibernate.Util;
using System.Collections;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 三角形边信息服务实现
    /// </summary>
    public class ThirdsidinfoService : GenericService<Thirdsidinfo, System.Int32>, IThirdsidinfoService
    {
        /// <summary>
        /// 根据作业编码和测站名称，删除三角形边信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="stationName">测站名称</param>
        /// <returns>根据作业编码和测站名称，删除三角形边信息的结果</returns>
        public IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName)
        {
            // Both the job code and the station name must match, and each is escaped before
            // quoting.
            string hql = "delete Thirdsidinfo s where s.TSIJobCode =  '" + HqlLiteral.Escape(jobCode) + "' And s.TSIStaName = '" + HqlLiteral.Escape(stationName) + "'";
            return ExecuteHql(hql);
        }

        /// <summary>
        /// 根据作业编码，删除三角形边信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>根据作业编码，删除三角形边信息的结果</returns>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            // Filters on the job code alone, so it covers every station of the job and removes at
            // least what the station-level delete would for the same code.
            string hql = "delete Thirdsidinfo s where s.TSIJobCode =  '" + HqlLiteral.Escape(jobCode) + "'";
            return ExecuteHql(hql);
        }

        /// <summary>
        /// 根据作业编码，获取三角形边信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>根据作业编码，获取三角形边信息</returns>
        public IVo<object> FindByJobCode(string jobCode)
        {
            Thirdsidinfo instance = new Thirdsidinfo();
            instance.TSIJobCode = jobCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("TSIJobCode");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Thirdsidinfo> lstThirdsidinfo = FindAll(instance, propertiesNameList);
            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstThirdsidinfo);
            // Unlike the other finders, no message is set when nothing is found; only Code changes
            // to NOT_FOUND.
            if (lstThirdsidinfo == null || lstThirdsidinfo.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
            }
            return vo;
        }
    }
}
