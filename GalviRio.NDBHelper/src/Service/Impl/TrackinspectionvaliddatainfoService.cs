/*
 * Deletes every Trackinspectionvaliddatainfo row of one job by running a raw SQL delete through
 * the inherited ExecuteSql.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;
using NHibernate;
using GalviRio.NDBHelper.Base.Env;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataModel;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 成果数据服务类
    /// </summary>
    public class TrackinspectionvaliddatainfoService : GenericService<Trackinspectionvaliddatainfo, Int32>, ITrackinspectionvaliddatainfoService
    {
        /// <summary>
        /// 按照作业任务编码删除指定数据
        /// </summary>
        /// <param name="jobCode">作业任务编码</param>
        /// <returns>成功返回成功</returns>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            // The job code is escaped with MySqlHelper.EscapeString and placed between single
            // quotes. A null jobCode becomes an empty quoted string, so the statement matches
            // JobCode = ''.
            string sql = "delete from  trackinspectionvaliddatainfo" + "  where JobCode =  " + "'" + EscapeSql(jobCode) + "'";
            return this.ExecuteSql(sql);
        }

        /// <summary>
        /// Null passes through unchanged, so string concatenation renders it as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }
    }
}
