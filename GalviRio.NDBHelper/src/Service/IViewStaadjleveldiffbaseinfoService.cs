/*
 * Adds ViewStaadjleveldiffbaseinfo reads by a list of int ids, or by a double start and end
 * chainage under a line code.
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
    public interface IViewStaadjleveldiffbaseinfoService : IService<ViewStaadjleveldiffbaseinfo,int>
    {
        IVo<object> FindByIds(List<int> ids);

        IVo<object> FindByChainageAndLineCode(double startDK, double endDK, string lineCode);
    }
}
