/*
 * Adds a single removal keyed by job code to the generic Freedifheightadjustinfo service,
 * reporting its outcome as IVo<object>.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IFreedifheightadjustinfoService : IService<Freedifheightadjustinfo,int>
    {
        IVo<object> DeleteByJobCode(string jobCode);
    }
}
