/*
 * Adds one lookup by project number together with a point name to the Alarmpoint service,
 * returning IVo<object>.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IAlarmpointService : IService<Alarmpoint,int>
    {
        IVo<object> FindByPrjNoAndPName(string prjNo, string pName);
    }
}
