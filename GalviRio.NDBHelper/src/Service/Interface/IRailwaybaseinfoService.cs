/*
 * Service contract over Railwaybaseinfo records with int keys, adding one lookup that takes a
 * lineCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IRailwaybaseinfoService : IService<Railwaybaseinfo, int>
    {
        IVo<object> GetByLineCode(string lineCode);
    }
}
