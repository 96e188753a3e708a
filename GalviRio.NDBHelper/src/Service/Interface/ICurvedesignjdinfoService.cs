/*
 * Adds Curvedesignjdinfo reads under a line code, optionally narrowed by one or several splite
 * numbers or by chainage.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
namespace GalviRio.NDBHelper.Service.Interface
{
    ///<summary>
    ///Service
    ///</summary>	
    public interface ICurvedesignjdinfoService : IService<Curvedesignjdinfo,int>
    {
        IVo<object> GetByLineCode(string lineCode);

        IVo<object> GetByLineCodeAndSpilte(string lineCode, int splite);

        IVo<object> GetByLineCodeAndSpiltes(string lineCode, List<int> splites);

        IVo<object> GetByLineCodeAndChainage(string lineCode, decimal startDk, decimal endDk);

        /// <summary>
        /// Overload for a single double chainage: GetByLineCodeAndChainage(code, 12.5) binds here,
        /// while the range form needs decimals such as 12.5m and 13m.
        /// </summary>
        IVo<object> GetByLineCodeAndChainage(string lineCode, double chainage);
    }
}
