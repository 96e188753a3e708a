/*
 * Implements the repository operations of IBaseRepository for entity type T and key type Id over
 * NHibernate stateless sessions supplied by a SessionManager. Apart from GetCurrentSession, each
 * public method assigns a session to m_session, performs one query or write inside a transaction,
 * commits, and closes the session in finally on success or failure; FindAllBySql alone begins no
 * transaction. A stateless session has no change tracking, so every write is an explicit Insert,
 * Update or Delete call, and returned entities are detached objects. Failures are rethrown to the
 * caller once the session has been closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate;
using System.IO;

namespace GalviRio.NDBHelper.Base.Repository
{
    /// <summary>
    /// Through ISLSessionRepository it also exposes GetCurrentSession, which returns a stateless
    /// session.
    /// </summary>
    public class SLSessionRepository<T, Id> : ISLSessionRepository<T, Id>
    {
        /// <summary>
        /// NHibenrate .net版本的事物类型有一点小小的差异。
        /// 主要的原因是NHibernate.net远远落后了，对.net的事物的处理相对
        /// 新一点的ORM的封装得比较有缺陷，我们只能这样处理一下了。
        /// </summary>       
        /// 

        private SessionManager m_sessionManager;
       
       

        /// <summary>
        /// Scratch field for the session of the running call: every other public method assigns it
        /// at the start and closes it in finally.
        /// </summary>
        private IStatelessSession m_session;
        
        /// <summary>
        /// Only the manager is built here; sessions are obtained later, one for each method call.
        /// </summary>
        public SLSessionRepository()
        {
            m_sessionManager = new SessionManager();
        }

        /// <summary>
        /// 保存一个实体对象
        /// </summary>
        /// <param name="data"></param>
        public void Save(T data)
        {
            try
            {
                // Every call gets its own session and closes it before returning, so only
                // committed work outlives the call.
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();
                
                m_session.Insert(data);//不可用Save()方法或者Replicate()方法，上面的NHibernate事物一定要用到这样的方法
                // If Insert fails, this Commit is skipped and the exception goes to catch.
                tr.Commit();
            }
            catch (Exception e)
            {
                // The exception is rethrown after the finally block has closed the session.
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// <para>更新实体对象的信息</para>
        /// <para>一定要提醒各位的是：不要忘记要用存储过程返回的草儿州额，否则将会引起这些方法中NHibernate Session关闭的问题！！</para>
        /// </summary>
        /// <param name="data">实体对象</param>
        /// <returns></returns>
        public void Update(T data)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                // A stateless Update writes immediately by data's identifier, so data must already
                // exist in the database under that identifier.
                m_session.Update(data);//不可用Save()方法或者Replicate()方法，上面的NHibernate事物一定要用到这样的方法
                
                tr.Commit();


            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }            
            }
        }

        /// <summary>
        /// 按照实体对象中的Id值删除一个实体对象，一定要提醒各位的是：
        /// 不要忘记要用存储过程返回的草儿州额，否则将会引起这些
        /// 方法中NHibernate Session关闭的问题
        /// 建议这里用Select查询判断一下唯一的一个方法，这样可以减少数据出现异常的概率。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void Delete(T data)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                // The row removed is the one that matches data's identifier.
                m_session.Delete(data);

                tr.Commit();

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// 按照HQL语句中的删除方法删除一个实体对象，一定要提醒各位的是：
        /// 不要忘记要用存储过程返回的草儿州额，否则将会引起这些
        /// 方法中NHibernate Session关闭的问题。
        /// </summary>
        /// <param name="hql"></param>
        /// <returns></returns>
        public void Delete(string hql)
        {
            try
            {
                m_session = GetCurrentSession();
                // The bulk HQL statement below is committed with this transaction; its row count
                // is not returned, unlike in ExecuteHql.
                ITransaction tr = m_session.BeginTransaction();

                // The HQL delete statement is run as a bulk query.
                m_session.CreateQuery(hql).ExecuteUpdate();

                tr.Commit();

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// 使用无状态的 NHibenrte Session 方法一次性保存多个实体
        /// 一定要提醒各位的是：不要忘记要用存储过程返回的草儿州额
        /// 否则将会引起这些方法中NHibernate Session关闭的问题
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public void Save(IEnumerable<T> entities)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                // One transaction and one Commit cover every item, in enumeration order, so if the
                // fourth of ten inserts throws, Commit is skipped for all ten. An empty sequence
                // commits an empty transaction, and a null one throws on enumeration.
                foreach (var item in entities)
                {
                    m_session.Insert(item);//不可用Save()方法或者Replicate()方法，上面的NHibernate事物一定要用到这样的方法
                }
                tr.Commit();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// 使用无状态的 NHibenrat Session 方法一次性更新多个实体对象的数据
        /// 一定要提醒各位的是：不要忘记要用存储过程返回的草儿州额
        /// 否则将会引起这些方法中NHibernate Session关闭的问题
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public void Update(IEnumerable<T> entities)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();


                // Each item is updated by its own identifier inside the shared transaction, and
                // one failing item means Commit is skipped for the whole batch.
                foreach (var item in entities)
                {
                    m_session.Update(item);//不可用Save()方法或者Replicate()方法，上面的NHibernate事物一定要用到这样的方法
                }

                tr.Commit();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// 无状态的 NHibenrate Session 中查询一个实体对象信息
        /// </summary>
        /// <param name="id">ID值</param>
        /// <returns></returns>
        public T FindOne(Id id)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();
                
                // A missing id gives null rather than an exception; the transaction just brackets
                // the read.
                T t = m_session.Get<T>(id);
                tr.Commit();
                return t;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// <para>使用NHibernate进行一个使用SQL查询返回对象,注意，这个地方用到的是T类型的别名查询。 </para>
        /// <para>建议用存储过程替代。</para>
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public IEnumerable<T> FindAllBySql(string sql)
        {
            try
            {
                // This method begins no transaction, so the SQL runs directly on the session.
                m_session = GetCurrentSession();

                // The SQL's columns must fit the mapping of T, because AddEntity builds a T from
                // each row. List reads all rows before finally closes the session, so the list
                // stays usable after return.
                return m_session.CreateSQLQuery(sql).AddEntity(typeof(T)).List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }


        /// <summary>
        /// <para>用NHibernate的HQL查询语言进行一个返回对象的方法。</para>
        /// <para>这个方法有一点需要提醒大家： 关于HQL语句的表名和字段动态设置方面的问题</para>
        /// <para>可以应用SQLAlis.distinct方法设置表名，同时用SQLAlis.attr方法设置其字段名称。</para>
        /// </summary>
        /// <param name="hql"></param>
        /// <returns></returns>
        public IEnumerable<T> FindAllByHql(string hql)
        {
            try
            {
                m_session = GetCurrentSession();

                // The query object is built outside the transaction, and List executes it once the
                // transaction has begun.
                IQuery iq = m_session.CreateQuery(hql);
                ITransaction tr = m_session.BeginTransaction();
                // All results are loaded into memory here, before Commit.
                IList<T> result = iq.List<T>();

                tr.Commit();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// <para>用NHibernate的SQL查询语言进行一个返回对象的方法。</para>
        /// <para>这个方法有一点需要提醒大家的比较重要的地方： 我们受IBM 3S架构的影响提出了一套和以往大不相同的架构，那就是: OR SQLHandler OR SQL DB。</para>
        /// <para>这个地方需要说明的一点是： 如果用SQLHandler进行查询明显的要比用存储过程进行查询要快，所以我们鼓励大家使用存储过程进行开发</para>
        /// <para>我们尽量不要将我们的核心代码关联到类似的数据存储库进行运作和开发，可以参见IBM 3SOR的相关知识。</para>
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteSql(string sql)
        {
            try
            {
                m_session = GetCurrentSession();

                ISQLQuery iq = m_session.CreateSQLQuery(sql);
                ITransaction tr = m_session.BeginTransaction();
                // Returns the affected-row count: a DELETE that removes 5 rows yields 5, and one
                // that matches nothing yields 0.
                int result = iq.ExecuteUpdate();

                tr.Commit();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// <para>用NHibernate的HQL语句进行更新对象的操作，返回更改数据的行数，注意，这个方法是要提交NHibernate事务的。 </para>
        /// <para>NHibernate.net的事务的处理相对来说得比较有缺陷，我们只能这样处理一下了。</para>
        /// </summary>
        /// <param name="hql"></param>
        /// <returns></returns>
        public int ExecuteHql(string hql)
        {
            try
            {
                m_session = GetCurrentSession();

                // Meant for HQL bulk statements, whose result is the row count from ExecuteUpdate
                // rather than a list of entities.
                IQuery iq = m_session.CreateQuery(hql);
                ITransaction tr = m_session.BeginTransaction();
                int result = iq.ExecuteUpdate();

                tr.Commit();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// 通过无状态的 NHibenrate Session 方法查询返回一个集合
        /// 一定要提醒各位的是：不要忘记要用存储过程返回的草儿州额
        /// 否则将会引起这些方法中NHibernate Session关闭的问题。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<T> FindAll()
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                // With no restrictions and no paging, every row mapped to T is read into one list.
                IList<T> list = m_session.CreateCriteria(typeof(T)).List<T>();
                tr.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }


        /// <summary>
        /// <para>使用NHibernate的ORM关键字查询功能查询一个类似的对象</para>
        /// <para>一定要提醒各位的是：不要忘记要用存储过程返回的草儿州额，否则将会引起这些方法中NHibernate Session关闭的问题。</para>
        /// </summary>
        /// <param name="exexampleT"></param>
        /// <returns></returns>
        public T Find(T exexampleT)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                // The non-excluded properties of the example object become equality or LIKE
                // conditions joined with AND.
                Example example = Example.Create(exexampleT);
                // The criteria keeps a reference to the Example and reads its settings only when
                // List generates the SQL, so configuring it after Add still takes effect.
                criteria.Add(example);
                // MatchMode.Anywhere surrounds string values with wildcards, so a Title of "net"
                // matches "dotnet" and "network".
                example.EnableLike(MatchMode.Anywhere);
                // Null properties are dropped, yet value-type properties cannot be null, so a bool
                // left false still requires a stored false.
                example.ExcludeNulls();
                IList<T> list = criteria.List<T>();

                tr.Commit();


                // Without any ordering, the database decides which of several matches comes back
                // first.
                if (list != null && list.Count() > 0)
                {
                    return list[0];
                }
                else
                {
                    // No match returns default(T), which is null for a class type.
                    return default(T);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// <para>使用NHibernate的ORM关键字查询功能查询一个类似的对象</para>
        /// <para>一定要提醒各位的是：不要忘记要用存储过程返回的草儿州额，否则将会引起这些方法中NHibernate Session关闭的问题。</para>
        /// </summary>
        /// <param name="exampleT"></param>
        /// <returns></returns>
        public IEnumerable<T> FindAll(T exampleT)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();
                ICriteria criteria = m_session.CreateCriteria(typeof(T));              
                Example example = Example.Create(exampleT);
                // Like-anywhere and null exclusion are set before Add here, and the result holds
                // every match, not just the first.
                example.EnableLike(MatchMode.Anywhere);
                example.ExcludeNulls();
                criteria.Add(example);
                IList<T> list = criteria.List<T>();


                tr.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// 使用NHibernate的ORM关键字方法查询功能查询一个类似的对象
        /// </summary>
        /// <param name="exampleT">对象</param>
        /// <param name="propertiesToExclude">对象列</param>
        /// <returns></returns>
        public IEnumerable<T> FindAll(T exampleT, IList<string> propertiesToExclude)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                Example example = Example.Create(exampleT);

                // Each listed property is left out of the conditions even when exampleT has a
                // value for it; a null propertiesToExclude throws at this foreach.
                foreach (string propertiesName in propertiesToExclude)
                {
                    example.ExcludeProperty(propertiesName);
                }
                example.ExcludeNulls();
                // LIKE matching then applies only to the string properties still included.
                example.EnableLike(MatchMode.Anywhere);
                criteria.Add(example);
                IList<T> list = criteria.List<T>();

                tr.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }

        /// <summary>
        /// 使用NHibernate的ORM关键字方法查询功能查询一个类似的对象
        /// </summary>
        /// <param name="exampleT">一个对象</param>
        /// <param name="propertiesToExclude">对象列（Like的元素）</param>
        /// <returns></returns>
        public T Find(T exampleT, IList<string> propertiesToExclude)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                Example example = Example.Create(exampleT);

                // Exclusions are applied as in the list-returning overload before the query runs.
                foreach (string propertiesName in propertiesToExclude)
                {
                    example.ExcludeProperty(propertiesName);
                }
                example.ExcludeNulls();
                example.EnableLike(MatchMode.Anywhere);
                criteria.Add(example);
                IList<T> list = criteria.List<T>();

                tr.Commit();
                // criteria.List yields an empty list when nothing matches, which gives default(T);
                // otherwise the first row returned is kept.
                if (list.Count > 0)
                {
                    return list[0];
                }
                else
                {
                    return default(T);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }


        /// <summary>
        /// 使用NHibernate的ORM关键字方法查询功能查询一个类似的对象
        /// </summary>
        /// <param name="example">查询条件</param>
        /// <returns></returns>
        public IEnumerable<T> FindAll(Example example)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                ICriteria criteria = m_session.CreateCriteria(typeof(T));                
                // This changes the caller's Example, which keeps ExcludeNulls afterwards; like
                // matching or exclusions must be set by the caller beforehand.
                example.ExcludeNulls();               
                criteria.Add(example);
                IList<T> list = criteria.List<T>();

                tr.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }


        /// <summary>
        /// 无状态的  NHibenrate Session 中判断一个实体对象是否在数据库中已经存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns>如果存在就返回TRUE. 否则返回False</returns>
        public bool Exists(Id id)
        {
            try
            {
                m_session = GetCurrentSession();
                ITransaction tr = m_session.BeginTransaction();

                // Existence is judged by loading the full entity through Get and checking it for
                // null.
                T t = m_session.Get<T>(id);
                tr.Commit();
                if (t != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }


            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (m_session.IsOpen)
                {
                    m_session.Close();
                }
            }
        }


        /// <summary>
        /// Every other public method closes the session it receives, so repeated calls depend on
        /// GetStatelessSession handing back an open session each time. A caller of this method must
        /// close the session itself, since it is not kept in m_session.
        /// </summary>
        public IStatelessSession GetCurrentSession()
        {
            return m_sessionManager.GetStatelessSession();
        }
    }
}
