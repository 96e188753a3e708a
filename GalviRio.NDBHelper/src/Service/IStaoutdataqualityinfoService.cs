/*
 * Extends the Staoutdataqualityinfo service with a removal keyed by both job code and station
 * name, returning IVo<object>.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IStaoutdataqualityinfoService : IService<Staoutdataqualityinfo,int>
    {

        IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName);
    }
}
