using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model.Entity;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///Service
    ///</summary>
    public interface IPathwayJobLocationService : IService<Pathwayjoblocation,int>
    {
    }
}
