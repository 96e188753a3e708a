/*
 * Service contract over Overlapinfo records with int keys, adding two lookups: one takes a
 * jobCode, the other a prjNo string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IOverlapinfoService : IService<Overlapinfo, int>
    {
        IVo<object> FindByJobCode(string jobCode);
        IVo<object> FindByProjNo(string prjNo);
    }
}
