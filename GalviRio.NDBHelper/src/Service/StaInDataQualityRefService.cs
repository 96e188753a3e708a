/*
 * Reads the in-round quality check tolerances of one project. A probe Staindataqualityref carries
 * the project number and its property-name list goes to the inherited Find. The single result
 * comes back typed as IVo<Staindataqualityref> rather than IVo<object>.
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
    /// 测回内数据质量检核限差服务实现
    /// </summary>
    public class StaindataqualityrefService : GenericService<Staindataqualityref, System.Int32>, IStaindataqualityrefService
    {
        /// <summary>
        /// 获取测回内数据质量检核限差信息
        /// </summary>
        /// <param name="projectCode">工程编码</param>
        /// <returns>测回内数据质量检核限差信息</returns>
        public IVo<Staindataqualityref> FindByProjectCode(string projectCode)
        {
            Staindataqualityref instance = new Staindataqualityref();
            instance.SIDRProjectNo = projectCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("SIDRProjectNo");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            Staindataqualityref staindataqualityref = Find(instance, propertiesNameList);
            IVo<Staindataqualityref> vo = CreateGenericVo<Staindataqualityref>(Code.SUCCESS, staindataqualityref);
            // Only a null result counts as missing. Code becomes NOT_FOUND and Msg names the
            // project code.
            if (staindataqualityref == null)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到工程编码为" + projectCode + "的测回内数据质量检核限差信息";
            }
            return vo;
        }
    }
}
