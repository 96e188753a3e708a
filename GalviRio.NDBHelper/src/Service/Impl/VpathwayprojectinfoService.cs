using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model.Entity;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 项目-里程路线视图 Service
    /// </summary>
    public class VpathwayprojectinfoService : GenericService<Vpathwayprojectinfo,int>, IVpathwayprojectinfoService
    {
    }
}
