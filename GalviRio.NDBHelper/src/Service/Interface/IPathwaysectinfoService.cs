/*
 * Service contract over Pathwaysectinfo records with int keys, adding two queries that filter by
 * prjNo, a chainage range and an obsNum, plus DeleteByPrjNo.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface IPathwaysectinfoService : IService<Pathwaysectinfo, int>
    {
        IVo<object> FindByPrjNoAndChainage(string prjNo, double minChaiange, double maxChainage, int obsNum);
        /// <summary>
        /// Differs from FindByPrjNoAndChainage only by the extra int fromObs, which comes last in
        /// the parameter list.
        /// </summary>
        IVo<object> FindByPrjoNoAndObsNumCHainage(string prjNo, double minChaiange, double maxChainage, int obsNum, int fromObs);
        IVo<object> DeleteByPrjNo(string prjNo);
    }
}
