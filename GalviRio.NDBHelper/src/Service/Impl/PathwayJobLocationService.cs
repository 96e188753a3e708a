/*
 * Exposes Pathwayjoblocation through the inherited GenericService with Int32 keys and adds no
 * members of its own.
 */
using System;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model.Entity;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class PathwayJobLocationService : GenericService<Pathwayjoblocation, Int32>, GalviRio.NDBHelper.Service.Interface.IPathwayJobLocationService
    {
    }
}
