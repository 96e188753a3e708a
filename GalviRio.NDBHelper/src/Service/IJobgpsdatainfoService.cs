/*
 * Adds two Jobgpsdatainfo reads, one by a list of int ids and one by project number with point
 * names, and both return IVo<object>.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IJobgpsdatainfoService : IService<Jobgpsdatainfo,int>
    {
        /// <summary>
        /// Ids are a List&lt;int&gt;, matching the int given as the second IService type argument.
        /// </summary>
        IVo<object> FindByIds(List<int> ids);
        /// <summary>
        /// 根据名称和工程编号查询坐标信息
        /// </summary>
        /// <param name="prjNo">工程编号</param>
        /// <param name="names">点位名称</param>
        /// <returns></returns>
        IVo<object> FindByProjectNOAndNames(string prjNo, List<string> names);
    }
}
