/*
 * Adds a removal keyed by an int cosnId to the generic Planecontrolnetinfo service.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IPlanecontrolnetinfoService : IService<Planecontrolnetinfo,int>
    {
        IVo<object> DeleteByConsId(int cosnId);
    }
}
