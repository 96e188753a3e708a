/*
 * Service contract over Levelsurveyresult records with int keys, adding DeleteByJobCode on a
 * jobCode string and a batch Creates that takes a list.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ILevelsurveyresultService : IService<Levelsurveyresult, int>
    {
        IVo<object> DeleteByJobCode(string jobCode);
        IVo<object> Creates(List<Levelsurveyresult> items);
    }
}
