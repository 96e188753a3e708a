/*
 * Provides a service layer for entity type T over a repository and wraps results in GenericVo
 * objects carrying a Code, data and an optional message. Save, update and lookup calls pass
 * straight to the repository. Exists, Delete by id and the list queries map an empty result to
 * NOT_FOUND. ExecuteSql, ExecuteHql and FindAllBySql turn exceptions into SYSTEM_ERROR Vos that
 * carry the error text. The CreateVo and CreateGenericVo overloads differ only in which of Code
 * and Data they set and whether the Vo is typed by T or Object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using GalviRio.NDBHelper.Base.Repository;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Base.Service
{
    /// <summary>
    /// Methods other than ExecuteSql, ExecuteHql and FindAllBySql let repository exceptions reach
    /// the caller.
    /// </summary>
    public class GenericService<T, Id> : IService<T, Id>
    {
        /// <summary>
        /// Protected, so a subclass may replace the repository that the constructor sets.
        /// </summary>
        protected ISLSessionRepository<T, Id> repository;

        public GenericService()
        {
            repository = new SLSessionRepository<T, Id>();
        }
       

        /// <summary>
        /// Returns an INVALID_REQUEST_PARAMS Vo whose Data is the errors table, typed as Object.
        /// </summary>
        public IVo<object> CreateInvalidParams(Hashtable errors)
        {
            Code code = Code.INVALID_REQUEST_PARAMS;

            return CreateGenericVo(code, errors);
        }

        public IVo<T> CreateNotFound()
        {
           return GenericVo<T>.Create(Code.NOT_FOUND);
            
        }

        public IVo<T> CreateInvalidOperation(string message)
        {
            // Only this factory fills Msg; the other factories leave it as GenericVo sets it.
            IVo<T> vo = GenericVo<T>.Create(Code.INVALID_OPERATION);
            vo.Msg = message;
            return vo;
        }

        public IVo<T> CreateSystemError()
        {
           return GenericVo<T>.Create(Code.SYSTEM_ERROR);
        }

        public IVo<T> CreateVo(T data)
        {
            return CreateGenericVo(data);
        }
        public IVo<Object> CreateVo(IEnumerable<T> entities)
        {
            return CreateGenericVo(entities);
        }

        public IVo<T> CreateGenericVo()
        {
            return new GenericVo<T>();
        }

        /// <summary>
        /// Chosen whenever the argument is not a T, for example a bool, a list or null.
        /// </summary>
        public IVo<Object> CreateGenericVo(Object data)
        {
            return new GenericVo<Object>{ Data = data};
        }

        /// <summary>
        /// With a T argument, overload resolution infers TR as T and picks this overload, giving an
        /// IVo&lt;T&gt;.
        /// </summary>
        public IVo<TR> CreateGenericVo<TR>(TR data) where TR : T
        {
            return new GenericVo<TR> { Data = data };
        }

        public IVo<T> CreateVo(Code code)
        {
            return new GenericVo<T> { Code = code };
        }

        public IVo<Object> CreateGenericVo(Code code)
        {
            return new GenericVo<Object> { Code = code };
        }

        public IVo<Object> CreateGenericVo(Code code, Object data)
        {
            return new GenericVo<Object> { Code = code, Data = data };
        }

        public IVo<TR> CreateGenericVo<TR>(Code code, TR data) where TR : T
        {
            return new GenericVo<TR> { Code = code, Data = data };
        }

        public IVo<TR> CreateGenericVo<TR>(Code code, Object data)
        {
            // The cast throws InvalidCastException when data isn't a TR; null passes only for
            // reference or nullable TR.
            return new GenericVo<TR> { Code = code, Data = (TR)data };
        }

        public IVo<T> CreateVo(Code code, T data)
        {
            return new GenericVo<T> { Code = code, Data = data };
        }

        /**
         * Create
         * Saves a new record 
         * 
         * @param: T t 
         * 
         * */
        public IVo<T> Create(T t)
        {
            repository.Save(t);
            // t is a T, so this binds to the generic overload and yields IVo<T>.
            return CreateGenericVo(Code.SUCCESS, t);
        }


        /**
         * Update
         * updates an existing record
         * 
         * @param: T t 
         * */
        public IVo<T> Update(T t)
        {
            repository.Update(t);
            return CreateGenericVo(Code.SUCCESS, t);
        }

        /**
        * Create
        * Saves new records 
        * 
        * @param: IEnumerable<T> entities 
        * 
        * */
        public IVo<Object> Create(IEnumerable<T> entities)
        {
            repository.Save(entities);
            // null can't infer TR, so the Object overload returns a SUCCESS Vo with no data.
            return CreateGenericVo(Code.SUCCESS,null);
        }

        /**
         * Update
         * updates existing records
         * 
         * @param: IEnumerable<T> entities 
         * */
        public IVo<Object> Update(IEnumerable<T> entities)
        {
            repository.Update(entities);
            // The Vo's Data is the same enumerable that was passed in.
            return CreateGenericVo(Code.SUCCESS,entities);
        }


        public T Get(Id id)
        {
            return  repository.FindOne(id);
        }

        public T Find(T exampleT)
        {
            return repository.Find(exampleT);
        }
       
        
        public IList<T> FindAll(T exampleT)
        {
            // This is a cast, not a copy: it throws InvalidCastException if the repository result
            // is not an IList<T>.
            return (IList<T>) repository.FindAll(exampleT);
        }

        public IList<T> FindAll(T exampleT, IList<String> propertiesToExclude)
        {
            // ToList copies the result, so any IEnumerable from the repository works.
            return repository.FindAll(exampleT, propertiesToExclude).ToList();
        }

        public T Find(T exampleT, IList<String> propertiesToExclude)
        {
            return repository.Find(exampleT, propertiesToExclude);
        }

        public IList<T> FindAll(Example example)
        {
            return repository.FindAll(example).ToList();
        }
     

        
        public IVo<T> Find(Id id)
        {
            // An unknown id yields a Vo with null Data, not a NOT_FOUND code.
            return CreateVo(repository.FindOne(id));
        }

        public IVo<Object> FindAll()
        {
            return CreateVo(repository.FindAll());
        }

        public IVo<Object> Exists(Id id)
        {
            bool exists = repository.Exists(id);
            if (exists)
            {
                // exists is a bool, so the Object overload stores true as Data and sets no Code.
                return CreateGenericVo(exists);
            }
            else
            {
                
                return CreateGenericVo(Code.NOT_FOUND,null);
                
            }
        }

        public IVo<T> Delete(Id id)
        {
            // Loading first is how a missing id is told apart, giving NOT_FOUND instead of a
            // delete.
            T data = repository.FindOne(id);
            
            if (data != null)
            {
                repository.Delete(data);
                return CreateVo(data);
            }
            else {
                return CreateNotFound();
            }

        }



        /// <summary>
        /// Returns a fresh Vo with default fields whatever the query deleted; no count is reported.
        /// </summary>
        public IVo<T> Delete(string hdl)
        {
            IVo<T> vo = CreateGenericVo();
            repository.Delete(hdl);
            return vo;
        }


        public IVo<Object> FindAllBySql(string sql) { 
            IVo<Object> vo = null;
            
            IEnumerable<T> list = null;
            try
            {
                list = repository.FindAllBySql(sql);
            }
            catch (Exception e)
            {
                // A failed query gives SYSTEM_ERROR; only an empty result gives NOT_FOUND.
                vo = CreateGenericVo(Code.SYSTEM_ERROR, null);
                // For example, an exception wrapping a database error reports the wrapped error's
                // text rather than the wrapper's.
                vo.Msg = e.InnerException != null ? e.InnerException.Message : e.Message;
                return vo;
            }
            // Count() enumerates the list, and any row gives SUCCESS with the list itself as Data.
            if (list != null && list.Count() > 0)
            {
                vo = CreateGenericVo(Code.SUCCESS, list);
            }
            else {
                vo = CreateGenericVo(Code.NOT_FOUND, null);
            }

            return vo;
        }

        
        public IVo<Object> FindAllByHql(string hql)
        {
            IVo<Object> vo = null;

            // There is no catch here, unlike FindAllBySql, so query errors reach the caller as
            // exceptions.
            IEnumerable<T> list = repository.FindAllByHql(hql);
            if (list != null && list.Count() > 0)
            {
                vo = CreateGenericVo(Code.SUCCESS, list);
            }
            else
            {
                vo = CreateGenericVo(Code.NOT_FOUND, null);
            }

            return vo;
        }

        public IVo<Object> ExecuteSql(string sql)
        {
            try
            {
                int affectedRowCount = repository.ExecuteSql(sql);
                return CreateGenericVo(Code.SUCCESS, affectedRowCount);

            }
            catch (Exception e)
            {
                IVo<Object> vo = CreateGenericVo(Code.SYSTEM_ERROR, null);
                // Only the outer message is reported here, while ExecuteHql prefers the inner one.
                vo.Msg = e.Message;
                return vo;
            }
        }


        public IVo<Object> ExecuteHql(string hql)
        {
            try
            {
                int affectedRowCount = repository.ExecuteHql(hql);
                return CreateGenericVo(Code.SUCCESS, affectedRowCount);

            }
            catch (Exception e)
            {
                IVo<Object> vo = CreateGenericVo(Code.SYSTEM_ERROR, null);
                vo.Msg = e.InnerException != null ? e.InnerException.Message : e.Message;
                return vo;
            }
        }


        /**
         * Query DataBase and return object array based on table columns selected
         * 
         * @param: String sql query
         * 
         * @returns: IVo<Object>
         * */
        public IVo<Object> SqlObjectQuery(String sql)
        {
            // A stateless session from the repository, used without a transaction; this method is
            // responsible for closing it.
            IStatelessSession session = GetCurrentSession();
            try
            {
                // With no AddEntity, each row comes back as an object[] of the selected columns,
                // or as a single value when one column is selected.
                var records = (IList)session.CreateSQLQuery(sql)
                    .List();
                // Closed before returning, because nothing else tracks this session.
                session.Close();
                return CreateGenericVo(Code.SUCCESS, records);
            }
            catch (Exception e)
            {
                // The session is closed on failure too, so a failed query does not leave it open,
                // and the exception then reaches the caller.
                if(session.IsOpen)
                    session.Close();
                throw e;
            }
        }

        

        public IStatelessSession GetCurrentSession()
        {
            // Returns the repository's stateless session, and whoever calls this owns closing it.
            return repository.GetCurrentSession();
        }
    }
}
