using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;

namespace GalviRio.NDBHelper.Base.Repository
{
    /// <summary>
    /// 持久层接口基类，主要用来提供一系列业务中的通用方法。
    /// </summary>
    public interface IBaseRepository<T, Id>
    {
        /// <summary>
        /// Save the entity
        /// </summary>
        /// <param name="data"></param>
        void Save(T data);

        /// <summary>
        /// Update the entity
        /// </summary>
        /// <param name="data"></param>
        void Update(T data);


        /// <summary>
        /// Delete the entity from the model
        /// </summary>
        /// <param name="data"></param>
        void Delete(T data);

        /// <summary>
        /// Delele the entity by HQL
        /// </summary>
        /// <param name="hql"></param>
        void Delete(string hql);

        /// <summary>
        /// Save the entities
        /// </summary>
        /// <param name="entities"></param>
        void Save(IEnumerable<T> entities);

        /// <summary>
        /// Update the entities
        /// </summary>
        /// <param name="entities"></param>
        void Update(IEnumerable<T> entities);

        /// <summary>
        /// Find the Entity by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        T FindOne(Id id);

        /// <summary>
        /// Find the Entity by example
        /// </summary>
        /// <param name="exexampleT"></param>
        /// <returns></returns>
        T Find(T exexampleT);

        /// <summary>
        /// Find All Entity useing SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        IEnumerable<T> FindAllBySql(string sql);

        /// <summary>
        /// Find All Entity useing HQL
        /// </summary>
        /// <param name="hql"></param>
        /// <returns></returns>
        IEnumerable<T> FindAllByHql(string hql);

        /// <summary>
        /// Execute SQL
        /// </summary>
        /// <param name="sql"></param>
        int ExecuteSql(string sql);

        /// <summary>
        /// Execute HQL
        /// </summary>
        /// <param name="hql"></param>
        int ExecuteHql(string hql);


        /// <summary>
        /// // Find all Entites by like T l
        /// </summary>
        /// <param name="exampleT"></param>
        /// <param name="propertiesToExclude"></param>
        /// <returns></returns>
        IEnumerable<T> FindAll(T exampleT, IList<string> propertiesToExclude);

        /// <summary>
        /// // Find an Entity
        /// </summary>
        /// <param name="exampleT"></param>
        /// <param name="propertiesToExclude"></param>
        /// <returns></returns>
        T Find(T exampleT, IList<string> propertiesToExclude);

        /// <summary>
        /// // Find all Entites
        /// </summary>
        /// <param name="example"></param>
        /// <returns></returns>
        IEnumerable<T> FindAll(Example example);

        /// <summary>
        /// // Find all by like T l
        /// </summary>
        /// <param name="exampleT"></param>
        /// <returns></returns>
        IEnumerable<T> FindAll(T exampleT);

        /// <summary>
        /// Returns every row of T without paging.
        /// </summary>
        IEnumerable<T> FindAll();


        /// <summary>
        /// True when an entity with this id exists.
        /// </summary>
        bool Exists(Id id);
    }

}
