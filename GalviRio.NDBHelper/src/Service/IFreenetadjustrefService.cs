/*
 * Adds a project-code lookup typed to Freenetadjustref, so the returned Data needs no cast.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IFreenetadjustrefService : IService<Freenetadjustref,int>
    {
        IVo<Freenetadjustref> GetByProjectCode(string projectCode);
    }
}
