/*
 * Runs data preprocessing for the stations of a job. For each station record it loads the raw
 * observations, checks them within each round and, when there is more than one position, between
 * rounds. It then averages and saves the adjusted direction records and the station base record,
 * and finally runs a level closed loop check that saves height data. The instance fields m_jobCode
 * and m_qualityCheck carry state between these calls, and the static Common.Common.ErrorMsg list
 * carries error text back from the compute classes. CheckeStationData must finish before
 * CheckLevelClosedLoop, because the loop check reads the adjusted records it saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.DataProcess.Model;
using GalviRio.DataProcess.Computeengine;
using GalviRio.NDBHelper;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Impl;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using System.Collections;

namespace GalviRio.DataProcess.Preprocess
{
    using Common = GalviRio.DataProcess;
    /// <summary>
    /// Holds one service per table it reads or writes. Per-call state lives in m_jobCode and
    /// m_qualityCheck, so concurrent calls on one instance would share those values.
    /// </summary>
    public class StationDataPreprocessBusinessLogic
    {
        private IStaindataqualityinfoService m_staInDataQualityInfoService;
        private ICpiiistaobsinfoService m_cpiiistaobsinfoService;
        private ICpiiioriobsinfoService m_cpiiioriobsinfoService;
        private IStaindataqualityrefService m_staindataqualityrefService;
        private IStaoutdataqualityinfoService m_staoutdataqualityinfoService;
        private IStaoutdataqualityrefService m_staoutdataqualityrefService;
        private IJobbaseinfoService m_jobbaseinfoService;
        private IStaadjbaseinfoService m_staadjbaseinfoService;
        private ICpiiiordermatchinfoService m_cpiiiordermatchinfoService;
        private IStahighcloseinfoService m_stahighcloseinfoService;
        private IStaadjhighbaseinfoService m_staadjhighbaseinfoService;
        private ICpiiistabaseinfoService m_cpiiistabaseInfoService;
        private IProjectbaseinfoService m_projectbaseinfoService;
        private IJobgpsdatainfoService m_jobgpsdatainfoService;
        /// <summary>
        /// Set by GetStaInfos and by both StationDataPreprocess overloads. Every private check and
        /// save method reads it to scope deletes and to stamp the job code on new records.
        /// CheckeStationData is public but does not set it, so it depends on one of those calls
        /// having run first.
        /// </summary>
        private string m_jobCode;

        /// <summary>
        /// Holds 0 or 1. The station loops reset it to 0 before each station, and
        /// CheckRoundInternal or CheckPositionNumber set it to 1 when any converted result has
        /// quality 1. The loops read it after CheckLevelClosedLoop to choose the alert state.
        /// </summary>
        private int m_qualityCheck;//测站数据质量检测状态

        /// <summary>
        /// Takes every service from FactoryDao.Instance(); no query runs here.
        /// </summary>
        public StationDataPreprocessBusinessLogic()
        {
            m_staInDataQualityInfoService = FactoryDao.Instance().GetStaindataqualityinfoService();
            m_cpiiistaobsinfoService = FactoryDao.Instance().GetCpiiistaobsinfoService();
            m_cpiiioriobsinfoService = FactoryDao.Instance().GetCpiiioriobsinfoService();
            m_staindataqualityrefService = FactoryDao.Instance().GetStaindataqualityrefService();
            m_staoutdataqualityinfoService = FactoryDao.Instance().GetStaoutdataqualityinfoServic();
            m_staoutdataqualityrefService = FactoryDao.Instance().GetStaoutdataqualityrefService();
            m_jobbaseinfoService = FactoryDao.Instance().GetJobbaseinfoService();
            m_staadjbaseinfoService = FactoryDao.Instance().GetStaadjbaseinfoService();
            m_cpiiiordermatchinfoService = FactoryDao.Instance().GetCpiiiordermatchinfoService();
            m_stahighcloseinfoService = FactoryDao.Instance().GetStahighcloseinfoService();
            m_staadjhighbaseinfoService = FactoryDao.Instance().GetStaadjhighbaseinfoService();
            m_cpiiistabaseInfoService = FactoryDao.Instance().GetCpiiistabaseinfoService();
            m_projectbaseinfoService = FactoryDao.Instance().GetProjectbaseinfoService();
            m_jobgpsdatainfoService = FactoryDao.Instance().GetJobgpsdatainfoService();

        }
        /// <summary>
        /// 根据作业编号获取该作业的所有测站
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public List<Cpiiistaobsinfo> GetStaInfos(string jobCode)
        {
            // Stores the job code so that later private calls work on the same job.
            this.m_jobCode = jobCode;
            var result = m_cpiiistaobsinfoService.GetByJobCode(jobCode);
            // Returns null when the query fails, so callers must check for null before iterating.
            if (result.IsSuccess())
            {
                return result.Data as List<Cpiiistaobsinfo>;
            }
            return null;
        }
        /// <summary>
        /// 检测单个测站数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IVo<object> CheckeStationData(Cpiiistaobsinfo data, Projectbaseinfo project)
        {
            // Loads this station's raw observation rows by job code and station name; a failed
            // lookup is returned unchanged.
            var result2 = m_cpiiioriobsinfoService.FindByJobCodeAndStationName(data.CP3SOJobCode, data.CP3SOStationName);
            if (!result2.IsSuccess())
            {
                return result2;
            }
            var staInfos = result2.Data as List<Cpiiioriobsinfo>;
            StationRawDataInfo staDataInfo = DataConverter.ConvertRawDataToStationData(staInfos);
            // Mid chainage and name come from the station record. The name is later used to scope
            // deletes of earlier check results for this station.
            staDataInfo.MidChainage = (double)data.CP3SOMidDK;
            staDataInfo.StationName = data.CP3SOStationName;
            RawDataCorrectCheck correctChecker = new RawDataCorrectCheck(staDataInfo);
            // When RawDataCheck fails, the error Vo carries ERROR_SYSTEM and the first ErrorMsg
            // entry, if there is one.
            if (!correctChecker.RawDataCheck())
            {
                IVo<object> errorVo = m_cpiiioriobsinfoService.CreateGenericVo(null);
                errorVo.Data = null;
                errorVo.Code = Code.ERROR_SYSTEM;
                if (Common.Common.ErrorMsg.Count > 0)
                {
                    errorVo.Msg = Common.Common.ErrorMsg[0];
                }
                return errorVo;
            }

            // The within-round check runs first, and its failure stops the station before any
            // between-round or adjusted data is written.
            IVo<object> vo = CheckRoundInternal(staDataInfo);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            // The between-round check is skipped only when the position count is exactly 1; any
            // other count, zero included, runs it.
            if (staDataInfo.TotalPosititonNumber != 1)
            {
                IVo<object> vo1 = CheckPositionNumber(staDataInfo);
                if (!vo1.IsSuccess())
                {
                    return vo1;
                }
            }
            // Adjusted records and the station base record are built only after every check has
            // passed, and their save result becomes this method's result.
            return CreateAndSaveAdjBaseInfo(staDataInfo, project);
        }

        /// <summary>
        /// 预处理作业下所有测站数据
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public IVo<object> StationDataPreprocess(string jobCode, bool isTriangulatedHeight)
        {
            this.m_jobCode = jobCode;
            // Clears the shared static message list so that text from an earlier run cannot appear
            // in this run's error Vo.
            Common.Common.ErrorMsg.Clear();
            // Becomes true once any station in this run reaches alert quality, and is then passed
            // to UpdateJobBaseInfoSchedule.
            bool m_isMoreThanMaxResidual = false;
            IVo<Jobbaseinfo> jobVo = m_jobbaseinfoService.GetByJobCode(m_jobCode);
            if (!jobVo.IsSuccess())
            {
                IVo<object> errVo = m_jobbaseinfoService.CreateGenericVo(Code.ERROR_NODATA, null);
                errVo.Msg = "作业信息不存在！！！！！！";
                return errVo;
            }
            Jobbaseinfo jobInfo = jobVo.Data;
            var projectVo = m_projectbaseinfoService.FindByProjectCode(jobInfo.JBProjectNo);
            if (!projectVo.IsSuccess())
            {
                return projectVo;
            }
            // Only projectInfo[0] is used later. An empty list makes that index throw inside the
            // try, and the catch turns this into an ERROR_SYSTEM result.
            List<Projectbaseinfo> projectInfo = projectVo.Data as List<Projectbaseinfo>;
            try
            {
                var result = m_cpiiistaobsinfoService.GetByJobCode(jobCode);
                if (result.IsSuccess())
                {
                    List<Cpiiistaobsinfo> staInfos = result.Data as List<Cpiiistaobsinfo>;
                    // Stations run in list order. The first failure returns at once, so stations
                    // already updated stay saved and the job schedule is not updated.
                    foreach (Cpiiistaobsinfo item in staInfos)
                    {
                        m_qualityCheck = 0;
                        IVo<object> vo = CheckeStationData(item, projectInfo[0]);
                        if (!vo.IsSuccess())
                        {
                            return vo;
                        }
                        // Reads the base record that CreateAndSaveAdjBaseInfo just recreated
                        // during CheckeStationData. An empty result makes [0] throw, and the catch
                        // below handles it.
                        Cpiiistabaseinfo baseInfo = (from obj in m_cpiiistabaseInfoService.FindByJobCodeAndStationName(item.CP3SOJobCode, item.CP3SOStationName).Data as List<Cpiiistabaseinfo> select obj).ToList()[0];
                        //更新测站对应高程数据
                        IVo<object> vo3 = CheckLevelClosedLoop(item.CP3SOStationName,isTriangulatedHeight);
                        // CheckLevelClosedLoop does not touch m_qualityCheck, so the quality
                        // chosen below reflects only the within-round and between-round checks.
                        if (!vo3.IsSuccess())
                        {
                            return vo3;
                        }
                        // The state defaults to standard and is overwritten with alert when the
                        // flag is 1. CP3SOPlanState is set to 1 in both cases.
                        item.CP3SOQualityState = Common.Common.StandardStaQuality;
                        item.CP3SOPlanState = 1;
                        baseInfo.CP3SBIQualityStatus = Common.Common.StandardStaQuality;
                        if (m_qualityCheck == 1)
                        {
                            item.CP3SOQualityState = Common.Common.AlertStaQuality;
                            baseInfo.CP3SBIQualityStatus = Common.Common.AlertStaQuality;
                            m_isMoreThanMaxResidual = true;
                        }

                        // Both records are written back before the next station starts, so each
                        // station's state is saved on its own.
                        m_cpiiistaobsinfoService.Update(item);
                        m_cpiiistabaseInfoService.Update(baseInfo);
                    }
                    //更新作业的进度，作业数据状态
                    UpdateJobBaseInfoSchedule(m_isMoreThanMaxResidual);
                    // The station query Vo is reused as the response, with code SUCCESS_MODIFY and
                    // its data cleared.
                    result.Code = Code.SUCCESS_MODIFY;
                    result.Data = null;
                    result.Msg = "数据质量检测完成";
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast or index, is reported as ERROR_SYSTEM
                // with the exception message and type name.
                IVo<object> errorVo = m_cpiiistaobsinfoService.CreateGenericVo(Code.ERROR_SYSTEM, null);
                errorVo.Msg = ex.Message + ":" + ex.GetType().Name;
                return errorVo;
            }
        }

         /// <summary>
        /// 预处理作业下指定测站数据
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public IVo<object> StationDataPreprocess(string jobCode, string stationName, bool isTriangulatedHeight)
        {
            // Follows the same steps as the all-stations overload, but the query is limited to the
            // named station, and the job quality flag is computed from that station alone.
            this.m_jobCode = jobCode;
            Common.Common.ErrorMsg.Clear();
            bool m_isMoreThanMaxResidual = false;
            IVo<Jobbaseinfo> jobVo = m_jobbaseinfoService.GetByJobCode(m_jobCode);
            if (!jobVo.IsSuccess())
            {
                IVo<object> errVo = m_jobbaseinfoService.CreateGenericVo(Code.ERROR_NODATA, null);
                errVo.Msg = "作业信息不存在！！！！！！";
                return errVo;
            }
            Jobbaseinfo jobInfo = jobVo.Data;
            var projectVo = m_projectbaseinfoService.FindByProjectCode(jobInfo.JBProjectNo);
            if (!projectVo.IsSuccess())
            {
                return projectVo;
            }
            List<Projectbaseinfo> projectInfo = projectVo.Data as List<Projectbaseinfo>;
            try
            {
                // The single name is wrapped in a list for GetByJobCodeAndStations; if several
                // records come back, each one is processed.
                List<string> names = new List<string>();
                names.Add(stationName);
                var result = m_cpiiistaobsinfoService.GetByJobCodeAndStations(jobCode,names);
                if (result.IsSuccess())
                {
                    List<Cpiiistaobsinfo> staInfos = result.Data as List<Cpiiistaobsinfo>;
                    foreach (Cpiiistaobsinfo item in staInfos)
                    {
                        m_qualityCheck = 0;
                        IVo<object> vo = CheckeStationData(item, projectInfo[0]);
                        if (!vo.IsSuccess())
                        {
                            return vo;
                        }

                        Cpiiistabaseinfo baseInfo = (from obj in m_cpiiistabaseInfoService.FindByJobCodeAndStationName(item.CP3SOJobCode, item.CP3SOStationName).Data as List<Cpiiistabaseinfo> select obj).ToList()[0];
                         //更新测站对应高程数据
                        IVo<object> vo3 = CheckLevelClosedLoop(item.CP3SOStationName, isTriangulatedHeight);
                        if (!vo3.IsSuccess())
                        {
                            return vo3;
                        }

                        item.CP3SOQualityState = Common.Common.StandardStaQuality;
                        item.CP3SOPlanState = 1;
                        baseInfo.CP3SBIQualityStatus = Common.Common.StandardStaQuality;
                        if (m_qualityCheck == 1)
                        {
                            item.CP3SOQualityState = Common.Common.AlertStaQuality;
                            baseInfo.CP3SBIQualityStatus = Common.Common.AlertStaQuality;
                            m_isMoreThanMaxResidual = true;
                        }

                        m_cpiiistaobsinfoService.Update(item);
                        m_cpiiistabaseInfoService.Update(baseInfo);

                    }
                    //更新作业的进度，作业数据状态
                    UpdateJobBaseInfoSchedule(m_isMoreThanMaxResidual);
                    result.Code = Code.SUCCESS_MODIFY;
                    result.Data = null;
                    result.Msg = "数据质量检测完成";
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                IVo<object> errorVo = m_cpiiistaobsinfoService.CreateGenericVo(Code.ERROR_SYSTEM, null);
                errorVo.Msg = ex.Message + ":" + ex.GetType().Name;
                return errorVo;
            }
        }
        /// <summary>
        /// 根据作业编号获取平面边角闭合差检查规范
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        private Staoutdataqualityref GetBtwsLimitDataInfo(string jobCode)
        {
            // Looks up the job and then the between-round limit reference of its project. The
            // result is null when either lookup fails.
            var jobInfoVo = m_jobbaseinfoService.GetByJobCode(jobCode);
            if (jobInfoVo.IsSuccess())
            {
                Jobbaseinfo jobInfo = jobInfoVo.Data;
                IVo<Staoutdataqualityref> refResultVo = m_staoutdataqualityrefService.FindByProjectCode(jobInfo.JBProjectNo);
                if (refResultVo.IsSuccess())
                {
                    return refResultVo.Data;
                }
            }
            else
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Works like GetBtwsLimitDataInfo but for the within-round limit reference. It is called
        /// once per survey set, so the job lookup repeats for every set.
        /// </summary>
        private Staindataqualityref GetRoundLimitDataInfo(string jobCode)
        {
            var jobInfoVo = m_jobbaseinfoService.GetByJobCode(jobCode);
            if (jobInfoVo.IsSuccess())
            {
                Jobbaseinfo jobInfo = jobInfoVo.Data;
                IVo<Staindataqualityref> refResultVo = m_staindataqualityrefService.FindByProjectCode(jobInfo.JBProjectNo);
                if (refResultVo.IsSuccess())
                {
                    return refResultVo.Data;
                }
            }
            else
            {
                return null;
            }
            return null;
        }
        /// <summary>
        /// 检测测站内业数据 
        /// </summary>
        /// <param name="staDataInfo"></param>
        /// <returns></returns>
        private IVo<object> CheckRoundInternal(StationRawDataInfo staDataInfo)
        {
            // Cleared here so that a failed ComputeInSetLimits reports its own message first.
            Common.Common.ErrorMsg.Clear();
            IVo<object> result = null;
            List<Staindataqualityinfo> resultInfos = new List<Staindataqualityinfo>();
            //首先删除该测站下所有测量内业数据质量检测信息
            m_staInDataQualityInfoService.DeleteByJobCodeAndStationName(m_jobCode, staDataInfo.StationName);
            // The old records were deleted before any set is computed. If a set fails midway, the
            // station keeps no within-round records until the next successful run.
            for (int i = 0; i < staDataInfo.SurveyData.Count; i++)
            {
                // One provider handles each element of SurveyData, and a false from
                // ComputeInSetLimits aborts the whole station.
                RoundInternalDataProvider roundInDataProvider = new RoundInternalDataProvider(staDataInfo.SurveyData[i]);
                if (!roundInDataProvider.ComputeInSetLimits())
                {
                    result = m_cpiiioriobsinfoService.CreateGenericVo(null);
                    result.Code = Code.ERROR_SYSTEM;
                    if (Common.Common.ErrorMsg.Count > 0)
                    {
                        result.Msg = Common.Common.ErrorMsg[0];
                    }
                    return result;
                }

                Staindataqualityref roundResult = GetRoundLimitDataInfo(m_jobCode);

                // Each result is converted with the limit reference. A SIQIQuality of 1 raises the
                // flag, which is never lowered here, so a single flagged result marks the station.
                IList<RoundInterCheckResult> resultList = roundInDataProvider.GetCheckResultData();
                foreach (RoundInterCheckResult item in resultList)
                {
                    Staindataqualityinfo info = DataConverter.ConvertCheckResultToEntity(item, roundResult);
                    info.SIQIJobCode = m_jobCode;
                    resultInfos.Add(info);
                    if (info.SIQIQuality == 1)
                    {
                        m_qualityCheck = 1;
                    }
                }

            }
            // All sets' records are saved in one Create call, and only after every set has passed.
            result = m_staInDataQualityInfoService.Create(resultInfos);
            return result;
        }
        /// <summary>
        /// 检测测回间数据质量，并保存检测结果
        /// </summary>
        /// <param name="staDataInfo"></param>
        /// <returns></returns>
        private IVo<object> CheckPositionNumber(StationRawDataInfo staDataInfo)
        {
            // Cleared so that a failed ComputeBtwSetLimits reports its own message first.
            Common.Common.ErrorMsg.Clear();
            StationZeroDataProvider staZeroDataProvider = new StationZeroDataProvider();
            // The observations are averaged by ComputeToAveObs before the between-round limits are
            // computed on them.
            PositionNumberDataProvider posNumDataProvider = new PositionNumberDataProvider(staZeroDataProvider.ComputeToAveObs(staDataInfo));
            if (!posNumDataProvider.ComputeBtwSetLimits())
            {
                IVo<object> result = m_staoutdataqualityinfoService.CreateGenericVo(null);
                result.Code = Code.ERROR_SYSTEM;
                if (Common.Common.ErrorMsg.Count > 0)
                {
                    result.Msg = Common.Common.ErrorMsg[0];
                }
                return result;
            }
            Staoutdataqualityref btwResult = GetBtwsLimitDataInfo(m_jobCode);

            List<Staoutdataqualityinfo> resultInfos = new List<Staoutdataqualityinfo>();
            // The check results form a 2-D array; every cell becomes one record, in row-major
            // order.
            GalviRio.DataProcess.Model.PositionNumberCheckResult[,] checkDatas = posNumDataProvider.GetCheckResultData();
            int rowLen = checkDatas.GetLength(0);
            int colLen = checkDatas.GetLength(1);
            for (int row = 0; row < rowLen; row++)
            {
                for (int col = 0; col < colLen; col++)
                {
                    Staoutdataqualityinfo info1 = DataConverter.ConvertBtwCheckResultToEntity(checkDatas[row, col], btwResult);
                    info1.SOQIJobCode = m_jobCode;
                    resultInfos.Add(info1);
                    // As in CheckRoundInternal, any record with quality 1 sets the station flag.
                    if (info1.SOQIQuality == 1)
                    {
                        m_qualityCheck = 1;
                    }
                }

            }
            //删除该测站下所有数据质量检测信息
            m_staoutdataqualityinfoService.DeleteByJobCodeAndStationName(m_jobCode, staDataInfo.StationName);
            // Unlike CheckRoundInternal, the old records are deleted only after all cells are
            // converted, so a failed limit computation leaves the earlier between-round records in
            // place.
            return m_staoutdataqualityinfoService.Create(resultInfos);
        }
        /// <summary>
        /// 创建和保存设站校核后的数据
        /// </summary>
        /// <param name="stationInfo"></param>
        /// <returns></returns>
        private IVo<object> CreateAndSaveAdjBaseInfo(StationRawDataInfo stationInfo, Projectbaseinfo projectInfo)
        {
            StationZeroDataProvider staZeroDataProvider = new StationZeroDataProvider();
            // The averaging runs again here and then feeds GetAdjustStationObsData with
            // Common.Common.R, Common.Common.K and true. A null result is a failure whose text is
            // in ErrorMsg.
            StationZeroDataInfo staZeroDataInfo = staZeroDataProvider.ComputeToAveObs(stationInfo);
            AdjStationObsDataInfo adjStaObsData = staZeroDataProvider.GetAdjustStationObsData(staZeroDataInfo, Common.Common.R, Common.Common.K,true);
            if (adjStaObsData == null)
            {
                IVo<object> errVo = m_staadjbaseinfoService.CreateGenericVo(null);
                errVo.Code = Code.ERROR_SYSTEM;
                if (Common.Common.ErrorMsg.Count > 0)
                {
                    errVo.Msg = Common.Common.ErrorMsg[0];
                }
                return errVo;
            }
            // A failed query leaves workPoints empty. No point then matches, and every chainage
            // keeps the MidChainage value.
            IVo<object> result = m_cpiiiordermatchinfoService.FindByJobCode(m_jobCode);
            List<Cpiiiordermatchinfo> workPoints = new List<Cpiiiordermatchinfo>();
            if (result.IsSuccess())
            {
                workPoints = result.Data as List<Cpiiiordermatchinfo>;
            }
            List<Staadjbaseinfo> resultInfos = new List<Staadjbaseinfo>();
            int leftCount=0;
            int rightCount=0;
            decimal dk=0.0M;
            // Fewer than two directions returns ERROR_SYSTEM. The SUCCESS_MODIFY code passed at
            // creation is overwritten on the next line.
            if (adjStaObsData.ObserverData==null || adjStaObsData.ObserverData.Count <2)
            {
                IVo<object> errVo = m_staadjbaseinfoService.CreateGenericVo(Code.SUCCESS_MODIFY, null);
                errVo.Code = Code.ERROR_SYSTEM;
                errVo.Msg = "测站"+adjStaObsData.StationName+"观测方向数据小于2个，不能计算！！";
                return errVo;
            }
            // The loop stops at Count - 1, so the last element of ObserverData never becomes a
            // record. For example, 5 directions give 4 records.
            for (int i = 0; i < adjStaObsData.ObserverData.Count - 1; i++)
            {
                Staadjbaseinfo baseInfo = DataConverter.ConvertToAdjBaseEntity(adjStaObsData.ObserverData[i]);
                baseInfo.SABIJobCode = m_jobCode;
                baseInfo.SABIStaDK = (decimal)adjStaObsData.MidChainage;
                //添加里程、左右线号
                for (int j = workPoints.Count-1; j >=0; j--)
                {
                    if (workPoints[j].COMPointName == baseInfo.SABIPointName)
                    {
                        baseInfo.SABIPointDK = workPoints[j].COMDK;
                        dk += workPoints[j].COMDK;
                        if (workPoints[j].COMPointTravel.Contains("L"))
                        {
                            leftCount += 1;
                        }
                        else
                        {
                            rightCount += 1;
                        }
                        //移除已经匹配上的
                        workPoints.RemoveAt(j);
                        break;
                    }
                }
                resultInfos.Add(baseInfo);
            }
            // When at least one point matched, this replaces the chainage set from MidChainage
            // above. Every record gets dk divided by the number of matched points. For example,
            // two records matched at 100.5 and 101.5 give 202 / 2 = 101.0.
            int matchedCount = leftCount + rightCount;
            for (int i = 0; i < resultInfos.Count && matchedCount > 0; i++)
            {
                resultInfos[i].SABIStaDK = dk / matchedCount;
            }
            // With a null project, the base record and GPS update are skipped and only the
            // adjusted records are saved.
            if (projectInfo != null)
            {
                //保存测站基本信息 里程 预处理结束
                Cpiiistabaseinfo staBaseInfo = new Cpiiistabaseinfo();
                staBaseInfo.CP3SBIJobCode = m_jobCode;
                staBaseInfo.CP3SBIJobType = projectInfo.PBSubPrjType;
                staBaseInfo.CP3SBILineCode = projectInfo.PBRailWayNo;
                // The mid chainage is the mean over the matched points, as for the records.
                if (matchedCount > 0)
                {
                    // With no matched points, CP3SBIMidDK keeps the value a new object starts
                    // with, and that value also reaches the GPS record below.
                    staBaseInfo.CP3SBIMidDK = dk / matchedCount;
                }
                staBaseInfo.CP3SBIProjectNo = projectInfo.PBProjectNo;
                // The position count comes from the raw data. The point count equals the number of
                // adjusted records, which is one less than the number of directions.
                staBaseInfo.CP3SBIStaCount = stationInfo.TotalPosititonNumber;
                staBaseInfo.CP3SBIStaName = stationInfo.StationName;
                staBaseInfo.CP3SBIStaPoints = resultInfos.Count;
                staBaseInfo.CP3SBIQualityStatus = 0;
                // Worked cases: left 3 and right 2 gives 0. Left 2 and right 1 gives 0 unless the
                // sub-project type contains "三角高程测量", which gives 1. Left 2 and right 0 gives 1.
                // Left 0 gives 2 even when right is also 0.
                if (leftCount > 0)
                {
                    if (rightCount > 1)
                    {
                        staBaseInfo.CP3SBIStaType = 0;//左右
                    }
                    else if (!projectInfo.PBSubPrjType.Contains("三角高程测量") && rightCount>0)
                    {
                        staBaseInfo.CP3SBIStaType = 0;//左右
                    }
                    else
                    {
                        staBaseInfo.CP3SBIStaType = 1;//左
                    }
                }
                else
                {
                    staBaseInfo.CP3SBIStaType = 2;//右
                }
                List<string> sNames = new List<string>();
                sNames.Add(staBaseInfo.CP3SBIStaName);
                // Only the first GPS record returned for this project and station name gets the
                // new mid chainage.
                var GPSVo = m_jobgpsdatainfoService.FindByProjectNOAndNames(projectInfo.PBProjectNo, sNames);
                if (GPSVo.IsSuccess())
                {
                    List<Jobgpsdatainfo> GPSList = GPSVo.Data as List<Jobgpsdatainfo>;
                    GPSList[0].JDGPSDK =Convert.ToDecimal(staBaseInfo.CP3SBIMidDK);
                    m_jobgpsdatainfoService.Update(GPSList[0]);
                }
                // Delete-then-create keeps a single base record per job and station when a station
                // is reprocessed.
                m_cpiiistabaseInfoService.DeleteByJobCodeAndStationName(m_jobCode, staBaseInfo.CP3SBIStaName);
                m_cpiiistabaseInfoService.Create(staBaseInfo);
                
            }
            //删除该测站下所有中数数据
            m_staadjbaseinfoService.DeleteByJobCodeAndStationName(m_jobCode, stationInfo.StationName);
            // The adjusted records are replaced last, and this Create result is what
            // CheckeStationData returns.
            return m_staadjbaseinfoService.Create(resultInfos);
        }
        /// <summary>
        /// 检测水准闭合环，并保存数据，是三等水准测量
        /// </summary>
        /// <param name="staName"></param>
        /// <returns></returns>
        private IVo<object> CheckLevelClosedLoop(string staName, bool isTriangulatedHeight)
        {
            // Reads the order-match records for this station, then the adjusted records saved by
            // CreateAndSaveAdjBaseInfo. Either failure is returned unchanged.
            IVo<object> vo = m_cpiiiordermatchinfoService.FindByJobCodeAndStaName(m_jobCode, staName);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            List<Cpiiiordermatchinfo> matchInfos = vo.Data as List<Cpiiiordermatchinfo>;

            var result = m_staadjbaseinfoService.FindByJobCodeAndStationName(m_jobCode, staName);
            if (!result.IsSuccess())
            {
                return result;
            }
            AdjBaseStaDataInfo baseInfos = DataConverter.ConvertToAdjBaseStaDataInfo(result.Data as List<Staadjbaseinfo>, matchInfos,isTriangulatedHeight);
            // The early return happens only when baseInfos is null and ErrorMsg holds at least one
            // message; otherwise execution goes on to the provider.
            if (baseInfos == null)
            {
                result.Code = Code.ERROR_SYSTEM;
                if (Common.Common.ErrorMsg.Count > 0)
                {
                    result.Msg = Common.Common.ErrorMsg[0];
                    return result;
                }
            }
            StaLevelClosedLoopDataProvider stalevelcold = new StaLevelClosedLoopDataProvider(baseInfos);
            // Without triangulated height, loops are searched and computed, saved if any were
            // found, and the adjusted level data is then saved. With triangulated height, only
            // GetMaxCloseLoop's single loop is saved, and its DH becomes the height base.
            if (!isTriangulatedHeight)
            {
                if (!stalevelcold.SearchAndComputeLevelClosedLoop())
                {
                    // The order-match Vo is reused for the error. Its Msg falls back to "未查询到数据！"
                    // when ErrorMsg is empty.
                    vo.Code = Code.ERROR_SYSTEM;
                    if (Common.Common.ErrorMsg.Count > 0)
                    {
                        vo.Msg = Common.Common.ErrorMsg[0];
                        vo.Data = null;
                    }
                    else
                    {
                        vo.Msg = "未查询到数据！";
                    }
                    return vo;
                }
                List<LevelCloseLoopDataInfo> resultList = stalevelcold.GetLevelCloseLoopData();
                // A null or empty loop list skips saving, so earlier loop records for the station
                // stay, while the adjusted height records below are still replaced.
                if (resultList != null && resultList.Count > 0)
                {
                    vo = SaveLevelCloseLoop(resultList, staName);
                    if (!vo.IsSuccess())
                    {
                        return vo;
                    }
                }
                List<AdjLevelBaseInfo> adjLeveBaseInfos = stalevelcold.GetAdjLevelBaseData();
                return SaveAdjHighBaseInfo(adjLeveBaseInfos,staName);

            }
            else
            {
                LevelCloseLoopDataInfo closeLoopInfo = stalevelcold.GetMaxCloseLoop();
                List<LevelCloseLoopDataInfo> resultList = new List<LevelCloseLoopDataInfo>();
                resultList.Add(closeLoopInfo);
                vo = SaveLevelCloseLoop(resultList, staName);
                if (!vo.IsSuccess())
                {
                    return vo;
                }
                return SaveAdjHighBaseInfo(closeLoopInfo.DH, staName);
            }
        }

        /// <summary>
        /// 保存水准测量闭合环
        /// </summary>
        /// <param name="closeLoopList"></param>
        /// <returns></returns>
        private IVo<object> SaveLevelCloseLoop(List<LevelCloseLoopDataInfo> closeLoopList, string stationName)
        {
            // Converts each loop and stamps the job code. The station name is not set here and
            // comes only from the converter.
            List<Stahighcloseinfo> closeInfos = new List<Stahighcloseinfo>();
            foreach (LevelCloseLoopDataInfo info in closeLoopList)
            {
                Stahighcloseinfo closeInfo = DataConverter.ConvertToStaHightCloseInfoEntity(info);
                closeInfo.SHCIJobCode = m_jobCode;
                closeInfos.Add(closeInfo);
            }
            // A failed delete returns before Create, so the old loop records stay. An empty input
            // list still deletes the old records and then creates none.
            IVo<object> vo = m_stahighcloseinfoService.DeleteByJobCodeAndStationName(m_jobCode, stationName);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            vo = m_stahighcloseinfoService.Create(closeInfos);
            return vo;
        }
        /// <summary>
        /// 保存对应的观测半测回高程数据
        /// </summary>
        /// <param name="adjLeveBaseInfos"></param>
        /// <returns></returns>
        private IVo<object> SaveAdjHighBaseInfo(List<AdjLevelBaseInfo> adjLeveBaseInfos, string stationName)
        {
            // Converts each item and stamps both the job code and the station name on it.
            List<Staadjhighbaseinfo> adjBases = new List<Staadjhighbaseinfo>();
            foreach (AdjLevelBaseInfo info in adjLeveBaseInfos)
            {
                Staadjhighbaseinfo adjBase = DataConverter.ConvetToStaadjhighbaseinfoEntity(info);
                adjBase.SAHIJobCode = m_jobCode;
                adjBase.SAHIStaName = stationName;
                adjBases.Add(adjBase);
            }
            // Uses the same delete-then-create order as SaveLevelCloseLoop; a failed delete keeps
            // the old height records and skips Create.
            IVo<object> vo = m_staadjhighbaseinfoService.DeleteByJobCodeAndStationName(m_jobCode, stationName);
            if (!vo.IsSuccess())
            {
                return vo;
            }
            vo = m_staadjhighbaseinfoService.Create(adjBases);
            return vo;
        }
        /// <summary>
        /// 更新作业的基本信息
        /// </summary>
        /// <param name="isMoreThanMax"></param>
        private void UpdateJobBaseInfoSchedule(bool isMoreThanMax)
        {
            // A failed job lookup leaves the job unchanged, and nothing is reported to the caller.
            var result = m_jobbaseinfoService.GetByJobCode(m_jobCode);
            if (result.IsSuccess())
            {
                Jobbaseinfo jobInfo = result.Data as Jobbaseinfo;

                // The schedule is always set to EvaluateStaJobSchedule. Quality is alert when any
                // processed station was flagged and standard otherwise, both stored as strings.
                jobInfo.JBSchedule = Common.Common.EvaluateStaJobSchedule.ToString();
                if (isMoreThanMax)
                {
                    jobInfo.JBObsQuality = Common.Common.AlertJobQuality.ToString();
                }
                else
                {
                    jobInfo.JBObsQuality = Common.Common.StandardJobQuality.ToString();
                }
                m_jobbaseinfoService.Update(jobInfo);
            }

        }
    }
}
