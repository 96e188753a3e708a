/*
 * Extends the base repository contract with access to a regular, stateful NHibernate ISession.
 */
using NHibernate;
using NHibernate.Criterion;

namespace GalviRio.NDBHelper.Base.Repository
{
    public interface ISessionRepostiry<T, Id> : IBaseRepository<T, Id>
    {
        ISession GetCurrentSession();
    }

}
