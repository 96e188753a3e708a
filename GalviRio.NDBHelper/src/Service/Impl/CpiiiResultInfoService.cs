/*
 * Lists the CPIII result records of one job. A probe Cpiiiresultinfo carries the job code, the
 * property-name list built from it goes to the inherited FindAll, and the list is returned in an
 * IVo.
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
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// CPIII控制网成果信息服务实现
    /// </summary>
    public class CpiiiresultinfoService : GenericService<Cpiiiresultinfo, System.Int32>, ICpiiiresultinfoService
    {
        /// <summary>
        /// 根据作业编码获取成果信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>根据作业编码获取成果信息</returns>
        public IVo<object> GetByJobCode(string jobCode)
        {
            Cpiiiresultinfo instance = new Cpiiiresultinfo();
            instance.CPIIIJobCode = jobCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("CPIIIJobCode");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Cpiiiresultinfo> lstCpiiiresultinfo = FindAll(instance, propertiesNameList);

            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstCpiiiresultinfo);
            // Null and empty results are treated alike: Code becomes NOT_FOUND and Msg quotes the
            // job code, while Data keeps the FindAll result.
            if (lstCpiiiresultinfo == null || lstCpiiiresultinfo.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到作业编码为" + jobCode + "的CPIII修复点信息!";
            }
            return vo;
        }
    }
}
