/*
 * Adds ViewStaadjbaseinfo reads by job code, with or without a station name, and by a double
 * chainage range under a line code with an isLeveling flag.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IViewStaadjbaseinfoService : IService<ViewStaadjbaseinfo,int>
    {
        IVo<object> FindByJobCodeAndStationNmae(string jobCode,string stationName);

        IVo<object> FindByJobCode(string jobCode);

        IVo<object> FindByChainageAndProjectCodes(double startDK, double endDK, string lineCode, bool isLeveling);
    }
}
