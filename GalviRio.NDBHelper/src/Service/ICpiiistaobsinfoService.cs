/*
 * Adds reads by job code, alone or with a list of station names, to the generic Cpiiistaobsinfo
 * service, and both return IVo<object>.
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
    public interface ICpiiistaobsinfoService : IService<Cpiiistaobsinfo,int>
    {
        IVo<object> GetByJobCode(string jobCode);
        IVo<object> GetByJobCodeAndStations(string jobCode, List<string> staNames);
    }
}
