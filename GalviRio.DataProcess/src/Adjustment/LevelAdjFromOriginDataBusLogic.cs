/*
 * Runs leveling-network adjustments and related steps for survey jobs. It turns raw leveling
 * observations into stored height differences, derives CPIII station records from those
 * differences, runs constraint or free-network adjustments and closure-error checks, and compares
 * leveling differences with trigonometric height differences. Each adjustment entry point first
 * rebuilds the shared m_levelAdj object from known heights plus observations, selected either by
 * job codes or by mileage range and project prefix. It then runs the solver and writes a report
 * whose content is returned as Data. CreateStaBaseInfo and CompareToTrianguleLevelDiffRlt read the
 * differences that CreateLevelDiffFromOriginalData stores for a job, so that method has to run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.DynDataService;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.DynDataModel;
namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// 来自于原始大地网水准观测数据平差
    /// </summary>
    public class LevelAdjFromOriginDataBusLogic : BaseLevelBusinessLogic
    {
        /// <summary>
        /// 水准点前缀
        /// </summary>
        public const string LevelStaionPrefix = "Leveling";

        /// <summary>
        /// 水准平差对象
        /// </summary>
        private LSCPlusLevelAdjustment m_levelAdj;

        /// <summary>
        /// 高差数据服务
        /// </summary>
        private ILeveldifferencedataService m_levelDiffDataService;

        /// <summary>
        /// 作业基本信息服务
        /// </summary>
        private IViewJobbaseinfoService m_viewJobService;

        /// <summary>
        /// cpiii网水准接入匹配
        /// </summary>
        private ICpiiiordermatchinfoService m_cpiiiOrderMatchService;

        /// <summary>
        /// cpiiistabaseinfoService
        /// </summary>
        private ICpiiistabaseinfoService m_cpiiiStaBaseService;

        /// <summary>
        /// cpiii基标
        /// </summary>
        private IRailcpiiipinfoService m_railcpiiipinfoService;

        /// <summary>
        /// 错误信息
        /// </summary>
        private string m_errMsg = "";

        /// <summary>
        /// Resolves each service field once from the two factory singletons: the level-difference,
        /// job-view, order-match and station-base services come from FactoryDao, and the CPIII
        /// base-point service comes from DynDataFactoryDao.
        /// </summary>
        public LevelAdjFromOriginDataBusLogic()
        {
            m_levelDiffDataService = FactoryDao.Instance().GetLeveldifferencedataService();
            m_viewJobService = FactoryDao.Instance().GetViewJobbaseinfoService();
            m_cpiiiOrderMatchService = FactoryDao.Instance().GetCpiiiordermatchinfoService();
            m_cpiiiStaBaseService = FactoryDao.Instance().GetCpiiistabaseinfoService();
            m_railcpiiipinfoService = DynDataFactoryDao.Instance().GetRailcpiiipinfoService();
        }

        /// <summary>
        /// 约束平差
        /// </summary>
        /// <param name="jobCodes">作业编码</param>
        /// <param name="knPtIds">已知点编码信息</param>
        /// <returns>返回约束平差结果成果</returns>
        public NDBHelper.Base.Vo.IVo<object> ConstraintLSAdjust(List<string> jobCodes, List<int> knPtIds)
        {
            // Rebuilds the shared adjustment object from the jobs' raw observations and the chosen
            // known heights, which discards any earlier state in m_levelAdj. On solver failure the
            // solver's own message is appended to the returned error.
            m_levelAdj = GetLevelAdjustObject(jobCodes,knPtIds);
            if (!m_levelAdj.ConstraintAdjust())
            {
                NDBHelper.Base.Vo.IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = NDBHelper.Base.Vo.Code.CodeException;
                errVo.Data = null;
                errVo.Msg = "水准网约束平差失败！ " + m_levelAdj.AdjErrorMsg;
                return errVo;
            }

            // Fallback line code and mileage range for the report name when no job records come
            // back. Otherwise the code is the first five characters of the first job's project
            // number, which must therefore be at least five characters long. The range runs from
            // the first returned job's start mileage to the last returned job's end mileage.
            string lineCode = "00010";
            double startDK = 0.0;
            double endDK = 1000.0;
            List<NDBHelper.Model.Jobbaseinfo> jobs = m_adjDataAccessor.GetJobBases(jobCodes);
            if (jobs != null && jobs.Count > 0)
            {
                lineCode = jobs[0].JBProjectNo.Substring(0, 5);
                startDK = (double)jobs[0].JBObsStartDK;
                endDK = (double)jobs[jobs.Count-1].JBObsEndDK;
            }

            // 保存点点位平差成果调整
            string errs = SaveConsRltToFile(m_levelAdj.GetAdjRlt() , m_levelAdj.GetKNPoint() , lineCode, (int)startDK, (int)endDK, 0);
           
            // 将平差结果保存到原始结果表中
            NDBHelper.Base.Vo.IVo<object> saveVo = m_adjDataAccessor.SaveAdjustToOriResult(m_levelAdj.GetAdjRlt(), jobCodes[0]);
            // The report file is written before the database save, so a failed save still leaves
            // the report on disk, and the failed result is returned unchanged. Results are stored
            // under jobCodes[0] only. Mileages are truncated for the file name, so 1234.9 becomes
            // 1234. The last SaveConsRltToFile argument is 0 in both constraint paths and 1 in
            // both free-network paths.
            if (!saveVo.IsSuccess())
            {
                return saveVo;
            }
            NDBHelper.Base.Vo.IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = NDBHelper.Base.Vo.Code.Success;
            // Report content is read back by line code and by the string SaveConsRltToFile
            // returned, joined with AdjReportFileFormat.
            vo.Data = GetLAdjRltFileConent(lineCode, errs + AdjReportFileFormat);
            vo.Msg = "水准网约束平差完成！ ";
            return vo;
        }

        /// <summary>
        /// 根据原始大地网水准观测数据生成大地网高差
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>返回创建的基本信息成功记录数</returns>
        public NDBHelper.Base.Vo.IVo<object> CreateLevelDiffFromOriginalData(string jobCode)
        {
            // Value handed to the converter for round-trip records when generating stored
            // differences; GetLevelAdjustObject passes 0.0 in the same branch.
            double INSTRUMENT_HEIGHT = 0.01;
            List<Levelorigindata> datas = m_adjDataAccessor.GetByLevelOriginDataJobCode(jobCode);
            Levelsurveybaseinfo baseInfo = m_adjDataAccessor.GetLevelSurveyBaseInfoByJobCode(jobCode);
            NDBHelper.Base.Vo.IVo<object> jobVo = m_viewJobService.GetByJobCode(jobCode);
            // These stay empty when the job-view lookup fails, so the differences are still
            // created but carry empty rwbFatherNo and prjNo values.
            string rwbFatherNo = "";
            string prjNo = "";
            if (jobVo.IsSuccess())
            {
                ViewJobbaseinfo jobInfo = (ViewJobbaseinfo)jobVo.Data;
                rwbFatherNo = jobInfo.RWBFatherNo;
                prjNo = jobInfo.PBProjectNo;
            }

            List<MElevationDifference> mElevationDiffs = new List<MElevationDifference>();
            // An absent or empty observation list returns DataNotFoundInDatabase before anything
            // is deleted, so the job's existing differences survive.
            if (datas == null || datas.Count == 0)
            {
                NDBHelper.Base.Vo.IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = NDBHelper.Base.Vo.Code.DataNotFoundInDatabase;
                errVo.Data = null;
                errVo.Msg = "生成高差失败，未查询到数据信息！ ";
                return errVo;
            }
                
            // 检测平差时，站数据和往返数据要分开处理
            if (datas[0].LODBSPType > 0)// 往返数据
            {
                // Only the first record's LODBSPType picks the conversion for the whole list. A
                // positive value converts with the fixed height value; zero or negative converts
                // station records together with the survey base info.
                mElevationDiffs = DataConverter.ConvertToMDiffData(datas, INSTRUMENT_HEIGHT);

            }
            else
            {
                mElevationDiffs = DataConverter.ConvertToMDiffData(datas, baseInfo);
            }
            
            // Maps the model differences into database rows stamped with the job code and the two
            // job-view numbers.
            List<Leveldifferencedata> diffDatas = DataConverter.ConvertToLevelDifferenceData(mElevationDiffs, jobCode, rwbFatherNo, prjNo);


            // 删除已有的根据这个作业编码划分的大地网高差信息
            m_levelDiffDataService.DeleteByJobCode(jobCode);
            
            // The job's old rows were removed just above, so rerunning replaces its differences
            // instead of appending. On success only the message is overwritten; otherwise the
            // service result is passed through.
            NDBHelper.Base.Vo.IVo<object> vo = m_levelDiffDataService.Create(diffDatas);
            if (vo.IsSuccess())
            {
                vo.Msg = "创建高差成功！！";
            }
            return vo;
        }

        /// <summary>
        /// 根据相应的高差数据创建
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>返回创建的高差成功记录数</returns>
        public NDBHelper.Base.Vo.IVo<object> CreateStaBaseInfo(string jobCode)
        {
            // Reads the differences stored by CreateLevelDiffFromOriginalData; a failed lookup is
            // returned unchanged.
            NDBHelper.Base.Vo.IVo<object>  vo = m_levelDiffDataService.FindByJobCode(jobCode);
            if (!vo.IsSuccess())
            {
                return vo;
            }

            List<Leveldifferencedata> datas = (List<Leveldifferencedata>)vo.Data;
            // The first difference's line code is used for the whole job. Every distinct start and
            // end point name goes into one lookup so base points are fetched in a single query;
            // for example, differences A→B and B→C give the names A, B and C.
            string lineCode = datas[0].HDDLineCode;
            List<string> names = datas.Select(r => r.HDDStartPoint).ToList();
            List<string> names1 = datas.Select(r => r.HDDEndPoint).ToList();
            names.AddRange(names1);
            names = names.Distinct().ToList(); 
            NDBHelper.Base.Vo.IVo<object> matchVo = m_railcpiiipinfoService.FindByUniqNames(lineCode, names);
            if (!matchVo.IsSuccess())
            {
                return matchVo;
            }

            List<Railcpiiipinfo> matchInfos = (List<Railcpiiipinfo>)matchVo.Data;
            NDBHelper.Base.Vo.IVo<object> viewJobVo = m_viewJobService.GetByJobCode(jobCode);
            if (!viewJobVo.IsSuccess())
            {
                return viewJobVo;
            }

            // m_errMsg is a field shared with ConvertToCpIIIStaBaseInfo, which appends one line
            // per difference whose end points do not match exactly two base points.
            ViewJobbaseinfo viewJobInfo = (ViewJobbaseinfo)viewJobVo.Data;
            m_errMsg = "";
            List<Cpiiistabaseinfo> baseInfos = new List<Cpiiistabaseinfo>();
            // One station record is built per stored difference, in the same order as the
            // differences.
            for (int n = 0; n < datas.Count; n++)
            {
                Cpiiistabaseinfo baseInfo = ConvertToCpIIIStaBaseInfo(datas[n], matchInfos, viewJobInfo);
                if (baseInfo != null)
                {
                    baseInfos.Add(baseInfo);
                }
            }

            // m_errMsg is reset before the conversion loop, so only mismatches from this call
            // are reported. The deletion below only happens when no point
            // mismatch was reported.
            if (!string.IsNullOrEmpty(m_errMsg))
            {
                // Any mismatch aborts the whole batch with CodeException and the collected lines
                // as the message, so no station record is written.
                NDBHelper.Base.Vo.IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = NDBHelper.Base.Vo.Code.CodeException;
                errVo.Msg = m_errMsg;
                return errVo;
            }

            // Replaces the job's existing station records with the new batch.
            m_cpiiiStaBaseService.DeleteByJobCode(jobCode);
            return m_cpiiiStaBaseService.Create(baseInfos);
        }

        /// <summary>
        /// 将大地网高差信息转为CPIII的StaBase信息
        /// </summary>
        /// <param name="data">转化前的大地网高差信息</param> 
        /// <returns>返回转化后的CPIII的StaBase信息</returns>
        private Cpiiistabaseinfo ConvertToCpIIIStaBaseInfo(Leveldifferencedata data, List<Railcpiiipinfo> orderMathInfos, ViewJobbaseinfo viewJobInfo)
        {
            // Each station starts with mid mileage 0 and type 0, and keeps those values when no
            // base point matches.
            Cpiiistabaseinfo baseInfo = new Cpiiistabaseinfo();
            baseInfo.CP3SBIJobCode = data.HDDJobCode;
            baseInfo.CP3SBIJobType = viewJobInfo.JBJobType;
            baseInfo.CP3SBILineCode = data.HDDLineCode;
            baseInfo.CP3SBIMidDK = 0.0M;
            // Exactly two matches are expected, one per end point. Any other count, including zero
            // or extra substring hits, appends a line to m_errMsg, yet the record is still built
            // and returned.
            List<Railcpiiipinfo> currOrderMath = GetCurrentOrderMatch(data, orderMathInfos);
            baseInfo.CP3SBIStaType = 0;
            if (currOrderMath.Count != 2)
            {
                m_errMsg += string.Format("高差观测{0}至{1}中存在不匹配的点！\r\n", data.HDDStartPoint, data.HDDEndPoint);
            }

            if (currOrderMath.Count > 0)
            {
                // The mid mileage is the mean of all matched DK values, and the type depends on
                // how many matches contain 上行: all gives 1, none gives 2 and a mix gives 0. For
                // example, matches at DK 100.0 (上行) and 102.0 (another travel type) give mid 101.0
                // and type 0.
                decimal milePos = 0.0M;
                int upCount = 0;
                for (int i = 0; i < currOrderMath.Count; i++)
                {
                    if (currOrderMath[i].CP3D_TravelType.Contains("上行"))
                    {
                        upCount++;
                    }
                    milePos += (decimal)currOrderMath[i].CP3D_DK;
                }

                milePos = milePos / currOrderMath.Count;
                baseInfo.CP3SBIMidDK = (decimal)milePos;
                
                // 根据里程判断基标的上下行类型
                if (upCount > 0)
                {
                    baseInfo.CP3SBIStaType = upCount == currOrderMath.Count ? 1 : 0;
                }
                else
                {
                    baseInfo.CP3SBIStaType = 2;
                }
            }

            baseInfo.CP3SBIProjectNo = data.HDDProjectNo;
            baseInfo.CP3SBIQualityStatus = 0;
            baseInfo.CP3SBIStaCount = 1;
            baseInfo.CP3SBIStaName = LevelStaionPrefix + "_" + data.HDDLineCode + "_" + data.Id.ToString();
            baseInfo.CP3SBIStaPoints = 2;
            return baseInfo;
        }

        /// <summary>
        /// 获得当前的cpiii接入匹配
        /// </summary>
        /// <param name="data">高差数据</param>
        /// <param name="items">cpiii接入匹配</param>
        /// <returns>返回对应的cpiii接入匹配</returns>
        private List<Railcpiiipinfo> GetCurrentOrderMatch(Leveldifferencedata data, List<Railcpiiipinfo> items)
        {
            // Collects every base point whose unique name contains either end point name as a
            // substring, so one end can match several base points and the result is not limited to
            // two.
            List<Railcpiiipinfo> currInfos = new List<Railcpiiipinfo>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].CP3D_UniqName.Contains(data.HDDStartPoint) || items[i].CP3D_UniqName.Contains(data.HDDEndPoint))
                {
                    currInfos.Add(items[i]);
                }
            }

            return currInfos;
        }

        /// <summary>
        /// Compares each COMPointName with pName by exact, case-sensitive equality and stops at the
        /// first hit; an empty list returns false.
        /// </summary>
        private bool IsContain(List<Cpiiiordermatchinfo> items,string pName)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].COMPointName == pName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 自由网约束
        /// </summary>
        /// <param name="jobCodes">作业编码</param>
        /// <param name="knPtIds">已知点编码列表</param>
        /// <returns>返回自由网约束平差结果信息</returns>
        public NDBHelper.Base.Vo.IVo<object> FreeNetLAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Same preparation as the constraint path, but the network is solved as a free
            // network, and m_levelAdj is overwritten again.
            m_levelAdj = GetLevelAdjustObject(jobCodes,knPtIds);
            if (!m_levelAdj.FreeNetAdjust())
            {
                NDBHelper.Base.Vo.IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = NDBHelper.Base.Vo.Code.CodeException;
                errVo.Data = null;
                errVo.Msg = "水准网自由网平差失败！ " + m_levelAdj.AdjErrorMsg;
                return errVo;
            }

            // Line code and mileage range derive from the job list exactly as in
            // ConstraintLSAdjust, with the same fallbacks and the same five-character requirement.
            string lineCode = "00010";
            double startDK = 0.0;
            double endDK =1000.0;
            List<NDBHelper.Model.Jobbaseinfo> jobs = m_adjDataAccessor.GetJobBases(jobCodes);
            if (jobs != null && jobs.Count > 0)
            {
                lineCode = jobs[0].JBProjectNo.Substring(0, 5);
                startDK = (double)jobs[0].JBObsStartDK;
                endDK = (double)jobs[jobs.Count-1].JBObsEndDK;
            }
  
            // Free-network results go only to the report file; the final SaveConsRltToFile
            // argument 1 separates this report from the constraint calls that pass 0.
            NDBHelper.Base.Vo.IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = NDBHelper.Base.Vo.Code.Success;
            vo.Data = null;
            vo.Msg = "水准网自由网平差完成！ ";
            m_levelAdj.GetAdjRlt();
            // 保存点点位平差成果调整
            string errs = SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 1);
            vo.Data = GetLAdjRltFileConent(lineCode, errs + AdjReportFileFormat);
          
            // 不将水准网自由网平差的结果存到数据库中
            return vo;
        }

        /// <summary>
        /// 得到一个水准约束平差对象
        /// </summary>
        /// <param name="jobCodes">作业编码列表</param>
        /// <param name="knPtIds">已知点的编码列表</param>
        /// <returns>返回一个水准约束平差对象</returns>
        private LSCPlusLevelAdjustment GetLevelAdjustObject(List<string> jobCodes, List<int> knPtIds)
        {
            // Known heights are skipped when the name is empty or when IsContians finds it among
            // those already collected, so the first record for a name wins. For example, two BM1
            // records with heights 10.0 and 10.2 keep only 10.0.
            List<MKnHeight> results = new List<MKnHeight>();
            List<Levelnewinfo> info = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> names = new List<string>();
            if (info != null)
            {
                for (int i = 0; i < info.Count; i++)
                {
                    if (!string.IsNullOrEmpty(info[i].LBPName) && !IsContians(results, info[i].LBPName))
                    {
                        MKnHeight kn = new MKnHeight();
                        kn.PName = info[i].LBPName;
                        kn.H = (double)info[i].LBPH;
                        results.Add(kn);
                        names.Add(info[i].LBPName);
                    }
                }
            }

            List<MElevationDifference> results1 = new List<MElevationDifference>();
            // Observations from every job are pooled into one network. Jobs with no raw data are
            // skipped, and each job takes its branch from its own first record's LODBSPType, with
            // round-trip data converted using 0.0.
            for (int i = 0; i < jobCodes.Count; i++)
            {
                List<Levelorigindata> datas = m_adjDataAccessor.GetByLevelOriginDataJobCode(jobCodes[i]);
                Levelsurveybaseinfo baseInfo = m_adjDataAccessor.GetLevelSurveyBaseInfoByJobCode(jobCodes[i]);
                if (datas == null || datas.Count == 0)
                {
                    continue;
                }

                if(datas[0].LODBSPType > 0)
                {
                    List<MElevationDifference> ret = DataConverter.ConvertToMDiffData(datas, 0.0);
                    if(ret != null && ret.Count >0)
                    {
                        results1.AddRange(ret);
                    }
                }
                else
                {
                    List<MElevationDifference> ret = DataConverter.ConvertToMDiffData(datas, baseInfo);
                    if(ret != null && ret.Count > 0)
                    {
                        results1.AddRange(ret);
                    }
                }
            }

            // When no job yields differences, the solver receives a null observation array rather
            // than an empty one; the weighting comes from Common.LevelWeightType.
            MElevationDifference[] a1 = null;
            if (results1 != null && results1.Count > 0)
            {
                a1 = results1.ToArray();
            }
            return new LSCPlusLevelAdjustment(a1, results.ToArray(), Common.LevelWeightType);
        }

        /// <summary>
        /// 获取指定里程范围的平差数据
        /// </summary>
        /// <param name="startDK">起始里程</param>
        /// <param name="endDK">终止里程</param>
        /// <param name="prjNo">工程编码前缀</param>
        /// <param name="knPtIds">已知点Id列表</param>
        /// <param name="travelType">0:全部 1:上行 2:下行</param>
        /// <returns>返回一个水准平差对象</returns>
        private LSCPlusLevelAdjustment GetLevelAdjustObject(double startDK, double endDK, string prjNo, List<int> knPtIds, int travelType)
        {
            // Known heights are gathered with the same name rules as the job-code overload.
            List<MKnHeight> results = new List<MKnHeight>();
            List<Levelnewinfo> info = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> names = new List<string>();
            if (info != null)
            {
                for (int i = 0; i < info.Count; i++)
                {
                    if (!string.IsNullOrEmpty(info[i].LBPName) && !IsContians(results, info[i].LBPName))
                    {
                        MKnHeight kn = new MKnHeight();
                        kn.PName = info[i].LBPName;
                        kn.H = (double)info[i].LBPH;
                        results.Add(kn);
                        names.Add(info[i].LBPName);
                    }
                }
            }

            // Observations are stored differences filtered by mileage range, project prefix and
            // travel type (0 all, 1 up, 2 down). They go in as the second converter argument with
            // null first, the reverse of the trigonometric call in CompareToTrianguleLevelDiffRlt.
            List<Leveldifferencedata> datas = m_adjDataAccessor.GetLevelDiffDataInfosByPrjNo(startDK, endDK, prjNo, travelType);
            return new LSCPlusLevelAdjustment(DataConverter.ConvertToMDiffData(null, datas), results.ToArray(), Common.LevelWeightType);//在此已经把数据转换了
        }

        /// <summary>
        /// 将水准高差与三角高程高差进行比较
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>返回比较结果文件内容</returns>
        public NDBHelper.Base.Vo.IVo<object> CompareToTrianguleLevelDiffRlt(string jobCode)
        {
            // Needs the differences stored for the job; a failed lookup is returned as is.
            NDBHelper.Base.Vo.IVo<object> vo = null;
            NDBHelper.Base.Vo.IVo<object> diffVo = m_levelDiffDataService.FindByJobCode(jobCode);
            if (!diffVo.IsSuccess())
            {
                return diffVo;
            }

            List<Leveldifferencedata> levelDiffs = (List<Leveldifferencedata>)diffVo.Data;
            NDBHelper.Model.Jobbaseinfo job = m_adjDataAccessor.GetJobBase(jobCode);
            if (job == null)
            {
                vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.DataNotFoundInDatabase;
                vo.Msg = "未查询到作业基本信息！";
                return vo;
            }

            // Trigonometric records are searched 5000 mileage units beyond each end of the job,
            // with type argument 0; for example, a job from 12000 to 18000 searches 7000 to 23000.
            string lineCode = job.JBProjectNo.Substring(0, 5);
            decimal searchStartDK = job.JBObsStartDK - 5000.0M;
            decimal searchEndDK = job.JBObsEndDK + 5000.0M;
            List<Staadjhighbaseinfo> highInfos = m_adjDataAccessor.GetStaadjHighBaseInfos((double)searchStartDK, (double)searchEndDK, lineCode, 0);
            // This adjustment object has no known points and only combines and pairs the
            // trigonometric observations; no solver call is made on it in this method.
            LSCPlusLevelAdjustment triangleAdj = new LSCPlusLevelAdjustment(DataConverter.ConvertToMDiffData(highInfos, null), null, Common.LevelWeightType);

            // Null results from either query become empty arrays so the comparison can iterate
            // them.
            MOppositeLevelDiff[] opposites = triangleAdj.GetOppsiteDiffObs();
            if (opposites == null)
            {
                opposites = new MOppositeLevelDiff[0];
            }

            MElevationDifference[] combinedDiffs = triangleAdj.GetCombinedLevelDiffs();
            if (combinedDiffs == null)
            {
                combinedDiffs = new MElevationDifference[0];
            }

            // The 5.0 limit is only stored on each matched row. A null or empty comparison list
            // ends with DataNotFoundInDatabase and no file is written.
            List<CompareLevelDiffInfo> compareInfos = GetCompareLevelDiffInfo(combinedDiffs.ToList(), opposites.ToList(), levelDiffs, 5.0);
            vo = m_adjDataAccessor.GetObjectVo();
            if (compareInfos == null || compareInfos.Count == 0)
            {
                vo.Code = NDBHelper.Base.Vo.Code.DataNotFoundInDatabase;
                vo.Msg = "未查询到比较信息！";
                return vo;
            }

            // The line code and the truncated job mileages name the report, and its content is
            // returned as Data.
            string fileName = SaveLevelAndTriangleCompareRltToFile(compareInfos, lineCode, (int)job.JBObsStartDK, (int)job.JBObsEndDK);
            vo.Data = GetLAdjRltFileConent(lineCode, fileName);
            vo.Code = NDBHelper.Base.Vo.Code.Success;
            vo.Msg = "查询成功！";
            return vo;
        }

        /// <summary>
        /// 将水准和三角高差比较结果保存到文件中
        /// </summary>
        /// <param name="compareInfos">生成的水准三角高差对比结果</param>
        /// <param name="lineCode">线路编码</param>
        /// <param name="startDK">起始里程</param>
        /// <param name="endDK">终止里程</param>
        /// <returns>返回保存的文件名</returns>
        private string SaveLevelAndTriangleCompareRltToFile(List<CompareLevelDiffInfo> compareInfos, string lineCode,int startDK, int endDK)
        {
            // The line folder is created on demand. The file name carries the mileage range and a
            // second-resolution timestamp, and the writer truncates any existing file with that
            // name.
            string foldPath = GetAdjFilePath(lineCode);
            if (!System.IO.Directory.Exists(foldPath))
            {
                System.IO.Directory.CreateDirectory(foldPath);
            }

            string fileName = "Level_CopareLevelDiff_" + startDK.ToString() + "_" + endDK.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".cpl";
            System.IO.StreamWriter writer = new System.IO.StreamWriter(foldPath + "\\" + fileName, false, System.Text.Encoding.UTF8);
            // Fixed-width columns: sequence 6, each point name 20, level distance and difference
            // 14 each, trigonometric distance and value 18 each, difference in mm with two
            // decimals 14, count 10.
            writer.WriteLine("                                            水准测量与三角高程测量高程比较统计");
            writer.WriteLine("--------------------------------------------------------------------------------------------------------------------------------");
            writer.WriteLine("  序号                起点                终点  水准测量距离  水准测量高差  三角高程测量距离  三角高程测量高程  高差之差(mm)  测量次数 ");
            writer.WriteLine("--------------------------------------------------------------------------------------------------------------------------------");
            for (int i = 0; i < compareInfos.Count; i++)
            {
                // Matched rows always carry a count of at least 1, so they print full values; any
                // other row prints dashes in the trigonometric columns.
                if (compareInfos[i].TriangleTimes > 0)
                {
                    writer.WriteLine((i + 1).ToString().PadLeft(6) + compareInfos[i].StartPoint.PadLeft(20) + compareInfos[i].EndPoint.PadLeft(20)
                   + compareInfos[i].LevelDistance.ToString("0.00000").PadLeft(14) + compareInfos[i].LevelDiffValue.ToString("0.00000").PadLeft(14)
                   + compareInfos[i].TriangleDistance.ToString("0.00000").PadLeft(18) + compareInfos[i].TriangleDiffValue.ToString("0.00000").PadLeft(18)
                   + compareInfos[i].DiffLevelDiff.ToString("0.00").PadLeft(14)
                   + compareInfos[i].TriangleTimes.ToString().PadLeft(10));
                }
                else
                {
                    writer.WriteLine((i + 1).ToString().PadLeft(6) + compareInfos[i].StartPoint.PadLeft(20) + compareInfos[i].EndPoint.PadLeft(20)
                   + compareInfos[i].LevelDistance.ToString("0.00000").PadLeft(14) + compareInfos[i].LevelDiffValue.ToString("0.00000").PadLeft(14)
                   + "--".PadLeft(18) + "--".PadLeft(18)
                   + "--".PadLeft(14)
                   + "--".PadLeft(10));
                }
            }
            writer.Close();
            return fileName;
        }

        /// <summary>
        /// 获取水准和三角高程比较信息
        /// </summary>
        /// <param name="triangleInfos">三角高程高差信息</param>
        /// <param name="oppsites">水准观测往返信息</param>
        /// <param name="levelDiffs">水准观测信息</param>
        /// <param name="limitValue">限值</param>
        /// <returns>返回比较信息</returns>
        private List<CompareLevelDiffInfo> GetCompareLevelDiffInfo(List<MElevationDifference> triangleInfos,List<MOppositeLevelDiff> oppsites, List<Leveldifferencedata> levelDiffs,double limitValue)
        {
            // A null source list returns null, which the caller handles like an empty result.
            // oppsites may be null or empty because GetTriangleTimes checks for that.
            List<CompareLevelDiffInfo> infos = new List<CompareLevelDiffInfo>();
            if(triangleInfos == null || levelDiffs == null)
            {
                return null;
            }

            // Produces one output row per stored difference, in input order, whether or not a
            // trigonometric match exists.
            for (int i = 0; i < levelDiffs.Count; i++)
            {
                CompareLevelDiffInfo info = null;
                // 这里出现了三角单进双出的情况 以最新的为准
                for (int s = triangleInfos.Count - 1; s >= 0; s--)
                {
                    // A pair matches in either direction, so level A→B matches trigonometric B→A.
                    // The backward loop stops at the first hit, so the match nearest the end of
                    // the list is used.
                    if ((levelDiffs[i].HDDStartPoint == triangleInfos[s].SP && levelDiffs[i].HDDEndPoint == triangleInfos[s].EP) ||
                        (levelDiffs[i].HDDStartPoint == triangleInfos[s].EP && levelDiffs[i].HDDEndPoint == triangleInfos[s].SP))
                    {
                        info = new CompareLevelDiffInfo();
                        info.StartPoint = levelDiffs[i].HDDStartPoint;
                        info.EndPoint = levelDiffs[i].HDDEndPoint;
                        info.LevelDiffValue = (double)levelDiffs[i].HDDLevelDiff;
                        info.LevelDistance = (double)levelDiffs[i].HDDLevelDistance;
                        info.TriangleDiffValue = triangleInfos[s].DiffValue;
                        info.TriangleDistance = triangleInfos[s].Dist;
                        int count = GetTriangleTimes(oppsites, levelDiffs[i]);
                        // A match with no paired opposite observations still counts as one
                        // measurement.
                        info.TriangleTimes = count > 0 ? count : 1;
                        // The difference is in millimetres and independent of direction: same
                        // signs subtract, otherwise the values are added, which cancels a reversed
                        // sign. For example, level 0.12345 and trigonometric 0.12300 give 0.45 mm,
                        // and with trigonometric -0.12300 the sum also gives 0.45 mm. A zero on
                        // either side takes the sum branch.
                        if(info.LevelDiffValue * info.TriangleDiffValue > 0)
                        {
                            info.DiffLevelDiff = 1000 * (info.LevelDiffValue - info.TriangleDiffValue);
                        }
                        else 
                        {
                            info.DiffLevelDiff = 1000 * (info.LevelDiffValue + info.TriangleDiffValue);
                        }
                        info.LimitValue = limitValue;
                        break;
                    }
                }
               
                // Unmatched rows hold only the level values; the trigonometric fields and the
                // count stay at their defaults.
                if(info == null)
                {
                    info = new CompareLevelDiffInfo();
                    info.StartPoint = levelDiffs[i].HDDStartPoint;
                    info.EndPoint = levelDiffs[i].HDDEndPoint;
                    info.LevelDiffValue = (double)levelDiffs[i].HDDLevelDiff;
                    info.LevelDistance = (double)levelDiffs[i].HDDLevelDistance;
                }

                infos.Add(info);
            }
            return infos;
        }

        /// <summary>
        /// 得到三角高程测量的次数
        /// </summary>
        /// <param name="opposites">三角高程测量往返观测信息</param>
        /// <param name="data">水准测量往返观测信息</param>
        /// <returns>返回三角高程测量的次数</returns>
        private int GetTriangleTimes(List<MOppositeLevelDiff> opposites, Leveldifferencedata data)
        {
            // Returns how many opposite observations the first pair matching the difference in
            // either direction holds, or 0 when none match or the list is null or empty.
            if (opposites == null || opposites.Count == 0)
            {
                return 0;
            }

            for (int i = 0; i < opposites.Count; i++)
            {
                if ((opposites[i].SP == data.HDDStartPoint && opposites[i].EP == data.HDDEndPoint) || 
                    (opposites[i].EP == data.HDDStartPoint && opposites[i].SP == data.HDDEndPoint))
                {
                    return opposites[i].OppositeLevelDiffs.Length;
                }
            }
            return 0;
        }

        /// <summary>
        /// 创建一条线路的数据
        /// </summary>
        /// <param name="startDK">起始里程</param>
        /// <param name="endDK">终止里程</param>
        /// <param name="prjNo">工程编码前缀</param>
        /// <param name="knPtIds">已知点Id列表</param>
        /// <param name="travelType">0:全部 1:上行 2:下行</param>
        /// <returns>返回创建的一条线路数据</returns>
        public NDBHelper.Base.Vo.IVo<object> ConstraintLAdjustment(double startDK, double endDK, string prjNo, List<int> knPtIds, int travelType = 0)
        {
            // Range-based constraint adjustment over stored differences instead of raw
            // observations; m_levelAdj is replaced.
            m_levelAdj = GetLevelAdjustObject(startDK, endDK, prjNo, knPtIds, travelType);
            if (!m_levelAdj.ConstraintAdjust())
            {
                NDBHelper.Base.Vo.IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = NDBHelper.Base.Vo.Code.CodeException;
                errVo.Data = null;
                errVo.Msg = "水准网约束平差失败！ " + m_levelAdj.AdjErrorMsg;
                return errVo;
            }

            // The line code is the first five characters of prjNo, so a shorter prjNo makes
            // Substring throw.
            string lineCode = prjNo.Substring(0, 5);
            // 保存点点位平差成果调整
            string errs = SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 0);

            NDBHelper.Base.Vo.IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = NDBHelper.Base.Vo.Code.Success;
            vo.Data = GetLAdjRltFileConent(lineCode, errs + AdjReportFileFormat);
            vo.Msg = "水准网约束平差完成！ ";
            // Unlike the job-code path, nothing is written back to the database, and the string
            // from SaveConsRltToFile is also exposed through Href.
            vo.Href = errs;
            return vo;
        }

        /// <summary>
        /// 创建一条线路的自由网平差
        /// </summary>
        /// <param name="startDK">起始里程</param>
        /// <param name="endDK">终止里程</param>
        /// <param name="prjNo">工程编码前缀</param>
        /// <param name="knPtIds">已知点Id列表</param>
        /// <param name="travelType">0:全部 1:上行 2:下行</param>
        /// <returns>返回创建的一条线路自由网平差数据</returns>
        public NDBHelper.Base.Vo.IVo<object> FreeNetLAdjustment(double startDK, double endDK, string prjNo, List<int> knPtIds, int travelType = 0)
        {
            // Free-network counterpart of the range adjustment, built from the same filtered
            // stored differences.
            m_levelAdj = GetLevelAdjustObject(startDK, endDK, prjNo, knPtIds, travelType);
            if (!m_levelAdj.FreeNetAdjust())
            {
                NDBHelper.Base.Vo.IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = NDBHelper.Base.Vo.Code.CodeException;
                errVo.Data = null;
                errVo.Msg = "水准网自由网平差失败！ " + m_levelAdj.AdjErrorMsg;
                return errVo;
            }

            string lineCode = prjNo.Substring(0, 5);
           
            NDBHelper.Base.Vo.IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = NDBHelper.Base.Vo.Code.Success;
            vo.Data = null;
            vo.Msg = "水准网自由网平差完成！ ";
            // The free-network result is written to the report with flag 1 and also stored by line
            // code through SaveFreeNetLAdjustRlt, whose outcome does not change the returned
            // result.
            CLAdjResultInfo info = m_levelAdj.GetAdjRlt();
            // 保存点点位平差成果调整
            string errs = SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 1);
            vo.Data = GetLAdjRltFileConent(lineCode, errs + AdjReportFileFormat);
            m_adjDataAccessor.SaveFreeNetLAdjustRlt(info, lineCode);
            return vo;
        }

        /// <summary>
        /// 计算线路和闭合环闭合差
        /// </summary>
        /// <param name="startDK">起始里程</param>
        /// <param name="endDK">终止里程</param>
        /// <param name="prjNo">工程编码前缀</param>
        /// <param name="knPtIds">已知点Id列表</param>
        /// <param name="travelType">0:全部 1:上行 2:下行</param>
        /// <returns>返回闭合差计算结果</returns>
        public NDBHelper.Base.Vo.IVo<object> CalculateCloseError(double startDK, double endDK, string prjNo, List<int> knPtIds, int travelType = 0)
        {
            // The adjustment object and line code are built before the try block, so exceptions
            // from data access or a short prjNo reach the caller; only closure calculation and
            // report writing are caught.
            m_levelAdj = GetLevelAdjustObject(startDK, endDK, prjNo, knPtIds, travelType);
            string lineCode = prjNo.Substring(0, 5);
            try
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                // A false return reports the solver's message as CodeException. On success, line
                // closures, loop closures and opposite observations are written with
                // Common.LevelClosedErrorLimit as the limit, and the loop report content is
                // returned.
                if (!m_levelAdj.CalculateCloseError())
                {
                    vo.Code = NDBHelper.Base.Vo.Code.CodeException;
                    vo.Data = null;
                    vo.Msg = m_levelAdj.AdjErrorMsg;
                }
                else
                {
                    string errs = SaveCloseErrorToFile(m_levelAdj.GetLineClouser(), m_levelAdj.GetLoopClouser(), Common.LevelClosedErrorLimit,lineCode,m_levelAdj.GetOppsiteDiffObs(),(int)startDK,(int)endDK);
                    vo.Code = NDBHelper.Base.Vo.Code.Success;
                    vo.Data = GetLAdjRltFileConent(lineCode, errs + AdjLoopFileFormat);
                    vo.Msg = "闭合环计算成功！";
                }

                return vo;
            }
            catch(Exception ex)
            {
                // Any exception during the closure calculation or file writing becomes a
                // CodeException result carrying its message.
                NDBHelper.Base.Vo.IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.CodeException;
                vo.Data = null;
                vo.Msg = "闭合环计算失败！" + ex.Message;
                return vo;
            }
        }
    }
}
