/*
 * Adds one read by a list of int ids to the generic ViewStaadjhighbaseinfo service, returning
 * IVo<object>.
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
    public interface IViewStaadjhighbaseinfoService : IService<ViewStaadjhighbaseinfo,int>
    {
        IVo<object> FindByIds(List<int> ids);
    }
}
