/*
 * Service contract over Stationadjustinfo records with int keys, adding one lookup that takes a
 * jobCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IStationadjustinfoService : IService<Stationadjustinfo, int>
    {
        IVo<object> FindByJobCode(string jobCode);
    }
}
