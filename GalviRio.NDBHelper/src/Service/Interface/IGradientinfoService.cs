/*
 * Adds Gradientinfo reads by line code, alone or with a decimal chainage range, so double bounds
 * need an explicit cast to decimal.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IGradientinfoService : IService<Gradientinfo,int>
    {
        IVo<object> FindByLineCode(string lineCode);

        IVo<object> FindByLineCodeAndChainage(string lineCode, decimal startDk, decimal endDk);
    }
}
