/*
 * Declares the service contract for entity type T keyed by Id. The first group consists of factory
 * methods that build IVo results from data, a Code, an error table or a message. The second group
 * holds create, update, lookup, example query, delete and raw SQL or HQL operations. Most
 * operations return IVo<T> for a single entity and IVo<Object> for collections, counts and flags,
 * while Get, the example-based Find and FindAll return plain values.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System.Collections;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Helper;

namespace GalviRio.NDBHelper.Base.Service
{
    public interface IService<T, Id>
    {
        #region 以下方法用来创建IVo使用的对象
        IVo<Object> CreateInvalidParams(Hashtable errors);

        IVo<T> CreateNotFound();

        IVo<T> CreateInvalidOperation(string message);

        IVo<T> CreateSystemError();

        IVo<T> CreateVo(T data);

        IVo<Object> CreateVo(IEnumerable<T> entities);

        IVo<T> CreateGenericVo();

        IVo<Object> CreateGenericVo(Object data);

        /// <summary>
        /// The TR : T constraint keeps the payload a T or a subtype of it, while the generic
        /// Code-and-Object overload below has no such constraint.
        /// </summary>
        IVo<TR> CreateGenericVo<TR>(TR data) where TR : T;



        IVo<T> CreateVo(Code code);

        IVo<Object> CreateGenericVo(Code code);

        IVo<Object> CreateGenericVo(Code code, Object data);

        IVo<TR> CreateGenericVo<TR>(Code code, TR data) where TR : T;

        IVo<TR> CreateGenericVo<TR>(Code code, Object data);

        IVo<T> CreateVo(Code code, T data);
        #endregion



        #region 所有服务接口层的的方法
        IVo<T> Create(T t);

        IVo<T> Update(T t);


        IVo<Object> Create(IEnumerable<T> entities);

        IVo<Object> Update(IEnumerable<T> entities);

        T Get(Id id);

        T Find(T exampleT);

        IList<T> FindAll(T exampleT);

        IList<T> FindAll(T exampleT, IList<string> propertiesToExclude);

        T Find(T exampleT, IList<string> propertiesToExclude);

        IList<T> FindAll(Example example);

        IVo<T> Find(Id id);


        IVo<Object> FindAll();

        IVo<Object> Exists(Id id);

        IVo<T> Delete(Id id);

        IVo<T> Delete(string hdl);

        IVo<Object> FindAllBySql(string sql);

        IVo<Object> FindAllByHql(string hql);

        IVo<Object> ExecuteSql(string sql);

        IVo<Object> ExecuteHql(string hql);


        IVo<Object> SqlObjectQuery(string sql);



        #endregion



        NHibernate.IStatelessSession GetCurrentSession();
    }//end Interface
}//end namespace
