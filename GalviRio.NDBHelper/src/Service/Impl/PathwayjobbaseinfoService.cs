/*
 * Looks up Pathwayjobbaseinfo rows whose JobCode equals the given code, using a probe entity and a
 * one-column list passed to the inherited FindAll, and returns them in a vo.
 */
using System;
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 线形作业基本信息
    /// </summary>
   public class PathwayjobbaseinfoService : GenericService<Pathwayjobbaseinfo, Int32>, IPathwayjobbaseinfoService
    {
        /// <summary>
        /// Several rows may share a JobCode, so the whole list is returned. A null or empty list
        /// turns the code to NOT_FOUND while the list stays as data.
        /// </summary>
        public IVo<object> FindByJobCode(string jobCode)
        {
            Pathwayjobbaseinfo entity = new Pathwayjobbaseinfo();
            entity.JobCode = jobCode;
            List<string> columns = new List<string>();
            columns.Add("JobCode");
            var propertyNameLS = PropetiesTools.GetObjectPropertiesName(entity, columns);
            var pathwayjobbaseinfoLS = this.FindAll(entity, propertyNameLS);
            IVo<object> iVo = this.CreateGenericVo(Code.SUCCESS, pathwayjobbaseinfoLS);
            if (pathwayjobbaseinfoLS == null || pathwayjobbaseinfoLS.Count == 0)
            {
                iVo.Code = Code.NOT_FOUND;
                iVo.Msg = "未查询到作业编码为："+jobCode+"的轨道线形作业基本信息数据!";
            }
            return iVo;
        }
    }
}
