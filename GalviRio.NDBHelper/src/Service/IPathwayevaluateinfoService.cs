/*
 * Adds a single lookup by job code to the generic Pathwayevaluateinfo service, with Data typed as
 * object.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IPathwayevaluateinfoService : IService<Pathwayevaluateinfo,int>
    {
        IVo<object> FindByJobCode(string jobCode);
    }
}
