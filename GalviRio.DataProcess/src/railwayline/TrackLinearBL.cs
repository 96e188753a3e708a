using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;
using System.Reflection;
using System.Xml;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.DynDataModel;
using Core_Algorithm_CLibrary_TrackLinear;
using GalviRio.DataProcess.LinearModel;
using System.IO;
using GalviRio.DataProcess.Tools;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.DynDataService;
using MeasCloudService.DataProcessWebAPI.BusinessLogic;
using GalviRio.DataProcess.Coordinate;
using Welrato.Core.log4Net;

namespace GalviRio.DataProcess.railwayline
{
    /// <summary>
    /// One instance holds the service handles plus per-run fields. A join writes those fields and
    /// reads them back, so two joins that overlap in time on the same instance would overwrite each
    /// other's values.
    /// </summary>
    public class TrackLinearBL
    {
        /// <summary>
        /// Its signature matches JointTrackLinearDataByPrjInfos, so that method can be started
        /// asynchronously with BeginInvoke from JointAllLinearData.
        /// </summary>
        public delegate void CalJointDataApiHandler(List<Pathwayprojectinfo> prjInfos);

        /// <summary>
        /// JointAllLinearData compares the key argument with this value using ordinal string
        /// equality. Any other key makes it return WRONG_PARAMETER without starting a join.
        /// </summary>
        const string JointAllDataKey = "YOUR_JOINT_ALL_DATA_KEY";

        /// <summary>
        /// 重叠信息服务接口
        /// </summary>
        private IOverlapinfoService m_overlapInfoService;

        /// <summary>
        /// 轨道轨距静态数据数据服务接口
        /// </summary>
        private ISleeperoutgeoinfoTLService m_sleeperDataSerice;

        /// <summary>
        /// 轨道轨距成果数据服务接口
        /// </summary>
        private ISleeperoutgeoinfoResultService m_sleeperResultService;

        /// <summary>
        /// 工程作业基本信息服务接口类
        /// </summary>
        private IPathwayjobbaseinfoService m_pathwayJobBaseService;

        /// <summary>
        /// 工程断链信息服务接口类
        /// </summary>
        private IStationadjustinfoService m_stationAdjInfoService;

        /// <summary>
        /// 工程评估基本信息服务接口类
        /// </summary>
        private IPathwayevaluateinfoService m_pathwayvaluateInfoService;


        /// <summary>
        /// 单位信息服务类
        /// </summary>
        private IUnitbaseinfoService m_UnitbaseinfoService;

        /// <summary>
        /// 线路信息整理信息视图服务接口类
        /// </summary>
        private IViewInputpathwayLinearService m_viewPathwayLinearService;

        /// <summary>
        /// 工程分段信息服务
        /// </summary>
        private IPathwaysectinfoService m_pathwaySectInfoService;

        /// <summary>
        /// 工程基本信息服务接口
        /// </summary>
        private IPathwayprojectinfoService m_pathwayprojectinfoService;

        /// <summary>
        /// 工程评估基本引用信息服务接口
        /// </summary>
        private IPathwayevaluaterefService m_PathwayevaluaterefService;

        /// <summary>
        /// 用户服务接口
        /// </summary>
        private IUserinfoService userinfoService;
        

        /// <summary>
        /// Does the joint computation. It takes a RequestJointModel and returns a ResponseBody,
        /// where Code 0 means success and Data holds an MTrackLDataInfo array ordered by chainage
        /// as the callers here read it.
        /// </summary>
        TrackLinearJointBusinessLogic m_jointBL;

        /// <summary>
        /// 错误消息
        /// </summary>
        private string m_errMsg;
        /// <summary>
        /// First and last chainage of the most recent list that JointData returned. SaveJointData
        /// reads them to update the section, and SaveOrUpdateZeroInfo uses them in its not-found
        /// message.
        /// </summary>
        private double m_minChainage;
        private double m_maxChainage;
        /// <summary>
        /// Set by GetJointMinMileage and GetJointMaxMileage. 0 means the query found nothing, 1
        /// means the result list's first or last row was taken as the joint point in the first-in
        /// direction, and 2 means the opposite end was taken.
        /// </summary>
        private int m_minChinageJointMethod;
        private int m_maxChinageJointMethod;
        /// <summary>
        /// 零遍测量搭接状态
        /// 0代表中间
        /// 1代表与大里程重叠
        /// 2代表与小里程重叠
        /// 3代表两端重叠
        /// </summary>
        private int m_zeroJointStatus;
        /// <summary>
        /// Loaded once per job in JointJobLinearData from the project's evaluation references. When
        /// null, IsValidJointPointData accepts every point and the DEFAULT branches skip their
        /// validation fallback.
        /// </summary>
        private JointLimit m_jointLimt;

        /// <summary>
        /// Used both as the type fields of units created in GetOrCreateUnitBaseInfo and as the
        /// prefix of their generated unit numbers: unitTypeId followed by unitTypeNo gives the
        /// three-character prefix "303".
        /// </summary>
        String unitTypeNo = "03";
        String unitTypeId = "3";
        /// <summary>
        /// Every service handle comes from FactoryDao or DynDataFactoryDao once, at construction.
        /// Each instance also gets its own joint logic object.
        /// </summary>
        public TrackLinearBL()
        {
            m_overlapInfoService = FactoryDao.Instance().GetOverlapinfoService();
            m_pathwayJobBaseService = FactoryDao.Instance().GetPathwayjobbaseinfoService();
            m_stationAdjInfoService = FactoryDao.Instance().GetStationadjustinfoService();
            m_pathwayvaluateInfoService = FactoryDao.Instance().GetPathwayevaluateinfoService();
            m_UnitbaseinfoService = FactoryDao.Instance().GetUnitbaseinfoService();
            m_viewPathwayLinearService = FactoryDao.Instance().GetViewInputpathwaylinearService();
            m_pathwaySectInfoService = FactoryDao.Instance().GetPathwaysectinfoService();
            m_PathwayevaluaterefService = FactoryDao.Instance().GetPathwayevaluaterefService();
            m_pathwayprojectinfoService = FactoryDao.Instance().GetPathwayprojectinfoService();
            userinfoService = FactoryDao.Instance().GetUserinfoService();
            m_sleeperDataSerice = DynDataFactoryDao.Instance().GetSleeperoutgeoinfoTLService();
            m_sleeperResultService = DynDataFactoryDao.Instance().GetSleeperoutgeoinfoResultService();
            m_jointBL = new TrackLinearJointBusinessLogic();
        }

        /// <summary>
        /// 根据单位简称查找或创建单位基本信息，返回查询或代创建的数据信息
        /// </summary>
        private Unitbaseinfo GetOrCreateUnitBaseInfo(string shortName)
        {
            Unitbaseinfo unitInfo = null;
            //根据单位简称查询单位，如果有则返回
            IVo<Unitbaseinfo> result = this.m_UnitbaseinfoService.FindByShortName(shortName);
            // A successful short-name lookup returns the existing unit unchanged, and no record is
            // written.
            if (result.IsSuccess())
            {
                unitInfo = result.Data;
            }
            else//如果查询失败，则创建单位信息
            {
                unitInfo = new Unitbaseinfo();
                unitInfo.UDUnitName = shortName;
                unitInfo.UDUnitShortName = shortName;
                // The new unit number is derived from the first unit returned for this type.
                // Numbers stay unique only if that first entry carries the highest counter.
                IVo<object> unitListResult = this.m_UnitbaseinfoService.FindByUnitTypeNo(unitTypeNo);
                if (unitListResult.IsSuccess())
                {
                    List<Unitbaseinfo> unitList = unitListResult.Data as List<Unitbaseinfo>;
                    int maxUnitNo = Convert.ToInt32(unitList[0].UDUnitNo.Substring(3, unitList[0].UDUnitNo.Length - 3)) + 1;
                    unitInfo.UDUnitNo = unitTypeId + unitTypeNo + maxUnitNo.ToString().PadLeft(7, '0');
                }
                else
                {
                    // No unit of this type exists yet, so the counter starts at 1, giving
                    // "3030000001".
                    unitInfo.UDUnitNo = unitTypeId + unitTypeNo + "1".ToString().PadLeft(7, '0');
                }
                // The flags and the unit type are stored as text codes. The type code matches the
                // one used in the FindByUnitTypeNo query, so later generated numbers count this
                // unit as well.
                unitInfo.UDUnitEnable = "0";
                unitInfo.UDUnitDelete = "0";
                unitInfo.UDUnitTypeNo = unitTypeNo;
                unitInfo.UDUnitWorkType = "铁路施工";
                
                //添加默认的创建人员信息，创建时间信息,和更新人员信息和更新时间
                unitInfo.UDUnitCreateNo = "0000000000000";
                unitInfo.UDUnitCreateDateTiem = System.DateTime.Now;
                unitInfo.UDLastUpdateManNo = "0000000000000";
                unitInfo.UDLastUpdateDateTiem = System.DateTime.Now;

                unitInfo.UDUnitTypeID = unitTypeId;
                unitInfo.UDUnitTypeName = "施工单位";
                unitInfo.UDProfile = "";
                unitInfo.UDUnitAddress = "";
                unitInfo.UDUnitPhone = "";
                unitInfo.UDUnitEmail = "";
                unitInfo.UDUnitFax = "";
                unitInfo.UDLegalPerson = "";
                unitInfo.UDAchievement = "";
                unitInfo.UDBusinessCard = "";
                unitInfo.UDTaxRegedit = "";
                unitInfo.UDOrganCode = "";
                unitInfo.UDQualification = "";
                
                // The result of Create is not inspected. The in-memory instance is returned either
                // way.
                this.m_UnitbaseinfoService.Create(unitInfo);
            }
            return unitInfo;
        }

