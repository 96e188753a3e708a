/*
 * Reads MySqldyndata.cfg.xml from the assembly's folder and builds one NHibernate session factory
 * per instance. Plain or stateless sessions are then opened from that factory, and the manager
 * keeps no reference to them.
 */
using System;
using System.Reflection;
using System.IO;
using NHibernate;
using NHibernate.Cfg;

namespace GalviRio.NDBHelper.Base {
    public class DynDataSessionManager {

        private ISessionFactory _sessionFactory;

        public DynDataSessionManager() {
            this._sessionFactory = GetSessionFactory();
        }

        public ISessionFactory GetSessionFactory() {
            // CodeBase is a file URI, and Uri.LocalPath turns it into a disk path. The folder of
            // that path is put in front of the configuration file name.
            string path = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            return new Configuration().Configure(path + "/MySqldyndata.cfg.xml").BuildSessionFactory();
        }

        public ISession GetSession() {
            return this._sessionFactory.OpenSession();
        }

        public IStatelessSession GetStatelessSession() {
            return this._sessionFactory.OpenStatelessSession();
        }
    }
}
