/*
 * Adds two typed lookups for Coordtransferparamter: one needs both the line code and the splite
 * id, and the other takes the splite id alone.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ICoordTransferParameterService : IService<Coordtransferparamter,int>
    {
        IVo<Coordtransferparamter> GetByLineCodeAndSpliteId(string lineCode,int spliteId);
        IVo<Coordtransferparamter> GetBySpliteId(int spliteId);
    }
}
