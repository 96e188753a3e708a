/*
 * Service contract over Splitstripinfo records with int keys, adding lookups by lineCode combined
 * with either one int or a list of ints.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ISplitstripinfoService : IService<Splitstripinfo, int>
    {
        IVo<object> GetByLineCodeAndSpliteNo(string lineCode, int spliteNo);
        /// <summary>
        /// The parameter order here is the list first and the lineCode second, the reverse of
        /// GetByLineCodeAndSpliteNo.
        /// </summary>
        IVo<object> GetByLineCodeAndSpliteNos(List<int> spliteIds, string lineCode);
    }
}
