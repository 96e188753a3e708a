/*
 * Service contract over ViewInputpathwayLinear records with int keys, adding one lookup that takes
 * a jobCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IViewInputpathwayLinearService : IService<ViewInputpathwayLinear, int>
    {
        IVo<object> FindByJobCode(string jobCode);
    }
}
