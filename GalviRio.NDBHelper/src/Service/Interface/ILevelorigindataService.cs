/*
 * Service contract over Levelorigindata records with int keys; its two added lookups take either a
 * list of jobCode strings or a single one.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ILevelorigindataService : IService<Levelorigindata, int>
    {
        IVo<object> FindByJobCodes(List<string> jobCodes);
        IVo<object> FindByJobCode(string jobCode);
    }
}
