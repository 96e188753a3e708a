/*
 * Adds a lookup keyed by line code to the generic Breakchaininfo service, and Data comes back
 * untyped.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IBreakchaininfoService : IService<Breakchaininfo,int>
    {
        IVo<object> FindByLineCode(string lineCode);
    }
}
