/*
 * Reads the between-round quality check tolerances of one project. A probe Staoutdataqualityref
 * carries the project number and its property-name list goes to the inherited Find. The single
 * result comes back typed as IVo<Staoutdataqualityref>.
 */
using System;
using System.Collections.Generic;
using NHibernate.Util;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 测回间数据质量检核限差服务实现
    /// </summary>
    public class StaoutdataqualityrefService : GenericService<Staoutdataqualityref, System.Int32>, IStaoutdataqualityrefService
    {
        /// <summary>
        /// 获取测回间数据质量检核限差信息
        /// </summary>
        /// <param name="projectCode">工程编码</param>
        /// <returns>测回间数据质量检核限差信息</returns>
        public IVo<Staoutdataqualityref> FindByProjectCode(string projectCode)
        {
            Staoutdataqualityref instance = new Staoutdataqualityref();
            instance.SODRProjectNo = projectCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("SODRProjectNo");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            Staoutdataqualityref staoutdataqualityref=Find ( instance ,propertiesNameList);
            IVo<Staoutdataqualityref> vo = CreateGenericVo<Staoutdataqualityref>(Code.SUCCESS, staoutdataqualityref);
            // Only a null result counts as missing. Code becomes NOT_FOUND, Msg names the project
            // code, and Data stays null.
            if (staoutdataqualityref == null)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到工程编码为" + projectCode + "的测回间数据质量检核限差！";
            }
            return vo;
        }
    }
}