        /// <summary>
        /// 获取对应作业信息，如果不存在，则创建对应的作业编码信息
        /// </summary>
        /// <param name="jobCode">要查询或创建的作业编码</param>
        /// <returns>对应的查询到或创建的JobCode信息</returns>
        public IVo<object> GetOrCreateJobInfo(string jobCode,int obsNum,int twoPassNum,int userId)
        {
            // Lookups run in this order: existing job, evaluation info, linear view. The first
            // failed lookup is returned unchanged, so the caller sees that service's code and
            // message. JointJobLinearData casts Data to List<Pathwayjobbaseinfo> whether the job
            // was found or created here.
            try
            {
                //先查询是否存在对应的作业编码信息
                IVo<object> result = m_pathwayJobBaseService.FindByJobCode(jobCode);
                //如果存在 则返回相关信息
                if (result.IsSuccess())
                {
                    return result;
                }
                //否则根据作业编码调用评估基本信息接口查询相关信息
                IVo<object> evaluationResult = m_pathwayvaluateInfoService.FindByJobCode(jobCode);
                if (!evaluationResult.IsSuccess())
                {
                   return evaluationResult;
                }
                Pathwayevaluateinfo evaInfo = evaluationResult.Data as Pathwayevaluateinfo;
                //根据作业编码调用评估基本信息接口查询相关信息
                IVo<object> lineBaseInfoResult = m_viewPathwayLinearService.FindByJobCode(jobCode);
                if (!lineBaseInfoResult.IsSuccess())
                {
                    return lineBaseInfoResult;
                }
                //根据评估信息，创建单位的基本信息
                ViewInputpathwayLinear viewInfo = lineBaseInfoResult.Data as ViewInputpathwayLinear;
                // Makes sure a unit record exists for the evaluating unit's name before the job is
                // written. The job's own JobUnit field comes from the view, not from this record.
                Unitbaseinfo unitInfo = GetOrCreateUnitBaseInfo(evaInfo.EvlUnit);
                //整合数据，创建作业编码的相关信息
                Pathwayjobbaseinfo jobInfo = new Pathwayjobbaseinfo();

                //添加创建人员信息，创建时间信息
                IVo<Userinfo> userVo = userinfoService.Find(userId);
                jobInfo.CreateManNo = userVo.IsSuccess() ? userVo.Data.UNo : "0000000000000";
                jobInfo.CreateTime = System.DateTime.Now;


                jobInfo.EndMileage = viewInfo.PWLEndDk;
                jobInfo.EndTime = viewInfo.ObsDate;
                jobInfo.JobCode = jobCode;
                jobInfo.JobName = jobCode;
                jobInfo.JobType = this.GetPrjType(viewInfo.PWLPrjName);
                jobInfo.JobUnit = viewInfo.UDUnitNo;
                jobInfo.LineCode = viewInfo.RWBRailWayNo;
                // The view's Level packs two counts: the tens digit is the observation pass and
                // the units digit is the repeat pass. For example, Level 21 gives ObsNum 2 and
                // TwoPassNum 1; a positive argument overrides either count.
                jobInfo.ObsNum =obsNum > 0?obsNum:viewInfo.Level / 10;//前面的为观测遍数 
                jobInfo.ProjectNo = viewInfo.PBProjectNo;
                // Schedule starts at 1 when the job is created. JointJobLinearData raises it to 2
                // after a successful join.
                jobInfo.Schedule = 1;
                jobInfo.StartMileage = viewInfo.PWLStartDk;
                jobInfo.StartTime = viewInfo.ObsDate;
                jobInfo.TwoPassNum = twoPassNum > 0 ? twoPassNum: viewInfo.Level % 10;//后面的为复测遍数
                
                this.m_pathwayJobBaseService.Create(jobInfo);
                //创建数据信息
                List<Pathwayjobbaseinfo> jobInfos = new List<Pathwayjobbaseinfo>();
                jobInfos.Add(jobInfo);
                //返回结果，并将创建的基本信息返回
                return m_pathwayJobBaseService.CreateGenericVo(Code.SUSSECC, jobInfos);
             }
            catch (Exception ex)
            {
                // Any exception, including a failed cast that leaves a null object, is reported as
                // UNKNOW_EXCEPTION carrying the exception message.
                IVo<object> result = this.m_pathwayJobBaseService.CreateGenericVo(Code.UNKNOW_EXCEPTION, null);
                result.Msg = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 根据工程名称获取当前的工程类型
        /// </summary>
        /// <param name="prjName"></param>
        /// <returns></returns>
        private string GetPrjType(string prjName)
        {
            // A null or empty name gets the empty type code.
            if (string.IsNullOrEmpty(prjName))
            {
                return "";
            }
            //如果包含精调
            if (prjName.Contains("轨道精调"))
            {
                return "00";
            }
            //如果包含维护
            else if (prjName.Contains("线路维护"))
            {
                return "01";
            }
            //如果包含平纵
            else if (prjName.Contains("平纵断面复测"))
            {
                return "02";
            }
            else
            {//如果都不包含，则为其他类型
                return "03";
            }
            
        }

        /// <summary>
        /// 根据作业编码搭接对应的线路轨距轨向数据。
        /// </summary>
        /// <param name="jobCode">要搭接数据的作业编码</param>
        /// <param name="method">搭接方式</param>
        /// <returns></returns>
        public IVo<object> JointJobLinearData(String jobCode, JointMethod method)
        {

            // Entry point for joining one job. The job, its split value and its raw rows must all
            // load before anything is deleted. A failure in any of those steps returns that
            // service's result and is logged.
            Log4netHelper.Info(string.Format("开始进行作业数据搭接:搭接作业编码为{0},搭接方法为{1}", jobCode,method.ToString()));
            try
            {
                // Clears messages left over from an earlier job, so a failure message from this
                // run describes only this run.
                m_errMsg = "";     
                //检查数据库中是否存在对应的jobinfo信息
                IVo<object> result = this.GetOrCreateJobInfo(jobCode, 0,0,-1);
                //如果不存在jobCode的相关信息
                if (!result.IsSuccess())
                {
                    Log4netHelper.Error(string.Format("作业编码为{0},搭接方法为{1}的数据搭接失败，失败原因为{2}", jobCode,method.ToString(),result.Msg));
                    return result;
                }
                List<Pathwayjobbaseinfo> jobs = result.Data as List<Pathwayjobbaseinfo>;

                //获取拆分统一的观测点间距值
                IVo<Object> stationAdjResult = this.m_stationAdjInfoService.FindByJobCode(jobCode);
                if (!stationAdjResult.IsSuccess())
                {
                    Log4netHelper.Error(string.Format("作业编码为{0},搭接方法为{1}的数据搭接失败，失败原因为{2}", jobCode, method.ToString(), stationAdjResult.Msg));
                    return stationAdjResult;
                }
                // The split value comes from the first station-adjust record only. It is passed to
                // both joint-point queries and to the result conversion.
                int splitId = (stationAdjResult.Data as List<Stationadjustinfo>)[0].SAINum;
                //从数据库中读取相关数据
                IVo<Object> dataResult = this.m_sleeperDataSerice.FindByJobCode(jobs[0].LineCode, jobCode);
                if (!dataResult.IsSuccess())
                {
                    Log4netHelper.Error(string.Format("作业编码为{0},搭接方法为{1}的数据搭接失败，失败原因为{2}", jobCode, method.ToString(), dataResult.Msg));
                    return dataResult;
                }
                List<SleeperoutgeoinfoTL> trackLinearObsData = dataResult.Data as List<SleeperoutgeoinfoTL>;

                // The first and last rows supply the chainages used to search for joint points,
                // which assumes the list is ordered by chainage. An empty list throws here and
                // ends in the UNKNOW_EXCEPTION branch.
                SleeperoutgeoinfoTL minTrackLinearObsData = trackLinearObsData[0];
                SleeperoutgeoinfoTL maxTrackLinearObsData = trackLinearObsData[trackLinearObsData.Count-1];
            /*
            重新搭接需要先清除结果表对应的所有数据
            */
                m_sleeperResultService.DeleteByJobCode(jobs[0].LineCode, jobs[0].JobCode);

            // Stored in a field because GetJointMinMileage, GetJointMaxMileage and
            // GetJointDataModel all read it, not a parameter.
            m_jointLimt = GetJointLimit(jobs[0].ProjectNo);

            // Rebuilds the packed pass number: ObsNum 2 and TwoPassNum 1 give 21. Result rows are
            // stored and queried by this value.
            int obsNum = jobs[0].ObsNum * 10 + jobs[0].TwoPassNum;
                //获取上下线碰头的点位
                SleeperoutgeoinfoResult minChiange = this.GetJointMinMileage(jobs[0].LineCode, (double)minTrackLinearObsData.SleeperDK, splitId, obsNum, jobs[0].ProjectNo, method,trackLinearObsData);
                SleeperoutgeoinfoResult maxChiange = this.GetJointMaxMileage(jobs[0].LineCode, (double)maxTrackLinearObsData.SleeperDK,splitId, obsNum, jobs[0].ProjectNo,method,trackLinearObsData);
                // Carries the job's identity and packed pass number into conversion and saving.
                // FromNum and TwoPassNum also travel separately, because SaveOrUpdateZeroInfo
                // branches on TwoPassNum.
                TrackLinearResultParameter para = new TrackLinearResultParameter();
                para.JobCode = jobCode;
                para.ObsDate = jobs[0].StartTime;
                para.ObsNum = jobs[0].ObsNum * 10 + jobs[0].TwoPassNum;
                para.PrjNo = jobs[0].ProjectNo;
                para.SpliteId =splitId;
                para.LineCode = jobs[0].LineCode;


                para.FromNum = jobs[0].ObsNum;
                para.TwoPassNum = jobs[0].TwoPassNum;

                //进行数据搭接，并保存到数据库中，
                IVo<Object> saveResult = this.JointAndSaveData(minChiange, maxChiange, trackLinearObsData, para,method);
                if (!saveResult.IsSuccess())
                {
                    Log4netHelper.Error(string.Format("作业编码为{0},搭接方法为{1}的数据搭接失败，失败原因为{2}", jobCode, method.ToString(), saveResult.Msg));
                    return saveResult;
                }
                //否则更新对应的作业编码信息
                jobs[0].Schedule = 2;
                this.m_pathwayJobBaseService.Update(jobs[0]);
                Log4netHelper.Info(string.Format("作业编码为{0},搭接方法为{1}的数据搭接成功", jobCode, method.ToString()));
                return saveResult;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions become UNKNOW_EXCEPTION with the exception message. Unlike
                // the other failure paths, this one is not logged.
                IVo<Object> result = this.m_pathwayJobBaseService.CreateGenericVo(Code.UNKNOW_EXCEPTION, null);
                result.Msg = ex.Message;
                return result;
            }
        }
        /// <summary>
        /// 根据工程编码搭接当前工程下所有的轨距轨向数据
        /// </summary>
        /// <param name="prjNo">工程编码</param>
        /// <param name="key">必须传入才会进行搭接</param>
        /// <returns></returns>
        public IVo<object> JointAllLinearData(String prjNo, String key)
        {
            Log4netHelper.Error(string.Format("开始进行多数据搭接！！"));
            // Only the key check runs synchronously before any lookup; a wrong key is reported
            // with WRONG_PARAMETER.
            if (!JointAllDataKey.Equals(key))
            {
                IVo<object> result = this.m_pathwayprojectinfoService.CreateGenericVo(Code.SUSSECC, null);
                result.Code = Code.WRONG_PARAMETER;
                result.Msg = "搭接需要的key不正确，不能进行搭接";
                Log4netHelper.Error(string.Format("搭接需要的key不正确，不能进行搭接,传入的key为：{0}",key));
                return result;
            }
            List<Pathwayprojectinfo> prjInfos = new List<Pathwayprojectinfo>();
            // "ALL", compared case-insensitively, selects every project; any other value is
            // treated as a single project number.
            if (prjNo.ToUpper().Equals("ALL"))
            {
                IVo<object> result = m_pathwayprojectinfoService.FindAllPrjInfos();
                if (!result.IsSuccess())
                {
                    Log4netHelper.Error(string.Format("搭接失败！！失败原因为："+result.Msg));
                    return result;
                }
                prjInfos = result.Data as List<Pathwayprojectinfo>;
            }
            else
            {
                IVo<object> result = m_pathwayprojectinfoService.FindByPrjNo(prjNo);
                if (!result.IsSuccess())
                {
                    Log4netHelper.Error(string.Format("搭接失败！！失败原因为：" + result.Msg));
                    return result;
                }
                prjInfos.Add(result.Data as Pathwayprojectinfo);
            }
            //采用异步的方式进行数据搭接计算
            CalJointDataApiHandler handler = this.JointTrackLinearDataByPrjInfos;
            handler.BeginInvoke(prjInfos, null, null);//null没有进行处理结果和异步委托信息的

            // Success here only means the background join was started, not that it finished.
            IVo<object> rtn = this.m_pathwayprojectinfoService.CreateGenericVo(Code.SUSSECC, null);
            rtn.Code = Code.SUSSECC;
            rtn.Msg = "调用搭接计算方法成功，后台已经自动开始进行数据搭接计算，请等待搭接计算完成！！！";
            return rtn;
        }

        /// <summary>
        /// 根据工程信息全部的基本信息进行相应的数据搭接
        /// </summary>
        /// <param name="prjInfos">工程信息</param>
        private void JointTrackLinearDataByPrjInfos(List<Pathwayprojectinfo> prjInfos)
        {
            // A null or empty list ends the background work without logging.
            if (prjInfos == null || prjInfos.Count == 0)
            {
                return;
            }
            Log4netHelper.Info(string.Format("开始进行数据搭接，搭接工程个数为：{0},开始时间：{1}", prjInfos.Count, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            for (int i = 0; i < prjInfos.Count; i++)
            {
                Pathwayprojectinfo info = prjInfos[i];
                Log4netHelper.Info(string.Format("开始进行数据搭接，搭接工程为：{0},开始时间：{1}", info.PBProjectNo,System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                //查询出所有作业编码信息
                IVo<object> result = m_overlapInfoService.FindByProjNo(info.PBProjectNo);
                if (!result.IsSuccess())
                {
                    Log4netHelper.Error(string.Format("工程编码为{0}的工程搭接失败！失败原因为{1}", info.PBProjectNo,result.Msg));
                    continue;
                }
                List<Overlapinfo> overlapInfos = result.Data as List<Overlapinfo>;
                //删除工程下的所有分段数据信息
                Log4netHelper.Error(string.Format("删除工程编码为{0}的工程分段数据信息", info.PBProjectNo));
                // All of the project's section records are deleted before any job is joined. The
                // per-job saves then rebuild the sections from scratch, in the order the overlap
                // records come back.
                m_pathwaySectInfoService.DeleteByPrjNo(info.PBProjectNo);
                Log4netHelper.Error(string.Format("删除工程编码为{0}的成果数据信息", info.PBProjectNo));
                //根据作业编码逐个搭接数据
                foreach (Overlapinfo info1 in overlapInfos)
                {
                                  
                    // Jobs run one after another, and each later job searches the results the
                    // earlier ones saved, so the record order shapes the outcome.
                    // JointJobLinearData's result is ignored, so one failed job does not stop the
                    // rest.
                    JointMethod method = this.GetJointMethod(info1.Connectmanner);
                    //如果搭接方式为无重大里程端的数据，则认为总的搭接方式都为往里面插数据
                    JointJobLinearData(info1.Filename, method);

                }
            }
        }

        /// <summary>
        /// 根据搭接方式获取对应的JointMothod信息
        /// </summary>
        /// <param name="jointMethod"></param>
        /// <returns></returns>
        private JointMethod GetJointMethod(String jointMethod)
        {
            // Parses a connect-manner string of the form "first,second", where the first token
            // describes the low-chainage end. Null, an empty string or a single token gives
            // DEFAULT.
            JointMethod method = JointMethod.DEFAULT;
            if(String.IsNullOrEmpty(jointMethod)){
                return method;
            }
            string[] methods = jointMethod.Split(',');
            //无搭接时
            if (methods.Length == 1)
            {
                method = JointMethod.DEFAULT;
            }
            else if (methods[0] == "先入")
            {
                //先入先入
                method = JointMethod.BEFORE;
                //先入后入
                if (methods[1] == "后入")
                {
                  method = JointMethod.MIN_BEFORE_MAX_AFTER;
                }
            }
            else if (methods[0] == "后入")
            {
                //后入后入
                method = JointMethod.AFTER;
                //后入先入
                if (methods[1] == "先入")
                {
                    method = JointMethod.MIN_AFTER_MAX_BEFORE;
                }
            }
            else if (methods[0] == "无搭接")
            {
                //无搭接替换先入
                if (methods[1] == "先入")
                {
                    method = JointMethod.BEFORE;
                }
                else if (methods[1] == "后入")
                {//无搭接替换后入
                    method = JointMethod.AFTER;
                }
            }
            return method;
        }
        /// <summary>
        /// 根据区间获取轨距轨向的DWG数据
        /// </summary>
        /// <param name="prjNo">工程编码</param>
        /// <param name="obsNum">观测遍次</param>
        /// <param name="startDk">起始里程</param>
        /// <param name="endDK">终点里程</param>
        /// <returns></returns>
        public IVo<object> GetTrackLinearAutoCADFile(String prjNo, int obsNum, double startDk, double endDK)
        {
            // Looks up the project, reads its stored results for the chainage range and pass,
            // writes them to a text file, then runs the external converter to produce a same-named
            // .dwg file.
            try
            {
                IVo<object> result = this.m_pathwayprojectinfoService.FindByPrjNo(prjNo);
                if (!result.IsSuccess())
                {
                    return result;
                }
                Pathwayprojectinfo  projInfo = result.Data as Pathwayprojectinfo;
                //找到线路需要复制的数据
                result = this.m_sleeperResultService.FindByMileageAndObsNum(projInfo.PBRailNo, startDk, endDK, obsNum);
                if (!result.IsSuccess())
                {
                    return result;
                }
                List<SleeperoutgeoinfoResult> entities = result.Data as List<SleeperoutgeoinfoResult>;
                //构建txt文件名并获取DWG文件的路径信息
                //构建临时文件名信息

                String dir = GetDWGFileDir();
                // Builds the pass label from the packed pass number: 21 gives "(第2-1遍)" and 20
                // gives "(第2遍)".
                int zero = obsNum % 10;
                String obsNumInfo = "(第" + (obsNum / 10);
                if (zero != 0)
                {
                    obsNumInfo += "-" + zero;
                }
                obsNumInfo += "遍)";
                // The file name is made of the configured directory, the pass label, the line
                // name, the formatted first and last chainage of the results, and today's date. An
                // empty result list throws here and is caught below.
                String fileName = dir + "\\" + obsNumInfo +  projInfo.PBRailWay + CommonFunction.FormatChainage("K", (double)entities[0].SleeperDK)
                    + "-" + CommonFunction.FormatChainage("K", (double)entities[entities.Count - 1].SleeperDK)+ "轨道检测结果CAD图(" + DateTime.Now.ToString("yyyy-MM-dd") +").txt";//获取对应数据的存放的txt数据信息，采用相对路径信息
                //将查询到的和临时txt文本对应的完整路径信息
                String fileName1 = fileName.Substring(0, fileName.LastIndexOf(".")+1) + "dwg";
                //直接生成线路轨距轨向的对象信息
                TrackLinearDWGDataModel dataModel = new TrackLinearDWGDataModel();
                dataModel.LineName = projInfo.PBRailWay;
                dataModel.Sources = entities;
                dataModel.DrawingUnit = "示例检测单位";
                dataModel.ManageUnit = "示例管理单位";
                //将数据写入到对应的临时文件中
                FileOprationTools tools = new FileOprationTools();
                //实例化临时文件存储对应的轨距轨向的文本信息
                if (!tools.SaveTrackLinearDataToTxt(fileName, dataModel))
                {
                    IVo<object> rtn = m_pathwayJobBaseService.CreateGenericVo(Code.UNKNOW_EXCEPTION, null);
                    rtn.Msg = tools.GetErrMsg();
                    return rtn;
                }
                //调用外部DWG文件生成对应的dwg图纸信息
                return this.createDWGFile(fileName, fileName1);
            }
            catch(Exception ex)
            {
                IVo<object> result = m_pathwayJobBaseService.CreateGenericVo(Code.UNKNOW_EXCEPTION, null);
                result.Msg = ex.Message;
                return result;
            }
        }
        /// <summary>
        /// 调用DWG接口生成对应的DWG文件
        /// </summary>
        /// <param name="inputFileName">输入文件路径</param>
        /// <param name="outputFileName">输出文件路径</param>
        /// <returns></returns>
        private IVo<object> createDWGFile(String inputFileName,String outputFileName)
        {
            // The result starts as success and is then overwritten on every path below.
            IVo<object> result = m_pathwaySectInfoService.CreateGenericVo(Code.SUSSECC, null);
            //构建并检查调用DWGEXE文件是否存在
            try
            {
                // An empty path means the configured program file does not exist; that case is
                // reported without starting a process.
                String exePath = GetCreateDWGAppExeFile();
                if (string.IsNullOrEmpty(exePath))
                {
                    result.Code = Code.SYSTEM_EXCEPTION;
                    result.Msg = "调用外部执行程序失败，请联系管理员进行确认！";
                    return result;
                }
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = exePath;
                // With no output name, only the input file is passed, quoted.
                if (String.IsNullOrEmpty(outputFileName))
                {
                    p.StartInfo.Arguments = QuoteArgument(inputFileName);
                }
                else
                {
                    p.StartInfo.Arguments = QuoteArgument(inputFileName) + " " + QuoteArgument(outputFileName);
                }
                // Redirecting the standard streams requires UseShellExecute to be false.
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardInput = true;//可能接受来自调用程序的输入信息
                p.StartInfo.RedirectStandardError = true;//重定向标准错误输出
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                p.Start();
                // Asynchronous reading drains stdout and stderr, so a chatty child cannot stall on
                // full pipes while WaitForExit blocks. No handlers are attached, so the text is
                // discarded.
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                // The wait has no timeout, so a converter that hangs blocks this call
                // indefinitely.
                p.WaitForExit();
                int errorCode = p.ExitCode;
                // Success is decided by whether the output file exists, not by the exit code. When
                // the file is missing, exit code 1 maps to the read-error message and any other
                // code to the create-error message.
                if (File.Exists(outputFileName))
                {
                    result.Code = Code.SUSSECC;
                    result.Msg = "操作完成！";
                    result.Href = outputFileName;
                    return result;            
                }
                else
                {
                    if (errorCode == 1)
                    {
                        result.Code = Code.UNKNOW_EXCEPTION;
                        result.Msg = "读取文件内容时发生异常错误，请联系管理人员进行解决！";
                        return result;
                    }
                    result.Code = Code.UNKNOW_EXCEPTION;
                    result.Msg = "创建DWG文件内容时发生异常错误，请联系管理人员进行解决！";
                    return result;
                }
            }
            catch (Exception ex)
            {
                result = m_pathwayJobBaseService.CreateGenericVo(Code.UNKNOW_EXCEPTION, null);
                result.Msg = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 将命令行参数用引号包裹，避免路径中的空格或引号改变参数含义
        /// </summary>
        /// <param name="argument"></param>
        /// <returns></returns>
        private static String QuoteArgument(String argument)
        {
            // A null argument becomes an explicitly empty quoted argument rather than vanishing
            // from the command line.
            if (argument == null)
            {
                return "\"\"";
            }
            // Embedded quotes are escaped with a backslash, so the input a"b becomes "a\"b".
            return "\"" + argument.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// 检查计算的搭接点数据是否在限差内，目前主要检查
        /// 
        /// </summary>
        /// <param name="mileage"></param>
        /// <param name="jLimit"></param>
        /// <param name="trackLinearObsData"></param>
        /// <param name="mileagePoint"></param>
        /// <returns></returns>
        private bool IsValidJointPointData(SleeperoutgeoinfoResult mileage, JointLimit jLimit, List<MTrackLDataInfo> trackLinearObsData, String mileagePoint)
        {
            // Every call clears m_errMsg. When two checks run back to back, only the second one's
            // messages remain.
            m_errMsg = "";
            bool result = true;
            // Missing limits or missing data count as valid, so the join is allowed to go ahead.
            if (jLimit == null || trackLinearObsData == null || trackLinearObsData.Count == 0)
            {
                return result;
            }
            //如果查询到了对应的数据信息，则查询对应里程对应的数据稿信息
            if(mileage != null) 
            {
                for (int i = 0; i < trackLinearObsData.Count; i++)
                {
                    //找到相同的位置
                    if (Math.Abs((double)mileage.SleeperDK - trackLinearObsData[i].Chainage) < 0.3)
                    {
                        MTrackLDataInfo trackLData = trackLinearObsData[i];
                        // The stored point's values minus the new row's values: lateral against
                        // LeftHoriOfs, vertical against CenterVertOfs, then superelevation and
                        // gauge. For example, 2.1 minus 0.4 gives 1.7, which exceeds a limit of
                        // 1.5 and fails.
                        double lateralOfs = (double)mileage.MiddleXYF - trackLData.LeftHoriOfs;
                        if(Math.Abs(lateralOfs) > jLimit.LateralOfsLimit){
                            // All four checks run and each one appends its own message. A single
                            // call can therefore report several exceeded items at once.
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点横向偏差之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.Chainage.ToString("0.00000"),lateralOfs,jLimit.LateralOfsLimit);
                            result = false;
                        }
                        double verticalOfs = (double)mileage.MiddleHF - trackLData.CenterVertOfs;
                        if (Math.Abs(verticalOfs) > jLimit.VerticalOfsLimit)
                        {
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点垂向偏差之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.Chainage.ToString("0.00000"), verticalOfs, jLimit.VerticalOfsLimit);
                            result = false;
                        }
                        double superOfs = (double)mileage.ExtraHighF - trackLData.SuperElevationOfs;
                        if (Math.Abs(superOfs) > jLimit.SuperElevationOfsLimit)
                        {
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点超高之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.Chainage.ToString("0.00000"), superOfs, jLimit.SuperElevationOfsLimit);
                            result = false;
                        }
                        double gaugeOfs = (double)mileage.GaugeF - trackLData.GaugeOFs;
                        if (Math.Abs(gaugeOfs) > jLimit.GaugeOfsLimit)
                        {
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点轨距之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.Chainage.ToString("0.00000"), gaugeOfs, jLimit.GaugeOfsLimit);
                            result = false;
                        }
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 检查计算的搭接点数据是否在限差内，目前主要检查
        /// 
        /// </summary>
        /// <param name="mileage"></param>
        /// <param name="jLimit"></param>
        /// <param name="trackLinearObsData"></param>
        /// <param name="mileagePoint"></param>
        /// <returns></returns>
        private bool IsValidJointPointData(SleeperoutgeoinfoResult mileage, JointLimit jLimit, List<SleeperoutgeoinfoTL>  trackLinearObsData, String mileagePoint)
        {
            // Same check as the MTrackLDataInfo overload, but against raw rows, whose fields share
            // the result row's names. The DEFAULT branches of the joint-point searches use this
            // overload.
            m_errMsg = "";
            bool result = true;
            if (jLimit == null || trackLinearObsData == null || trackLinearObsData.Count == 0)
            {
                return result;
            }
            //如果查询到了对应的数据信息，则查询对应里程对应的数据稿信息
            if(mileage != null) 
            {
                for (int i = 0; i < trackLinearObsData.Count; i++)
                {
                    //找到相同的位置
                    if (Math.Abs((double)mileage.SleeperDK - (double)(trackLinearObsData[i].SleeperDK)) < 0.3)
                    {
                        SleeperoutgeoinfoTL trackLData = trackLinearObsData[i];
                        double lateralOfs = (double)mileage.MiddleXYF - (double)(trackLData.MiddleXYF);
                        if(Math.Abs(lateralOfs) > jLimit.LateralOfsLimit){
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点横向偏差之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.SleeperDK.ToString("0.00000"),lateralOfs,jLimit.LateralOfsLimit);
                            result = false;
                        }
                        double verticalOfs = (double)mileage.MiddleHF - (double)(trackLData.MiddleHF);
                        if (Math.Abs(verticalOfs) > jLimit.VerticalOfsLimit)
                        {
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点垂向偏差之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.SleeperDK.ToString("0.00000"), verticalOfs, jLimit.VerticalOfsLimit);
                            result = false;
                        }
                        double superOfs = (double)mileage.ExtraHighF - (double)(trackLData.ExtraHighF);
                        if (Math.Abs(superOfs) > jLimit.SuperElevationOfsLimit)
                        {
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点超高之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.SleeperDK.ToString("0.00000"), superOfs, jLimit.SuperElevationOfsLimit);
                            result = false;
                        }
                        double gaugeOfs = (double)mileage.GaugeF - (double)(trackLData.GaugeF);
                        if (Math.Abs(gaugeOfs) > jLimit.GaugeOfsLimit)
                        {
                            m_errMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点轨距之差超限，差值为：{1}mm,限差为：{2}mm",
                                trackLData.SleeperDK.ToString("0.00000"), gaugeOfs, jLimit.GaugeOfsLimit);
                            result = false;
                        }
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 搭接数据并保存搭接点数据之后的数据到数据库中
        /// </summary>
        /// <param name="minRltMileage">最小点位</param>
        /// <param name="maxRltMileage">最大点位</param>
        /// <param name="trackLinearObsData">要进行搭接的数据</param>
        /// <param name="parameter">搭接相关参数</param>
        /// <param name="method">搭接方式</param>
        /// <returns></returns>
        private IVo<object> JointAndSaveData(SleeperoutgeoinfoResult minRltMileage, SleeperoutgeoinfoResult maxRltMileage,
            List<SleeperoutgeoinfoTL> trackLinearObsData, TrackLinearResultParameter parameter,JointMethod method)
        {
            //搭接数据获取接个数据信息
            List<MTrackLDataInfo> dataRlt = JointData(minRltMileage, maxRltMileage, trackLinearObsData, parameter, method);
            if (dataRlt == null)
            {
                IVo<object> result = m_sleeperDataSerice.CreateGenericVo(Code.UNKNOW_EXCEPTION, null);
                result.Msg = m_errMsg;
                return result;
            }
            //将临时结果转换成成果结果
            List<SleeperoutgeoinfoResult> sleeperRlts = TrackLinearDataConverter.ConvertToSleeperOutGeoInfoRlt(dataRlt, parameter);
             //数据删除原来的两个点
            if (minRltMileage != null)
            {
                for (int i = sleeperRlts.Count - 1; i >= 0; i--)
                {
                    if (Math.Abs((double)minRltMileage.SleeperDK - (double)sleeperRlts[i].SleeperDK) < 0.30)
                    {
                        sleeperRlts.RemoveAt(i);
                        break;
                    }
                }
            }
            if (maxRltMileage != null)
            {
                for (int i = sleeperRlts.Count - 1; i >= 0; i--)
                {
                    if (Math.Abs((double)maxRltMileage.SleeperDK - (double)sleeperRlts[i].SleeperDK) < 0.30)
                    {
                        sleeperRlts.RemoveAt(i);
                        break;
                    }
                }
            }

            //连接成功，则进行数据入库动作，根据线路编码和里程信息，将数据插入到数据库中
            IVo<object> rtn = this.SaveJointData(sleeperRlts,  parameter, method);
            if (!rtn.IsSuccess())
            {
                return rtn;
            }
            // The pass-0 processing runs only after the main save succeeded, and it reuses the
            // joined list before the joint rows were removed.
            return this.SaveOrUpdateZeroInfo(dataRlt,parameter);
        }
        /// <summary>
        /// 对零遍设置进行制切分数据进行搭接数据和入库
        /// 
        /// 1.先获取二遍数据，
        /// 2.如果数据不为空，搭接第一遍和第二次复测的大小里程前两米的数据，计算搭接数据
        ///   否则则不进行搭建直接进行数据插值
        /// 2.将搭接的数据和和原始的第一次数据进行搭接
        /// </summary>
        /// <param name="firstPassLs"></param>
        /// <returns></returns>
        private ZeroObsJointDataModel TwoPassNumAverage(List<MTrackLDataInfo> firstPassLs,
            List<MTrackLDataInfo> secondPassLs, List<Pathwaysectinfo> secInfos)
        {
            // If one side is missing, the other side becomes the single source without averaging.
            // The second list is used as-is, even when it is null.
            ZeroObsJointDataModel dataModel = new ZeroObsJointDataModel();
            if(firstPassLs == null || firstPassLs.Count == 0){
                dataModel.Sources.Add(secondPassLs);
                return dataModel;
            }
            if(secondPassLs == null || secondPassLs.Count == 0){
                dataModel.Sources.Add(firstPassLs);
                return dataModel;
            }

            //根据零遍里程划分后的分段进行计算平均值
            for (int j = 0; j < secInfos.Count;j++ )
            {
                List<MTrackLDataInfo> part = new List<MTrackLDataInfo>();
                for (int i = 0; i < firstPassLs.Count; i++)
                {
                    //找到组段的开始里程是第一遍复测的里程点，求第一遍测量和第二遍测量的平均地方
                    if (firstPassLs[i].Chainage >= (double)secInfos[j].PsiStartDk - 0.001 && firstPassLs[i].Chainage <= (double)secInfos[j].PsiEndDk + 0.001)
                    {
                        // The counterpart comes from the second list: either an exact match within
                        // 0.01 or a point interpolated between neighbours. When there is none,
                        // GetAverage returns the first list's row unchanged.
                        MTrackLDataInfo v = this.GetTrackLDataInfo(firstPassLs[i].Chainage, secondPassLs);
                        MTrackLDataInfo v1 = firstPassLs[i];
                        MTrackLDataInfo rtn = this.GetAverage(v1, v);
                        part.Add(rtn);
                         
                    }
                }
                dataModel.Sources.Add(part);
            }

            return dataModel;
        }

        //根据目前的数据情况基本都会有内容

        private MTrackLDataInfo GetTrackLDataInfo(double chainage, List<MTrackLDataInfo> data)
        {
            //判定是否超过两端的范围
            if(chainage < data[0].Chainage - 0.01 ||
                 chainage > data[data.Count - 1].Chainage + 0.01)
            {
                return null;
            }
            //否则进行插值
            for (int i = 0; i < data.Count; i++)
            {
                // An exact match returns the stored object itself, not a copy.
                if (Math.Abs(chainage - data[i].Chainage) < 0.01)
                {
                    return data[i];
                }
                else if (i > 0 && chainage > data[i - 1].Chainage && chainage < data[i].Chainage)
                {//做插值
                    return this.GetInterpolatingPoint(data[i - 1], data[i], chainage);
                }
            }
            return null;
        }

        /// <summary>
        /// Interpolates every numeric field linearly by chainage. For example, gauge 2 at 100.0 and
        /// 4 at 100.6 give 3 at 100.3. The slab and sleeper names are copied from the first row.
        /// </summary>
        private MTrackLDataInfo GetInterpolatingPoint(MTrackLDataInfo first,MTrackLDataInfo second,double chainage)
        {
            MTrackLDataInfo result = new MTrackLDataInfo();
            result.CenterHorzOfs = this.AvgerageWeight(first.CenterHorzOfs, second.CenterHorzOfs, first.Chainage, second.Chainage, chainage);
            result.CenterVertOfs = this.AvgerageWeight(first.CenterVertOfs, second.CenterVertOfs, first.Chainage, second.Chainage, chainage);
            result.Chainage = chainage;
            result.DesignCenterH = this.AvgerageWeight(first.DesignCenterH, second.DesignCenterH, first.Chainage, second.Chainage, chainage);
            result.DesignCenterX = this.AvgerageWeight(first.DesignCenterX, second.DesignCenterX, first.Chainage, second.Chainage, chainage);
            result.DesignCenterY = this.AvgerageWeight(first.DesignCenterY, second.DesignCenterY, first.Chainage, second.Chainage, chainage);
            result.DesignGauge = this.AvgerageWeight(first.DesignGauge, second.DesignGauge, first.Chainage, second.Chainage, chainage);
            result.DesignSuperElevation = this.AvgerageWeight(first.DesignSuperElevation, second.DesignSuperElevation, first.Chainage, second.Chainage, chainage);
            result.GaugeOFs = this.AvgerageWeight(first.GaugeOFs, second.GaugeOFs, first.Chainage, second.Chainage, chainage);
            result.LeftHoriOfs = this.AvgerageWeight(first.LeftHoriOfs, second.LeftHoriOfs, first.Chainage, second.Chainage, chainage);
            result.LeftVertOfs = this.AvgerageWeight(first.LeftVertOfs, second.LeftVertOfs, first.Chainage, second.Chainage, chainage);
            result.MeasCenterH = this.AvgerageWeight(first.MeasCenterH, second.MeasCenterH, first.Chainage, second.Chainage, chainage);
            result.MeasCenterX = this.AvgerageWeight(first.MeasCenterX, second.MeasCenterX, first.Chainage, second.Chainage, chainage);
            result.MeasCenterY = this.AvgerageWeight(first.MeasCenterY, second.MeasCenterY, first.Chainage, second.Chainage, chainage);

            result.MeasGauge = this.AvgerageWeight(first.MeasGauge, second.MeasGauge, first.Chainage, second.Chainage, chainage);
            result.MeasSuperElevation = this.AvgerageWeight(first.MeasSuperElevation, second.MeasSuperElevation, first.Chainage, second.Chainage, chainage);

            result.RightHoriOfs = this.AvgerageWeight(first.RightHoriOfs, second.RightHoriOfs, first.Chainage, second.Chainage, chainage);
            result.RightVertOfs = this.AvgerageWeight(first.RightVertOfs, second.RightVertOfs, first.Chainage, second.Chainage, chainage);

            result.SlabName = first.SlabName;
            result.SleeperName = first.SleeperName;
            result.SuperElevationOfs = this.AvgerageWeight(first.SuperElevationOfs, second.SuperElevationOfs, first.Chainage, second.Chainage, chainage);

            return result;
        }

        /// <summary>
        /// A missing side returns the other row unchanged. Otherwise each field is the mean of the
        /// two, while chainage and names come from the first row.
        /// </summary>
        private MTrackLDataInfo GetAverage(MTrackLDataInfo first, MTrackLDataInfo second)
        {
            if (first == null)
            {
                return second;
            }
            if (second == null)
            {
                return first;
            }
            MTrackLDataInfo result = new MTrackLDataInfo();
            result.CenterHorzOfs = this.Avgerage(first.CenterHorzOfs, second.CenterHorzOfs);
            result.CenterVertOfs = this.Avgerage(first.CenterVertOfs, second.CenterVertOfs);
            result.Chainage = first.Chainage;
            result.DesignCenterH = this.Avgerage(first.DesignCenterH, second.DesignCenterH);
            result.DesignCenterX = this.Avgerage(first.DesignCenterX, second.DesignCenterX);
            result.DesignCenterY = this.Avgerage(first.DesignCenterY, second.DesignCenterY);
            result.DesignGauge = this.Avgerage(first.DesignGauge, second.DesignGauge);
            result.DesignSuperElevation = this.Avgerage(first.DesignSuperElevation, second.DesignSuperElevation);
            result.GaugeOFs = this.Avgerage(first.GaugeOFs, second.GaugeOFs);
            result.LeftHoriOfs = this.Avgerage(first.LeftHoriOfs, second.LeftHoriOfs);
            result.LeftVertOfs = this.Avgerage(first.LeftVertOfs, second.LeftVertOfs);
            result.MeasCenterH = this.Avgerage(first.MeasCenterH, second.MeasCenterH);
            result.MeasCenterX = this.Avgerage(first.MeasCenterX, second.MeasCenterX);
            result.MeasCenterY = this.Avgerage(first.MeasCenterY, second.MeasCenterY);

            result.MeasGauge = this.Avgerage(first.MeasGauge, second.MeasGauge);
            result.MeasSuperElevation = this.Avgerage(first.MeasSuperElevation, second.MeasSuperElevation);

            result.RightHoriOfs = this.Avgerage(first.RightHoriOfs, second.RightHoriOfs);
            result.RightVertOfs = this.Avgerage(first.RightVertOfs, second.RightVertOfs);

            result.SlabName = first.SlabName;
            result.SleeperName = first.SleeperName;
            result.SuperElevationOfs = this.Avgerage(first.SuperElevationOfs, second.SuperElevationOfs);

            return result;
        }
        private double Avgerage(double first,double second)
        {
            return (first + second) / 2.0;
        }
        private double AvgerageWeight(double firstValue,double secondValue, double firstDis, double secondDis, double chainage)
        {
            // Linear interpolation: firstValue + (secondValue - firstValue) * (chainage -
            // firstDis) / (secondDis - firstDis). GetTrackLDataInfo calls it only for a chainage
            // strictly between the two, so the divisor is never zero there.
            double subValue =secondValue - firstValue;
            double rtn = firstValue + subValue * (chainage - firstDis) / (secondDis - firstDis);
            return rtn;
        }
        /// <summary>
        /// 获取对应的搭接点数据，搭接点数据为data部分数据的最小值
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <param name="orginalDk">要搭接里程的原始里程数据</param>
        /// <param name="prjNo">工程编码</param>
        /// <param name="splitId">拆分成等间距的统一观测点间距值</param>
        /// <param name="obsNum">观测遍次</param>
        /// <param name="jointPoint">设置的搭接点错误</param>
        /// <returns></returns>
        private SleeperoutgeoinfoResult GetJointMinMileage(string lineCode, double chainage, int splitNum, int obsNum, string prjNo,JointMethod method,List<SleeperoutgeoinfoTL> trackLinearObsData)
        {
            // The reset means a failed query leaves 0 and returns null, and a null point means the
            // low end is not joined.
            m_minChinageJointMethod = 0;
            //查询对应的数据信息，返回 四舍五入后的里程值
            IVo<object> result = m_sleeperResultService.FindMoreThanMileage(lineCode, chainage,splitNum, obsNum, prjNo);
            SleeperoutgeoinfoResult rtn = null;
            if (result.IsSuccess())
            {
                List<SleeperoutgeoinfoResult> data = result.Data as List<SleeperoutgeoinfoResult>;
                //如果是先入，则认为是存在的数据信息，如果不是先入的话，则认为图幅中先存在的数据信息
                //修改为一里程为主
                rtn = data[0];
                switch (method)
                {
                    // DEFAULT first tries the last row, the same choice as first-in. If that row
                    // fails the limit check against the new raw data, it switches to the first
                    // row; that check also rewrites m_errMsg.
                    case JointMethod.DEFAULT://无先后入情况默认找小里程执行后入插数据
                        rtn = data[data.Count - 1];
                        m_minChinageJointMethod = 1;
                        if (m_jointLimt != null && trackLinearObsData != null && trackLinearObsData.Count > 0)
                        {
                            if (!IsValidJointPointData(rtn, m_jointLimt, trackLinearObsData,"小"))
                            {
                                rtn = data[0];
                                m_minChinageJointMethod = 2;
                            }
                        }
                        break;
                    // At the low end, first-in takes the last row of the result list.
                    case JointMethod.BEFORE :
                    case JointMethod.MIN_BEFORE_MAX_AFTER :
                    case JointMethod.MIN_BEFORE_MAX_REPLACE :
                        rtn = data[data.Count - 1];
                        m_minChinageJointMethod = 1;
                        break;
                    // After-in and replace both take the first row at the low end.
                    case JointMethod.AFTER :
                    case JointMethod.MIN_AFTER_MAX_BEFORE :
                    case JointMethod.MIN_AFTER_MAX_REPLACE:
                        rtn = data[0];
                        m_minChinageJointMethod = 2;
                        break;
                    case JointMethod.REPLACE:
                    case JointMethod.MIN_REPLACE_MAX_BEFORE :
                    case JointMethod.MIN_REPLACE_MAX_AFTER :
                        rtn = data[0];
                        m_minChinageJointMethod = 2;
                        break;
                    default:
                        break;
                }
            }
            //返回对应的结果信息
            return rtn;
        }
        /// <summary>
        /// 获取对应的大里程（重大里程数据），搭接点数据为data部分数据的最大值
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <param name="orginalDk">要搭接里程的原始里程数据</param>
        /// <param name="prjNo">工程编码</param>
        /// <param name="splitId">拆分成等间距的统一观测点间距值</param>
        /// <param name="obsNum">观测遍次</param>
        /// <param name="jointPoint">设置的搭接点错误</param>
        /// <returns></returns>
        private SleeperoutgeoinfoResult GetJointMaxMileage(string lineCode, double chainage,int splitNum, int obsNum, string prjNo, JointMethod method, List<SleeperoutgeoinfoTL> trackLinearObsData)
        {
            // Mirror of GetJointMinMileage for the high end. A failed query leaves 0 and returns
            // null.
            m_maxChinageJointMethod = 0;
            SleeperoutgeoinfoResult rtn = null;
            //查询对应的数据信息，返回 四舍五入后的里程值
            IVo<object> result = m_sleeperResultService.FindLessThanMileage(lineCode, chainage, splitNum, obsNum, prjNo);
            if (result.IsSuccess())
            {
                List<SleeperoutgeoinfoResult> data = result.Data as List<SleeperoutgeoinfoResult>;
                //如果是先入，则认为是存在的数据信息，如果不是先入的话，则认为图幅中先存在的数据信息
                rtn = data[0];
                //修改成先入优先
                switch (method)
                {
                    // DEFAULT first tries the first row, the same choice as first-in at this end,
                    // and falls back to the last row if the limit check fails.
                    case JointMethod.DEFAULT:
                        rtn = data[0];
                        m_maxChinageJointMethod = 1;
                        if (m_jointLimt != null && trackLinearObsData != null && trackLinearObsData.Count > 0)
                        {
                            if (!IsValidJointPointData(rtn, m_jointLimt, trackLinearObsData, "大"))
                            {
                                m_maxChinageJointMethod = 2;
                                rtn = data[data.Count - 1];
                            }
                        }
                        break;
                    // At the high end, first-in takes the first row of the result list.
                    case JointMethod.BEFORE:
                    case JointMethod.MIN_AFTER_MAX_BEFORE:
                    case JointMethod.MIN_REPLACE_MAX_BEFORE:
                        m_maxChinageJointMethod = 1;
                        rtn = data[0];
                        break;
                    // After-in and replace both take the last row at the high end, the reverse of
                    // the low end's choice.
                    case JointMethod.AFTER:
                    case JointMethod.MIN_BEFORE_MAX_AFTER:
                    case JointMethod.MIN_AFTER_MAX_REPLACE:
                        rtn = data[data.Count - 1];
                        m_maxChinageJointMethod = 2;
                        break;
                    case JointMethod.REPLACE:
                    case JointMethod.MIN_BEFORE_MAX_REPLACE:
                    case JointMethod.MIN_REPLACE_MAX_AFTER:
                        rtn = data[data.Count-1];
                        m_maxChinageJointMethod = 2;
                        break;
                    default:
                        break;
                }

            }
            //返回对应的结果信息
            return rtn;
        }


        private List<MTrackLDataInfo> JointData(SleeperoutgeoinfoResult minChiange, SleeperoutgeoinfoResult maxChiange,
            List<SleeperoutgeoinfoTL> items, TrackLinearResultParameter parameter,JointMethod method)
        {
            // The model carries the converted raw rows, both joint points, the method code and the
            // project limits.
            RequestJointModel para = this.GetJointDataModel(minChiange, maxChiange, items, parameter,method);
            // With no joint point at either end, nothing is joined. The converted raw rows are
            // returned, and their first and last chainage become the section bounds.
            if (minChiange == null && maxChiange == null)
            {
                m_minChainage = para.Data[0].Chainage;
                m_maxChainage = para.Data[para.Data.Count - 1].Chainage;
                return para.Data;
            }
            // Both ends are validated before the joint logic runs. The first failure returns null,
            // and m_errMsg holds the exceeded items.
            if (!this.IsValidJointPointData(minChiange, para.JointLimit, para.Data, "小"))
            {
                return null;
            }
            if (!this.IsValidJointPointData(maxChiange, para.JointLimit, para.Data, "大"))
            {
                return null;
            }
            // Only a Code of 0 counts as success. The bounds are then taken from the joined list,
            // which can extend beyond the raw data.
            ResponseBody result = m_jointBL.JointData(para);
            if (result.Code == 0)
            {
               List<MTrackLDataInfo> results =((MTrackLDataInfo[])result.Data).ToList();
               m_minChainage = results[0].Chainage;
               m_maxChainage = results[results.Count - 1].Chainage;
               return results;
            }
            else
            {
                m_errMsg = result.Msg;
                return null;
            }
        }


        private List<MTrackLDataInfo> JointZeroData(SleeperoutgeoinfoResult minChiange, SleeperoutgeoinfoResult maxChiange,
            List<MTrackLDataInfo> items, TrackLinearResultParameter parameter)
        {
            // The pass-0 join always uses JointMethod.AFTER, whatever method the job used.
            RequestJointModel para = this.GetJointDataModel(minChiange, maxChiange, items, parameter,JointMethod.AFTER);
            // SaveOrUpdateZeroInfo passes null for both points, so on that path the data is
            // returned unchanged and the status is set to 3.
            if (minChiange == null && maxChiange == null)
            {
                m_zeroJointStatus = 3;
                return para.Data;
            }
            // Status encoding: both checks fail gives 0 and the data is returned unjoined; only
            // the low end fails gives 2 and drops that point; only the high end fails gives 1;
            // both pass gives 3.
            bool b1 = this.IsValidJointPointData(minChiange, para.JointLimit, items, "小");
            bool b2 = this.IsValidJointPointData(maxChiange, para.JointLimit, items, "大");
            if(!b1 && !b2){
                m_zeroJointStatus = 0;
                 return para.Data;
            }

            if(!b1){
                m_zeroJointStatus = 2;
                para.MinMileageData = null;
            }else if(!b2){
                m_zeroJointStatus = 1;
                para.MaxMileageData = null;
            }else {
                m_zeroJointStatus = 3;
            }
            ResponseBody result = m_jointBL.JointData(para);
            if (result.Code == 0)
            {
                return ((MTrackLDataInfo[])result.Data).ToList();
            }
            else
            {
                m_errMsg = result.Msg;
                return null;
            }
        }


        /// <summary>
        /// 构建数据搭接的数据模型
        /// </summary>
        /// <param name="minChiange">小里程搭接点信息</param>
        /// <param name="maxChiange">大里程搭接点信息</param>
        /// <param name="items">要进行搭接的 查询出的轨距轨向第一遍原始数据</param>
        /// <param name="parameter">搭接的工程和相关信息</param>
        /// <returns></returns>
        private RequestJointModel GetJointDataModel(SleeperoutgeoinfoResult minChiange, SleeperoutgeoinfoResult maxChiange,
            List<SleeperoutgeoinfoTL> items, TrackLinearResultParameter parameter,JointMethod method)
        {
            //查询工程，作业和观测遍次信息
            List<MTrackLDataInfo> orginalData = TrackLinearDataConverter.ConvertToMDataInfo(items);
            return this.GetJointDataModel(minChiange, maxChiange, orginalData, parameter,method);
        }


        /// <summary>
        /// 构建数据搭接的数据模型
        /// </summary>
        /// <param name="minChiange">小里程搭接点信息</param>
        /// <param name="maxChiange">大里程搭接点信息</param>
        /// <param name="items">要进行搭接的 之前插值结果数据</param>
        /// <param name="parameter">搭接的工程和相关信息</param>
        /// <returns></returns>
        private RequestJointModel GetJointDataModel(SleeperoutgeoinfoResult minChiange, SleeperoutgeoinfoResult maxChiange,
            List<MTrackLDataInfo> items, TrackLinearResultParameter parameter,JointMethod method)
        {
            // Both joint points are converted the same way, even though either may be null.
            MTrackLDataInfo minMTrackLDataInfo = TrackLinearDataConverter.ConvertToMDataInfo(minChiange);
            //获取最大里程的搭接点
            MTrackLDataInfo maxMTrackLDataInfo = TrackLinearDataConverter.ConvertToMDataInfo(maxChiange);
            //生成搭接的数据模型
            RequestJointModel model = new RequestJointModel();
            model.MaxMileageData = maxMTrackLDataInfo;
            model.MinMileageData = minMTrackLDataInfo;
            model.Data = items;
            // The method travels to the joint logic as its integer enum value. The limits come
            // from m_jointLimt, so JointJobLinearData must have loaded them first.
            model.JPMethod = (int)method;
            model.JointLimit = m_jointLimt;
            return model;
        }

        /// <summary>
        /// 根据工程编码获取对应的搭接限差信息
        /// </summary>
        /// <param name="prjNo"></param>
        /// <returns></returns>
        private JointLimit GetJointLimit(string prjNo)
        {
            // Only the project's first evaluation reference is used. Gauge comes from EVRGaugeF,
            // lateral from EVRSectV, superelevation from EVRExtraHighF and vertical from EVRSectH.
            // A failed query returns null.
            IVo<object> result = this.m_PathwayevaluaterefService.FindByProjectNo(prjNo);
            if (result.IsSuccess())
            {
                List<Pathwayevaluateref> items = result.Data as List<Pathwayevaluateref>;
                JointLimit jl = new JointLimit();
                jl.GaugeOfsLimit = (double)items[0].EVRGaugeF;
                jl.LateralOfsLimit = (double)items[0].EVRSectV;
                jl.SuperElevationOfsLimit = (double)items[0].EVRExtraHighF;
                jl.VerticalOfsLimit = (double)items[0].EVRSectH;
                return jl;
            }
            return null;
        }

        /// <summary>
        /// 获取数据搭接的服务地址信息
        /// </summary>
        /// <returns></returns>
        public String GetJointServiceAddress()
        {
            // Reads app.config from the folder of the assembly that calls this method. Setting
            // XmlResolver to null stops external resources from being resolved while loading. A
            // missing key or value attribute throws.
            Uri uri = new Uri(System.Reflection.Assembly.GetCallingAssembly().CodeBase);
            var configFile = Path.GetDirectoryName(uri.LocalPath) + "\\app.config";
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configFile);
            var node = doc.SelectSingleNode("/configuration/appSettings/add[@key='JointServiceAddress']");
            var value = node.Attributes["value"];
            return value.Value;
        }

        /// <summary>
        /// 获取轨距轨向DWG文件的存储地址信息
        /// </summary>
        /// <returns></returns>
        public String GetDWGFileDir()
        {
            // Same config lookup for the export directory, which is created if it does not exist
            // yet.
            Uri uri = new Uri(System.Reflection.Assembly.GetCallingAssembly().CodeBase);
            var configFile = Path.GetDirectoryName(uri.LocalPath) + "\\app.config";
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configFile);
            var node = doc.SelectSingleNode("/configuration/appSettings/add[@key='DwgFileDir']");
            var value = node.Attributes["value"];
            string dwgFileDir = value.Value;
            if (!Directory.Exists(dwgFileDir))
            {
                Directory.CreateDirectory(dwgFileDir);
            }
            return dwgFileDir;
        }

        /// <summary>
        /// 获取创建DWG的EXE file 文件
        /// </summary>
        /// <returns></returns>
        public String GetCreateDWGAppExeFile()
        {
            // Same config lookup for the converter program. A path to a missing file is returned
            // as the empty string, which createDWGFile checks for.
            Uri uri = new Uri(System.Reflection.Assembly.GetCallingAssembly().CodeBase);
            var configFile = Path.GetDirectoryName(uri.LocalPath) + "\\app.config";
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configFile);
            var node = doc.SelectSingleNode("/configuration/appSettings/add[@key='DwgCreateExePath']");
            var value = node.Attributes["value"];
            string exeFile = value.Value;
            if (!File.Exists(exeFile))
            {
                exeFile = "";
            }
            return exeFile;
        }
        
        /// <summary>
        /// 将轨距轨向的成果表数据信息保存到数据库中
        /// </summary>
        /// <param name="street"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private IVo<Object> SaveJointData(List<SleeperoutgeoinfoResult> items,TrackLinearResultParameter parameter,JointMethod method)
        {
            //先获取对应的最大和最小里程数，然后删除其他的数据信息，然后再插入数据
            if (items != null && items.Count > 0 )
            {
                // Before inserting, deletes stored rows of the same line, pass and project between
                // the first and last new chainage plus or minus 0.01. The new rows then replace
                // the overlap instead of duplicating it.
                m_sleeperResultService.DeleteByMileageAndObsNum(parameter.LineCode, (double)items[0].SleeperDK - 0.01, (double)items[items.Count - 1].SleeperDK + 0.01, parameter.ObsNum,parameter.PrjNo);
            }
            //保存并更新分段表中的信息
            IVo<object> rtn = m_sleeperResultService.AddDataObjects(items, parameter.LineCode);
            // The section is widened to the full joined range recorded by JointData, whether or
            // not the insert succeeded.
            this.UpdateProjectSectionInfo(parameter.PrjNo, m_minChainage, m_maxChainage, parameter.ObsNum);

            return rtn;
        }


        /// <summary>
        /// 保存零遍和一次测量结果，制切零遍测量数据
        /// </summary>
        /// <param name="dataRlt"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private IVo<object> SaveOrUpdateZeroInfo(List<MTrackLDataInfo> sleeperRlts,TrackLinearResultParameter parameter)
        {
            //1.查询工程分段数据
            IVo<object> rtn = null;
            IVo<object> secInfoResult = null;
            int flag =0;
            //只有第一遍复测时才存在添加或更新零遍测量数据
            if (parameter.TwoPassNum == 1)
            {
                flag = 2;
                secInfoResult = m_pathwaySectInfoService.FindByPrjNoAndChainage(parameter.PrjNo,
                 sleeperRlts[0].Chainage, sleeperRlts[sleeperRlts.Count - 1].Chainage,parameter.ObsNum+2);
            }
            else if (parameter.TwoPassNum ==2)
            {
                flag = 1;
                secInfoResult = m_pathwaySectInfoService.FindByPrjNoAndChainage(parameter.PrjNo,
                  sleeperRlts[0].Chainage, sleeperRlts[sleeperRlts.Count - 1].Chainage, parameter.ObsNum + 1);
            }
        
            // A failed section lookup for the paired pass stops the pass-0 processing with a
            // not-found message.
            if (secInfoResult != null && !secInfoResult.IsSuccess())
            {
                secInfoResult.Msg = string.Format("未查询到里程区间为:[{0}-{1}],测量遍次为:{2}的数据",
                    m_minChainage, m_maxChainage, parameter.ObsNum - flag);
                return secInfoResult;
            }
            ZeroObsJointDataModel m_zeroData = null;
            //如果两次的测量结果都存在，那么则先对两次测量结果进行搭接，将临时的测量结果存储到数据库
            if (flag != 0)
            {
                List<Pathwaysectinfo> zeroSecInfos = (List<Pathwaysectinfo>)secInfoResult.Data;
                // 先获取2次测量数据 进行搭接数据
                IVo<object> zeroResult = m_sleeperResultService.FindByMileageAndObsNum(parameter.LineCode,
                    sleeperRlts[0].Chainage, sleeperRlts[sleeperRlts.Count - 1].Chainage, parameter.ObsNum + flag, parameter.PrjNo);

                List<MTrackLDataInfo> MTrackLDataInfos = TrackLinearDataConverter.ConvertToMDataInfo((List<SleeperoutgeoinfoResult>)zeroResult.Data);

                m_zeroData = this.TwoPassNumAverage(MTrackLDataInfos, sleeperRlts, zeroSecInfos);
            }
            else //否则进行插值
            {
                 m_zeroData = new ZeroObsJointDataModel();
                 m_zeroData.Sources.Add(sleeperRlts);
            }
            // Each source list is saved as pass-0 rows, with no joint points. The first failed
            // save ends the loop and returns that failure.
            for (int i = 0; i < m_zeroData.Sources.Count; i++)
            {
                List<MTrackLDataInfo> sources = m_zeroData.Sources[i];
                //对搭接结果数据进行搭接，然后进行插值
                SleeperoutgeoinfoResult minChiange = null;
                SleeperoutgeoinfoResult maxChiange = null;
                List<MTrackLDataInfo> jointResult = this.JointZeroData(minChiange, maxChiange, sources, parameter);//搭接后的最新结果
                rtn = this.SaveZeroJointData(minChiange, maxChiange, jointResult, parameter);
                if (!rtn.IsSuccess())
                {
                    return rtn;
                }
            }

            return rtn;
        }
        /// <summary>
        /// 将零遍测量数据统一保存到数据库中
        /// </summary>
        /// <param name="minRltMileage"></param>
        /// <param name="maxRltMileage"></param>
        /// <param name="trackLinearObsData"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private IVo<object> SaveZeroJointData( SleeperoutgeoinfoResult minRltMileage, SleeperoutgeoinfoResult maxRltMileage,
            List<MTrackLDataInfo> dataRlt, TrackLinearResultParameter parameter)
        {
            // The original pass number is kept for the section update. The shared parameter is set
            // to 0 so conversion and deletion target pass 0, and that change persists after
            // return.
            int obsNum =parameter.ObsNum;
            parameter.ObsNum = 0;//进行插值前要先插值零遍观测
            //将临时结果转换成成果结果
            List<SleeperoutgeoinfoResult> sleeperRlts = TrackLinearDataConverter.ConvertToSleeperOutGeoInfoRlt(dataRlt, parameter);
            // The bounds are taken before any rows are removed, so the section covers the full
            // list. An empty list throws here.
            double minMileage = (double)sleeperRlts[0].SleeperDK;
            double maxMileage = (double)sleeperRlts[sleeperRlts.Count - 1].SleeperDK;
             //数据删除原来的两个点
            if (minRltMileage != null)
            {
                for (int i = sleeperRlts.Count - 1; i >= 0; i--)
                {
                    if (Math.Abs((double)minRltMileage.SleeperDK - (double)sleeperRlts[i].SleeperDK) < 0.30)
                    {
                        sleeperRlts.RemoveAt(i);
                        break;
                    }
                }
            }
            if (maxRltMileage != null)
            {
                for (int i = sleeperRlts.Count - 1; i >= 0; i--)
                {
                    if (Math.Abs((double)maxRltMileage.SleeperDK - (double)sleeperRlts[i].SleeperDK) < 0.30)
                    {
                        sleeperRlts.RemoveAt(i);
                        break;
                    }
                }
            }
            //将分割后的数据放入到数据库中
             if (sleeperRlts != null && sleeperRlts.Count > 0)
             {//插入数据之前先删掉数据，在对应的区间使用临时的零遍？
                // Existing pass-0 rows are deleted from 0.3 below the first new row to 0.3 above
                // the last before inserting.
                m_sleeperResultService.DeleteByMileageAndObsNum(parameter.LineCode,
                  (double)sleeperRlts[0].SleeperDK - 0.3, (double)sleeperRlts[sleeperRlts.Count-1].SleeperDK +0.3,
                  parameter.ObsNum,parameter.PrjNo);
             }

            //入库
            IVo<object> rtn = m_sleeperResultService.AddDataObjects(sleeperRlts, parameter.LineCode);
            if (!rtn.IsSuccess())
            {
                return rtn;
            }
            //更新记录
            this.UpdateZeroProjectSectionInfo(parameter.PrjNo, minMileage, maxMileage, obsNum);

            return rtn;
        }

        /// <summary>
        ///更新工程分段信息
        /// </summary>
        /// <param name="prjNo"></param>
        /// <param name="minChainage"></param>
        /// <param name="maxChainage"></param>
        private void UpdateProjectSectionInfo(String prjNo,double minChainage,double maxChainage,int obsNum)
        {
            //查询对应工程，里程小于大里程的及分段数据
            IVo<object> result = this.m_pathwaySectInfoService.FindByPrjNoAndChainage(prjNo,minChainage, maxChainage,obsNum);
            Pathwaysectinfo info = null;
            //如果不存在则创建新的数据段信息
            if (!result.IsSuccess())
            {
                info = new Pathwaysectinfo();
                info.PsiProjectNo = prjNo;
                info.PsiEndDk = (decimal)maxChainage;
                info.PsiNum = obsNum;
                info.PsiObsNum = obsNum;
                info.PsiStartDk = (decimal)minChainage;
                m_pathwaySectInfoService.Create(info);
            }
            else
            {//否则修改里程信息
                List<Pathwaysectinfo>infos = result.Data as List<Pathwaysectinfo>;
                // Several matches collapse into the first, which takes the last one's end; the
                // others are deleted. For example, [100,200] and [300,400] with new data at
                // 150–350 end up as one section [100,400].
                if(infos.Count >=2){//将后面的里程段的终点作为该数据的终点
                    infos[0].PsiEndDk = infos[infos.Count - 1].PsiEndDk;
                    for(int i =infos.Count-1;i>=1;i--){
                        m_pathwaySectInfoService.Delete(infos[i].Id);
                    }
               }

                // Then widens the first section so it covers the new range at both ends.
                if(infos[0].PsiStartDk > (decimal)minChainage){
                      infos[0].PsiStartDk = (decimal)minChainage;
                }
                if(infos[0].PsiEndDk < (decimal)maxChainage){
                      infos[0].PsiEndDk = (decimal)maxChainage;
                }

                 m_pathwaySectInfoService.Update(infos[0]);
            }
        }


        /// <summary>
        /// 创建段信息
        /// </summary>
        /// <param name="prjNo"></param>
        /// <param name="num"></param>
        /// <param name="fromNum"></param>
        /// <param name="minMilage"></param>
        /// <param name="maxMilage"></param>
        /// <returns></returns>
        private Pathwaysectinfo CreateSection(String prjNo,int num,int fromNum,decimal minMilage,decimal maxMilage)
        {
            // Builds a section record without saving it; the caller must pass it to Create.
            Pathwaysectinfo info = new Pathwaysectinfo();
            info.PsiProjectNo = prjNo;
            info.PsiEndDk = (decimal)maxMilage;
            info.PsiNum = num;
            info.PsiObsNum = fromNum;
            info.PsiStartDk = (decimal)minMilage;
            return info;
        }
        /// <summary>
        /// 零遍测量结果分段信息
        /// </summary>
        /// <param name="prjNo"></param>
        /// <param name="minChainage"></param>
        /// <param name="maxChainage"></param>
        /// <param name="obsNum"></param>
        private void UpdateZeroProjectSectionInfo(String prjNo, double minChainage, double maxChainage, int obsNum)
        {
            /*
             * 
              1:
             * 
                    ssssss     ssssssss
                     newnewnew
               左重合的情况右边新生成

              2:
                    ssssssss     ssssss
                     newnewnew
               右重合的情况左边新生成
             * 
              3:
                       ssssssss      ssssss
                     newnewnewnewnewnewnewnewnew
               两遍重合
             * 
              4:
                    ssssssss      ssssss
                      newnewnewnewnewnewnewnewnew
               两遍重合
             * 
              4:
                      ssssssss      ssssss
                    newnewnewnewnewnewnewnewnew
               两遍重合

                    ssssssss       ssssss
                    newnew         newnew

             * 
             */
            //查询对应工程，里程小于大里程的及分段数据
            this.m_zeroJointStatus = 0;
            // The status is recomputed here from pass-0 sections and replaces the value
            // JointZeroData set. A failed query is treated as having no sections.
            List<Pathwaysectinfo> ls = new List<Pathwaysectinfo>();
            IVo<object> result = this.m_pathwaySectInfoService.FindByPrjNoAndChainage(prjNo, minChainage, maxChainage,0);
            if(result.IsSuccess()){
                ls = result.Data as List<Pathwaysectinfo>;
            }
            //先删除重合的数据段信息
            for (int i = ls.Count - 1; i >= 0; i--)
            {
                //重合段的起始点
                if (ls[i].PsiStartDk > (decimal)(minChainage - 0.1) && ls[i].PsiEndDk < (decimal)(maxChainage + 0.1))
                {
                    m_pathwaySectInfoService.Delete(ls[i].Id);
                    ls.RemoveAt(i);
                }
            }
            // With nothing left, a single section covering the new range is created with remark
            // "2".
            if (ls.Count == 0)
            {//无重合的数据段信息，直接创建，返回
                 Pathwaysectinfo data = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                 data.PsiRemark = "2";//先测量零遍的情况下，默认先插的点的数据 
                 m_pathwaySectInfoService.Create(data);
            }
            else if (ls.Count == 1)
            {//一个数据段时的情况
                // One remaining section: status 3 if it came from the same pass, otherwise 0.
                // UpdateZeroOneSectInfo then reshapes it.
                if (ls[0].PsiObsNum ==obsNum)
                {
                    m_zeroJointStatus = 3;
                }
                this.UpdateZeroOneSectInfo(ls[0], minChainage, maxChainage, prjNo, obsNum);
            }
            else if (ls.Count == 2)
            {//两个组段处理的情况
                // Two remaining sections, assumed to lie below and above the new range. The status
                // records which of them come from the same pass: both gives 3, the lower gives 1,
                // the upper gives 2, neither gives 0. With more than two, no branch runs.
                if (ls[0].PsiObsNum == obsNum && ls[1].PsiObsNum == obsNum)
                {
                    m_zeroJointStatus = 3;
                }
                else if (ls[0].PsiObsNum == obsNum)
                {
                    m_zeroJointStatus = 1;
                }
                else if (ls[1].PsiObsNum == obsNum)
                {
                    m_zeroJointStatus = 2;
                }
                else
                {
                    m_zeroJointStatus = 0;
                }
                //查台属性信息，并做相应的操作

                if (m_zeroJointStatus == 3)
                {
                    // Both sections come from the same pass, so they merge into the lower one,
                    // which takes the upper one's end.
                    ls[0].PsiEndDk = ls[1].PsiEndDk;
                    m_pathwaySectInfoService.Delete(ls[1].Id);
                    m_pathwaySectInfoService.Update(ls[0]);

                }
                else if (m_zeroJointStatus == 1)
                {
                    // The lower section comes from the same pass and absorbs the new range; the
                    // boundary moves to the new high end.
                    ls[0].PsiEndDk = (decimal)maxChainage;
                    ls[1].PsiStartDk = (decimal)maxChainage;

                    m_pathwaySectInfoService.Update(ls[0]);
                    m_pathwaySectInfoService.Update(ls[1]);
                }
                else if (m_zeroJointStatus == 2)
                {
                    // The upper section comes from the same pass and absorbs the new range; the
                    // boundary moves to the new low end.
                    ls[0].PsiEndDk = (decimal)minChainage;
                    ls[1].PsiStartDk = (decimal)minChainage;

                    m_pathwaySectInfoService.Update(ls[0]);
                    m_pathwaySectInfoService.Update(ls[1]);
                }
                else
                {
                    // Neither section matches, so both are trimmed back to the new range and a
                    // middle section is created. Its remark is "1" when the lower section's remark
                    // is "0", and "0" otherwise.
                    ls[0].PsiEndDk = (decimal)minChainage;
                    ls[1].PsiStartDk = (decimal)maxChainage;
                    //创建中间的数据段信息

                   
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    newInfo.PsiRemark = ls[0].PsiRemark == "0" ? "1" : "0";
                    m_pathwaySectInfoService.Create(newInfo);
                    m_pathwaySectInfoService.Update(ls[0]);
                    m_pathwaySectInfoService.Update(ls[1]);

                }

            }
        }
        /// <param name="dataRlt"></param>
        /// <param name="minChainage"></param>
        /// <param name="maxChainage"></param>
        /// <param name="obsNum"></param>
        private void UpdateZeroOneSectInfo(Pathwaysectinfo dataRlt, double minChainage, double maxChainage,String prjNo, int obsNum)
        {

            // Same pass: the section is only widened to cover the new range.
            if (m_zeroJointStatus == 3)
            {
                if (dataRlt.PsiStartDk > (decimal)minChainage)
                {
                    dataRlt.PsiStartDk = (decimal)minChainage;
                }
                if (dataRlt.PsiEndDk < (decimal)maxChainage)
                {
                    dataRlt.PsiEndDk = (decimal)maxChainage;
                }
                m_pathwaySectInfoService.Update(dataRlt);
            }
            else if(m_zeroJointStatus == 0){
                // The existing section reaches at least 1.0 beyond both ends of the new range, so
                // it is split into three. For example, existing [100,500] with new data at 200–300
                // gives [100,200], a new [200,300] and a new [300,500], and the tail keeps the old
                // pass and remark.
                if (dataRlt.PsiStartDk <= (decimal)(minChainage - 1.0) && dataRlt.PsiEndDk >= (decimal)(maxChainage + 1.0))
                {
                    decimal endDk = dataRlt.PsiEndDk;
                    dataRlt.PsiEndDk = (decimal)minChainage;
                    //新生成两个段，默认不管切割后的中间段

                    Pathwaysectinfo newInfo1 = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    Pathwaysectinfo newInfo2 = CreateSection(prjNo, 0, dataRlt.PsiObsNum, (decimal)maxChainage, endDk);
                    // The middle section gets the opposite remark of the original, so adjacent
                    // sections alternate.
                    newInfo1.PsiRemark = dataRlt.PsiRemark == "0" ? "1" : "0";
                    newInfo2.PsiRemark = dataRlt.PsiRemark;


                    m_pathwaySectInfoService.Update(dataRlt);
                    m_pathwaySectInfoService.Create(newInfo1);
                    m_pathwaySectInfoService.Create(newInfo2);
                }
                else if (dataRlt.PsiStartDk >= (decimal)(minChainage - 1.0))
                {
                    dataRlt.PsiStartDk = (decimal)maxChainage;
                    //新生成两个段，
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    // Here remark "1" becomes "0", and any other value, including "2", becomes
                    // "1".
                    newInfo.PsiRemark = dataRlt.PsiRemark == "1" ? "0" : "1";
                    m_pathwaySectInfoService.Update(dataRlt);
                    m_pathwaySectInfoService.Create(newInfo);
                }
                else if (dataRlt.PsiEndDk < (decimal)(maxChainage + 1.0))
                {
                    // The existing section ends before the new high end plus 1.0, so it is cut
                    // back to the new low end and the new range gets its own section.
                    dataRlt.PsiEndDk = (decimal)minChainage;
                    //新生成两个段，默认不管切割后的中间段
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    newInfo.PsiRemark = dataRlt.PsiRemark == "1" ? "0" : "1";
                    m_pathwaySectInfoService.Update(dataRlt);
                    m_pathwaySectInfoService.Create(newInfo);
                }
                else if (dataRlt.PsiEndDk < (decimal)(minChainage + 0.3) || dataRlt.PsiStartDk > (decimal)(maxChainage - 0.3))
                {//结束里程比最小的里程还小，或者起始里程比大里程还大
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    newInfo.PsiRemark = dataRlt.PsiRemark == "1" ? "0" : "1";//生成新的段信息
                    m_pathwaySectInfoService.Create(newInfo);
                    dataRlt.PsiObsNum = obsNum;
                    m_pathwaySectInfoService.Update(dataRlt);
                }
                else
                {//在大里程之前的则不需要进行割段
                   dataRlt.PsiObsNum = obsNum;
                   m_pathwaySectInfoService.Update(dataRlt);
                }
            }
            else if (m_zeroJointStatus == 1)
            {//要搭接的是大里程的数据
                // Status 1 with a covering section: it is cut to end at the new high end, so the
                // new range stays inside it, and a new section takes over the remainder with
                // remark "0".
                if (dataRlt.PsiStartDk <= (decimal)(minChainage - 1.0) && dataRlt.PsiEndDk >= (decimal)(maxChainage + 1.0))
                {
                    decimal endDk = dataRlt.PsiEndDk;
                    dataRlt.PsiEndDk = (decimal)maxChainage;
                    dataRlt.PsiRemark = "1";
                    //新生成两个段，默认不管切割后的中间段
                    Pathwaysectinfo newInfo1 = CreateSection(prjNo, 0, obsNum, (decimal)maxChainage, endDk);
                    newInfo1.PsiRemark = "0";
                    m_pathwaySectInfoService.Update(dataRlt);
                    m_pathwaySectInfoService.Create(newInfo1);
                }
                //起始小于大里程
                else if (dataRlt.PsiStartDk >= (decimal)(minChainage + 1.0))
                {
                    // The section starts at least 1.0 above the new low end: it is reset to span
                    // exactly the new range, and a new section continues from the new high end to
                    // its old end.
                    decimal endDk = dataRlt.PsiEndDk;
                    dataRlt.PsiStartDk = (decimal)minChainage;
                    dataRlt.PsiEndDk = (decimal)maxChainage;
                    dataRlt.PsiRemark = "1";
                    //新生成两个段，默认不管切割后的中间段
                    Pathwaysectinfo newInfo1 = CreateSection(prjNo, 0, obsNum, (decimal)maxChainage, endDk);
                    newInfo1.PsiRemark = "0";

                        //一次重复的直接更改，多次重复的则进行切割处理
                    m_pathwaySectInfoService.Update(dataRlt);
                    m_pathwaySectInfoService.Create(newInfo1);
                }
                else if (dataRlt.PsiEndDk < (decimal)(maxChainage + 1.0))
                {
                    // The section ends before the new high end plus 1.0, so its end is extended to
                    // the new high end and its remark set to "0".
                    dataRlt.PsiEndDk = (decimal)maxChainage;
                    dataRlt.PsiRemark = "0";
                    m_pathwaySectInfoService.Create(dataRlt);
                }
                else if (dataRlt.PsiEndDk < (decimal)(minChainage + 0.3) || dataRlt.PsiStartDk > (decimal)(maxChainage - 0.3))
                {//结束里程比最小的里程还小，或者起始里程比大里程还大
                    // A new section covering the new range gets remark "1", and the existing
                    // section is relabelled with this pass.
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    newInfo.PsiRemark = "1";
                    m_pathwaySectInfoService.Create(newInfo);
                    dataRlt.PsiObsNum = obsNum;
                    m_pathwaySectInfoService.Update(dataRlt);
                }
                else
                {//在大里程之前的则不需要进行割段
                    dataRlt.PsiObsNum = obsNum;
                    m_pathwaySectInfoService.Update(dataRlt);
                }
            }
            else if (m_zeroJointStatus == 2)
            {//要搭接的是小里程的数据
                // Status 2 with a covering section: it is cut to end at the new low end, and a new
                // section runs from there to its old end with remark "1".
                if (dataRlt.PsiStartDk <= (decimal)(minChainage - 1.0) && dataRlt.PsiEndDk >= (decimal)(maxChainage + 1.0))
                {
                    decimal endDk = dataRlt.PsiEndDk;
                    dataRlt.PsiEndDk = (decimal)minChainage;
                    dataRlt.PsiRemark = "0";
                    //新生成两个段，默认不管切割后的中间段
                    Pathwaysectinfo newInfo1 = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, endDk);
                    newInfo1.PsiRemark = "1";
                    m_pathwaySectInfoService.Update(dataRlt);
                    m_pathwaySectInfoService.Create(newInfo1);
                }
                //起始小于大里程
                else if (dataRlt.PsiStartDk >= (decimal)(minChainage + 1.0))
                {
                    // The section starts at least 1.0 above the new low end, so its start is
                    // pulled back to the new low end and its remark set to "1".
                    dataRlt.PsiStartDk = (decimal)minChainage;
                    dataRlt.PsiRemark = "1";
                    //新生成两个段，默认不管切割后的中间段
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, dataRlt.PsiStartDk);
                    newInfo.PsiRemark = "0";
                    m_pathwaySectInfoService.Create(newInfo);
                    m_pathwaySectInfoService.Update(dataRlt);
                }
                else if (dataRlt.PsiEndDk < (decimal)(maxChainage + 1.0))
                {
                    // The section ends before the new high end plus 1.0: it is cut back to the new
                    // low end with remark "0", and a section covering the new range is created
                    // with remark "1".
                    dataRlt.PsiEndDk = (decimal)minChainage;
                    dataRlt.PsiRemark = "0";
                    m_pathwaySectInfoService.Update(dataRlt);
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    newInfo.PsiRemark = "1";
                    m_pathwaySectInfoService.Create(newInfo);
                }
                else if (dataRlt.PsiEndDk < (decimal)(minChainage + 0.3) || dataRlt.PsiStartDk > (decimal)(maxChainage - 0.3))
                {//结束里程比最小的里程还小，或者起始里程比大里程还大
                    // A new section for the new range gets remark "1", and the existing section is
                    // relabelled with this pass.
                    Pathwaysectinfo newInfo = CreateSection(prjNo, 0, obsNum, (decimal)minChainage, (decimal)maxChainage);
                    newInfo.PsiRemark = "1";
                    m_pathwaySectInfoService.Create(newInfo);
                    //该段更改为要搭接的点位信息
                    dataRlt.PsiObsNum = obsNum;
                    m_pathwaySectInfoService.Update(dataRlt);
                }
                else
                {//在大里程之前的则不需要进行割段
                    dataRlt.PsiObsNum = obsNum;
                    m_pathwaySectInfoService.Update(dataRlt);
                }
            }
        }
    }
}
