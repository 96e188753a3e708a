/*
 * Adds job lookups: a single code yields a typed Jobbaseinfo in Data, while a list of codes or a
 * project code yields an untyped result.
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
    public interface IJobbaseinfoService : IService<Jobbaseinfo,int>
    {
        IVo<Jobbaseinfo> GetByJobCode(string jobCode);
        IVo<object> GetByJobCodes(List<string> jobCode);
        IVo<object> FindByProjectCode(string projectCode);
    }
}
