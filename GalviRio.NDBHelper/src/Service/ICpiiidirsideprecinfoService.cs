/*
 * Adds removal of Cpiiidirsideprecinfo by project code or by an int cosnId, plus a list-based add,
 * and all three return IVo<object>.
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
    public interface ICpiiidirsideprecinfoService : IService<Cpiiidirsideprecinfo,int>
    {
        IVo<object> DeleteByProjectCode(string projectCode);
        IVo<object> DeleteByConsId(int cosnId);
        IVo<object> AddDataObjects(List<Cpiiidirsideprecinfo> dataLS);
    }
}
