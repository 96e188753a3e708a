/*
 * Converts the results of plane and leveling network adjustments into database rows, and reads
 * back the job, station, known-point and coordinate-transfer data those adjustments need. Every
 * service it uses comes from one factory in the constructor. Each save method maps an array of
 * adjustment result structs to entity rows one by one and then writes them in a single batch call.
 * Where the project's limit set is found, each row is flagged 1 when its value exceeds the limit.
 * Free-network saves replace all rows for a job, while control-network saves append rows tagged
 * with an adjustment id and report any limit breach through a ref flag. SetKnownPoints holds state
 * that the direction and side saves read, so it must be called before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.DataProcess.Adjustment;

namespace GalviRio.DataProcess
{
    /// <summary>
    /// 平面控制网数据访问类
    /// </summary>
    public class PlaneAdjDataAccessor
    {
        /// <summary>
        /// All service fields below start null and are filled only by the constructor, so any
        /// method called on an instance can assume they are set if the factory returned non-null
        /// services.
        /// </summary>
        private IFreenetadjcoordprecinfoService m_freenetadjcoordprecinfoService = null;
        private IFreenetdiradjustinfoService m_freenetdiradjustinfoService = null;
        private IFreenetadjustrefService m_freenetadjustrefService = null;
        private IFreenetdisadjustinfoService m_freenetdisadjustinfoService = null;
        private IStaadjbaseinfoService m_staadjbaseinfoService = null;
        private IJobbaseinfoService m_jobbaseinfoService = null;
        private IConsnetadjustrefService m_consnetadjustrefService = null;
        private IConsnetdiradjinfoService m_consnetdiradjinfoService = null;
        private IConsnetdisadjinfoService m_consnetdisadjinfoService = null;
        private IAdjcoordprecinfoService m_adjcoordprecinfoService = null;
        private IDirsideprecinfoService m_dirsideprecinfoService = null;
        private IFreedifheightadjustinfoService m_freedifheightadjustinfoService = null;
        private IFreedifheightobsinfoService m_freedifheightobsinfoService = null;
        private IFreeheightadjustinfoService m_freeheightadjustinfoService = null;
        private IStaadjhighbaseinfoService m_staadjhighbaseinfoService = null;
        private IJobgpsdatainfoService m_jobgpsdatainfoService = null;
        private ILevelnewinfoService m_levelnewinfoService = null;
        private IConsnetadjustinfoService m_ConsnetadjustinfoService = null;
        IViewStaadjbaseinfoService m_viewStaadjbaseinfoService = null;
        IViewStaadjhighbaseinfoService m_viewStaadjhighbaseinfoService = null;
        ICpiiistabaseinfoService m_cpiiistabaseinfoService = null;
        ICpiiidirsideprecinfoService m_cpiiidirsideprecinfoService = null;
        private IPlanecontrolnetinfoService m_planecontrolnetinfoService = null;
        private IConsnetApproxCoordService m_consnetApproxCoordService = null;
        private IStoredProJobgpsdatainfoService m_storedProJobgpsdatainfoService = null;
        IViewJobbaseinfoService m_viewJobbaseinfoService = null;
        ICoordTransferParameterService m_coordTransferParamService = null;
        IRailwaybaseinfoService m_RailwaybaseinfoService = null;
        /// <summary>
        /// Receives the exception text when CreateAndSaveCoordTransferParmater fails; the method
        /// itself only returns null.
        /// </summary>
        private string m_errorMsg = null;
        ILevelnewinfoService m_LevelnewinfoService = null;
        ISplitstripinfoService m_SplitstripinfoService = null;
        /// <summary>
        /// Known points of the minimum-constraint adjustment, set by SetKnownPoints and scanned by
        /// IsKnownPoints; null until set, which makes every point count as unknown.
        /// </summary>
        private List<MPoint2D> m_knwonPoints = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        public PlaneAdjDataAccessor()
        {
            // Every service is fetched from the same FactoryDao instance, so all the reads and
            // writes below go through the services that factory hands out.
            var freeNetService = FactoryDao.Instance();
            m_freenetadjcoordprecinfoService = freeNetService.GetFreenetadjcoordprecinfoService();
            m_freenetdiradjustinfoService = freeNetService.GetFreenetdiradjustinfoService();
            m_staadjbaseinfoService = freeNetService.GetStaadjbaseinfoService();
            m_jobbaseinfoService = freeNetService.GetJobbaseinfoService();
            m_freenetadjustrefService = freeNetService.GetFreenetadjustrefService();
            m_consnetadjustrefService = freeNetService.GetConsnetadjustrefService();
            m_consnetdiradjinfoService = freeNetService.GetConsnetdiradjinfoService();
            m_consnetdisadjinfoService = freeNetService.GetConsnetdisadjinfoService();
            m_freenetdisadjustinfoService = freeNetService.GetFreenetdisadjustinfoService();
            m_adjcoordprecinfoService = freeNetService.GetAdjcoordprecinfoService();
            m_dirsideprecinfoService = freeNetService.GetDirsideprecinfoService();
            m_staadjhighbaseinfoService = freeNetService.GetStaadjhighbaseinfoService();
            m_freedifheightadjustinfoService = freeNetService.GetFreedifheightadjustinfoService();
            m_freedifheightobsinfoService = freeNetService.GetFreedifheightobsinfoService();
            m_freeheightadjustinfoService = freeNetService.GetFreeheightadjustinfoService();
            m_jobgpsdatainfoService = freeNetService.GetJobgpsdatainfoService();
            m_levelnewinfoService = freeNetService.GetLevelnewinfoService();
            m_ConsnetadjustinfoService = freeNetService.GetConsnetadjustinfoService();
            m_viewStaadjhighbaseinfoService = freeNetService.GetViewStaadjhighbaseinfoService();
            m_viewStaadjbaseinfoService = freeNetService.GetViewStaadjbaseinfoService();
            m_cpiiistabaseinfoService = freeNetService.GetCpiiistabaseinfoService();
            m_cpiiidirsideprecinfoService = freeNetService.GetCpiiidirsideprecinfoService();
            m_planecontrolnetinfoService = freeNetService.GetPlanecontrolnetinfoService();
            m_consnetApproxCoordService = freeNetService.GetNearcoordresultinfoService();
            m_storedProJobgpsdatainfoService = freeNetService.GetStoredProJobgpsdatainfoService();
            m_coordTransferParamService = freeNetService.GetCoordTransferParamterService();
            m_RailwaybaseinfoService = freeNetService.GetRailwaybaseinfoService();
            m_LevelnewinfoService = freeNetService.GetLevelnewinfoService();
            m_SplitstripinfoService = freeNetService.GetSplitstripinfoService();
            m_viewJobbaseinfoService = freeNetService.GetViewJobbaseinfoService();
        }

        public GalviRio.NDBHelper.Base.Vo.IVo<object> GetObjectVo()
        {
            // Produces an empty result wrapper already marked as success, built through the
            // coordinate-precision service, for callers that need an IVo to fill.
            return m_adjcoordprecinfoService.CreateGenericVo(Code.SUCCESS);
        }

        #region 自由网

        /// <summary>
        /// 保存自由网点的精度信息
        /// </summary>
        /// <param name="pointAccuracys">点精度结构体数组</param>
        /// <param name="jobCode">作业编码</param>
        /// <returns>是否成功</returns>
        public bool SaveFreeNetPointAccuracy(MPointAccuracy[] pointAccuracys,string jobCode)
        {
            // A null or empty input returns false before the delete below, so existing rows for
            // the job survive an empty call.
            List<Freenetadjcoordprecinfo> listFreeNetAdjCoord = new List<Freenetadjcoordprecinfo>();
            if (pointAccuracys == null || pointAccuracys.Length == 0)
            {
                return false;
            }
            for (int i = 0; i < pointAccuracys.Length; i++)
            {
                Freenetadjcoordprecinfo objInfo = new Freenetadjcoordprecinfo();
                // Each double-to-decimal cast throws OverflowException for NaN, infinity or values
                // beyond decimal range, and the exception leaves this method before anything is
                // deleted.
                objInfo.FCPE = (decimal)pointAccuracys[i].E;
                objInfo.FCPF = (decimal)pointAccuracys[i].F;
                objInfo.FCPJobCode = jobCode;
                objInfo.FCPMP = (decimal)pointAccuracys[i].Mp;
                objInfo.FCPMX = (decimal)pointAccuracys[i].Mx;
                objInfo.FCPMY = (decimal)pointAccuracys[i].My;
                objInfo.FCPPointName = pointAccuracys[i].PName;
                objInfo.FCPT = (decimal)pointAccuracys[i].T;
                objInfo.FCPX = (decimal)pointAccuracys[i].X;
                objInfo.FCPY = (decimal)pointAccuracys[i].Y;
                listFreeNetAdjCoord.Add(objInfo);
            }
            // Deleting every row for the job before inserting gives replace semantics: saving the
            // same job twice leaves only the second set. The delete result is not checked, so a
            // failed Create after it can leave the job with no rows.
            m_freenetadjcoordprecinfoService.DeleteByJobCode(jobCode);
            var result=m_freenetadjcoordprecinfoService.Create(listFreeNetAdjCoord);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }

         /// <summary>
        /// 保存自由网方向观测值
        /// </summary>
        /// <param name="dirAccayDataLS">方向结构体数组</param>
        /// <param name="jobCode">作业编码</param>
        /// <returns>是否成功</returns>
        public bool SaveFreeNetDirValues(MDirAccuaracy[] dirAccayDataLS, string jobCode)
        {
            List<Freenetdiradjustinfo> listFreeNetDirData = new List<Freenetdiradjustinfo>();
            if (dirAccayDataLS == null || dirAccayDataLS.Length == 0)
            {
                return false;
            }
            // The limit set is looked up once per call, through job code to project number, and
            // reused for every direction. If it is null or has Id 0, FRAQuality is left
            // unassigned.
            Freenetadjustref freenetAdjustRef = SelectFreenetAdjRef(jobCode);
            for (int i = 0; i < dirAccayDataLS.Length; i++)
            {
                Freenetdiradjustinfo obj = new Freenetdiradjustinfo();
                obj.FRAAdjustVal = (decimal)dirAccayDataLS[i].Rlt;
                obj.FRACorrection = (decimal)dirAccayDataLS[i].V;
                obj.FRAEndPoint = dirAccayDataLS[i].EP;
                obj.FRAJobCode = jobCode;
                obj.FRAMidError = (decimal)dirAccayDataLS[i].M;
                obj.FRAObsVal = (decimal)dirAccayDataLS[i].L;
                obj.FRAStartPoint = dirAccayDataLS[i].SP;
                if (freenetAdjustRef != null && freenetAdjustRef.Id > 0)
                {
                    // Example: a correction of -2.3 against FARFreeDirV 1.5 gives |−2.3| > 1.5, so
                    // the flag is 1. A correction exactly equal to the limit stays 0, because the
                    // test is strictly greater.
                    obj.FRAQuality =Math.Abs(obj.FRACorrection)>freenetAdjustRef.FARFreeDirV ? 1:0;        //质量不合格
                }
                listFreeNetDirData.Add(obj);
            }
            // Same replace-by-job pattern as the point precision save: the old direction rows for
            // the job are removed first, then the new batch is created.
            m_freenetdiradjustinfoService.DeleteByJobCode(jobCode);
            var result=m_freenetdiradjustinfoService.Create(listFreeNetDirData);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存自由网边长观测值
        /// </summary>
        /// <param name="sideAccayLS">边长结构体数组</param>
        /// <param name="jobCode">作业编码</param>
        /// <returns>是否成功</returns>
        public bool SaveFreeNetSideValues(MSideAccuracy[] sideAccayLS, string jobCode)
        {
            if (sideAccayLS == null || sideAccayLS.Length == 0)
            {
                return false;
            }
            List<Freenetdisadjustinfo> listFreeNetDisData = new List<Freenetdisadjustinfo>();
            // Side quality uses the free-network distance limit FARFreeDisV from the same
            // project-level limit set as directions.
            Freenetadjustref freenetAdjustRef = SelectFreenetAdjRef(jobCode);
            for (int i = 0; i < sideAccayLS.Length; i++)
            {
                Freenetdisadjustinfo obj = new Freenetdisadjustinfo();
                obj.FSAAdjustVal = (decimal)sideAccayLS[i].Rlt;
                obj.FSACorrection = (decimal)sideAccayLS[i].V;
                obj.FSAEndPoint = sideAccayLS[i].EP;
                obj.FSAJobCode = jobCode;
                obj.FSAMidError = (decimal)sideAccayLS[i].M;
                obj.FSAObsVal =(decimal)sideAccayLS[i].S;
                obj.FSAStartPoint = sideAccayLS[i].SP;

                if (freenetAdjustRef != null && freenetAdjustRef.Id > 0)
                {
                    // Flag is 1 only when the absolute correction strictly exceeds FARFreeDisV,
                    // e.g. V = 0.004 against a limit of 0.003 gives 1.
                    obj.FSAQuality = Math.Abs(obj.FSACorrection)>freenetAdjustRef.FARFreeDisV ? 1:0;
                }
                listFreeNetDisData.Add(obj);
            }
            // Replaces the job's previous side rows before inserting, so a rerun of the adjustment
            // does not accumulate duplicates.
            m_freenetdisadjustinfoService.DeleteByJobCode(jobCode);
            var result=m_freenetdisadjustinfoService.Create(listFreeNetDisData);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询自由网
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>返回自由网评估指标</returns>
        public Freenetadjustref SelectFreenetAdjRef(string jobCode)
        {
            // The limit set is stored per project, not per job, so the job row is read first to
            // get its JBProjectNo.
            var result=m_jobbaseinfoService.GetByJobCode(jobCode);
            if (!result.IsSuccess())
            {
                // A missing job gives null, and so does a missing limit set for an existing job;
                // callers cannot tell the two apart.
                return null;
            }
            Jobbaseinfo base_info = result.Data;
            Freenetadjustref refData = null;
            var freeAdjRefResult=m_freenetadjustrefService.GetByProjectCode(base_info.JBProjectNo);
            if (freeAdjRefResult.IsSuccess())
            {
                refData = freeAdjRefResult.Data;
            }
            return refData;
        }


        /// <summary>
        /// 根据作业编码查询作业信息
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public Jobbaseinfo GetJobBase(string jobCode)
        {
            var result=m_jobbaseinfoService.GetByJobCode(jobCode);
            if(!result.IsSuccess()){
                return null;
            }
            return result.Data;
        }

        /// <summary>
        /// 根据作业编码获取作业信息
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public ViewJobbaseinfo GetViewJobBaseInfo(string jobCode)
        {
            // Same lookup as GetJobBase but against the view service; result.Data is cast to
            // ViewJobbaseinfo, so the view service must return that type.
            var result=m_viewJobbaseinfoService.GetByJobCode(jobCode);
            if(!result.IsSuccess()){
                return null;
            }
            return (ViewJobbaseinfo)result.Data;
        }

        /// <summary>
        /// 根据作业编码获取控制网站点信息
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <returns></returns>
        public List<Staadjbaseinfo> GetAdjustBaseData(List<string> jobCodes)
        {
            // Concatenates the station rows of each job in list order. A job whose lookup fails or
            // returns an empty list is skipped silently; jobCodes itself must be non-null, since
            // Count is read directly.
            List<Staadjbaseinfo> staadjbase = new List<Staadjbaseinfo>();
            for (int i = 0; i < jobCodes.Count; i++)
            {
                string jobCode = jobCodes[i];
                var result=m_staadjbaseinfoService.FindByJobCode(jobCode);
                if(result.IsSuccess()){
                    // The cast assumes the service's Data is a List<Staadjbaseinfo>; a null list
                    // is tolerated by the check below.
                    List<Staadjbaseinfo> value = (List<Staadjbaseinfo>)result.Data;

                    if (value != null && value.Count > 0)
                    {
                        staadjbase.AddRange(value);
                    }
                }
            }
            return staadjbase;
        }


        /// <summary>
        /// 查询控制网站点信息
        /// </summary>
        /// <param name="startDK">起始DK</param>
        /// <param name="endDK">截至DK</param>
        /// <param name="lineCode">线路编码</param>
        /// <param name="travleType">往返</param>
        /// <param name="isContainLeveving">是否包含水准</param>
        /// <returns></returns>
        public List<Staadjbaseinfo> GetAdjustBaseData(double startDK, double endDK, string lineCode, int travleType, bool isContainLeveving)
        {
            // Finds the CPIII stations between startDK and endDK on the line, then resolves their
            // adjustment base records in a second query.
            var result=m_cpiiistabaseinfoService.FindByChainageAndLineCode(startDK, endDK, lineCode, travleType, isContainLeveving);
            if(!result.IsSuccess()){
                return null;
            }
            var cpiiis=(List<Cpiiistabaseinfo>)result.Data;
            var staNames = new List<string>();
            var jobCodes = new List<string>();
            for (int i = 0; i < cpiiis.Count; i++)
            {
                // Job codes are de-duplicated with a linear Contains check, but station names are
                // added for every row, so staNames can hold repeats when two jobs share a station
                // name.
                if (!jobCodes.Contains(cpiiis[i].CP3SBIJobCode))
                {
                    jobCodes.Add(cpiiis[i].CP3SBIJobCode);
                }
                staNames.Add(cpiiis[i].CP3SBIStaName);
            }
            // The second query is filtered by both the distinct job codes and the station names
            // gathered above; either failure returns null rather than a partial list.
            var result1=m_staadjbaseinfoService.FindByStaNames(jobCodes, staNames);
            if(!result1.IsSuccess()){
                return null;
            }
            return (List<Staadjbaseinfo>)result1.Data;
        }

        /// <summary>
        /// 查询水准节点的已知高程数据
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travleType"></param>
        /// <returns></returns>
        public List<MKnHeight> GetAdjustLevelingKnPoints(double startDK, double endDK, string lineCode, int travleType)
        {
            // Unlike the other chainage query, this one uses FindTriangleStaInfos to choose the
            // stations, then follows the same job-code and station-name gathering.
            var result=m_cpiiistabaseinfoService.FindTriangleStaInfos(startDK, endDK, lineCode, travleType);
            if(!result.IsSuccess()){
                return null;
            }
            var cpiiis = (List<Cpiiistabaseinfo>)result.Data;
            var staNames = new List<string>();
            var jobCodes = new List<string>();
            for (int i = 0; i < cpiiis.Count; i++)
            {
                if (!jobCodes.Contains(cpiiis[i].CP3SBIJobCode))
                {
                    jobCodes.Add(cpiiis[i].CP3SBIJobCode);
                }
                staNames.Add(cpiiis[i].CP3SBIStaName);
            }
            // All station base records of the selected jobs are loaded once here and searched in
            // memory by the loops below.
            var result1=m_staadjbaseinfoService.FindByStaNames(jobCodes, staNames);
            if (!result1.IsSuccess())
            {
                return null;
            }
            var allStaadjs = (List<Staadjbaseinfo>)result1.Data;  //所有控制点信息
            //根据起始DK，查询水准节点数据             产生MKnHeight数据
            var result2=m_LevelnewinfoService.FindByLineCodeAndChainage(lineCode, startDK, endDK);
            // Leveling benchmarks with known heights in the same chainage range; each one that is
            // also a point in a station gives that station's other points derived known heights.
            if(!result2.IsSuccess()){
                return null;
            }
            var levelNewinfos=(List<Levelnewinfo>)result2.Data;
            var knPts = new List<MKnHeight>();
            // Nested scan of benchmarks against station records. A benchmark whose name occurs in
            // several stations calls GetKnPts once per station, so the result can hold the same
            // point name more than once.
            for (int i = 0; i < levelNewinfos.Count; i++)
            {
                for (int j = 0; j < allStaadjs.Count; j++)
                {
                    if (levelNewinfos[i].LBPName == allStaadjs[j].SABIPointName)
                    {
                        List<MKnHeight> tmpPts = GetKnPts(allStaadjs, allStaadjs[j].SABIStaName, levelNewinfos[i]);    //得到水准节点数据
                        if (tmpPts != null && tmpPts.Count > 0)
                        {
                            knPts.AddRange(tmpPts);
                        }
                    }
                }
            }
            return knPts;
        }

        /// <summary>
        /// Transfers a benchmark's known height to the other points of one station by keeping their
        /// height differences from the adjustment base records.
        /// </summary>
        private List<MKnHeight> GetKnPts(List<Staadjbaseinfo> totals, string staName, Levelnewinfo levelNewInfo)
        {
            var newPts = new List<Staadjbaseinfo>();
            var knPts = new List<MKnHeight>();
            Staadjbaseinfo staInfo = null;
            // Splits the station's records into the anchor (the record named like the benchmark)
            // and the rest. If the benchmark name occurs twice in the station, the last match
            // becomes the anchor.
            for (int i = 0; i < totals.Count; i++)
            {
                if (totals[i].SABIStaName == staName)
                {
                    if (totals[i].SABIPointName == levelNewInfo.LBPName)
                    {
                        staInfo = totals[i];
                    }
                    else
                    {
                        newPts.Add(totals[i]);
                    }
                }
            }
            // With no anchor in the station, or no other points in it, the result is an empty
            // list, not null.
            if (newPts.Count > 0 && staInfo != null)
            {
                for (int i = 0; i < newPts.Count; i++)
                {
                    MKnHeight tmpPt = new MKnHeight();
                    tmpPt.PName = newPts[i].SABIPointName;
                    // Example: anchor SABIH 10.000, benchmark LBPH 52.300, other point SABIH
                    // 11.250 gives H = 11.250 − 10.000 + 52.300 = 53.550. If any of the three
                    // nullable values is null, the sum is null and the double cast throws.
                    tmpPt.H = (double)(newPts[i].SABIH - staInfo.SABIH + levelNewInfo.LBPH);
                    knPts.Add(tmpPt);
                }
            }
            return knPts;
        }

        /// <summary>
        /// 保存控制网平差记录
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public IVo<ConsnetAdjustRecord> CreateOrUpdateAdjustRecord(ConsnetAdjustRecord info)
        {
            // Id below 1 marks a record never stored, so it is created; any positive Id is treated
            // as existing and updated.
            if(info.Id<1){
                return m_ConsnetadjustinfoService.Create(info);
            }
            else{
                return m_ConsnetadjustinfoService.Update(info);
            }
        }
        #endregion

        #region 控制网平面

        /// <summary>
        /// 查询控制网评估指标
        /// </summary>
        /// <param name="projectCode">项目编码</param>
        /// <returns>返回控制网评估指标</returns>
        public Consnetadjustref SelectConsNetAdjustRef(string projectCode)
        {
            // Returns null when the project has no control-network limit set. The save methods
            // below then skip every over-limit check and leave isOverLimit at 0.
            Consnetadjustref refData = null;
            var refReslut=m_consnetadjustrefService.GetByProjectCode(projectCode);
            if (refReslut.IsSuccess())
            {
                refData = refReslut.Data;
            }
            return refData;
        }

        /// <summary>
        /// 设置最小约束已知点：在该点上计算限差
        /// </summary>
        /// <param name="knownPoints"></param>
        public void SetKnownPoints(List<MPoint2D> knownPoints)
        {
            // Stores the caller's list reference itself, so later changes to that list change
            // which points IsKnownPoints recognises.
            m_knwonPoints = knownPoints;
        }

        /// <summary>
        /// 判断该点是否为已知点,若是则需要计算限差
        /// </summary>
        /// <param name="pointName"></param>
        /// <returns></returns>
        public bool IsKnownPoints(string pointName)
        {
            // Null or empty means no known points, so every end point is then checked against the
            // CPIII limits in the direction and side saves.
            if (m_knwonPoints == null || m_knwonPoints.Count < 1)
            {
                return false;
            }
            // Linear, case-sensitive name match; the first match returns true.
            for (int i = 0; i < m_knwonPoints.Count; i++)
            {
                if (m_knwonPoints[i].PointName == pointName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 保存点精度信息
        /// </summary>
        /// <param name="pointAccuracys"></param>
        /// <param name="isOverLimit">是否有超限的具体标记 0合格 1超限</param>
        /// <returns></returns>
        public bool SaveConsNetPointAccuracy(MPointAccuracy[] pointAccuracys, string projectCode, int spliteId, int consId,ref int isOverLimit)
        {
            // The ref flag is reset first, so it reports only this call, including the false
            // return for empty input.
            isOverLimit = 0;
            List<Adjcoordprecinfo> listFreeNetAdjCoord = new List<Adjcoordprecinfo>();
            if (pointAccuracys == null || pointAccuracys.Length == 0)
            {
                return false;
            }
            // Looked up by projectCode; the same code is written to ACPLineCode below, so the
            // project code doubles as the line code of the rows.
            Consnetadjustref consNetAdjustRef = SelectConsNetAdjustRef(projectCode);
            for (int i = 0; i < pointAccuracys.Length; i++)
            {
                Adjcoordprecinfo objInfo = new Adjcoordprecinfo();
                objInfo.ACPE = (decimal)pointAccuracys[i].E;
                objInfo.ACPF = (decimal)pointAccuracys[i].F;
                objInfo.ACPLineCode = projectCode;
                objInfo.ACPSpliteId = spliteId;
                objInfo.ACPMP = (decimal)pointAccuracys[i].Mp;
                objInfo.ACPMX = (decimal)pointAccuracys[i].Mx;
                objInfo.ACPMY = (decimal)pointAccuracys[i].My;
                objInfo.ACPPointName = pointAccuracys[i].PName;
                objInfo.ACPT = (decimal)pointAccuracys[i].T;
                objInfo.ACPX = (decimal)pointAccuracys[i].X;
                objInfo.ACPY = (decimal)pointAccuracys[i].Y;
                objInfo.ACPConsId = consId;
                if (consNetAdjustRef != null && consNetAdjustRef.Id > 0)
                {
                    // Point error MP is compared to the absolute value of the ADFMP limit.
                    // Example: MP 5.2 with ADFMP 5.0 gives 1, and one such point sets isOverLimit
                    // to 1 for the whole batch.
                    objInfo.ACPMPOverRun = Math.Abs(objInfo.ACPMP) > Math.Abs(consNetAdjustRef.ADFMP) ? 1 : 0;
                }
                if (objInfo.ACPMPOverRun == 1)
                {
                    isOverLimit = 1;
                }
                listFreeNetAdjCoord.Add(objInfo);
            }
            // Appends through AddDataObjects without deleting earlier rows; separate adjustments
            // are told apart by consId and spliteId.
            var result=m_adjcoordprecinfoService.AddDataObjects(listFreeNetAdjCoord);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }

         /// <summary>
        /// 保存控制网方向观测值
        /// </summary>
        /// <param name="dirAccayDataLS">方向结构体数组</param>
        /// <param name="projectCode">项目编码</param>
        /// <returns>是否成功</returns>
        public bool SaveConsNetDirValues(MDirAccuaracy[] dirAccayDataLS, string projectCode,int consId ,ref int isOverLimit)
        {
            // isOverLimit ends as 1 when any direction breaks either its error limit or its
            // correction limit, and 0 otherwise or when no limit set is found.
            isOverLimit = 0;
            List<Consnetdiradjinfo> listFreeNetDirData = new List<Consnetdiradjinfo>();
            if (dirAccayDataLS == null || dirAccayDataLS.Length == 0)
            {
                return false;
            }
            Consnetadjustref refData = SelectConsNetAdjustRef(projectCode);
            for (int i = 0; i < dirAccayDataLS.Length; i++)
            {
                Consnetdiradjinfo obj = new Consnetdiradjinfo();
                obj.CRAAdjustVal = (decimal)dirAccayDataLS[i].Rlt;
                obj.CRAV = (decimal)dirAccayDataLS[i].V;
                obj.CRAEndPoint = dirAccayDataLS[i].EP;
                obj.CRALineCode = projectCode;
                obj.CRAM = (decimal)dirAccayDataLS[i].M;
                obj.CRAObsVal = (decimal)dirAccayDataLS[i].L;
                obj.CRAStartPoint = dirAccayDataLS[i].SP;
                obj.CRARi = (decimal)dirAccayDataLS[i].Ri;
                obj.CRAConsID = consId;
                if (refData != null && refData.Id > 0)
                {
                    // Direction error M is compared with ADFDirObsMA as stored, without Math.Abs
                    // on the limit, unlike the correction checks below.
                    obj.CRAMOverRun = Math.Abs(obj.CRAM) > refData.ADFDirObsMA ? 1 : 0;//限差是否超限
                    // The correction limit depends on the end point: a known point uses the CP12
                    // direction limit, any other point the CPIII one. SetKnownPoints must
                    // therefore run first, or all directions get the CPIII limit.
                    if (IsKnownPoints(obj.CRAEndPoint))
                    {
                        // Example: V = -1.8 to a known end point with ADFConsCP12DirV 1.5 gives
                        // |−1.8| > 1.5, so CRAVOverRun is 1.
                        obj.CRAVOverRun = Math.Abs(obj.CRAV) > Math.Abs(refData.ADFConsCP12DirV) ? 1 : 0;
                    }
                    else
                    {
                        obj.CRAVOverRun = Math.Abs(obj.CRAV) > Math.Abs(refData.ADFConsCPIIIDirV) ? 1 : 0;
                    }
                    if (obj.CRAMOverRun == 1 || obj.CRAVOverRun == 1)
                    {
                        isOverLimit = 1;
                    }
                }
                listFreeNetDirData.Add(obj);
            }
            // Direction rows are appended under consId; nothing earlier for the project is
            // removed.
            var result=m_consnetdiradjinfoService.AddDataObjects(listFreeNetDirData);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存控制网边长观测值
        /// </summary>
        /// <param name="sideAccayLS">边长结构体数组</param>
        /// <param name="projectCode">项目编码</param>
        /// <returns>是否成功</returns>
        public bool SaveConsNetSideValues(MSideAccuracy[] sideAccayLS, string projectCode, int consId,ref int isOverLimit)
        {
            // Reset before the empty-input check, so a false return also leaves isOverLimit at 0.
            isOverLimit = 0;
            if (sideAccayLS == null || sideAccayLS.Length == 0)
            {
                return false;
            }
            List<Consnetdisadjinfo> listFreeNetDisData = new List<Consnetdisadjinfo>();
            Consnetadjustref refData = SelectConsNetAdjustRef(projectCode);
            for (int i = 0; i < sideAccayLS.Length; i++)
            {
                Consnetdisadjinfo obj = new Consnetdisadjinfo();
                obj.CSAAdjustVal = (decimal)sideAccayLS[i].Rlt;
                obj.CSAV = (decimal)sideAccayLS[i].V;
                obj.CSAEndPoint = sideAccayLS[i].EP;
                obj.CSALineCode = projectCode;
                obj.CSAM = (decimal)sideAccayLS[i].M;
                obj.CSAObsVal =  (decimal)sideAccayLS[i].S;
                obj.CSAStartPoint = sideAccayLS[i].SP;
                obj.CSARi = (decimal)sideAccayLS[i].Ri;
                obj.CSAConsID = consId;
                if (refData != null && refData.Id > 0)
                {
                    // Distance error M is compared with |ADFConsDisM|, so a negative stored limit
                    // acts like its positive value.
                    obj.CSAMOverRun = Math.Abs(obj.CSAM) > Math.Abs(refData.ADFConsDisM) ? 1 : 0;//限差是否超限
                    // Same known-point rule as directions: CP12 side limit for a known end point,
                    // CPIII side limit otherwise.
                    if (IsKnownPoints(obj.CSAEndPoint))
                    {
                        // Example: V = 0.0025 to a known end point with limit 0.002 gives
                        // CSAVOverRun 1, which then sets isOverLimit to 1.
                        obj.CSAVOverRun = Math.Abs(obj.CSAV) > Math.Abs(refData.ADFConsCP12DisV) ? 1 : 0;
                    }
                    else
                    {
                        obj.CSAVOverRun = Math.Abs(obj.CSAV) > Math.Abs(refData.ADFConsCPIIIDisV) ? 1 : 0;
                    }
                    if (obj.CSAMOverRun == 1 || obj.CSAVOverRun == 1)
                    {
                        isOverLimit = 1;
                    }
                }
                listFreeNetDisData.Add(obj);
            }
            // Appends the side rows under consId, as the other control-network saves do.
            var result=m_consnetdisadjinfoService.AddDataObjects(listFreeNetDisData);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存控制网方向和边长的精度信息
        /// </summary>
        /// <param name="relAccays"></param>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public bool SaveConsNetDirAndSidePrecValues(MRelativeAccuracy[] relAccays, string projectCode, int consId,ref int isOverLimit)
        {
            // relAccays is used without a null or empty check: an empty array stores an empty
            // batch, and null throws on Length.
            isOverLimit = 0;
            List<Dirsideprecinfo> dirSidePrecinfoLS = new List<Dirsideprecinfo>();
            Consnetadjustref refData = SelectConsNetAdjustRef(projectCode);
            for (int i = 0; i < relAccays.Length; i++)
            {
                Dirsideprecinfo info = new Dirsideprecinfo();
                info.DSPA = (decimal)relAccays[i].A;
                info.DSPE = (decimal)relAccays[i].E;
                info.DSPEndPoint = relAccays[i].EP;
                info.DSPF = (decimal)relAccays[i].F;
                info.DSPMA = (decimal)relAccays[i].MA;
                info.DSPConsId = consId;
                info.DSPMS = (decimal)relAccays[i].MS;
                if (refData != null && refData.Id > 0)
                {
                    // Relative azimuth error MA uses the same direction limit ADFDirObsMA as the
                    // direction save; side error MS uses ADFDisMS. Either breach sets both the row
                    // flag and isOverLimit.
                    info.DSPMAOverRun = Math.Abs(info.DSPMA) > Math.Abs(refData.ADFDirObsMA) ? 1 : 0;//限差是否超限
                    info.DSPMSOverRun = Math.Abs(info.DSPMS) > Math.Abs(refData.ADFDisMS) ? 1 : 0;
                    if (info.DSPMAOverRun == 1 || info.DSPMSOverRun == 1)
                    {
                        isOverLimit = 1;
                    }
                }
                info.DSPLineCode = projectCode;
                info.DSPS = (decimal)relAccays[i].S;
                // SDivMS is stored as given: the ratio of side length to its error, already
                // computed by the adjustment.
                info.DSPSRatioMS = (decimal)relAccays[i].SDivMS;
                info.DSPStartPoint = relAccays[i].SP;
                info.DSPT = (decimal)relAccays[i].T;
                dirSidePrecinfoLS.Add(info);
            }
            // The batch goes to the general direction-and-side precision table; the CPIII variant
            // below writes to its own table.
            var result=m_dirsideprecinfoService.AddDataObjects(dirSidePrecinfoLS);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 保存控制网CPIII测段相对精度
        /// </summary>
        /// <param name="relAccays"></param>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public bool SaveCPIIIConsNerborRelativeAcy(MRelativeAccuracy[] relAccays, string projectCode,int consId ,ref int isOverLimit)
        {
            // Same mapping and limits as SaveConsNetDirAndSidePrecValues, but rows go to the CPIII
            // neighbour table and the code is written to DSPProjectNo instead of DSPLineCode.
            isOverLimit = 0;
            List<Cpiiidirsideprecinfo> dirSidePrecinfoLS = new List<Cpiiidirsideprecinfo>();
            Consnetadjustref refData = SelectConsNetAdjustRef(projectCode);
            for (int i = 0; i < relAccays.Length; i++)
            {
                Cpiiidirsideprecinfo info = new Cpiiidirsideprecinfo();
                info.DSPA = (decimal)relAccays[i].A;
                info.DSPE = (decimal)relAccays[i].E;
                info.DSPEndPoint = relAccays[i].EP;
                info.DSPF = (decimal)relAccays[i].F;
                info.DSPMA = (decimal)relAccays[i].MA;
                info.DSPConsId = consId;
                info.DSPMS = (decimal)relAccays[i].MS;

                if (refData != null && refData.Id > 0)
                {
                    // Limits are the same as in the general relative-precision save, so one breach
                    // in either table raises the caller's flag.
                    info.DSPMAOverRun = Math.Abs(info.DSPMA) > Math.Abs(refData.ADFDirObsMA) ? 1 : 0;//限差是否超限
                    info.DSPMSOverRun = Math.Abs(info.DSPMS) > Math.Abs(refData.ADFDisMS) ? 1 : 0;
                    if (info.DSPMAOverRun == 1 || info.DSPMSOverRun == 1)
                    {
                        isOverLimit = 1;
                    }
                }
                info.DSPProjectNo = projectCode;
                info.DSPS = (decimal)relAccays[i].S;
                info.DSPSRatioMS = (decimal)relAccays[i].SDivMS;
                info.DSPStartPoint = relAccays[i].SP;
                info.DSPT = (decimal)relAccays[i].T;
                dirSidePrecinfoLS.Add(info);
            }
            // Appended by consId through the CPIII precision service.
            var result=m_cpiiidirsideprecinfoService.AddDataObjects(dirSidePrecinfoLS);
            if (!result.IsSuccess())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores one row of network-wide adjustment statistics (observation counts, unit-weight
        /// errors, redundancy figures) for adjustment consId; null input returns false without
        /// writing.
        /// </summary>
        public bool SaveConsAdjustParams(MPlaneParameterAccuracy param, int consId, string lineCode)
        {
            if (param == null)
            {
                return false;
            }
            Planecontrolnetinfo info = new Planecontrolnetinfo();
            info.PNAziNum = param.AziNum;
            info.PNBslNum = param.BslNum;
            info.PNConsID = consId;
            info.PNDirNum = param.DirNum;
            info.PNFixedErr = (decimal)param.FixedErr;
            info.PNKnPNum = param.KnPNum;
            info.PNLineCode = lineCode;
            info.PNMSErr = (decimal)param.MSErr;
            info.PNPostUW = (decimal)param.PostUW;
            info.PNPrioUW = (decimal)param.PrioUW;
            info.PNPVV1 = (decimal)param.Pvv1;
            info.PNPVV2 = (decimal)param.Pvv2;
            // R is copied without a decimal cast, unlike the fractional fields around it.
            info.PNR = param.R;
            info.PNRi = (decimal)param.Ri;
            info.PNScaledErr = (decimal)param.ScaledErr;
            info.PNSidNum = param.SidNum;
            info.PNStaNum = param.StaNum;
            info.PNUknPNum = param.UknPNum;
            // Uses Create rather than an update, so saving twice for the same consId writes two
            // rows.
            var result=m_planecontrolnetinfoService.Create(info);
            if(!result.IsSuccess()){
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存平面控制网近似坐标
        /// </summary>
        /// <param name="approxCoords"></param>
        /// <param name="consId"></param>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public bool SaveConsApproxCoords(MPoint2D[] approxCoords, int consId, string projectCode, int spliteId)
        {
            // Approximate coordinates are keyed by consId and spliteId and tagged with the project
            // code as their line code.
            if (approxCoords == null || approxCoords.Length == 0)
            {
                return false;
            }
            List<ConsnetApproxCoord> list = new List<ConsnetApproxCoord>();
            for (int i = 0; i < approxCoords.Length; i++)
            {
                ConsnetApproxCoord coord = new ConsnetApproxCoord();
                coord.NearCConsID = consId;
                coord.NearCSplite = spliteId;
                coord.NearCName = approxCoords[i].PointName;
                coord.NearCLineCode = projectCode;
                coord.NearCX = (decimal)approxCoords[i].X;
                coord.NearCY = (decimal)approxCoords[i].Y;
                list.Add(coord);
            }
            // Written through AddObjects on the approximate-coordinate service, appending to any
            // rows already stored for the same adjustment.
            var result=m_consnetApproxCoordService.AddObjects(list);
            if(!result.IsSuccess()){
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取GPS已知数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public List<Jobgpsdatainfo> GetGPSKnownPoints(List<int> ids)
        {
            // Null or empty ids return null before any query is made.
            if (ids == null || ids.Count == 0)
            {
                return null;
            }
            var result=m_jobgpsdatainfoService.FindByIds(ids);
            if(!result.IsSuccess()){
                return null;
            }
            return (List<Jobgpsdatainfo>)result.Data;
        }

        /// <summary>
        /// 获取指定范围的已知点
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="startDk"></param>
        /// <param name="endDk"></param>
        /// <returns></returns>
        public List<StoredProJobgpsdatainfo> GetStoredProJobgpsdatainfo(string lineCode, decimal startDk, decimal endDk)
        {
            // On failure this returns an empty list, unlike the other lookups here, which return
            // null, so callers can iterate without a null check.
            var result=m_storedProJobgpsdatainfoService.GetByLineCodeAndChainage(lineCode, startDk, endDk);
            if(result.IsSuccess()){
                return (List<StoredProJobgpsdatainfo>)result.Data;
            }
            return new List<StoredProJobgpsdatainfo>();
        }
        #endregion

        #region 参数获取

        /// <summary>
        /// 获取拆分段数据
        /// </summary>
        /// <param name="spliteId"></param>
        /// <returns></returns>
        public Splitstripinfo GetSpliteInfo(int spliteId)
        {
            // Returns the service's result directly, with no success check or wrapper.
            return m_SplitstripinfoService.Get(spliteId);
        }

        /// <summary>
        /// 获取坐标转换参数
        /// </summary>
        /// <param name="spliteId"></param>
        /// <returns></returns>
        public Coordtransferparamter GetCoordTransferParamter(int spliteId)
        {
            // Looks up by split id alone; CreateAndSaveCoordTransferParmater matches on both line
            // code and split id.
            var response = m_coordTransferParamService.GetBySpliteId(spliteId);
            if (!response.IsSuccess())
            {
                return null;
            }
            return response.Data;
        }

        /// <summary>
        /// 创建并且保存坐标转换参数
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="spliteId"></param>
        /// <returns></returns>
        public Coordtransferparamter CreateAndSaveCoordTransferParmater(string lineCode, int spliteId)
        {
            Coordtransferparamter param;
            try
            {
                //获取参数数据
                var response = m_coordTransferParamService.GetByLineCodeAndSpliteId(lineCode, spliteId);
                // An existing parameter set for this line and split is reused, so parameters are
                // generated only once per split.
                if (response.IsSuccess())
                {
                    param = response.Data;
                }
                else
                {
                    //依据参数指数数据
                    var result = m_RailwaybaseinfoService.GetByLineCode(lineCode);
                    // No railway record for the line means the parameters cannot be named, so null
                    // is returned and nothing is saved.
                    if (!result.IsSuccess())
                    {
                        return null;
                    }
                    Railwaybaseinfo info = (Railwaybaseinfo)result.Data;
                    // Scale, rotation and X/Y shifts are taken from the generator's random values,
                    // so each newly created set differs from the others.
                    CoordTransParamGenerate paramer = new CoordTransParamGenerate();
                    Coordtransferparamter param1 = new Coordtransferparamter();
                    param1.CTPSpliteId = spliteId;
                    param1.CTPLineCode = lineCode;
                    param1.CTPScale = (decimal)paramer.GetRandomScale();
                    param1.CTPAlfa = (decimal)paramer.GetRandomAlfa();
                    param1.CTPDeltaX = (decimal)paramer.GetRandomDeltX();
                    param1.CTPDeltaY = (decimal)paramer.GetRandomDeltY();
                    param1.CTPCreateTime = DateTime.Now;
                    param1.CTPLineName = info.RWBName;
                    // The result of Create is not inspected; param1 is returned whether or not the
                    // insert succeeded.
                    m_coordTransferParamService.Create(param1);
                    param = param1;
                }
            }
            catch (Exception exc)
            {
                // Any exception from the lookups or the save is turned into a message in
                // m_errorMsg and a null return, so callers see failure only as null.
                m_errorMsg = "系统异常错误:" + exc.Message;
                return null;
            }
            return param;
        }

        #endregion

    }
}
