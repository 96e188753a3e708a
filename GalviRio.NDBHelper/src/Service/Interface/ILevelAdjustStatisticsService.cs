/*
 * Service contract over Leveladjuststatistic records with int keys, adding DeleteByJobCode, which
 * takes one jobCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ILevelAdjustStatisticsService : IService<Leveladjuststatistic, int>
    {
        IVo<object> DeleteByJobCode(string jobCode);
    }
}
