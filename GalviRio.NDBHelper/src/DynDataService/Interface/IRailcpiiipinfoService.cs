/*
 * Adds two Railcpiiipinfo lookups under a line code, one taking a list of unit names and the other
 * a start and end chainage given as doubles.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataModel;

namespace GalviRio.NDBHelper.DynDataService.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IRailcpiiipinfoService : IService<Railcpiiipinfo, int>
    {
        IVo<object> FindByUniqNames(string lineCode, List<string> unitNames);

        IVo<object> FindByChainageRange(string lineCode, double startDK, double endDK);
    }
}
