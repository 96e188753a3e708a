/*
 * Service contract over Pathwayprojectinfo records with int keys, adding a lookup by a prjNo
 * string and a parameterless FindAllPrjInfos.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IPathwayprojectinfoService : IService<Pathwayprojectinfo, int>
    {
        IVo<object> FindByPrjNo(string prjNo);
        IVo<object> FindAllPrjInfos();
    }
}
