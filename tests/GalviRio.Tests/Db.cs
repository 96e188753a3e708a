using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using GalviRio.NDBHelper.Service;
using GalviRio.WebAPI;
using Newtonsoft.Json.Linq;
using NHibernate;

namespace GalviRio.Tests
{
    /// <summary>
    /// Plain SQL against the database that db/db.sh start runs, through a session of the data
    /// layer's own services; values go as positional parameters (?). Also the requests through an
    /// in-process Web API server and the cells of the reports the jobs write.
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

        /// <summary>
        /// A POST through an in-process Web API server with the application's own route registration
        /// (WebApiConfig.Register, as Global.asax calls it); the answer as the JSON a client gets.
        /// </summary>
        public static JObject Post(string path, string json = null, string token = null)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var server = new HttpServer(config))
            using (var client = new HttpClient(server))
            {
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/" + path)
                {
                    Content = json == null ? null : new StringContent(json, Encoding.UTF8, "application/json")
                };
                if (token != null)
                {
                    request.Headers.Add("token", token);
                }
                return JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>
        /// The cells of the last levelling report line whose point names (the tokens that begin
        /// with the two characters of the test's codes) are the given ones, without the names.
        /// </summary>
        public static string[] Cells(string report, params string[] names)
        {
            string code = names[0].Substring(0, 2);
            string[] cells = report.Split('\n').Select(l => l.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                .Last(c => c.Where(t => t.StartsWith(code)).SequenceEqual(names));
            return cells.Where(t => !names.Contains(t)).ToArray();
        }

        /// <summary>
        /// The cells after the given names of the first row of a report table that has them after
        /// its number.
        /// </summary>
        public static string[] Row(string report, string table, params string[] names)
        {
            return report.Split('\n').SkipWhile(l => l.Trim() != table)
                .Select(l => l.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                .First(c => c.Length > names.Length && c.Skip(1).Take(names.Length).SequenceEqual(names))
                .Skip(1 + names.Length).ToArray();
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
