/*
 * Deletes all Levelcontrolnetinfo rows of one project through a single HQL statement.
 */
using System;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class LevelcontrolnetinfoService : GenericService<Levelcontrolnetinfo, int >,ILevelcontrolnetinfoService {
        public IVo<object> DeleteByProjectCode(string projectCode)
        {
            // The code's quotes are doubled before it is placed in the HQL literal.
            string  hql = "delete Levelcontrolnetinfo a where a.LNProjectNo =  '" + EscapeSqlValue(projectCode)+"'";
            return ExecuteHql(hql);
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
	}
}
