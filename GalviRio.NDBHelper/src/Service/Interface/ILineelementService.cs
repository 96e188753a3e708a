/*
 * Service contract over Lineelement records with int keys, adding DeleteByLineCode, which takes a
 * lineCode string and an int splite.
 */
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ILineelementService : IService<Lineelement, int>
    {
        IVo<object> DeleteByLineCode(string lineCode, int splite);
    }
}
