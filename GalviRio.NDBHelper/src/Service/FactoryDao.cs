/*
 * Lazily creates and shares one object per data service behind a single process-wide factory.
 * Callers first get the factory from Instance(), which builds it on the first call and keeps it in
 * a static field. The private constructor means no other code path can build one. Each Get method
 * checks its own private field, constructs the concrete service with a parameterless constructor
 * only while that field is null, stores it, and returns it typed as its interface. Nothing in the
 * class ever clears a field, so every later call on the same factory returns the identical object,
 * and any state a service keeps is seen by all callers. No call order is needed: each service is
 * built on demand, independently of the others.
 */
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.Service.Impl;
using GalviRio.NDBHelper.Service.Ins;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// Holds one cache field per service interface. A null field only means that service has not
    /// been requested yet, or that its constructor threw; it does not mean the service is
    /// unavailable.
    /// </summary>
    public class FactoryDao
    {
        #region service接口实例成员
        /// <summary>
        /// Read and written only by GetCpiiioriobsinfoService. Its capitalisation differs from the
        /// other fields, so search by the getter when tracing it.
        /// </summary>
        private ICpiiioriobsinfoService mCpIiioriobsinfoService = null;

        private ICpiiistaobsinfoService mCpiiistaobsinfoService = null;

        private ISecadjhighcloseinfoService m_secadjhighcloseinfoService = null;

        private IStaadjbaseinfoService m_staadjbaseinfoService = null;

        private IStaadjhighbaseinfoService m_staadjhighbaseinfoService = null;

        private IStahighcloseinfoService m_stahighcloseinfoService = null;

        private IStaindataqualityinfoService m_staindataqualityinfoService = null;

        private IStaindataqualityrefService m_staindataqualityrefService = null;

        private IStaoutdataqualityinfoService m_staoutdataqualityinfoService = null;

        private IStaoutdataqualityrefService m_staoutdataqualityrefService = null;

        private IThirdsidinfoService m_thirdsidinfoService = null;

        private IThirdsidvalresultinfoService m_thirdsidvalresultinfoService = null;

        private IJobbaseinfoService m_jobbaseinfoService = null;

        private ICpiiiordermatchinfoService m_cpiiiordermatchinfoService = null;

        private IFreenetadjcoordprecinfoService m_freenetadjcoordprecinfoService = null;

        private IFreenetdiradjustinfoService m_freenetdiradjustinfoService = null;

        private IFreenetdisadjustinfoService m_freenetdisadjustinfoService = null;

        private IFreenetadjustrefService m_freenetadjustrefService = null;

        private IAdjcoordprecinfoService m_adjcoordprecinfoService = null;

        private IConsnetadjustrefService m_consnetadjustrefService = null;

        private IConsnetdiradjinfoService m_consnetdiradjinfoService = null;

        private IConsnetdisadjinfoService m_consnetdisadjinfoService = null;

        private IDirsideprecinfoService m_dirsideprecinfoService = null;

        private ICpiiidirsideprecinfoService m_cpiiidirsideprecinfoService = null;

        private IConsdifheightadjustinfoService m_consdifheightadjustinfoService = null;

        private IConsdifheightobsinfoService m_consdifheightobsinfoService = null;

        private IConsheightadjustinfoService m_consheightadjustinfoService = null;

        private IFreedifheightadjustinfoService m_freedifheightadjustinfoService = null;

        private IFreedifheightobsinfoService m_freedifheightobsinfoService = null;

        private IFreeheightadjustinfoService m_freeheightadjustinfoService = null;

        private ILevelnewinfoService m_levelnewinfoService = null;

        private IJobgpsdatainfoService m_jobgpsdatainfoService = null;

        private IConsnetadjustinfoService m_consnetadjustinfoService = null;

        private IViewStaadjhighbaseinfoService m_viewStaadjhighbaseinfoService = null;

        /// <summary>
        /// The field and getter names say Nearcoordresultinfo, but the field is typed
        /// IConsnetApproxCoordService, and the getter fills it with a ConsnetApproxCoordService.
        /// </summary>
        private IConsnetApproxCoordService m_nearcoordresultinfoService = null;

        private INearheightdjresultinfoService m_nearheightdjresultinfoService = null;

        private ILevelcontrolnetinfoService m_levelcontrolnetinfoService = null;

        private IPlanecontrolnetinfoService m_planecontrolnetinfoService = null;

        private IConsadjustdifheightrefService m_consadjustdifheightrefService = null;

        private IFreenetdirsideprecinfoService m_freenetdirsideprecinfoService = null;

        private IPathwayevaluateinfoService m_pathwayevaluateinfoService = null;

        /// <summary>
        /// Used only by GetViewStaadjbaseinfoService; the field name is spelled as it stands and
        /// must match in both the check and the assignment.
        /// </summary>
        private IViewStaadjbaseinfoService m_viewStaadjbseInfoServie = null;

        private IViewStaadjleveldiffbaseinfoService m_viewStaadjleveldiffbaseinfoService = null;

        private ICpiiistabaseinfoService m_cpiiistabaseinfoService = null;

        private IProjectbaseinfoService m_projectbaseinfoService = null;

        private IUserinfoService m_userinfoService = null;

        private ICoordTransferParameterService m_coordTransferParameterService = null;

        private IStoredProJobgpsdatainfoService m_storedProJobgpsdatainfoService = null;

        private IViewJobbaseinfoService m_viewJobbaseinfoService = null;

        /// <summary>
        /// This and the fields below name their interfaces with the full namespace. Resolution is
        /// unchanged, because the Interface namespace is also imported above.
        /// </summary>
        private GalviRio.NDBHelper.Service.Interface.ICurvedesignjdinfoService m_curvedesignjdinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.IGradientinfoService mGradientinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.ITrackinspectionvaliddatainfoService mTrackInspectionService = null;


        /// <summary>
        /// Has no m or m_ prefix, unlike its neighbours, but it is cached and used the same way by
        /// GetCpiiiresultinfoService.
        /// </summary>
        private GalviRio.NDBHelper.Service.Interface.ICpiiiresultinfoService cpiiiresultinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.ICpiiirepairfactService cpiiirepairfactService = null;

        private GalviRio.NDBHelper.Service.Interface.ILeveldifferencedataService mLeveldifferencedataService = null;

        private GalviRio.NDBHelper.Service.Interface.ILevelorigindataService mLevelorigindataService = null;


        private GalviRio.NDBHelper.Service.Interface.ILevelsurveybaseinfoService mLevelsurveybaseinfoService = null;


        private GalviRio.NDBHelper.Service.Interface.ISplitstripinfoService mSplitstripinfoService = null;


        private GalviRio.NDBHelper.Service.Interface.IAlarmpointService mAlarmpointService = null;




        private GalviRio.NDBHelper.Service.Interface.IKeysectionsinfoService mKeysectionsinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.ILineelementService mLineelementService = null;

        private GalviRio.NDBHelper.Service.Interface.IRailwaybaseinfoService mRailwaybaseinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.ISettlementpointinfoService mSettlementpointinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.ILevelsurveyresultService mLevelsurveyresultService = null;


        private GalviRio.NDBHelper.Service.Interface.ILevelAdjustStatisticsService mLevelAdjustStatisticsService = null;


        private GalviRio.NDBHelper.Service.Interface.IVRailwayunitinfoService mVRailwayunitinfoService = null;


        private GalviRio.NDBHelper.Service.Interface.ITriangleElevationDifferenceService mTriangleElevationDifferenceService = null;
        private GalviRio.NDBHelper.Service.Interface.IOverlapinfoService mOverlapinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.IPathwayjobbaseinfoService mPathwayjobbaseinfoService = null;
        private GalviRio.NDBHelper.Service.Interface.IStationadjustinfoService mStationadjustinfoService = null;
        private GalviRio.NDBHelper.Service.Interface.IUnitbaseinfoService mUnitbaseinfoService = null;
        private GalviRio.NDBHelper.Service.Interface.IViewInputpathwayLinearService mViewInputpathwaylinearService = null;

        private GalviRio.NDBHelper.Service.Interface.IPathwaysectinfoService mPathwaysectinfoService = null;
        private GalviRio.NDBHelper.Service.Interface.IPathwayevaluaterefService mPathwayevaluaterefService = null;
        private GalviRio.NDBHelper.Service.Interface.IPathwayprojectinfoService mPathwayprojectinfoService = null;

        private GalviRio.NDBHelper.Service.Interface.IBreakchaininfoService mBreakchaininfoService = null;
        private GalviRio.NDBHelper.Service.Interface.IPathwayJobLocationService mPathwayJobLocationService = null;
        /// <summary>
        /// Typed from the Impl namespace rather than Interface, so code that stores the result must
        /// be able to see that namespace.
        /// </summary>
        private GalviRio.NDBHelper.Service.Impl.IPathwayprojectlocationService mPathwayprojectlocationService = null;

        private GalviRio.NDBHelper.Service.Interface.IVpathwayprojectinfoService mVpathwayprojectinfoService = null;
        #endregion

        #region
        /// <summary>
        /// Static, so a single reference is shared by all code that goes through Instance(). It
        /// stays null until Instance() runs for the first time.
        /// </summary>
        private static FactoryDao factoryDAO;
        #endregion
        #region 
        /// <summary>
        /// 实例对象
        /// </summary>
        public static FactoryDao Instance()
        {
            // On the first call the field is null, so a factory is built and stored. From then on
            // the check fails and the stored object is reused.
            if(factoryDAO == null)
            {
                factoryDAO = new FactoryDao();
            }
            // Returning the stored factory is what makes the services below shared: two callers
            // that each call Instance().GetJobbaseinfoService() receive the same
            // JobbaseinfoService object.
            return factoryDAO;
        }
        #endregion

        #region 
        /// <summary>
        /// Being private, it can only be called from inside the class, here by Instance(). It does
        /// no work and leaves every service field null, so nothing is built until a getter asks for
        /// it.
        /// </summary>
        private FactoryDao()
        {
        }
        #endregion


        /// <summary>
        /// Call one finds the field null, constructs a CpiiioriobsinfoService and keeps it; call
        /// two finds it set and returns the kept object. The constructor therefore runs once per
        /// factory.
        /// </summary>
        public ICpiiioriobsinfoService GetCpiiioriobsinfoService()
        {
            // If the constructor throws, the assignment below never happens, the field stays null,
            // and the next call attempts construction again.
            if (mCpIiioriobsinfoService == null)
            {
                mCpIiioriobsinfoService = new CpiiioriobsinfoService();
            }
            return mCpIiioriobsinfoService;
        }

        /// <summary>
        /// Cached separately from the other Cpiii getters, so calling this one never constructs or
        /// touches their objects.
        /// </summary>
        public ICpiiistaobsinfoService GetCpiiistaobsinfoService()
        {
            if (mCpiiistaobsinfoService == null)
            {
                mCpiiistaobsinfoService = new CpiiistaobsinfoService();
            }
            return mCpiiistaobsinfoService;
        }

        /// <summary>
        /// Callers depend only on ISecadjhighcloseinfoService. Swapping in another implementation
        /// means changing just the new expression in this method.
        /// </summary>
        public ISecadjhighcloseinfoService GetSecadjhighcloseinfoService()
        {
            if (m_secadjhighcloseinfoService == null)
            {
                m_secadjhighcloseinfoService = new SecadjhighcloseinfoService();
            }
            return m_secadjhighcloseinfoService;
        }

        /// <summary>
        /// Unrelated to GetViewStaadjbaseinfoService: the two use different fields and classes, so
        /// they return two distinct objects.
        /// </summary>
        public IStaadjbaseinfoService GetStaadjbaseinfoService()
        {
            if (m_staadjbaseinfoService == null)
            {
                m_staadjbaseinfoService = new StaadjbaseinfoService();
            }
            return m_staadjbaseinfoService;
        }

        /// <summary>
        /// Likewise separate from GetViewStaadjhighbaseinfoService; each keeps its own instance in
        /// its own field.
        /// </summary>
        public IStaadjhighbaseinfoService GetStaadjhighbaseinfoService()
        {
            if (m_staadjhighbaseinfoService == null)
            {
                m_staadjhighbaseinfoService = new StaadjhighbaseinfoService();
            }
            return m_staadjhighbaseinfoService;
        }

        /// <summary>
        /// Builds a StahighcloseinfoService at most once per factory, as long as construction
        /// succeeds, and hands back that instance on every later call.
        /// </summary>
        public IStahighcloseinfoService GetStahighcloseinfoService()
        {
            if (m_stahighcloseinfoService == null)
            {
                m_stahighcloseinfoService = new StahighcloseinfoService();
            }
            return m_stahighcloseinfoService;
        }

        /// <summary>
        /// The info and ref services for in-data quality are cached independently; requesting this
        /// one leaves m_staindataqualityrefService null.
        /// </summary>
        public IStaindataqualityinfoService GetStaindataqualityinfoService()
        {
            if (m_staindataqualityinfoService == null)
            {
                m_staindataqualityinfoService = new StaindataqualityinfoService();
            }
            return m_staindataqualityinfoService;
        }

        /// <summary>
        /// First use constructs StaindataqualityrefService; later uses return it without running
        /// any constructor.
        /// </summary>
        public IStaindataqualityrefService GetStaindataqualityrefService()
        {
            if (m_staindataqualityrefService == null)
            {
                m_staindataqualityrefService = new StaindataqualityrefService();
            }
            return m_staindataqualityrefService;
        }

        /// <summary>
        /// The method name ends in Servic, and callers must use that exact spelling. It returns the
        /// object kept in m_staoutdataqualityinfoService.
        /// </summary>
        public IStaoutdataqualityinfoService GetStaoutdataqualityinfoServic()
        {
            if (m_staoutdataqualityinfoService == null)
            {
                m_staoutdataqualityinfoService = new StaoutdataqualityinfoService();
            }
            return m_staoutdataqualityinfoService;
        }

        /// <summary>
        /// Pairs with the out-data info getter above but shares no state with it; each has its own
        /// null check.
        /// </summary>
        public IStaoutdataqualityrefService GetStaoutdataqualityrefService()
        {
            if (m_staoutdataqualityrefService == null)
            {
                m_staoutdataqualityrefService = new StaoutdataqualityrefService();
            }
            return m_staoutdataqualityrefService;
        }

        /// <summary>
        /// Returns an IThirdsidinfoService backed by a ThirdsidinfoService created on first
        /// request.
        /// </summary>
        public IThirdsidinfoService GetThirdsidinfoService()
        {
            if (m_thirdsidinfoService == null)
            {
                m_thirdsidinfoService = new ThirdsidinfoService();
            }
            return m_thirdsidinfoService;
        }

        /// <summary>
        /// Independent of GetThirdsidinfoService; getting one does not create the other.
        /// </summary>
        public IThirdsidvalresultinfoService GetThirdsidvalresultinfoService()
        {
            if (m_thirdsidvalresultinfoService == null)
            {
                m_thirdsidvalresultinfoService = new ThirdsidvalresultinfoService();
            }
            return m_thirdsidvalresultinfoService;
        }

        /// <summary>
        /// Separate from GetViewJobbaseinfoService, which builds a ViewJobbaseinfoService in its
        /// own field.
        /// </summary>
        public IJobbaseinfoService GetJobbaseinfoService()
        {
            if (m_jobbaseinfoService == null)
            {
                m_jobbaseinfoService = new JobbaseinfoService();
            }
            return m_jobbaseinfoService;
        }

        /// <summary>
        /// Lazily builds CpiiiordermatchinfoService and returns the same reference on every later
        /// call.
        /// </summary>
        public ICpiiiordermatchinfoService GetCpiiiordermatchinfoService()
        {
            if (m_cpiiiordermatchinfoService == null)
            {
                m_cpiiiordermatchinfoService = new CpiiiordermatchinfoService();
            }
            return m_cpiiiordermatchinfoService;
        }

        /// <summary>
        /// The freenet getters from here down each guard their own field, so any subset can be used
        /// without building the rest.
        /// </summary>
        public IFreenetadjcoordprecinfoService GetFreenetadjcoordprecinfoService()
        {
            if (m_freenetadjcoordprecinfoService == null)
            {
                m_freenetadjcoordprecinfoService = new FreenetadjcoordprecinfoService();
            }
            return m_freenetadjcoordprecinfoService;
        }

        /// <summary>
        /// Constructs FreenetdiradjustinfoService only while m_freenetdiradjustinfoService is null.
        /// </summary>
        public IFreenetdiradjustinfoService GetFreenetdiradjustinfoService()
        {
            if (m_freenetdiradjustinfoService == null)
            {
                m_freenetdiradjustinfoService = new FreenetdiradjustinfoService();
            }
            return m_freenetdiradjustinfoService;
        }

        /// <summary>
        /// Same lazy pattern for FreenetdisadjustinfoService; a failed construction leaves the
        /// field null for a retry.
        /// </summary>
        public IFreenetdisadjustinfoService GetFreenetdisadjustinfoService()
        {
            if (m_freenetdisadjustinfoService == null)
            {
                m_freenetdisadjustinfoService = new FreenetdisadjustinfoService();
            }
            return m_freenetdisadjustinfoService;
        }

        /// <summary>
        /// Returns the cached FreenetadjustrefService and creates it on the first request.
        /// </summary>
        public IFreenetadjustrefService GetFreenetadjustrefService()
        {
            if (m_freenetadjustrefService == null)
            {
                m_freenetadjustrefService = new FreenetadjustrefService();
            }
            return m_freenetadjustrefService;
        }

        /// <summary>
        /// Distinct from GetFreenetadjcoordprecinfoService: different interface, class and field.
        /// </summary>
        public IAdjcoordprecinfoService GetAdjcoordprecinfoService()
        {
            if (m_adjcoordprecinfoService == null)
            {
                m_adjcoordprecinfoService = new AdjcoordprecinfoService();
            }
            return m_adjcoordprecinfoService;
        }

        /// <summary>
        /// The consnet getters here cache their services independently of the freenet ones above.
        /// </summary>
        public IConsnetadjustrefService GetConsnetadjustrefService()
        {
            if (m_consnetadjustrefService == null)
            {
                m_consnetadjustrefService = new ConsnetadjustrefService();
            }
            return m_consnetadjustrefService;
        }

        /// <summary>
        /// First call creates ConsnetdiradjinfoService; later calls reuse it.
        /// </summary>
        public IConsnetdiradjinfoService GetConsnetdiradjinfoService()
        {
            if (m_consnetdiradjinfoService == null)
            {
                m_consnetdiradjinfoService = new ConsnetdiradjinfoService();
            }
            return m_consnetdiradjinfoService;
        }

        /// <summary>
        /// Cached in m_consnetdisadjinfoService, which only this method writes.
        /// </summary>
        public IConsnetdisadjinfoService GetConsnetdisadjinfoService()
        {
            if (m_consnetdisadjinfoService == null)
            {
                m_consnetdisadjinfoService = new ConsnetdisadjinfoService();
            }
            return m_consnetdisadjinfoService;
        }

        /// <summary>
        /// Separate from the Cpiiidirsideprec and Freenetdirsideprec getters, each with its own
        /// instance.
        /// </summary>
        public IDirsideprecinfoService GetDirsideprecinfoService()
        {
            if (m_dirsideprecinfoService == null)
            {
                m_dirsideprecinfoService = new DirsideprecinfoService();
            }
            return m_dirsideprecinfoService;
        }

        /// <summary>
        /// Lazily constructs CpiiidirsideprecinfoService once per factory.
        /// </summary>
        public ICpiiidirsideprecinfoService GetCpiiidirsideprecinfoService()
        {
            if (m_cpiiidirsideprecinfoService == null)
            {
                m_cpiiidirsideprecinfoService = new CpiiidirsideprecinfoService();
            }
            return m_cpiiidirsideprecinfoService;
        }

        /// <summary>
        /// The height-related getters from here to GetFreeheightadjustinfoService each build their
        /// class on first use only.
        /// </summary>
        public IConsdifheightadjustinfoService GetConsdifheightadjustinfoService()
        {
            if (m_consdifheightadjustinfoService == null)
            {
                m_consdifheightadjustinfoService = new ConsdifheightadjustinfoService();
            }
            return m_consdifheightadjustinfoService;
        }

        /// <summary>
        /// Returns IConsdifheightobsinfoService, created and cached on the first call.
        /// </summary>
        public IConsdifheightobsinfoService GetConsdifheightobsinfoService()
        {
            if (m_consdifheightobsinfoService == null)
            {
                m_consdifheightobsinfoService = new ConsdifheightobsinfoService();
            }
            return m_consdifheightobsinfoService;
        }

        /// <summary>
        /// Reuses the ConsheightadjustinfoService stored on an earlier call, if one exists.
        /// </summary>
        public IConsheightadjustinfoService GetConsheightadjustinfoService()
        {
            if (m_consheightadjustinfoService == null)
            {
                m_consheightadjustinfoService = new ConsheightadjustinfoService();
            }
            return m_consheightadjustinfoService;
        }

        /// <summary>
        /// Free-network counterpart of the consnet getter above; it shares no field with it.
        /// </summary>
        public IFreedifheightadjustinfoService GetFreedifheightadjustinfoService()
        {
            if (m_freedifheightadjustinfoService == null)
            {
                m_freedifheightadjustinfoService = new FreedifheightadjustinfoService();
            }
            return m_freedifheightadjustinfoService;
        }

        /// <summary>
        /// Same check, create, store and return steps, applied to FreedifheightobsinfoService.
        /// </summary>
        public IFreedifheightobsinfoService GetFreedifheightobsinfoService()
        {
            if (m_freedifheightobsinfoService == null)
            {
                m_freedifheightobsinfoService = new FreedifheightobsinfoService();
            }
            return m_freedifheightobsinfoService;
        }

        /// <summary>
        /// Constructs FreeheightadjustinfoService only when m_freeheightadjustinfoService is null.
        /// </summary>
        public IFreeheightadjustinfoService GetFreeheightadjustinfoService()
        {
            if (m_freeheightadjustinfoService == null)
            {
                m_freeheightadjustinfoService = new FreeheightadjustinfoService();
            }
            return m_freeheightadjustinfoService;
        }

        /// <summary>
        /// Returns the single LevelnewinfoService kept by this factory.
        /// </summary>
        public ILevelnewinfoService GetLevelnewinfoService()
        {
            if (m_levelnewinfoService == null)
            {
                m_levelnewinfoService = new LevelnewinfoService();
            }
            return m_levelnewinfoService;
        }

        /// <summary>
        /// Independent of GetStoredProJobgpsdatainfoService, which returns a different class from
        /// its own field.
        /// </summary>
        public IJobgpsdatainfoService GetJobgpsdatainfoService()
        {
            if (m_jobgpsdatainfoService == null)
            {
                m_jobgpsdatainfoService = new JobgpsdatainfoService();
            }
            return m_jobgpsdatainfoService;
        }

        /// <summary>
        /// Lazily builds ConsnetadjustinfoService and keeps it for every later call.
        /// </summary>
        public IConsnetadjustinfoService GetConsnetadjustinfoService()
        {
            if (m_consnetadjustinfoService == null)
            {
                m_consnetadjustinfoService = new ConsnetadjustinfoService();
            }
            return m_consnetadjustinfoService;
        }

        /// <summary>
        /// Builds ViewStaadjhighbaseinfoService, not StaadjhighbaseinfoService; the two are cached
        /// apart.
        /// </summary>
        public IViewStaadjhighbaseinfoService GetViewStaadjhighbaseinfoService()
        {
            if (m_viewStaadjhighbaseinfoService == null)
            {
                m_viewStaadjhighbaseinfoService = new ViewStaadjhighbaseinfoService();
            }
            return m_viewStaadjhighbaseinfoService;
        }

        /// <summary>
        /// Despite the Nearcoordresultinfo name, this constructs and returns a
        /// ConsnetApproxCoordService as IConsnetApproxCoordService.
        /// </summary>
        public IConsnetApproxCoordService GetNearcoordresultinfoService()
        {
            if (m_nearcoordresultinfoService == null)
            {
                m_nearcoordresultinfoService = new ConsnetApproxCoordService();
            }
            return m_nearcoordresultinfoService;
        }

        /// <summary>
        /// Caches NearheightdjresultinfoService in its own field on first request.
        /// </summary>
        public INearheightdjresultinfoService GetNearheightdjresultinfoService()
        {
            if (m_nearheightdjresultinfoService == null)
            {
                m_nearheightdjresultinfoService = new NearheightdjresultinfoService();
            }
            return m_nearheightdjresultinfoService;
        }

        /// <summary>
        /// Returns the shared LevelcontrolnetinfoService and creates it if it is not yet set.
        /// </summary>
        public ILevelcontrolnetinfoService GetLevelcontrolnetinfoService()
        {
            if (m_levelcontrolnetinfoService == null)
            { 
                m_levelcontrolnetinfoService = new LevelcontrolnetinfoService();
            }
            return m_levelcontrolnetinfoService;
        }

        /// <summary>
        /// Plane counterpart of the level control net getter, with a separate field and instance.
        /// </summary>
        public IPlanecontrolnetinfoService GetPlanecontrolnetinfoService()
        {
            if (m_planecontrolnetinfoService == null)
            {
                m_planecontrolnetinfoService = new PlanecontrolnetinfoService();
            }
            return m_planecontrolnetinfoService;
        }

        /// <summary>
        /// First call constructs ConsadjustdifheightrefService; every later call returns that
        /// object.
        /// </summary>
        public IConsadjustdifheightrefService GetConsadjustdifheightrefService()
        {
            if (m_consadjustdifheightrefService == null)
            {
                m_consadjustdifheightrefService = new ConsadjustdifheightrefService();
            }
            return m_consadjustdifheightrefService;
        }

        /// <summary>
        /// Lazily builds FreenetdirsideprecinfoService, distinct from the other direction-side
        /// getters.
        /// </summary>
        public IFreenetdirsideprecinfoService GetFreenetdirsideprecinfoService()
        {
            if (m_freenetdirsideprecinfoService == null)
            {
                m_freenetdirsideprecinfoService = new FreenetdirsideprecinfoService();
            }
            return m_freenetdirsideprecinfoService;
        }

        /// <summary>
        /// Separate from GetPathwayevaluaterefService further down; each builds its own class.
        /// </summary>
        public IPathwayevaluateinfoService GetPathwayevaluateinfoService()
        {
            if (m_pathwayevaluateinfoService == null)
            {
                m_pathwayevaluateinfoService = new PathwayevaluateinfoService();
            }
            return m_pathwayevaluateinfoService;
        }

        /// <summary>
        /// Reads and writes m_viewStaadjbseInfoServie, so renaming either the field or this method
        /// affects only this getter.
        /// </summary>
        public IViewStaadjbaseinfoService GetViewStaadjbaseinfoService()
        {
            if (m_viewStaadjbseInfoServie == null)
            {
                m_viewStaadjbseInfoServie = new ViewStaadjbaseinfoService();
            }
            return m_viewStaadjbseInfoServie;
        }

        /// <summary>
        /// Constructs ViewStaadjleveldiffbaseinfoService on the first call only.
        /// </summary>
        public IViewStaadjleveldiffbaseinfoService GetViewStaadjleveldiffbaseinfoService()
        {
            if (m_viewStaadjleveldiffbaseinfoService == null)
            {
                m_viewStaadjleveldiffbaseinfoService = new ViewStaadjleveldiffbaseinfoService();
            }
            return m_viewStaadjleveldiffbaseinfoService;
        }

        /// <summary>
        /// Returns the cached CpiiistabaseinfoService and creates it on first use.
        /// </summary>
        public ICpiiistabaseinfoService GetCpiiistabaseinfoService()
        {
            if (m_cpiiistabaseinfoService == null)
            {
                m_cpiiistabaseinfoService = new CpiiistabaseinfoService();
            }
            return m_cpiiistabaseinfoService;
        }

        /// <summary>
        /// Lazily creates ProjectbaseinfoService and shares it through the factory.
        /// </summary>
        public IProjectbaseinfoService GetProjectbaseinfoService()
        {
            if (m_projectbaseinfoService == null)
            {
                m_projectbaseinfoService = new ProjectbaseinfoService();
            }
            return m_projectbaseinfoService;
        }

        /// <summary>
        /// Returns one UserinfoService for all callers of this factory.
        /// </summary>
        public IUserinfoService GetUserinfoService()
        {
            if (m_userinfoService == null)
            {
                m_userinfoService = new UserinfoService();
            }
            return m_userinfoService;
        }

        /// <summary>
        /// Called by the name GetCoordTransferParamterService as it stands. It returns the
        /// CoordTransferParameterService kept in m_coordTransferParameterService.
        /// </summary>
        public ICoordTransferParameterService GetCoordTransferParamterService()
        {
            if (m_coordTransferParameterService == null)
            {
                m_coordTransferParameterService = new CoordTransferParameterService();
            }
            return m_coordTransferParameterService;
        }

        /// <summary>
        /// Cached apart from GetJobgpsdatainfoService, so the two return different objects.
        /// </summary>
        public IStoredProJobgpsdatainfoService GetStoredProJobgpsdatainfoService()
        {
            if (m_storedProJobgpsdatainfoService == null)
            {
                m_storedProJobgpsdatainfoService = new StoredProJobgpsdatainfoService();
            }
            return m_storedProJobgpsdatainfoService;
        }

        /// <summary>
        /// Builds ViewJobbaseinfoService once; separate from the plain JobbaseinfoService getter.
        /// </summary>
        public IViewJobbaseinfoService GetViewJobbaseinfoService()
        {
            if (m_viewJobbaseinfoService == null)
            {
                m_viewJobbaseinfoService = new ViewJobbaseinfoService();
            }
            return m_viewJobbaseinfoService;
        }

        /// <summary>
        /// From here on the getters use the null-coalescing form, which behaves like the if-null
        /// blocks above.
        /// </summary>
        public GalviRio.NDBHelper.Service.Interface.ICurvedesignjdinfoService GetCurvedesignjdinfoService()
        {
            // If the field is already set, ?? yields that same reference and it is reassigned
            // unchanged. If it is null, a new CurvedesignjdinfoService is built and stored; a
            // constructor exception skips the store.
            m_curvedesignjdinfoService = m_curvedesignjdinfoService ?? new GalviRio.NDBHelper.Service.Impl.CurvedesignjdinfoService();
            return m_curvedesignjdinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IGradientinfoService GetGradientinfoService()
        { 
            // Creates GradientinfoService only on the first call where mGradientinfoService is
            // null.
            mGradientinfoService = mGradientinfoService ?? new GalviRio.NDBHelper.Service.Impl.GradientinfoService();
            return mGradientinfoService;
        }

        /// <summary>
        /// The method name starts with GeTrack as it stands. It fills mTrackInspectionService with
        /// a TrackinspectionvaliddatainfoService.
        /// </summary>
        public GalviRio.NDBHelper.Service.Interface.ITrackinspectionvaliddatainfoService GeTrackinspectionvaliddatainfoService()
        {
            mTrackInspectionService = mTrackInspectionService ?? new GalviRio.NDBHelper.Service.Impl.TrackinspectionvaliddatainfoService();
            return mTrackInspectionService;
        }

        public GalviRio.NDBHelper.Service.Interface.ICpiiiresultinfoService GetCpiiiresultinfoService()
        {
            // Stores into cpiiiresultinfoService, the unprefixed field, and returns it on every
            // later call.
            cpiiiresultinfoService = cpiiiresultinfoService ?? new GalviRio.NDBHelper.Service.Impl.CpiiiresultinfoService();
            return cpiiiresultinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.ICpiiirepairfactService GetCpiiirepairfactService()
        {
            // Lazily creates CpiiirepairfactService; a thrown constructor leaves the field null
            // for a retry.
            cpiiirepairfactService = cpiiirepairfactService ?? new GalviRio.NDBHelper.Service.Impl.CpiiirepairfactService();
            return cpiiirepairfactService;
        }

        public GalviRio.NDBHelper.Service.Interface.ILeveldifferencedataService GetLeveldifferencedataService()
        {
            // Returns the cached LeveldifferencedataService, built when first needed.
            mLeveldifferencedataService = mLeveldifferencedataService ?? new GalviRio.NDBHelper.Service.Impl.LeveldifferencedataService();
            return mLeveldifferencedataService;
        }

        public GalviRio.NDBHelper.Service.Interface.ILevelorigindataService GetLevelorigindataService()
        {
            // Same lazy pattern for LevelorigindataService.
            mLevelorigindataService = mLevelorigindataService ?? new GalviRio.NDBHelper.Service.Impl.LevelorigindataService();
            return mLevelorigindataService;
        }

        public GalviRio.NDBHelper.Service.Interface.ILevelsurveybaseinfoService GetLevelsurveybaseinfoService()
        {
            // Keeps one LevelsurveybaseinfoService per factory.
            mLevelsurveybaseinfoService = mLevelsurveybaseinfoService ?? new GalviRio.NDBHelper.Service.Impl.LevelsurveybaseinfoService();
            return mLevelsurveybaseinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.ISplitstripinfoService GetSplitstripinfoService()
        {
            // Builds SplitstripinfoService only while mSplitstripinfoService is null.
            mSplitstripinfoService = mSplitstripinfoService ?? new GalviRio.NDBHelper.Service.Impl.SplitstripinfoService();
            return mSplitstripinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IAlarmpointService GetAlarmpointService()
        {
            // Returns the shared AlarmpointService, creating it on first request.
            mAlarmpointService = mAlarmpointService ?? new GalviRio.NDBHelper.Service.Impl.AlarmpointService();
            return mAlarmpointService;
        }

        public GalviRio.NDBHelper.Service.Interface.IKeysectionsinfoService GetKeysectionsinfoService()
        {
            // Lazily creates KeysectionsinfoService.
            mKeysectionsinfoService = mKeysectionsinfoService ?? new GalviRio.NDBHelper.Service.Impl.KeysectionsinfoService();
            return mKeysectionsinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.ILineelementService GetLineelementService()
        {
            // First call constructs LineelementService; later calls reuse it.
            mLineelementService = mLineelementService ?? new GalviRio.NDBHelper.Service.Impl.LineelementService();
            return mLineelementService;
        }

        public GalviRio.NDBHelper.Service.Interface.IRailwaybaseinfoService GetRailwaybaseinfoService()
        {
            // Caches RailwaybaseinfoService in mRailwaybaseinfoService.
            mRailwaybaseinfoService = mRailwaybaseinfoService ?? new GalviRio.NDBHelper.Service.Impl.RailwaybaseinfoService();
            return mRailwaybaseinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.ISettlementpointinfoService GetSettlementpointinfoService()
        {
            // Returns one SettlementpointinfoService for all callers of this factory.
            mSettlementpointinfoService = mSettlementpointinfoService ?? new GalviRio.NDBHelper.Service.Impl.SettlementpointinfoService();
            return mSettlementpointinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.ILevelsurveyresultService GetLevelsurveyresultService()
        {
            // Lazily builds LevelsurveyresultService.
            mLevelsurveyresultService = mLevelsurveyresultService ?? new GalviRio.NDBHelper.Service.Impl.LevelsurveyresultService();
            return mLevelsurveyresultService;
        }

        public GalviRio.NDBHelper.Service.Interface.ILevelAdjustStatisticsService GetLevelAdjustStatisticsService()
        {
            // Creates LevelAdjustStatisticsService once and reuses it afterwards.
            mLevelAdjustStatisticsService = mLevelAdjustStatisticsService ?? new GalviRio.NDBHelper.Service.Impl.LevelAdjustStatisticsService();
            return mLevelAdjustStatisticsService;
        }

        public GalviRio.NDBHelper.Service.Interface.IVRailwayunitinfoService GetVRailwayunitinfoService()
        {
            // Builds VRailwayunitinfoService on first use.
            mVRailwayunitinfoService = mVRailwayunitinfoService ?? new GalviRio.NDBHelper.Service.Impl.VRailwayunitinfoService();
            return mVRailwayunitinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.ITriangleElevationDifferenceService GetTriangleElevationDifferenceService()
        {
            // The interface is ITriangleElevationDifferenceService, but the class built is
            // TriangleelevationdifferenceService from the Impl namespace, with different casing.
            mTriangleElevationDifferenceService = mTriangleElevationDifferenceService ?? new GalviRio.NDBHelper.Service.Impl.TriangleelevationdifferenceService();
            return mTriangleElevationDifferenceService;
        }

        public GalviRio.NDBHelper.Service.Interface.IOverlapinfoService GetOverlapinfoService()
        {
            // Returns the cached OverlapinfoService.
            mOverlapinfoService = mOverlapinfoService ?? new GalviRio.NDBHelper.Service.Impl.OverlapinfoService();
            return mOverlapinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IPathwayjobbaseinfoService GetPathwayjobbaseinfoService()
        {
            // Lazily creates PathwayjobbaseinfoService.
            mPathwayjobbaseinfoService = mPathwayjobbaseinfoService ?? new GalviRio.NDBHelper.Service.Impl.PathwayjobbaseinfoService();
            return mPathwayjobbaseinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IStationadjustinfoService GetStationadjustinfoService()
        {
            // Keeps one StationadjustinfoService per factory.
            mStationadjustinfoService = mStationadjustinfoService ?? new GalviRio.NDBHelper.Service.Impl.StationadjustinfoService();
            return mStationadjustinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IUnitbaseinfoService GetUnitbaseinfoService()
        {
            // Builds UnitbaseinfoService only while its field is null.
            mUnitbaseinfoService = mUnitbaseinfoService ?? new GalviRio.NDBHelper.Service.Impl.UnitbaseinfoService();
            return mUnitbaseinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IViewInputpathwayLinearService GetViewInputpathwaylinearService()
        {
            // The getter name writes Inputpathwaylinear, while the interface and class write
            // InputpathwayLinear; the class built is ViewInputpathwayLinearService.
            mViewInputpathwaylinearService = mViewInputpathwaylinearService ?? new GalviRio.NDBHelper.Service.Impl.ViewInputpathwayLinearService();
            return mViewInputpathwaylinearService;
        }

        public GalviRio.NDBHelper.Service.Interface.IPathwaysectinfoService GetPathwaysectinfoService()
        {
            // Lazily creates PathwaysectinfoService.
            mPathwaysectinfoService = mPathwaysectinfoService ?? new GalviRio.NDBHelper.Service.Impl.PathwaysectinfoService();
            return mPathwaysectinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IPathwayevaluaterefService GetPathwayevaluaterefService()
        {
            // Separate from GetPathwayevaluateinfoService; each keeps its own instance.
            mPathwayevaluaterefService = mPathwayevaluaterefService ?? new GalviRio.NDBHelper.Service.Impl.PathwayevaluaterefService();
            return mPathwayevaluaterefService;
        }

        public GalviRio.NDBHelper.Service.Interface.IPathwayprojectinfoService GetPathwayprojectinfoService()
        {
            // Returns the shared PathwayprojectinfoService.
            mPathwayprojectinfoService = mPathwayprojectinfoService ?? new GalviRio.NDBHelper.Service.Impl.PathwayprojectinfoService();
            return mPathwayprojectinfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IBreakchaininfoService GetBreakchaininfoService()
        {
            // Creates BreakchaininfoService on first request.
            mBreakchaininfoService = mBreakchaininfoService ?? new GalviRio.NDBHelper.Service.Impl.BreakchaininfoService();
            return mBreakchaininfoService;
        }

        public GalviRio.NDBHelper.Service.Interface.IPathwayJobLocationService GetPathwayJobLocationService()
        {
            // Lazily builds PathwayJobLocationService.
            mPathwayJobLocationService = mPathwayJobLocationService ?? new GalviRio.NDBHelper.Service.Impl.PathwayJobLocationService();
            return mPathwayJobLocationService;
        }

        /// <summary>
        /// Returns the IPathwayprojectlocationService interface declared in the Impl namespace,
        /// unlike the other getters, which return Interface types.
        /// </summary>
        public GalviRio.NDBHelper.Service.Impl.IPathwayprojectlocationService GetPathwayprojectlocationService()
        {
            mPathwayprojectlocationService = mPathwayprojectlocationService ?? new GalviRio.NDBHelper.Service.Impl.PathwayprojectlocationService();
            return mPathwayprojectlocationService;
        }

        public GalviRio.NDBHelper.Service.Interface.IVpathwayprojectinfoService GetVpathwayprojectinfoService()
        {
            // Lazily creates VpathwayprojectinfoService and returns it on every later call.
            mVpathwayprojectinfoService = mVpathwayprojectinfoService ?? new GalviRio.NDBHelper.Service.Impl.VpathwayprojectinfoService();
            return mVpathwayprojectinfoService;
        }
    }
}
