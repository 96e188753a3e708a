/*
 * Deletes every row of the pathway_project_location table with one native SQL statement run on the
 * current session.
 */
using System;
using System.Linq;
using NHibernate;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Model.Entity;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class PathwayprojectlocationService : GenericService<Pathwayprojectlocation, Int32>, IPathwayprojectlocationService
    {
        public IVo<object> DeleteAll()
        {
            var session = GetCurrentSession();
            string sql = " delete  from pathway_project_location  ";
            var query = session.CreateSQLQuery(sql);
            // ExecuteUpdate gives the number of deleted rows, which is returned as the vo's data,
            // so an already empty table still yields SUCCESS with 0.
            int resultCode = query.ExecuteUpdate();
            return this.CreateGenericVo(Code.SUCCESS, resultCode);
        }
    }
}
