using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalviRio.NDBHelper.Service;
using NHibernate;

namespace GalviRio.Tests
{
    /// <summary>
    /// Plain SQL against the database that db/db.sh start runs, through a session of the data
    /// layer's own services; values go as positional parameters (?).
    /// </summary>
    internal static class Db
    {
        public static void Exec(string sql, params object[] values)
        {
            using (IStatelessSession session = FactoryDao.Instance().GetJobbaseinfoService().GetCurrentSession())
            {
                Query(session, sql, values).ExecuteUpdate();
            }
        }

        public static IList<object[]> Rows(string sql, params object[] values)
        {
            using (IStatelessSession session = FactoryDao.Instance().GetJobbaseinfoService().GetCurrentSession())
            {
                return Query(session, sql, values).List().Cast<object>().Select(r => r as object[] ?? new[] { r }).ToList();
            }
        }

        /// <summary>
        /// The first column of every row as whole numbers (row ids, a max(...)).
        /// </summary>
        public static List<int> Ids(string sql, params object[] values)
        {
            return Rows(sql, values).Select(r => Convert.ToInt32(r[0])).ToList();
        }

        /// <summary>
        /// Deletes, in each table given as "table:prefix", the rows whose prefix_column holds the value.
        /// </summary>
        public static void DeleteBy(string column, object value, params string[] tables)
        {
            foreach (string[] t in tables.Select(t => t.Split(':')))
            {
                Exec("delete from " + t[0] + " where " + t[1] + "_" + column + " = ?", value);
            }
        }

        public static double D(object value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static ISQLQuery Query(IStatelessSession session, string sql, object[] values)
        {
            ISQLQuery query = session.CreateSQLQuery(sql);
            for (int i = 0; i < values.Length; i++)
            {
                query.SetParameter(i, values[i]);
            }
            return query;
        }
    }
}
