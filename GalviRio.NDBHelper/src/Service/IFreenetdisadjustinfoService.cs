/*
 * Adds a job-code lookup and a job-code removal for Freenetdisadjustinfo, each reporting back
 * through an untyped IVo<object>.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IFreenetdisadjustinfoService : IService<Freenetdisadjustinfo,int>
    {
        IVo<object> FindByJobCode(string jobCode);
        IVo<object> DeleteByJobCode(string jobCode);
    }
}
