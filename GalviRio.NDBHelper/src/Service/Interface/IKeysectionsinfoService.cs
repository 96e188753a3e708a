/*
 * Service contract over Keysectionsinfo records with int keys, extended by one lookup that takes a
 * keySecNo string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IKeysectionsinfoService : IService<Keysectionsinfo, int>
    {
       
        IVo<object> FindByKeySecNo(string keySecNo);
    }
}
