/*
 * Service contract over Triangleelevationdifference records with int keys, adding lookups by a
 * chainage range or by start and end point names, both scoped by lineCode and an int travelType,
 * and freeze, batch delete and batch add operations.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service.Interface
{
    public interface ITriangleElevationDifferenceService : IService<Triangleelevationdifference, int>
    {
        IVo<object> FindByChainageAndLineCode(double startDk, double endDk, string lineCode, int travelType);
        IVo<object> FindByStartAndEndPoint(string startPoint, string endPoint, string lineCode, int travelType);
        /// <summary>
        /// Unlike FindByStartAndEndPoint, this signature has no travelType parameter, so it is
        /// selected by startPoint, endPoint and lineCode only.
        /// </summary>
        IVo<object> FrozenByStartAndEndPoint(string startPoint, string endPoint, string lineCode);
        IVo<object> FrozenByIds(List<int> ids);
        IVo<object> DeleteByObjects(List<Triangleelevationdifference> dataLS);
        /// <summary>
        /// AddObjects and DeleteByObjects both take the whole record list, not ids as FrozenByIds
        /// does.
        /// </summary>
        IVo<object> AddObjects(List<Triangleelevationdifference> dataLS);
    }
}
