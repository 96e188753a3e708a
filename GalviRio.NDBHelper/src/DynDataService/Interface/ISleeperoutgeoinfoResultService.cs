/*
 * Declares lookups, deletions and a bulk add for SleeperoutgeoinfoResult, each scoped by a line
 * code and narrowed by job code, project number, observation number or mileage and chainage
 * bounds. Every member returns IVo<object>, so Data must be cast by the caller.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataModel;

namespace GalviRio.NDBHelper.DynDataService.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ISleeperoutgeoinfoResultService : IService<SleeperoutgeoinfoResult, int>
    {
        IVo<object> FindByJobCode(string lineCode, string jobCode);

        IVo<object> DeleteByJobCode(string lineCode, string jobCode);

        IVo<object> DeleteByPrjNo(string lineCode, string prjNo);

        IVo<object> DeleteByJobCodeAndObsNum(string lineCode, string jobCode, int obsNum);

        IVo<object> DeleteByChainageAndObsNum(string lineCode, double minMileage, double maxMileage, int obsNum);

        /// <summary>
        /// Takes the list before the line code, the reverse of every other member here.
        /// </summary>
        IVo<object> AddDataObjects(List<SleeperoutgeoinfoResult> dataLS, string lineCode);

        IVo<object> FindMoreThanMileage(string lineCode, double chainage, int spliteNum, int obsNum, string prjNo);

        IVo<object> FindLessThanMileage(string lineCode, double chainage, int spliteNum, int obsNum, string prjNo);

        IVo<object> DeleteByMileageAndObsNum(string lineCode, double minChainage, double maxChainage, int obsNum, string prjNo);

        IVo<object> FindByMileageAndObsNum(string lineCode, double minChainage, double maxChainage, int obsNum, string prjNo);

        /// <summary>
        /// Overload of the member above without prjNo, so a call with four arguments binds here.
        /// </summary>
        IVo<object> FindByMileageAndObsNum(string lineCode, double minChainage, double maxChainage, int obsNum);

        /// <summary>
        /// Its parameters match FindMoreThanMileage, plus an int count placed before prjNo.
        /// </summary>
        IVo<object> FindGreatThanChainage(string lineCode, double chainage, int spliteNum, int obsNum, int count, string prjNo);
        
        IVo<object> FindLessThanChainage(string lineCode, double chainage, int spliteNum, int obsNum, int count, string prjNo);
    }
}
