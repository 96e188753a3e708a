/*
 * Deletes and reads the closed-loop height-difference records of a job's second-order height
 * network adjustment, both keyed on SHCIJobCode. The delete goes through an HQL bulk statement and
 * ExecuteHql. The read fills a probe Secadjhighcloseinfo and calls the inherited FindAll.
 */
using System;
using System.Collections.Generic;
using NHibernate.Util;
using System.Collections;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 二等精密高程网平差高差闭合环服务实现
    /// </summary>
    public class SecadjhighcloseinfoService : GenericService<Secadjhighcloseinfo, System.Int32>, ISecadjhighcloseinfoService
    {
        /// <summary>
        /// 根据作业编码删除二等精密高程网平差高差闭合环数据
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            // The job code is escaped before it is quoted, so a code such as A'1 becomes 'A''1'
            // and stays one literal.
            string hql = "delete Secadjhighcloseinfo s where s.SHCIJobCode =  '" + HqlLiteral.Escape(jobCode) + "'";
            return ExecuteHql(hql);
        }

        /// <summary>
        /// 根据作业编码获取二等精密高程网平差高差闭合环数据
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>二等精密高程网平差高差闭合环数据</returns>
        public IVo<object> GetByJobCode(string jobCode)
        {
            Secadjhighcloseinfo instance = new Secadjhighcloseinfo();
            instance.SHCIJobCode=jobCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("SHCIJobCode");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Secadjhighcloseinfo> lstSecadjhighcloseinfo = FindAll(instance, propertiesNameList);
            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstSecadjhighcloseinfo);
            // NOT_FOUND is set for a null or empty list, and Data still holds what FindAll
            // returned.
            if (lstSecadjhighcloseinfo == null || lstSecadjhighcloseinfo.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到作业编码为" + jobCode + "的作业基本信息";
            }
            return vo;
        }
    }
}
