/*
 * Adds one removal keyed by project code to the generic Levelcontrolnetinfo service, returning
 * IVo<object>.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ILevelcontrolnetinfoService : IService<Levelcontrolnetinfo,int>
    {
        IVo<object> DeleteByProjectCode(string projectCode);
    }
}
