/*
 * Runs schema and data migrations on the aqjc and aqjcdyndata schemas, plus index creation,
 * through an SQL-executing service, and only when the caller's key matches. UpdateDateBase adds
 * ObsNum and Psi_ObsNum columns and multiplies several number columns by 10. UpdateDateBaseIndex
 * adds B-tree indexes to the sleeper geometry tables. Both methods report through IVo results
 * created by the same service. DataSetToList maps the rows of a DataSet table onto new objects by
 * matching column names to property names.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using Welrato.Core.log4Net;


namespace GalviRio.DataProcess
{
    public class UpdateDataBaseBL
    {
        /// <summary>
        /// Both update methods compare the caller's key with this constant by ordinal string
        /// equality and execute nothing when the two differ.
        /// </summary>
        private const string key = "<UPDATE_KEY>";
        /// <summary>
        /// Obtained once in the constructor from the factory instance; every query and statement in
        /// this class goes through it.
        /// </summary>
        private ISleeperoutgeoinfoService dbUpdateSevicce;
        public UpdateDataBaseBL()
        {
             dbUpdateSevicce = NDBHelper.DynDataService.DynDataFactoryDao.Instance().GetSleeperoutgeoinfoService();
        }

        /// <summary>
        /// Wraps a table name in backticks and doubles any backtick inside it, so a name read from
        /// information_schema is passed as a single identifier: ab`c becomes `ab``c`.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="updateKey"></param>
        /// <returns></returns>
        public IVo<object> UpdateDateBase(String updateKey)
        {
            if (updateKey != key)
            {
                 IVo<object > curVo = dbUpdateSevicce.CreateGenericVo(Code.EXCEPTION_HANDLE);
                 curVo.Code = Code.EXCEPTION_HANDLE;
                 curVo.Msg = "无效的Key，不能进行更新";
                 return curVo;
            }
            #region 获取需要更新的表
            string sql = "select table_name from information_schema.tables where table_schema='aqjcdyndata' and TABLE_NAME like '%pathwaypardondatainfo%'";

            IVo<Object> result = dbUpdateSevicce.SqlObjectQuery(sql);
            if (!result.IsSuccess())
            {
                return result;
            }
            List<Object> tableList = (List<Object>)result.Data;
            for (int i = 0; i < tableList.Count; i++)
            {
                String tablename = tableList[i].ToString();
                string alterSql = string.Format("alter table aqjcdyndata.{0} add column `ObsNum` int(11)  NOT NULL DEFAULT 0 COMMENT '测量遍次'   after `DK` ", QuoteIdentifier(tablename));
                // The outcome of each ALTER is read but not used, so a failure on one table
                // neither stops the loop nor changes the method's result.
                bool b = dbUpdateSevicce.ExecuteSql(alterSql).IsSuccess();
            }

            #endregion
            string alteremailsql = "alter table aqjc.pathwaysectinfo add column `Psi_ObsNum` int(6)  NOT NULL DEFAULT 0 COMMENT '数据原始遍次'    after `Psi_Num` ";

           // Any failure here is reported as "already updated" and ends the method before the ×10
           // updates, which keeps them from being applied a second time. The ObsNum ALTERs above
           // have already run by this point.
           if (!dbUpdateSevicce.ExecuteSql(alteremailsql).IsSuccess())
           {
                IVo<object> curVo2 = dbUpdateSevicce.CreateGenericVo(Code.EXCEPTION_HANDLE);
                curVo2.Code = Code.EXCEPTION_HANDLE;
                curVo2.Msg = "数据库已更新，不能重复更新";
                return curVo2;
           }

            #region pathwayevaluateinfo

            // Multiplies Evl_Num in every row by 10, so 3 becomes 30. This result and the next two
            // are ignored, so a failure still ends in a success result.
            string updateevaluateinfo = "update  aqjc.pathwayevaluateinfo  set Evl_Num = Evl_Num*10  ";

            dbUpdateSevicce.ExecuteSql(updateevaluateinfo);
            #endregion

            #region pathwaysectinfo
            string updatesectinfo = "update  aqjc.pathwaysectinfo  set Psi_Num = Psi_Num*10  ";
            dbUpdateSevicce.ExecuteSql(updatesectinfo);
            #endregion

            #region overlapinfo
            string updateoverlapinfo = "update  aqjc.overlapinfo  set level = level*10  ";
            dbUpdateSevicce.ExecuteSql(updateoverlapinfo);

            #endregion

            #region 更新工点动态库表
            // Under LIKE, '_' matches any single character, so this pattern selects dynamic tables
            // with names such as sleeperoutgeoinfo_result_…; if the listing query fails, the
            // updates above remain in place.
            string sqldyn = "select table_name from information_schema.tables where table_schema='aqjcdyndata' and TABLE_NAME like '%sleeperoutgeoinfo_result_%'";

            IVo<Object> resultdyn = dbUpdateSevicce.SqlObjectQuery(sqldyn);
            if (!resultdyn.IsSuccess())
            {
                return resultdyn;
            }
            List<Object> tableListdyn = (List<Object>)resultdyn.Data;
            for (int i = 0; i < tableListdyn.Count; i++)
            {
                String tablename = tableListdyn[i].ToString();
                string alterSql = string.Format("update  aqjcdyndata.{0}  set ObsNum = ObsNum*10  ", QuoteIdentifier(tablename));
                bool b = dbUpdateSevicce.ExecuteSql(alterSql).IsSuccess();
            }
            #endregion

            // Reached whenever the key and Psi_ObsNum checks pass and both listing queries
            // succeed, whatever the individual statements returned.
            IVo<object> curVo1 = dbUpdateSevicce.CreateGenericVo(Code.SUCCESS_HANDLE);
            curVo1.Msg = "更新成功";
            curVo1.Code = Code.SUCCESS_HANDLE;
            return curVo1;
        }

        /// <summary>
        /// 更新数据库索引，避免视图查询卡死的问题
        /// </summary>
        /// <param name="updateKey">更新密钥</param>
        /// <returns>返回操作结果</returns>
        public IVo<object> UpdateDateBaseIndex(String updateKey)
        {
            Log4netHelper.Info("开始更新数据库索引");
            if (updateKey != key)
            {
                IVo<object> curVo = dbUpdateSevicce.CreateGenericVo(Code.EXCEPTION_HANDLE);
                curVo.Code = Code.EXCEPTION_HANDLE;
                curVo.Msg = "无效的Key，不能进行更新";
                Log4netHelper.Error("无效的Key，不能进行更新");
                return curVo;
            }
            #region 获取需要更新的表
            // This pattern also matches the _result_ tables, and the branch below tells them apart
            // by name.
            string sql = "select table_name from information_schema.tables where table_schema='aqjcdyndata' and TABLE_NAME like '%sleeperoutgeoinfo_%'";

            IVo<Object> result = dbUpdateSevicce.SqlObjectQuery(sql);
            if (!result.IsSuccess())
            {
                return result;
            }
            List<Object> tableList = (List<Object>)result.Data;
            for (int i = 0; i < tableList.Count; i++)
            {

                String tablename = tableList[i].ToString();
                Log4netHelper.Info(string.Format("共需要更新{0}张表，当前更新第{1}张表，当前更新表名为：{2}", tableList.Count, i + 1, tablename));
                String alterSql = "";
                
               
                // Result tables get five indexes (JobCode, SleeperDK, ObsNum, ProjectNo,
                // SplitNum); every other matching table gets only the JobCode and SleeperDK
                // indexes.
                if (tablename.Contains("_result_"))//结果表
                {
                    alterSql = string.Format("ALTER TABLE {0} ADD INDEX `JobIndex` (`JobCode`) USING BTREE ,ADD INDEX `DkIndex` (`SleeperDK`) USING BTREE, ADD INDEX `ObsNumIndex` (`ObsNum`) USING BTREE ,ADD INDEX `PrjNoIndex` (`ProjectNo`) USING BTREE,ADD INDEX `SpliteIndex` (`SplitNum`) USING BTREE ;", QuoteIdentifier(tablename));
                }
                else
                {
                    alterSql = string.Format("ALTER TABLE {0} ADD INDEX `jobIndex` (`JobCode`) USING BTREE , ADD INDEX `DkIndex` (`SleeperDK`) USING BTREE;", QuoteIdentifier(tablename));
                }

                // A failing ALTER, for example on a table that already has these index names, is
                // skipped, and the method still reports success at the end.
                bool b = dbUpdateSevicce.ExecuteSql(alterSql).IsSuccess();
            }
            Log4netHelper.Info(string.Format("数据库表索引更新完成！！"));
            #endregion

            IVo<object> curVo1 = dbUpdateSevicce.CreateGenericVo(Code.SUCCESS_HANDLE);
            curVo1.Msg = "更新成功";
            curVo1.Code = Code.SUCCESS_HANDLE;
            return curVo1;
        }



        /// <summary>
        /// Returns null for a null DataSet, a DataSet with no tables, or a tableIndex out of range;
        /// otherwise it returns one new T per row, and T needs a public parameterless constructor
        /// for Activator.CreateInstance.
        /// </summary>
        public static List<T> DataSetToList<T>(System.Data.DataSet dataSet, int tableIndex)
        {
            //确认参数有效
            if (dataSet == null || dataSet.Tables.Count <= 0 || tableIndex < 0 || tableIndex >= dataSet.Tables.Count)
            {
                return null;
            }

            System.Data.DataTable dt = dataSet.Tables[tableIndex];
            List<T> list = new List<T>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                T t = System.Activator.CreateInstance<T>();

                //获得改类型的一个属性数组                    
                System.Reflection.PropertyInfo[] pis = t.GetType().GetProperties();

                //这里利用了反射对属性进行了赋值

                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    //遍历所有属性
                    foreach (System.Reflection.PropertyInfo p in pis)
                    {
                        //将属性和列名进行比较
                        if (dt.Columns[j].ColumnName.ToUpper().Equals(p.Name.ToUpper()))
                        {
                            //这时为其赋值
                            if (dt.Rows[i][j] != DBNull.Value)
                            {
                                // Column and property names match without regard to case through
                                // ToUpper, and the first matching property wins. Columns with no
                                // matching property are ignored. The cell value is assigned as it
                                // is, so its runtime type must be assignable to the property or
                                // SetValue throws.
                                p.SetValue(t, dt.Rows[i][j], null);
                            }
                            else
                            {
                                // DBNull becomes null; for a non-nullable value-type property,
                                // reflection stores that type's default value.
                                p.SetValue(t, null, null);
                            }
                            break;
                        }
                    }
                }

                list.Add(t);
            }
            return list;
        }
    }
}
