/*
 * Adds to the Staadjhighbaseinfo service a removal by job code and station name, and reads by job
 * code, by point names, or by lists of job codes and station names.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IStaadjhighbaseinfoService : IService<Staadjhighbaseinfo,int>
    {
        IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName);
        
        IVo<object> FindByJobCode(string jobCode);

        IVo<object> FindByPointNames(List<string> pNames);

        IVo<object> FindByStaNames(List<string> jobCodes, List<string> staNames);
    }
}
