/*
 * Adds four Cpiiiordermatchinfo lookups: by job code, optionally with a station name, or by line
 * code with either a list of point names or a chainage range. That range takes double bounds, so
 * plain literals such as 100.5 bind without a suffix.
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
    public interface ICpiiiordermatchinfoService : IService<Cpiiiordermatchinfo,int>
    {
        IVo<object> FindByJobCodeAndStaName(string jobCode, string staName);

        IVo<object> FindByJobCode(string jobCode);

        IVo<object> FindByLineCodeAndPointsName(string lineCode, List<string> pointNames);

        IVo<object> FindByLineCodeAndChainage(string lineCode, double startDk, double endDk);
    }
}
