/*
 * Extends the generic Adjcoordprecinfo service with a removal keyed by line code and a bulk add
 * that takes a whole list in one call.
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
    public interface IAdjcoordprecinfoService : IService<Adjcoordprecinfo,int>
    {
        IVo<object> DeleteByLineCode(string lineCode);
        IVo<object> AddDataObjects(List<Adjcoordprecinfo> dataLS);
    }
}
