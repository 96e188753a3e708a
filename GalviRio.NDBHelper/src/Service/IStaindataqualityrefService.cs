/*
 * Adds a project-code lookup whose result is typed to Staindataqualityref, so Data holds that
 * entity directly.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IStaindataqualityrefService : IService<Staindataqualityref,int>
    {
        IVo<Staindataqualityref> FindByProjectCode(string projectCode);
    }
}
