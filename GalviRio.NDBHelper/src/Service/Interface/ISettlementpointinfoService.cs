/*
 * Service contract over Settlementpointinfo records with int keys, where the model type comes from
 * the DynDataModel namespace; it adds one lookup by lineCode, prjNo and pName.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.DynDataModel;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ISettlementpointinfoService : IService<Settlementpointinfo, int>
    {
        IVo<object> FindByLineCodeAndPrjNoPName(string lineCode, string prjNo, string pName);
    }
}
