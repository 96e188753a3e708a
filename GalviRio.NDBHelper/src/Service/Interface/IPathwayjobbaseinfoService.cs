/*
 * Service contract over Pathwayjobbaseinfo records with int keys, adding one lookup that takes a
 * jobCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IPathwayjobbaseinfoService : IService<Pathwayjobbaseinfo, int>
    {
        IVo<object> FindByJobCode(string jobCode);
    }
}
