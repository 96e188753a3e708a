/*
 * Service contract over VRailwayunitinfo records with int keys, adding one lookup that takes a
 * lineCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IVRailwayunitinfoService : IService<VRailwayunitinfo, int>
    {
        IVo<object> FindByLineCode(string lineCode);
    }
}
