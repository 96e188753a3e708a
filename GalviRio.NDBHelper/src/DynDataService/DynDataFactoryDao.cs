/*
 * Hands out one shared instance of each of five dynamic-data query services. Callers first get the
 * single factory through Instance(), whose private constructor stops other code from creating a
 * second one. They then call a Get...Service method. Each getter builds its implementation the
 * first time it is asked and keeps it in a private field, so later calls through the same factory
 * return that same object and any state it holds is shared by all callers.
 */
namespace GalviRio.NDBHelper.DynDataService
{
    public class DynDataFactoryDao
    {
        /// <summary>
        /// 获取对象Service的实例
        /// </summary>
        /// <returns></returns>
        public GalviRio.NDBHelper.DynDataService.Interface.IRailcpiiipinfoService GetRailcpiiipinfoService()
        {
            // Creates RailcpiiipinfoService only while the field is still null; from the second
            // call on, the stored instance is returned unchanged.
            m_railcpiiipinfoService = m_railcpiiipinfoService == null ? new GalviRio.NDBHelper.DynDataService.Impl.RailcpiiipinfoService() : m_railcpiiipinfoService;
            return m_railcpiiipinfoService;
        }

        /// <summary>
        /// 获取对象Service的实例
        /// </summary>
        /// <returns></returns>
        public GalviRio.NDBHelper.DynDataService.Interface.ICpiiinewinfoService GetCpiiinewinfoService()
        {
            // Same lazy pattern as the other getters: the first call stores a new
            // CpiiinewinfoService and later calls reuse it.
            this.mCpiiinewinfoService = this.mCpiiinewinfoService == null ? new GalviRio.NDBHelper.DynDataService.Impl.CpiiinewinfoService() : this.mCpiiinewinfoService;
            return this.mCpiiinewinfoService;
        }
        /// <summary>
        /// 获取对象Service的实例
        /// </summary>
        /// <returns></returns>
        public GalviRio.NDBHelper.DynDataService.Interface.ISleeperoutgeoinfoService GetSleeperoutgeoinfoService()
        {
            this.mSleeperoutgeoinfoService = this.mSleeperoutgeoinfoService == null ? new GalviRio.NDBHelper.DynDataService.Impl.SleeperoutgeoinfoService() : this.mSleeperoutgeoinfoService;
            return this.mSleeperoutgeoinfoService;
        }
        /// <summary>
        /// 获取对象Service的实例
        /// </summary>
        /// <returns></returns>
        public GalviRio.NDBHelper.DynDataService.Interface.ISleeperoutgeoinfoResultService GetSleeperoutgeoinfoResultService()
        {
            this.mSleeperoutgeoinfoResultService = this.mSleeperoutgeoinfoResultService == null ? new GalviRio.NDBHelper.DynDataService.Impl.SleeperoutgeoinfoResultService() : this.mSleeperoutgeoinfoResultService;
            return this.mSleeperoutgeoinfoResultService;
        }
        /// <summary>
        /// 获取对象Service的实例
        /// </summary>
        /// <returns></returns>
        public GalviRio.NDBHelper.DynDataService.Interface.ISleeperoutgeoinfoTLService GetSleeperoutgeoinfoTLService()
        {
            this.mSleeperoutgeoinfoTLService = this.mSleeperoutgeoinfoTLService == null ? new GalviRio.NDBHelper.DynDataService.Impl.SleeperoutgeoinfoTLService() : this.mSleeperoutgeoinfoTLService;
            return this.mSleeperoutgeoinfoTLService;
        }



        /// <summary>
        /// Cache fields for the getters above; each starts null and, once created, holds its
        /// service for the life of the factory.
        /// </summary>
        private GalviRio.NDBHelper.DynDataService.Interface.IRailcpiiipinfoService m_railcpiiipinfoService;
        private GalviRio.NDBHelper.DynDataService.Interface.ICpiiinewinfoService mCpiiinewinfoService;
        private GalviRio.NDBHelper.DynDataService.Interface.ISleeperoutgeoinfoService mSleeperoutgeoinfoService;
        private GalviRio.NDBHelper.DynDataService.Interface.ISleeperoutgeoinfoResultService mSleeperoutgeoinfoResultService;
        private GalviRio.NDBHelper.DynDataService.Interface.ISleeperoutgeoinfoTLService mSleeperoutgeoinfoTLService = null;


        //构造DynDataFactoryDao实例对象
        private static DynDataFactoryDao factoryDAO = null;
        //工厂实例化方法
        public static DynDataFactoryDao Instance()
        {
            // The factory is created on the first Instance() call and reused after that, so every
            // caller's getters work on one set of cached services.
            if (factoryDAO == null)
            {
                factoryDAO = new DynDataFactoryDao();
            }
            return factoryDAO;
        }
        private DynDataFactoryDao()
        {

        }
    }
}
