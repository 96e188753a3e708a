using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model.Entity;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///项目-里程路线视图 Service
    ///</summary>
    public interface IVpathwayprojectinfoService : IService<Vpathwayprojectinfo,int>
    {
    }
}
