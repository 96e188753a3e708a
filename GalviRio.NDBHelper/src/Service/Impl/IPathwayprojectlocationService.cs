/*
 * Adds a removal that takes no parameters, and so no filter, to the generic Pathwayprojectlocation
 * service, with its outcome returned as IVo<object>.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model.Entity;

namespace GalviRio.NDBHelper.Service.Impl
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IPathwayprojectlocationService : IService<Pathwayprojectlocation,int>
    {
        IVo<object> DeleteAll();
    }
}
