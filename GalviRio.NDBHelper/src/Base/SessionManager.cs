/*
 * Builds one NHibernate session factory per instance from MySql.cfg.xml in the assembly's folder,
 * and opens ordinary or stateless sessions from it on request.
 */
using System;
using System.Reflection;
using System.IO;
using NHibernate;
using NHibernate.Cfg;

namespace GalviRio.NDBHelper.Base {
    public class SessionManager {

        private ISessionFactory _sessionFactory;

        public SessionManager() {
            // The factory is built eagerly, so a missing or invalid MySql.cfg.xml makes
            // construction throw.
            this._sessionFactory = GetSessionFactory();
        }

        public ISessionFactory GetSessionFactory() {
            string path = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            return new Configuration().Configure(path + "/MySql.cfg.xml").BuildSessionFactory();
        }

        public ISession GetSession() {
            return this._sessionFactory.OpenSession();
        }

        public IStatelessSession GetStatelessSession() {
            return this._sessionFactory.OpenStatelessSession();
        }
    }
}
