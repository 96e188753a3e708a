/*
 * Service contract over Leveldifferencedata records with int keys, adding find and delete by a
 * jobCode string, a batch Creates over a list, and a lookup by a list of int ids.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ILeveldifferencedataService : IService<Leveldifferencedata, int>
    {
        IVo<object> DeleteByJobCode(string jobCode);
        IVo<object> Creates(List<Leveldifferencedata> items);
        IVo<object> FindByJobCode(string jobCode);
        IVo<object> FindByIds(List<int> ids);
        
    }
}
