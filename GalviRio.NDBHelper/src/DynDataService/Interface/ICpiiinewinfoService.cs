/*
 * Extends the generic IService contract for Cpiiinewinfo with two lookups scoped by line code, and
 * both return IVo<object>, so callers check the result before casting Data.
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
    public interface ICpiiinewinfoService : IService<Cpiiinewinfo,int>
    {
        IVo<object> GetByCpiiiSpliteIds(string lineCode,List<int> spliteList);

        IVo<object> GetByLineCodeAndTravelType(string lineCode, string travelType);
    }
}
