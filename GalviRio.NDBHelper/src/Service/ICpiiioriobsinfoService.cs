/*
 * Adds one lookup keyed by both job code and station name to the generic Cpiiioriobsinfo service,
 * and Data comes back untyped.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ICpiiioriobsinfoService : IService<Cpiiioriobsinfo,int>
    {
        IVo<object> FindByJobCodeAndStationName(string jobCode,string staName);
    }
}
