/*
 * Service contract over Trackinspectionvaliddatainfo records with int keys, adding
 * DeleteByJobCode, which takes one jobCode string.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ITrackinspectionvaliddatainfoService : IService<Trackinspectionvaliddatainfo, int>
    {
        IVo<object> DeleteByJobCode(string jobCode);
    }
}
