/*
 * Adds job-code reads and removals for Thirdsidinfo, with one removal narrowed further by station
 * name, and each returns IVo<object>.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IThirdsidinfoService : IService<Thirdsidinfo,int>
    {
        IVo<object> DeleteByJobCodeAndStationName(string jobCode,string stationName);

        IVo<object> FindByJobCode(string jobCode);

        IVo<object> DeleteByJobCode(string jobCode);
    }
}
