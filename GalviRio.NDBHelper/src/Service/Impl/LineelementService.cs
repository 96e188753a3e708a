/*
 * Deletes the line element rows of one line code and split ID with a single HQL delete.
 */
using System;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class LineelementService : GenericService<Lineelement, int>, ILineelementService
    {
        /// <summary>
        ///  删除定线信息
        /// </summary>
        public IVo<Object> DeleteByLineCode(String lineCode, int splite)
        {
            // The line code is escaped and quoted, while the int split ID is written unquoted.
            // Both conditions must match, so other splits of the same line stay.
            string hql = "delete Lineelement l where l.LineCode =  '"  +
                EscapeSqlValue(lineCode) + "'  And l.SpliteId = " + splite.ToString();

            return ExecuteHql(hql);
        }

        private static String EscapeSqlValue(String value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
