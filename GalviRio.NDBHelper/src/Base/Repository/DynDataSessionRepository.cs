/*
 * Gives NHibernate access to one entity type T, keyed by Id, through sessions from a
 * DynDataSessionManager made in the constructor. The data methods share one path: get a session,
 * begin a transaction, run one query or persistence call, commit, then close the session in a
 * finally block. Results therefore come back detached, and exceptions are rethrown only after the
 * session is closed. Lookups by example turn a probe entity into Criteria, while the HQL and SQL
 * methods take raw query text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Metadata;
namespace GalviRio.NDBHelper.Base.Repository
{
    /// <summary>
    /// T is the mapped entity type, and Id is the key type passed to Get.
    /// </summary>
    public class DynDataSessionRepository<T,Id>: ISessionRepostiry<T, Id>, IBaseRepository<T, Id>
    {



        /// <summary>
        /// Made once and reused by every call to obtain sessions.
        /// </summary>
        private DynDataSessionManager m_sessionManager;
        /// <summary>
        /// Session of the call in progress; each data method overwrites it at the start and closes
        /// it in finally.
        /// </summary>
        private ISession m_session;

        public DynDataSessionRepository()
        {
            this.m_sessionManager = new DynDataSessionManager();
        }

        /// <summary>
        /// Returns the HQL query's rows cast to T, so the query must select T values; no rows gives
        /// an empty list.
        /// </summary>
        public IEnumerable<T> FindAllByHql(string hql)
        {

            
            try
            {
                m_session = m_sessionManager.GetSession();
                IQuery query = m_session.CreateQuery(hql);
                // The query was built before the transaction began but only runs at List, so it
                // still executes inside the transaction.
                ITransaction transaction = m_session.BeginTransaction();
                IList<T> list = query.List<T>();
                transaction.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs after success or failure, so returned entities are detached from any open
                // session.
                m_session.Close();
            }



        }

        /// <summary>
        /// Native SQL whose rows become T entities, so the SELECT must return the columns that T's
        /// mapping expects.
        /// </summary>
        public IEnumerable<T> FindAllBySql(string sql)
        {

            

            try
            {

                m_session = m_sessionManager.GetSession();
                ISQLQuery query = m_session.CreateSQLQuery(sql);
                // Without AddEntity, List would yield raw column values that cannot be cast to T.
                query.AddEntity(typeof(T));
                ITransaction transaction = m_session.BeginTransaction();
                IList<T> list = query.List<T>();
                transaction.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }



        }


        /// <summary>
        /// Runs an HQL update, delete or insert statement; for example, one matching 3 rows returns
        /// 3 and one matching none returns 0.
        /// </summary>
        public int ExecuteHql(string hql)
        {


            try
            {
                // GetCurrentSession gives a manager session like the other methods use; storing it
                // here lets finally close it.
                m_session = GetCurrentSession();
                IQuery query = m_session.CreateQuery(hql);
                ITransaction transaction = m_session.BeginTransaction();
                int rowCount = query.ExecuteUpdate();
                transaction.Commit();
                return rowCount;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }



        }

        /// <summary>
        /// SQL counterpart of ExecuteHql: the statement is sent as written and its affected row
        /// count is returned.
        /// </summary>
        public int ExecuteSql(string sql)
        {

            try
            {
                m_session = m_sessionManager.GetSession();
                ISQLQuery query = m_session.CreateSQLQuery(sql);
                ITransaction transaction = m_session.BeginTransaction();
                int rowCount = query.ExecuteUpdate();
                transaction.Commit();
                return rowCount;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }
        }

        public void Save(T data)
        {
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                // SaveOrUpdate inserts or updates depending on the entity's identifier and its
                // unsaved-value mapping.
                m_session.SaveOrUpdate(data);
                transaction.Commit();
                return;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally {
                m_session.Close();
            }
        }

        /// <summary>
        /// Delegates to Save, so an entity that is not yet stored is inserted, not rejected.
        /// </summary>
        public void Update(T data)
        {
            Save(data);
        }
        

        public void Delete(T data)
        {
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                // Delete accepts an entity loaded by an earlier, already closed session.
                m_session.Delete(data);
                transaction.Commit();
                return;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }
        }

        /// <summary>
        /// Takes an HQL query such as "from T where ...", not a DELETE statement, and deletes every
        /// object that query returns.
        /// </summary>
        public void Delete(string hql)
        {
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                // This loads each match and deletes it singly, so cascades apply; the count it
                // returns is discarded.
                m_session.Delete(hql);
                transaction.Commit();
                return;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }
        }



        /// <summary>
        /// All entities share one transaction, and an exception before Commit leaves the batch
        /// uncommitted.
        /// </summary>
        public void Save(IEnumerable<T> entities)
        {
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                foreach (T entity in entities)
                {
                    // Uses SaveOrUpdate, so Update(IEnumerable) updates existing rows and inserts
                    // new ones.
                    m_session.SaveOrUpdate(entity);
                }
                // Pending writes flush here, so a database error may surface at Commit rather than
                // in the loop.
                transaction.Commit();
                return;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }
        }

        public void Update(IEnumerable<T> entities)
        {
            Save(entities);
        }

        /// <summary>
        /// Get returns null, not an exception, when no row has this id.
        /// </summary>
        public T FindOne(Id id)
        {
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                T data = m_session.Get<T>(id);
                transaction.Commit();
                return data;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }
        }

        public IEnumerable<T> FindAll()
        {

            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                // An unrestricted Criteria loads the whole table into memory.
                IList<T> list = m_session.CreateCriteria(typeof(T)).List<T>();
                transaction.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }
        }

        /// <summary>
        /// Returns the first row matching the probe's non-null properties, or default(T) if none
        /// match; the query sets no order.
        /// </summary>
        public T Find(T exexampleT)
        {
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                Example example = Example.Create(exexampleT);
                // The Example is added before its options are set, but the criteria reads them
                // when List runs, so they still apply.
                criteria.Add(example);
                // Strings match as substrings: Name "ann" becomes like '%ann%' and also matches
                // "Joanne".
                example.EnableLike(MatchMode.Anywhere);
                // Only nulls are dropped, so an int property left at 0 still adds a condition
                // equal to 0.
                example.ExcludeNulls();
                IList<T> list = criteria.List<T>();
                transaction.Commit();
                if (list != null && list.Count() > 0)
                {
                    return list[0];
                }
                else {
                    return default(T);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }


        }

        /// <summary>
        /// Returns all matches for the probe, with the same substring and null rules as Find(T).
        /// </summary>
        public IEnumerable<T> FindAll(T exampleT)
        {


           
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                Example example = Example.Create(exampleT);
                example.EnableLike(MatchMode.Anywhere);
                example.ExcludeNulls();
                criteria.Add(example);
                IList<T> list = criteria.List<T>();
                transaction.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }
       
        }

        /// <summary>
        /// Excluding "Age" lets a probe with Age 0 match any age; the list must not be null, and an
        /// empty list excludes nothing.
        /// </summary>
        public IEnumerable<T> FindAll(T exampleT, IList<string> propertiesToExclude)
        {



            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                Example example = Example.Create(exampleT);
                foreach (string propertyToExclude in propertiesToExclude)
                {
                    example.ExcludeProperty(propertyToExclude);
                }
                example.ExcludeNulls();
                example.EnableLike(MatchMode.Anywhere);

                criteria.Add(example);
                IList<T> list = criteria.List<T>();
                transaction.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }

        }

        /// <summary>
        /// First match of the FindAll(T, IList&lt;string&gt;) search, or default(T) when it finds
        /// nothing.
        /// </summary>
        public T Find(T exampleT, IList<string> propertiesToExclude)
        {



            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                Example example = Example.Create(exampleT);
                foreach(string propertyToExclude in propertiesToExclude)
                {
                    example.ExcludeProperty(propertyToExclude);
                }
                example.ExcludeNulls();
                example.EnableLike(MatchMode.Anywhere);

                criteria.Add(example);
                IList<T> list = criteria.List<T>();
                transaction.Commit();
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
                m_session.Close();
            }


        }

        /// <summary>
        /// Keeps the caller's Example settings and adds no substring matching, but forces
        /// ExcludeNulls.
        /// </summary>
        public IEnumerable<T> FindAll(Example example)
        {



            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                ICriteria criteria = m_session.CreateCriteria(typeof(T));
                // This changes the caller's Example, so the setting stays if that object is
                // reused.
                example.ExcludeNulls();
                criteria.Add(example);
                IList<T> list = criteria.List<T>();
                transaction.Commit();
                return list;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                m_session.Close();
            }

        }

        /// <summary>
        /// True when Get finds a row with this id; the entity is fully loaded just for the test.
        /// </summary>
        public bool Exists(Id id)
        {
            try
            {
                m_session = m_sessionManager.GetSession();
                ITransaction transaction = m_session.BeginTransaction();
                T data = m_session.Get<T>(id);
                transaction.Commit();
                if (data != null)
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
                m_session.Close();
            }
        }



        /// <summary>
        /// The session is neither stored nor closed here, so the caller must close it, as
        /// ExecuteHql does through finally.
        /// </summary>
        public ISession GetCurrentSession()
        {
            return m_sessionManager.GetSession();
        }
    }
}
