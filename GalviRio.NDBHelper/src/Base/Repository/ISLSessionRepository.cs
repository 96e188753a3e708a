/*
 * Extends the base repository contract with access to a stateless NHibernate session.
 */
using NHibernate;
using NHibernate.Criterion;

namespace GalviRio.NDBHelper.Base.Repository
{
    public interface ISLSessionRepository<T, Id> : IBaseRepository<T, Id>
    {
        IStatelessSession GetCurrentSession();
    }

}
