/*
 * Adds a line-code lookup over a decimal chainage range, so a double bound needs an explicit cast
 * such as (decimal)12.5 before the call.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IStoredProJobgpsdatainfoService : IService<StoredProJobgpsdatainfo,int>
    {
        IVo<object> GetByLineCodeAndChainage(string lineCode, decimal startDk, decimal endDk);
    }
}
