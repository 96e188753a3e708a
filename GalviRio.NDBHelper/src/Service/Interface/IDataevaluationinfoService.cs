/*
 * Adds a job-code lookup typed to Dataevaluationinfo, so Data holds that entity without a cast.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IDataevaluationinfoService : IService<Dataevaluationinfo,int>
    {
        IVo<Dataevaluationinfo> GetByJobCode(string jobCode);
    }
}
