/*
 * Deletes every level adjustment statistics row of a job code with one HQL delete, putting the
 * escaped code inside quotes.
 */
using System;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class LevelAdjustStatisticsService : GenericService<Leveladjuststatistic, int>, ILevelAdjustStatisticsService
    {
        public IVo<Object> DeleteByJobCode(string jobCode)
        {
            // HQL names the mapped entity and its property LASJobCode. A null job code becomes the
            // empty literal ''.
            string hql = "delete Leveladjuststatistic a where a.LASJobCode =  '" + EscapeSqlValue(jobCode) + "'";
            return ExecuteHql(hql);
        }

        private static String EscapeSqlValue(String value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
