/*
 * Wraps a DynData repository for entity type T and key type Id, and turns data calls into IVo
 * results that carry a Code and Data. Writes go straight to the repository and report SUCCESS.
 * Lookups either return raw entities or wrap them, with NOT_FOUND for a missing entity or an empty
 * query result. The CreateVo and CreateGenericVo overloads only build GenericVo instances, and C#
 * overload resolution decides which one runs. The generic ones apply only when the argument is a
 * T. Statement methods turn exceptions into SYSTEM_ERROR results, while SqlObjectQuery closes its
 * session and rethrows.
 */
using GalviRio.NDBHelper.Base.Vo;
using System.Collections;
using GalviRio.NDBHelper.Base.Repository;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate.Transform;
using NHibernate;
using System;

namespace GalviRio.NDBHelper.Base.Service {
    public class DynDataGenericService<T, Id> : IService<T, Id> {
        /// <summary>
        /// Set in the constructor and used by every data method. It is protected, so a derived
        /// service can read or replace it.
        /// </summary>
        protected ISLSessionRepository<T, Id> repository;
        public DynDataGenericService() {
            this.repository = new DynDataSLSessionRepository<T, Id>();
        }

        /// <summary>
        /// A Hashtable cannot satisfy TR : T inside this generic class, so this resolves to the
        /// (Code, object) overload. The error table is boxed as Data.
        /// </summary>
        public IVo<object> CreateInvalidParams(Hashtable errors) {
            Code code = Code.INVALID_REQUEST_PARAMS;
            return CreateGenericVo(code, errors);
        }

        public IVo<T> CreateNotFound() {
            return GenericVo<T>.Create(Code.NOT_FOUND);
        }

        /// <summary>
        /// Of the error helpers, only this one sets Msg. CreateNotFound and CreateSystemError leave
        /// Msg null.
        /// </summary>
        public IVo<T> CreateInvalidOperation(string message) {
            IVo<T> result = GenericVo<T>.Create(Code.INVALID_OPERATION);
            result.Msg = message;
            return result;
        }

        public IVo<T> CreateSystemError() {
            return GenericVo<T>.Create(Code.SYSTEM_ERROR);
        }

        /// <summary>
        /// Inference picks CreateGenericVo&lt;TR&gt; with TR = T, which returns IVo&lt;T&gt;. Code
        /// stays at the enum default.
        /// </summary>
        public IVo<T> CreateVo(T data) {
            return CreateGenericVo(data);
        }

        /// <summary>
        /// A sequence of T does not meet the TR : T constraint, so this call lands on the object
        /// overload. The whole sequence becomes Data, and Code stays at its default.
        /// </summary>
        public IVo<object> CreateVo(IEnumerable<T> entities) {
            return CreateGenericVo(entities);
        }

        public IVo<T> CreateGenericVo() {
            return new GenericVo<T>();
        }
        public IVo<object> CreateGenericVo(object data) {
            return new GenericVo<object> {
                Data = data
            };
        }
        public IVo<TR> CreateGenericVo<TR>(TR data) where TR : T {
            return new GenericVo<TR> {
                Data = data
            };
        }

        public IVo<T> CreateVo(Code code) {
            IVo<T> result = new GenericVo<T> { Code = code };
            return result;
        }

        public IVo<object> CreateGenericVo(Code code) {
            return new GenericVo<object> {
                Code = code
            };
        }

        public IVo<object> CreateGenericVo(Code code, object data) {
            return new GenericVo<object> {
                Code = code,
                Data = data
            };
        }

        public IVo<TR> CreateGenericVo<TR>(Code code, TR data) where TR : T {
            return new GenericVo<TR> {
                Code = code,
                Data = data
            };
        }

        /// <summary>
        /// Callers must name TR, because it can't be inferred from an object argument. The cast
        /// throws InvalidCastException when data is not a TR. Unboxing null into a value-type TR
        /// throws NullReferenceException.
        /// </summary>
        public IVo<TR> CreateGenericVo<TR>(Code code, object data) {
            return new GenericVo<TR> {
                Code = code,
                Data = (TR)data
            };
        }

        public IVo<T> CreateVo(Code code, T data) {
            IVo<T> result = new GenericVo<T> {
                Code = code,
                Data = data
            };
            return result;
        }

        /// <summary>
        /// Save runs first, so a repository exception escapes before any result is built. On
        /// success the same instance t is returned as Data.
        /// </summary>
        public IVo<T> Create(T t) {
            this.repository.Save(t);
            return CreateGenericVo(Code.SUCCESS, t);
        }

        public IVo<T> Update(T t) {
            this.repository.Update(t);
            return CreateGenericVo(Code.SUCCESS, t);
        }

        /// <summary>
        /// Reports SUCCESS with null Data. Update below instead hands the sequence back as Data.
        /// </summary>
        public IVo<object> Create(IEnumerable<T> entities) {
            this.repository.Save(entities);
            return CreateGenericVo(Code.SUCCESS, null);
        }

