/*
 * Adds a lookup by line code and job code to the generic service for SleeperoutgeoinfoTL,
 * returning an untyped IVo<object> result.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataModel;

namespace GalviRio.NDBHelper.DynDataService.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ISleeperoutgeoinfoTLService : IService<SleeperoutgeoinfoTL, int>
    {
        IVo<object> FindByJobCode(string lineCode, string jobCode);
    }
}
