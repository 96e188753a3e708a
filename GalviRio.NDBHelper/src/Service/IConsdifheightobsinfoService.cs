/*
 * Adds one list-based add for Consdifheightobsinfo on top of the generic service, and its result
 * is an IVo<object>.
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
    public interface IConsdifheightobsinfoService : IService<Consdifheightobsinfo,int>
    {
        IVo<object> AddObjects(List<Consdifheightobsinfo> dataLS);
    }
}