        public IVo<object> Update(IEnumerable<T> entities) {
            this.repository.Update(entities);
            return CreateGenericVo(Code.SUCCESS, entities);
        }

        public T Get(Id id) {
            return this.repository.FindOne(id);
        }

        public T Find(T exampleT) {
            return this.repository.Find(exampleT);
        }

        public IList<T> FindAll(T exampleT) {
            // The cast needs the repository's result to already be an IList<T>, otherwise it
            // throws InvalidCastException. The other FindAll overloads copy into a new list with
            // ToList.
            return (IList<T>)this.repository.FindAll(exampleT);
        }

        public IList<T> FindAll(T exampleT, IList<string> propertiesToExclude) {
            IList<T> list = this.repository.FindAll(exampleT, propertiesToExclude).ToList();
            return list;
        }

        public T Find(T exampleT, IList<string> propertiesToExclude) {
            return this.repository.Find(exampleT, propertiesToExclude);
        }

        public IList<T> FindAll(Example example) {
            IList<T> list = this.repository.FindAll(example).ToList();
            return list;
        }

        /// <summary>
        /// Whatever FindOne returns becomes Data with the default Code. Unlike Delete, there is no
        /// NOT_FOUND branch here.
        /// </summary>
        public IVo<T> Find(Id id) {
            return CreateVo(this.repository.FindOne(id));
        }

        public IVo<object> FindAll() {
            return CreateVo(this.repository.FindAll());
        }
        /// <summary>
        /// A true answer is boxed through the object overload with the default Code. False yields
        /// NOT_FOUND with null Data, so Data is never false.
        /// </summary>
        public IVo<object> Exists(Id id) {
            bool exists = this.repository.Exists(id);
            if (exists)
                return CreateGenericVo(exists);
            return CreateGenericVo(Code.NOT_FOUND, null);
        }

        /// <summary>
        /// Loads the entity first so the deleted one can be returned. A null lookup skips the
        /// delete and answers NOT_FOUND.
        /// </summary>
        public IVo<T> Delete(Id id) {
            T t = this.repository.FindOne(id);
            if (t != null) {
                this.repository.Delete(t);
                return CreateVo(t);
            }
            return CreateNotFound();
        }

        public IVo<T> Delete(string hdl) {
            // Built before the delete and returned unchanged: an empty vo with the default Code.
            // Any exception from Delete(hdl) propagates instead.
            IVo<T> result = CreateGenericVo();
            this.repository.Delete(hdl);
            return result;
        }


        public IVo<object> FindAllBySql(string sql) {
            IVo<object> result = null;
            IEnumerable<T> list = this.repository.FindAllBySql(sql);
            // Count() walks the sequence. Null and zero rows both map to NOT_FOUND with null Data,
            // so a query that matches nothing never yields SUCCESS with an empty list.
            if (list != null && list.Count() > 0) {
                result = CreateGenericVo(Code.SUCCESS, list);
            }
            else {
                result = CreateGenericVo(Code.NOT_FOUND, null);
            }
            return result;
        }

        public IVo<object> FindAllByHql(string hql) {
            IVo<object> result = null;
            IEnumerable<T> list = this.repository.FindAllByHql(hql);
            if (list != null && list.Count() > 0) {
                result = CreateGenericVo(Code.SUCCESS, list);
            }
            else {
                result = CreateGenericVo(Code.NOT_FOUND, null);
            }
            return result;
        }

        public IVo<object> ExecuteSql(string sql) {
            try {
                int result = this.repository.ExecuteSql(sql);
                return CreateGenericVo(Code.SUCCESS, result);
            }
            catch (Exception ex) {
                var o = CreateGenericVo(Code.SYSTEM_ERROR, null);
                // Reads only one level of InnerException. If the exception wraps another, Msg is
                // the inner message; otherwise it is the exception's own message.
                o.Msg = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                return o;
            }
        }

        public IVo<object> ExecuteHql(string hql) {
            try {
                int result = this.repository.ExecuteHql(hql);
                return CreateGenericVo(Code.SUCCESS, result);
            }
            catch (Exception ex) {
                var o = CreateGenericVo(Code.SYSTEM_ERROR, null);
                o.Msg = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                return o;
            }
        }

        public IVo<object> SqlObjectQuery(string sql) {
            // This method closes the session on both the success and failure paths.
            IStatelessSession session = GetCurrentSession();
            try {
                // Runs native SQL with no entity mapping, so rows come back as raw column values
                // rather than T instances. The result is SUCCESS even for zero rows.
                IList result = session.CreateSQLQuery(sql).List();
                session.Close();
                return CreateGenericVo(Code.SUCCESS, result);
            }
            catch (Exception e) {
                // Closes the session only while it is still open. The exception then reaches the
                // caller instead of becoming a SYSTEM_ERROR result.
                if (session.IsOpen)
                    session.Close();
                throw e;
            }
        }

        /// <summary>
        /// SqlObjectQuery treats the session returned here as its own and closes it.
        /// </summary>
        public IStatelessSession GetCurrentSession() {
            return repository.GetCurrentSession();
        }
    }
}
