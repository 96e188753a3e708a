/*
 * Adds Staadjbaseinfo removal by job code and station name, plus reads by that same pair, by job
 * code alone, or by lists.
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
    public interface IStaadjbaseinfoService : IService<Staadjbaseinfo,int>
    {
        IVo<object> DeleteByJobCodeAndStationName(string jobCode,string stationName);

        IVo<object> FindByJobCodeAndStationName(string jobCode, string stationName);

        IVo<object> FindByJobCode(string jobCode);

        /// <summary>
        /// Both filters are lists, so several jobs and stations can be passed in one call.
        /// </summary>
        IVo<object> FindByStaNames(List<string> jobCodes, List<string> staNames);
    }
}
