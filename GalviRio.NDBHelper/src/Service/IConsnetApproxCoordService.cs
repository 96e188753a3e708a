/*
 * Pairs a removal by project code with a list-based add for ConsnetApproxCoord on top of the
 * generic service, and both return IVo<object>.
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
    public interface IConsnetApproxCoordService : IService<ConsnetApproxCoord,int>
    {
        IVo<object> DeleteByProjectCode(string projectCode);
        IVo<object> AddObjects(List<ConsnetApproxCoord> dataLS);
    }
}
