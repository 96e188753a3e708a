/*
 * Adds one job-code lookup, scoped by line code, to the generic service for Sleeperoutgeoinfo, and
 * its Data comes back as object.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.DynDataService.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ISleeperoutgeoinfoService : IService<Sleeperoutgeoinfo, int>
    {
        IVo<object> FindByJobCode(string lineCode, string jobCode);
    }
}
