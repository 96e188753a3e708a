/*
 * Reads Pathwayprojectinfo records, either the single record for one project number or every row
 * of the table. FindByPrjNo uses the inherited single-result Find with a probe entity, and
 * FindAllPrjInfos passes a raw SQL select to FindAllBySql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Base.Env;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 轨道线形工程信息
    /// </summary>
  public  class PathwayprojectinfoService : GenericService<Pathwayprojectinfo, Int32>, IPathwayprojectinfoService
    {
        /// <summary>
        /// 按照工程编码查询工程信息
        /// </summary>
        /// <param name="prjNo">工程编码</param>
        /// <returns>成功返回成功</returns>
        public IVo<object> FindByPrjNo(string prjNo)
        {
            Pathwayprojectinfo entity = new Pathwayprojectinfo();
            entity.PBProjectNo = prjNo;
            List<string> columns = new List<string>();
            columns.Add("PBProjectNo");
            var propertyNameLS = PropetiesTools.GetObjectPropertiesName(entity, columns);
            var pathwayprojectinfo = this.Find(entity, propertyNameLS);
            IVo<object> iVo = this.CreateGenericVo(Code.SUCCESS, (object)pathwayprojectinfo);
            // Besides null, an entity with Id 0 is also reported as NOT_FOUND, though it remains
            // the vo's data.
            if (pathwayprojectinfo == null || pathwayprojectinfo.Id == 0)
            {
                iVo.Code = Code.NOT_FOUND;
                iVo.Msg = "未查询到工程编码为:"+prjNo+" 工程信息！";
            }
            return iVo;
        }
        /// <summary>
        /// 读取当前库中所有工程信息
        /// </summary>
        /// <returns>成功返回成功</returns>
        public IVo<object> FindAllPrjInfos()
        {
            string sql = "Select * from pathwayprojectinfo ";
            var iVo = this.FindAllBySql(sql);
            // Only the message is replaced on failure; the code and data set by FindAllBySql are
            // kept.
            if (!iVo.IsSuccess())
            {
                iVo.Msg = "未查询到当前工程信息！";
            }
            return iVo;
        }
    }
}
