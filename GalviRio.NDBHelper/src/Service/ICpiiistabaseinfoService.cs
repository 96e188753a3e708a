/*
 * Extends the Cpiiistabaseinfo service with deletes and reads keyed by job code and station names,
 * and with double chainage-range queries under a line code or a project number.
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
    public interface ICpiiistabaseinfoService : IService<Cpiiistabaseinfo,int>
    {
        IVo<object> DeleteByJobCodeAndStationName(string jobCode,string stationName);

        IVo<object> DeleteByJobCode(string jobCode);

        IVo<object> GetByJobCodeAndStations(string jobCode, List<string> staNames);
        
        IVo<object> GetByJobCode(string jobCode);

        IVo<object> FindByJobCodeAndStationName(string jobCode, string stationName);

        /// <summary>
        /// This is the one member taking both an int travleType and a bool isLeveling, and the
        /// three after it drop the bool.
        /// </summary>
        IVo<object> FindByChainageAndLineCode(double startDK, double endDK, string lineCode,int travleType,bool isLeveling);

        IVo<object> FindTriangleStaInfos(double startDK, double endDK, string lineCode, int travleType);

        IVo<object> FindLevelingStationInfos(double startDK, double endDK, string lineCode, int travleType);

        /// <summary>
        /// Same parameters as FindLevelingStationInfos, but keyed by prjNo in place of lineCode.
        /// </summary>
        IVo<object> FindLevelingStationInfosByPrjNo(double startDK, double endDK, string prjNo, int travleType);
        
    }
}
