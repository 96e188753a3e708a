/*
 * Adds a user-name lookup whose IVo is typed, so Data holds a Userinfo directly.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface IUserinfoService : IService<Userinfo,int>
    {
        IVo<Userinfo> GetByUserName(string userName);
    }
}
