/*
 * Adds one read keyed by job code to the Cpiiiresultinfo service, whose Data must be cast by the
 * caller.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ICpiiiresultinfoService : IService<Cpiiiresultinfo,int>
    {
        IVo<object> GetByJobCode(string jobCode);
    }
}
