/*
 * Adds a lookup by project code whose IVo is typed to Staoutdataqualityref, so no cast of Data is
 * needed.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IStaoutdataqualityrefService : IService<Staoutdataqualityref,int>
    {
        IVo<Staoutdataqualityref> FindByProjectCode(string projectCode);
    }
}
