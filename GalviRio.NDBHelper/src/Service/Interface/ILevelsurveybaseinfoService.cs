/*
 * Service contract over Levelsurveybaseinfo records with int keys, adding one lookup that takes a
 * jobCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ILevelsurveybaseinfoService : IService<Levelsurveybaseinfo, int>
    {
        IVo<object> FindByJobCode(string jobCode);
    }
}
