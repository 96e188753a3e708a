/*
 * Adds a project-code lookup to the Projectbaseinfo service, and its result is untyped, so Data
 * needs a cast.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IProjectbaseinfoService : IService<Projectbaseinfo,int>
    {
        IVo<object> FindByProjectCode(string projectCode);
    }
}
