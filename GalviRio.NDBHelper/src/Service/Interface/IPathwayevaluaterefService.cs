/*
 * Service contract over Pathwayevaluaterefs with int keys, adding one lookup that takes a prjNo
 * string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IPathwayevaluaterefService : IService<Pathwayevaluateref, int>
    {
        IVo<object> FindByProjectNo(string prjNo);
    }
}
