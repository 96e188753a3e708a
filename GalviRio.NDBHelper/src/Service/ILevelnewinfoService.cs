/*
 * Adds three Levelnewinfo reads: by a list of ids, by a line code with a double start and end
 * chainage, or by a line code with point names.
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
    public interface ILevelnewinfoService : IService<Levelnewinfo,int>
    {
        IVo<object> FindByIds(List<int> ids);

        IVo<object> FindByLineCodeAndChainage(string lineCode, double startDK, double endDK);

        IVo<object> FindByLineCodeAndPointNames(string lineCode, List<string> pNames);
    }
}
