using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///平差信息 Service
    ///</summary>
    public interface IConsnetadjustinfoService : IService<ConsnetAdjustRecord,int>
    {
    }
}
