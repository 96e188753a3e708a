/*
 * Service contract over Unitbaseinfo records with int keys, adding a lookup by shortName and one
 * by a typeNo string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IUnitbaseinfoService : IService<Unitbaseinfo, int>
    {
        /// <summary>
        /// This is the only member in these files whose result is typed as IVo&lt;Unitbaseinfo&gt;
        /// rather than IVo&lt;object&gt;.
        /// </summary>
        IVo<Unitbaseinfo> FindByShortName(string shortName);
        IVo<object> FindByUnitTypeNo(string typeNo);
    }
}
