/*
 * Reads and writes leveling-adjustment data through a set of data services that the constructor
 * fetches once from the FactoryDao singleton. The read methods mostly work in two steps: they
 * query CPIII station rows for a chainage range, then turn those stations into job codes, point
 * names or record ids to fetch control points or height-difference records. Most readers return
 * null when a query is unsuccessful, but the origin-data reader returns an empty list. The save
 * methods turn a CLAdjResultInfo into rows in three table groups. Free-net results replace the
 * job's existing rows, delete then create. Constrained-net results are added under a constraint id
 * and flagged against the project's limit row. Adjustment results also go to the original-data
 * tables. Each save stops at the first unsuccessful service call and returns that call's IVo.
 */
using System;
using System.Collections.Generic;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.DataProcess
{
    /// <summary>
    /// Has no state beyond the service references set in the constructor, so any method can be
    /// called once an instance exists, in any order.
    /// </summary>
    public class LevelAdjDataAccessor
    {
        private IJobbaseinfoService m_jobbaseinfoService; //任务信息表
        private IFreedifheightadjustinfoService m_freedifheightadjustinfoService; //自由网高差平差结果信息表
        private IFreedifheightobsinfoService m_freedifheightobsinfoService; // 自由网高差观测值信息表
        private IFreeheightadjustinfoService m_freeheightadjustinfoService; // 高程结果信息表
        private IStaadjhighbaseinfoService m_staadjhighbaseinfoService; //高程控制网已知点、待定点基本信息表
        private IJobgpsdatainfoService m_jobgpsdatainfoService; // GPS数据基本信息表
        private ILevelnewinfoService m_levelnewinfoService; //大地已知点配置信息
        private IConsnetadjustinfoService m_ConsnetadjustinfoService;  //约束平差记录表(无紧符合)
        private IViewStaadjhighbaseinfoService m_viewStaadjhighbaseinfoService;  //视图ViewStaadjhighbaseinfo
        private IStaadjbaseinfoService m_staadjbaseinfoService;  //水准主表
        private IConsheightadjustinfoService m_consheightadjustinfoService;  //高程约束网平差结果
        private IConsdifheightadjustinfoService m_consdifheightadjustinfoService;  //高差约束网平差结果
        private IConsdifheightobsinfoService m_consdifheightobsinfoService;  //高差约束网观测值信息
        private IConsadjustdifheightrefService m_consadjustdifheightrefServic;  //约束平差限差
        private ILevelcontrolnetinfoService m_levelcontrolnetinfoService; //水准点生成控制网基本信息表
        private INearheightdjresultinfoService m_nearheightdjresultinfoService;   //逼近平差结果信息
        private IViewStaadjleveldiffbaseinfoService m_viewStaadjlevelDiffInfoService;  //观测数据(新设计不需要)
        private ICpiiistabaseinfoService m_cpiiistabaseinfoService;  //CPIII水准站表
        private ILevelorigindataService m_levelOriginDataService; //水准平差原始数据表
        private ILevelsurveybaseinfoService m_levelSurveyBaseInfoService;               //水准测量项目基本信息
        private ILevelAdjustStatisticsService m_levelAdjustStatService; //平差统计信息 
        private ILeveldifferencedataService m_levelDiffDataService; //水准高差观测数据
        private ILevelsurveyresultService m_levelSurveyResultService; //水准测量成果表

        /// <summary>
        /// Every service field is assigned here and nowhere else. A field whose factory getter
        /// returns null would only fail later, when a method first uses it.
        /// </summary>
        public LevelAdjDataAccessor()
        {
            var factoryService = FactoryDao.Instance();
            //自由网
            m_jobbaseinfoService = factoryService.GetJobbaseinfoService();
            m_staadjhighbaseinfoService = factoryService.GetStaadjhighbaseinfoService();
            m_freedifheightadjustinfoService = factoryService.GetFreedifheightadjustinfoService();
            m_freedifheightobsinfoService = factoryService.GetFreedifheightobsinfoService();
            m_freeheightadjustinfoService = factoryService.GetFreeheightadjustinfoService();
            m_jobgpsdatainfoService = factoryService.GetJobgpsdatainfoService();
            m_levelnewinfoService = factoryService.GetLevelnewinfoService();

            //约束网
            m_ConsnetadjustinfoService = factoryService.GetConsnetadjustinfoService();
            m_viewStaadjhighbaseinfoService = factoryService.GetViewStaadjhighbaseinfoService();
            m_consheightadjustinfoService = factoryService.GetConsheightadjustinfoService();
            m_consdifheightadjustinfoService = factoryService.GetConsdifheightadjustinfoService();
            m_consdifheightobsinfoService = factoryService.GetConsdifheightobsinfoService();
            m_consadjustdifheightrefServic = factoryService.GetConsadjustdifheightrefService();

            m_levelcontrolnetinfoService = factoryService.GetLevelcontrolnetinfoService();
            m_nearheightdjresultinfoService = factoryService.GetNearheightdjresultinfoService();
            m_viewStaadjlevelDiffInfoService = factoryService.GetViewStaadjleveldiffbaseinfoService();
            m_cpiiistabaseinfoService = factoryService.GetCpiiistabaseinfoService();
            m_staadjbaseinfoService = factoryService.GetStaadjbaseinfoService();

            m_levelOriginDataService = factoryService.GetLevelorigindataService();
            m_levelSurveyBaseInfoService = factoryService.GetLevelsurveybaseinfoService();
            m_levelAdjustStatService = factoryService.GetLevelAdjustStatisticsService();
            m_levelDiffDataService = factoryService.GetLeveldifferencedataService();
            m_levelSurveyResultService = factoryService.GetLevelsurveyresultService();
        }

        //返回一个泛型实体工厂对象，用以创造新的实体对象
        public IVo<object> GetObjectVo()
        {
            // Returns an empty success-coded IVo<object> from the job service. Callers overwrite
            // Code, Msg and Data themselves.
            return m_jobbaseinfoService.CreateGenericVo(NDBHelper.Base.Vo.Code.Success);
        }
        //根据项目编码返回项目的基本信息，包含技术人员基本信息
        public Jobbaseinfo GetJobBase(string jobCode)
        {
            // Returns null whenever the lookup reports no success, so a null result does not say
            // whether the job is missing or the query failed.
            var msg = m_jobbaseinfoService.GetByJobCode(jobCode);
            return msg.IsSuccess() ? msg.Data : null;
        }
        public List<Jobbaseinfo> GetJobBases(List<string> jobCodes)
        {
            var msg = m_jobbaseinfoService.GetByJobCodes(jobCodes);
            // Data is typed as object and cast to List<Jobbaseinfo>. If the service put any other
            // type there, the cast would throw InvalidCastException.
            return msg.IsSuccess() ? (List<Jobbaseinfo>)msg.Data : null;
        }

        /// <summary>
        /// 存储平差记录表
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public IVo<ConsnetAdjustRecord> CreateOrUpdateAdjustRecord(ConsnetAdjustRecord info)
        {
            // Any Id below 1 (0 or negative) counts as a record not yet stored and goes to Create.
            // Ids of 1 or more go to Update.
            if (info.Id < 1)
                return m_ConsnetadjustinfoService.Create(info);
            return m_ConsnetadjustinfoService.Update(info);
        }

        /// <summary>
        /// 根据影响范围内的CPIII水准站信息 返回已知控制点信息
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public List<Staadjbaseinfo> GetStaadjBaseInfos(double startDK, double endDK, string lineCode, int travelType)
        {
            // Finds the CPIII stations between startDK and endDK on the given line and travel
            // type. The meaning of the final true argument is left to the station service.
            var vo = m_cpiiistabaseinfoService.FindByChainageAndLineCode(startDK, endDK, lineCode, travelType,true);
            if (!vo.IsSuccess())
                return null;
            var cpInfos = (List<Cpiiistabaseinfo>)vo.Data;
            //获取已知点的名称、但因为可能会有相同的已知点名称，所以先将他们放在一起，然后获取高级已知点信息
            List<string> names = new List<string>();
            List<string> jobCodes = new List<string>();
            // jobCodes is deduplicated with Contains, while names keeps one entry per station,
            // duplicates included. For example, stations (J1,A), (J1,B), (J2,A) give jobCodes [J1,
            // J2] and names [A, B, A].
            for (int i = 0; i < cpInfos.Count; i++)
            {
                if (!jobCodes.Contains(cpInfos[i].CP3SBIJobCode))
                    jobCodes.Add(cpInfos[i].CP3SBIJobCode);
                names.Add(cpInfos[i].CP3SBIStaName);
            }
            //这里用对应的任务编码 和 点名 确定唯一性
            var voS = m_staadjbaseinfoService.FindByStaNames(jobCodes, names);
            if (!voS.IsSuccess())
                return null;
            return (List<Staadjbaseinfo>)voS.Data;
        }
        /// <summary>
        /// 根据影响范围内的CPIII水准站信息 返回水准高差观测数据
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public List<Leveldifferencedata> GetLevelDiffDataInfos(double startDK, double endDK, string lineCode, int travelType)
        {
            // Uses a different station query from the control-point readers. Here the station rows
            // only carry record ids encoded in their names.
            var vo = m_cpiiistabaseinfoService.FindLevelingStationInfos(startDK, endDK, lineCode, travelType);
            if (!vo.IsSuccess())
                return null;
            var cpInfos = (List<Cpiiistabaseinfo>)vo.Data;
            List<int> names = new List<int>();
            for (int i = 0; i < cpInfos.Count; i++)
            {
                // The station name is split on '_' and its third part is read as a
                // Leveldifferencedata id. For example, "a_b_57" gives 57, and "a_b_12_c" also
                // gives 12. Names with fewer than three parts are skipped. A third part that is
                // not an integer makes Convert.ToInt32 throw FormatException.
                var splited = cpInfos[i].CP3SBIStaName.Split('_');
                if (splited.Length >= 3)
                {
                    names.Add(Convert.ToInt32(splited[2]));
                }
                
            }
            // The id list can hold duplicates, or be empty if no station name had three parts. How
            // FindByIds treats either case is up to that service.
            var voS = m_levelDiffDataService.FindByIds(names);
            if (!voS.IsSuccess())
                return null;
            return (List<Leveldifferencedata>)voS.Data;
        }

        /// <summary>
        /// Same steps as GetLevelDiffDataInfos, but the stations are filtered by project number
        /// instead of line code.
        /// </summary>
        public List<Leveldifferencedata> GetLevelDiffDataInfosByPrjNo(double startDK, double endDK, string prjNo, int travelType)
        {
            // Only the station query differs. The name parsing and id lookup below match the
            // line-code version step for step.
            var vo = m_cpiiistabaseinfoService.FindLevelingStationInfosByPrjNo(startDK, endDK, prjNo, travelType);
            if (!vo.IsSuccess())
                return null;
            var cpInfos = (List<Cpiiistabaseinfo>)vo.Data;
            List<int> names = new List<int>();
            for (int i = 0; i < cpInfos.Count; i++)
            {
                var splited = cpInfos[i].CP3SBIStaName.Split('_');
                if (splited.Length >= 3)
                {
                    names.Add(Convert.ToInt32(splited[2]));
                }

            }
            var voS = m_levelDiffDataService.FindByIds(names);
            if (!voS.IsSuccess())
                return null;
            return (List<Leveldifferencedata>)voS.Data;
        }

        /// <summary>
        /// 根据影响范围内的CPIII水准站信息 返回高级已知控制点信息
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public List<Staadjhighbaseinfo> GetStaadjHighBaseInfos(double startDK, double endDK, string lineCode, int travelType)
        {
            // Runs the same station query and name collection as GetStaadjBaseInfos, but resolves
            // the names against the higher-level control-point table instead of the base table.
            var vo = m_cpiiistabaseinfoService.FindByChainageAndLineCode(startDK, endDK, lineCode, travelType,true);
            if (!vo.IsSuccess())
                return null;
            var cpInfos = (List<Cpiiistabaseinfo>)vo.Data;
            // 获取已知点的名称、但因为可能会有相同的已知点名称，所以先将他们放在一起，然后获取高级已知点信息
            List<string> names = new List<string>();
            //这里用对应的任务编码 和 点名 确定唯一性
            List<string> jobCodes = new List<string>();
            for (int i = 0; i < cpInfos.Count; i++)
            {
                if (!jobCodes.Contains(cpInfos[i].CP3SBIJobCode))
                    jobCodes.Add(cpInfos[i].CP3SBIJobCode);
                names.Add(cpInfos[i].CP3SBIStaName);
            }
            // Job codes and names are passed as two separate lists, as in GetStaadjBaseInfos, so
            // matching a name to its job is left to the service.
            var voS = m_staadjhighbaseinfoService.FindByStaNames(jobCodes, names);
            if (!voS.IsSuccess())
                return null;
            return (List<Staadjhighbaseinfo>)voS.Data;
        }

        /// <summary>
        /// 获取三角高程网的所有控制点 - 任务需求的缩小范围后的点
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public List<Staadjhighbaseinfo> GetTriangleStaadjHighBaseInfos(double startDK, double endDK, string lineCode, int travelType)
        {
            // The station set comes from FindTriangleStaInfos, which takes no extra flag. The rest
            // of the method repeats GetStaadjHighBaseInfos.
            var vo = m_cpiiistabaseinfoService.FindTriangleStaInfos(startDK, endDK, lineCode, travelType);
            if (!vo.IsSuccess())
                return null;
            var cpInfos = (List<Cpiiistabaseinfo>)vo.Data;
            // 获取已知点的名称、但因为可能会有相同的已知点名称，所以先将他们放在一起，然后获取高级已知点信息
            List<string> names = new List<string>();
            //这里用对应的任务编码 和 点名 确定唯一性
            List<string> jobCodes = new List<string>();
            for (int i = 0; i < cpInfos.Count; i++)
            {
                if (!jobCodes.Contains(cpInfos[i].CP3SBIJobCode))
                    jobCodes.Add(cpInfos[i].CP3SBIJobCode);
                names.Add(cpInfos[i].CP3SBIStaName);
            }
            var voS = m_staadjhighbaseinfoService.FindByStaNames(jobCodes, names);
            if (!voS.IsSuccess())
                return null;
            return (List<Staadjhighbaseinfo>)voS.Data;
        }
        #region ====================精密水准===========================

        /// <summary>
        /// 根据任务编码 获取已知点和待定点（自由网相关）
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public List<Staadjbaseinfo> GetFreeNetLAdjBaseDataByJobCode(string jobCode)
        {
            // Returns null when the lookup reports no success. Callers must check before
            // iterating.
            IVo<object> msg = m_staadjbaseinfoService.FindByJobCode(jobCode);
            return msg.IsSuccess() ? (List<Staadjbaseinfo>)msg.Data : null;
        }

        /// <summary>
        /// 根据任务编码 获取全部原始 相关数据（约束网相关）
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public List<Levelorigindata> GetByLevelOriginDataJobCode(string jobCode)
        {
            IVo<object> msg = m_levelOriginDataService.FindByJobCode(jobCode);
            // Unlike the neighbouring readers, a failed lookup gives an empty list, so callers can
            // iterate the result without a null check.
            return msg.IsSuccess() ? (List<Levelorigindata>)msg.Data : new List<Levelorigindata>();
        }

        /// <summary>
        /// 根据任务编码 获取水准测量项目基本信息
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public Levelsurveybaseinfo GetLevelSurveyBaseInfoByJobCode(string jobCode)
        {
            IVo<object> msg = m_levelSurveyBaseInfoService.FindByJobCode(jobCode);
            // Only the first row of the job's list is returned. Any further rows for the same job
            // code are ignored.
            return msg.IsSuccess() ? ((List<Levelsurveybaseinfo>)msg.Data)[0] : null;
        }

        /// <summary>
        /// 根据任务编码 获取高级已知点和待定点（自由网相关）
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public List<Staadjhighbaseinfo> GetFreeNetLAdjustDataByJobCode(string jobCode)
        {
            IVo<object> msg = m_staadjhighbaseinfoService.FindByJobCode(jobCode);
            // Returns null on an unsuccessful lookup, like GetFreeNetLAdjBaseDataByJobCode, but
            // reads the higher-level control-point table.
            return msg.IsSuccess() ? (List<Staadjhighbaseinfo>)msg.Data : null;
        }

        /// <summary>
        /// 保存自由网平差结果（高程、高差观测值、高差平差值）
        /// </summary>
        /// <param name="rltData"></param>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public IVo<object> SaveFreeNetLAdjustRlt(CLAdjResultInfo rltData, string jobCode)
        {
            // Builds one height row per entry of PointAcys. The double-to-decimal casts throw
            // OverflowException for NaN, infinity or values outside decimal's range, before
            // anything is deleted.
            var highInfos = new List<Freeheightadjustinfo>();
            for (int i = 0; i < rltData.PointAcys.Length; i++)
            {
                var heightAdjustInfo = new Freeheightadjustinfo();
                heightAdjustInfo.APHHeight = (decimal)rltData.PointAcys[i].H;
                heightAdjustInfo.APHJobCode = jobCode;
                heightAdjustInfo.APHMh = (decimal)rltData.PointAcys[i].Mh;
                heightAdjustInfo.APHName = rltData.PointAcys[i].PName;
                highInfos.Add(heightAdjustInfo);
            }
            // Each result table is replaced per job: its rows for jobCode are deleted, then the
            // new rows are created. The first unsuccessful delete or create ends the method and is
            // returned as the result.
            var delMsg = m_freeheightadjustinfoService.DeleteByJobCode(jobCode);
            if (!delMsg.IsSuccess())
                return delMsg;
            var msg = m_freeheightadjustinfoService.Create(highInfos);
            if (!msg.IsSuccess())
                return msg;

            var freedifheightobsinfoList = new List<Freedifheightobsinfo>();
            var freedifheightadjustinfoList = new List<Freedifheightadjustinfo>();
            // Each DiffAcys entry gives two rows with the same SP/EP pair. The observation row
            // holds distance, observed value L and weight P. The adjusted row holds error M,
            // result Rlt, correction V, and L again.
            for (int i = 0; i < rltData.DiffAcys.Length; i++)
            {
                var freedifheightobsinfo = new Freedifheightobsinfo();
                freedifheightobsinfo.DHODistance = (decimal)rltData.DiffAcys[i].Dist;
                freedifheightobsinfo.DHOFrom = rltData.DiffAcys[i].SP;
                freedifheightobsinfo.DHOJobCode = jobCode;
                freedifheightobsinfo.DHOObserve = (decimal)rltData.DiffAcys[i].L;
                freedifheightobsinfo.DHOTo = rltData.DiffAcys[i].EP;
                freedifheightobsinfo.DHOWeight = (decimal)rltData.DiffAcys[i].P;
                freedifheightobsinfoList.Add(freedifheightobsinfo);

                var freedifheightadjustinfo = new Freedifheightadjustinfo();
                freedifheightadjustinfo.ADHFROM = rltData.DiffAcys[i].SP;
                freedifheightadjustinfo.ADHJobCode = jobCode;
                freedifheightadjustinfo.ADHMdh = (decimal)rltData.DiffAcys[i].M;
                freedifheightadjustinfo.ADHRESULT = (decimal)rltData.DiffAcys[i].Rlt;
                freedifheightadjustinfo.ADHTo = rltData.DiffAcys[i].EP;
                freedifheightadjustinfo.ADHV = (decimal)rltData.DiffAcys[i].V;
                freedifheightadjustinfo.ADHVALUE = (decimal)rltData.DiffAcys[i].L;
                freedifheightadjustinfoList.Add(freedifheightadjustinfo);
            }
            // Tables are written in a fixed order: heights, then observations, then adjusted
            // differences. A failure at a later table leaves the earlier tables already replaced.
            var freedifheightObsDelMsg = m_freedifheightobsinfoService.DeleteByJobCode(jobCode);
            if (!freedifheightObsDelMsg.IsSuccess())
                return freedifheightObsDelMsg;
            var freedifheightobsinfoMsg = m_freedifheightobsinfoService.Create(freedifheightobsinfoList);
            if (!freedifheightobsinfoMsg.IsSuccess())
                return freedifheightobsinfoMsg;

            var freedifheightadjustinfoDelMsg = m_freedifheightadjustinfoService.DeleteByJobCode(jobCode);
            if (!freedifheightadjustinfoDelMsg.IsSuccess())
                return freedifheightadjustinfoDelMsg;
            // The result of the final create becomes the method's result, so a success here is the
            // success of the whole save.
            return m_freedifheightadjustinfoService.Create(freedifheightadjustinfoList);
        }

        /// <summary>
        /// 根据大地已知点配置ID 获取大地已知点配置信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public List<Levelnewinfo> GetLevelKnownPoints(List<int> ids)
        {
            // A null id list returns null without querying. An empty list is still passed to
            // FindByIds.
            if (ids == null)
                return null;
            var msg = m_levelnewinfoService.FindByIds(ids);
            if (!msg.IsSuccess())
                return null;
            return (List<Levelnewinfo>)msg.Data;
        }

        #endregion

        #region ==========Audio==================
        /// <summary>
        /// 根据待定点的点名获得控制点信息
        /// </summary>
        /// <param name="pNames"></param>
        /// <returns></returns>
        public List<Staadjhighbaseinfo> GetStaadjHighBaseInfoByNames(List<string> pNames)
        {
            // Looks up points by name alone, without job codes, so a point name used in several
            // jobs can match more than one row.
            var msg = m_staadjhighbaseinfoService.FindByPointNames(pNames);
            if (!msg.IsSuccess())
                return null;
            return (List<Staadjhighbaseinfo>)msg.Data;
        }

        /// <summary>
        /// 根据ID获取高程控制网点视图信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public List<ViewStaadjhighbaseinfo> GetViewStaadjhighbaseInfos(List<int> ids)
        {
            // A null id list returns null without touching the view service.
            if (ids == null)
                return null;
            var msg = m_viewStaadjhighbaseinfoService.FindByIds(ids);
            if (!msg.IsSuccess())
                return null;
            return (List<ViewStaadjhighbaseinfo>)msg.Data;
        }

        /// <summary>
        /// 保存约束平差结果
        /// </summary>
        /// <param name="rltData"></param>
        /// <param name="consId"></param>
        /// <param name="projCode"></param>
        /// <param name="isOverLimit">平差结果是否超限：通过返回0，否则返回1</param>
        /// <returns></returns>
        public IVo<object> SaveConsNetAdjustRlt(CLAdjResultInfo rltData,int consId,string projCode,ref int isOverLimit)
        {
            //为约束网保存高程值
            var reVo = SaveConsLevelAdjHeight(rltData.PointAcys, consId, projCode, ref isOverLimit);
            if (!reVo.IsSuccess())
                return reVo;
            // isOverLimit already holds the heights step's 0 or 1. The differences step reports
            // into its own flag, which can only raise isOverLimit to 1, never lower it. For
            // example, heights within limit (0) plus one V beyond its limit (1) gives 1.
            var isConsNetDiffAndWeightOverRun = 0;
            //为约束网保存高差值和权
            reVo = SaveConsNetDiffAndWeight(rltData.DiffAcys, consId, projCode, ref isConsNetDiffAndWeightOverRun);
            if (!reVo.IsSuccess())
                return reVo;
            if (isConsNetDiffAndWeightOverRun == 1)
                isOverLimit = isConsNetDiffAndWeightOverRun;
            //为约束网保存水准参数精度
            reVo = SaveConsLevelParamAcy(rltData.ParamAcy, consId, projCode);
            // Steps run in order: heights, differences, parameter accuracy, approximate heights.
            // The first unsuccessful step is returned, and rows written by earlier steps stay
            // stored.
            if (!reVo.IsSuccess())
                return reVo;
            //为约束网保存逼近高程计算信息
            reVo = SaveConsNetApproxHeight(rltData.ApproxHeights, consId, projCode);

            // The approximate-height result is returned as is, so a failure there is reported even
            // though all earlier rows were added.
            return reVo;
        }

        /// <summary>
        /// Returns the vo's Data without checking IsSuccess. Both callers treat a null result as
        /// "no limit row".
        /// </summary>
        private Consadjustdifheightref GetByConsLevelLimimtProjectCode(string projectCode)
        {
            return m_consadjustdifheightrefServic.GetByProjectCode(projectCode).Data;
        }

        /// <summary>
        /// 为约束网保存高程
        /// </summary>
        /// <param name="levelPointAcys"></param>
        /// <param name="consId"></param>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        private IVo<object> SaveConsLevelAdjHeight(MLevelPointAccuracy[] levelPointAcys, int consId, string projectCode,ref int isOverLimit)
        {
            // Reset first, so a value the caller passed in never survives. With no points, or no
            // limit row, the result stays 0.
            isOverLimit = 0;
            var list = new List<Consheightadjustinfo>();
            // The limit row is read once per call and applied to every point.
            var consLevelAdjRefInfo = GetByConsLevelLimimtProjectCode(projectCode);
            for (int i = 0; i < levelPointAcys.Length; i++)
            {
                var acy = levelPointAcys[i];
                var info = new Consheightadjustinfo();
                info.APHConsID = consId;
                info.APHHeight = (decimal)acy.H;
                info.APHMh = (decimal)acy.Mh;
                info.APHName = acy.PName;
                info.APHLineCode = projectCode;
                // With no limit row (null, or Id not positive), APHMhOverRun is not set here, and
                // this point cannot raise isOverLimit.
                if (consLevelAdjRefInfo != null && consLevelAdjRefInfo.Id > 0)
                {
                    // The flag is 1 when the point's height error Mh is greater than the
                    // configured limit's magnitude, else 0; any single flagged point sets
                    // isOverLimit to 1 for the whole call.
                    info.APHMhOverRun = Math.Abs(info.APHMh) > Math.Abs(consLevelAdjRefInfo.ConsHMH) ? 1 : 0;
                    if (info.APHMhOverRun == 1)
                        isOverLimit = 1;
                }
                list.Add(info);
            }
            // Nothing is deleted first, unlike the free-net save. Rows are added with consId as
            // their key, and separate adjustment runs are kept apart by their constraint ids.
            return m_consheightadjustinfoService.AddObjects(list);
        }

        /// <summary>
        /// 为约束网保存水准参数精度
        /// </summary>
        /// <param name="levelParamAcy"></param>
        /// <param name="consId"></param>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        private IVo<object> SaveConsLevelParamAcy(MLevelParameterAccuracy levelParamAcy, int consId, string projectCode)
        {
            // One Levelcontrolnetinfo row is built per call from the parameter accuracy. Integer
            // counts such as LuNumber and KnPNum are stored as decimals.
            var entity = new Levelcontrolnetinfo();
            entity.LNAvgObsCount = (decimal)levelParamAcy.Ri;
            entity.LNConsID = consId;
            entity.LNDHCount = (decimal)levelParamAcy.LuNumber;
            entity.LNKnownCount = (decimal)levelParamAcy.KnPNum;
            entity.LNProjectNo = projectCode;
            entity.LNPVV = (decimal)levelParamAcy.PVV;
            // Redundant observations: the net's redundancy R, height differences minus unknown points.
            entity.LNSpareObsCount = (decimal)levelParamAcy.R;
            entity.LNSumLength = (decimal)levelParamAcy.SumDist;
            entity.LNUnKnownCount = (decimal)levelParamAcy.UknPNum;
            entity.LNWeightM = (decimal)levelParamAcy.Sigma;
            // Only the Create result is kept. Nothing else in this method reads or deletes
            // existing rows for consId.
            var reVo = m_levelcontrolnetinfoService.Create(entity);
            // Create's typed result is copied field by field into a fresh IVo<object>, so this
            // helper returns the same type as its siblings. Code, Msg and Data carry over
            // unchanged.
            var vo = m_levelcontrolnetinfoService.CreateGenericVo(Code.Success);
            vo.Code = reVo.Code;
            vo.Msg = reVo.Msg;
            vo.Data = reVo.Data;
            return vo;
        }

        /// <summary>
        /// 为约束网水准数据不符值和权
        /// </summary>
        /// <param name="levelDiffAcys"></param>
        /// <param name="consId"></param>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        private IVo<object> SaveConsNetDiffAndWeight(MLevelDiffAccuracy[] levelDiffAcys, int consId, string projectCode, ref int isOverLimit)
        {
            // Reset first, so the caller's flag starts at 0 and ends at 1 only if some difference
            // exceeds a limit.
            isOverLimit = 0;
            var dIList = new List<Consdifheightadjustinfo>();
            var dVList = new List<Consdifheightobsinfo>();
            // If no limit row is found, this new, empty Consadjustdifheightref is used instead.
            // The Id check below then decides whether any flags are computed.
            var consLevelAdjRefInfo = new Consadjustdifheightref();
            var tConsLevelAdjRefInfo = GetByConsLevelLimimtProjectCode(projectCode);
            if (tConsLevelAdjRefInfo != null)
                consLevelAdjRefInfo = tConsLevelAdjRefInfo;
            for (int i = 0; i < levelDiffAcys.Length; i++)
            {
                var acy = levelDiffAcys[i];
                var info = new Consdifheightadjustinfo();
                var obs = new Consdifheightobsinfo();
                info.ADHConsID = consId;
                info.ADHFROM = acy.SP;
                info.ADHMdh = (decimal)acy.M;
                info.ADHRESULT = (decimal)acy.Rlt;
                info.ADHTo = acy.EP;
                info.ADHV = (decimal)acy.V;
                info.ADHVALUE = (decimal)acy.L;
                info.ADHProjectNo = projectCode;
                // For example, with ConsHV 2.0 and a V of -2.5, |-2.5| > |2.0|, so ADHVOverRun is
                // 1 and the call's isOverLimit becomes 1.
                if (consLevelAdjRefInfo.Id > 0)
                {
                    // Each flag is 1 when the stored value's magnitude exceeds the limit's (Mdh
                    // against ConsHMDH, V against ConsHV), else 0.
                    info.ADHMdhOverRun = Math.Abs(info.ADHMdh) > Math.Abs(consLevelAdjRefInfo.ConsHMDH) ? 1 : 0;
                    info.ADHVOverRun = Math.Abs(info.ADHV) > Math.Abs(consLevelAdjRefInfo.ConsHV) ? 1 : 0;
                    if (info.ADHMdhOverRun == 1 || info.ADHVOverRun == 1)
                        isOverLimit = 1;
                }

                dIList.Add(info);

                // The observation row repeats SP, EP and L from the adjusted row, and adds
                // distance and weight. It gets no over-limit flags.
                obs.DHOConsID = consId;
                obs.DHODistance = (decimal)acy.Dist;
                obs.DHOFrom = acy.SP;
                obs.DHOObserve = (decimal)acy.L;
                obs.DHOProjectNo = projectCode;
                obs.DHOTo = acy.EP;
                obs.DHOWeight = (decimal)acy.P;

                dVList.Add(obs);

            }
            // Adjusted rows are added before observation rows. If the first add fails, the
            // observations are not added and that failure is returned.
            var vo = m_consdifheightadjustinfoService.AddObjects(dIList);
            if (!vo.IsSuccess())
                return vo;
            return m_consdifheightobsinfoService.AddObjects(dVList);
        }
        /// <summary>
        /// 为约束网保存逼近高程
        /// </summary>
        /// <param name="approxHeights"></param>
        /// <param name="consId"></param>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        private IVo<object> SaveConsNetApproxHeight(MKnHeight[] approxHeights, int consId, string projectCode)
        {
            // One row per approximate height, keyed by consId and projectCode. Nothing is deleted
            // before the add.
            var list = new List<ConsnetApproxHeight>();
            for (int i = 0; i < approxHeights.Length; i++)
            {
                var acy = approxHeights[i];
                var info = new ConsnetApproxHeight();
                info.NearHH = (decimal)acy.H;
                info.NearHName = acy.PName;
                info.NearHConsID = consId;
                info.NearHLineCode = projectCode;
                list.Add(info);
            }
            return m_nearheightdjresultinfoService.AddObjects(list);
        }
        #endregion

        /// <summary>
        /// 保存平差到原始数据成果表
        /// </summary>
        /// <param name="rltData"></param>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public IVo<object> SaveAdjustToOriResult(CLAdjResultInfo rltData,string jobCode)
        {
            // The first helper that fails stops the save, and its result is returned.
            var vo = ConvertToAndSaveAdjStat(rltData.ParamAcy,jobCode);
            if (vo.IsSuccess())
                vo = ConvertAndSaveOriLevelDiff(rltData.DiffAcys,jobCode);
            if (vo.IsSuccess())
                vo = ConvertAndSaveOriLevelElevation(rltData.PointAcys,jobCode);
            if (!vo.IsSuccess())
                return vo;
            // On success, the results of the three helpers are replaced by a new success vo with a
            // fixed message, so their Data is not passed back.
            vo = m_levelSurveyResultService.CreateGenericVo(Code.Success);
            vo.Msg = "存储数据成功！！！";
            return vo;
        }
        /// <summary>
        /// 将平差结果统计信息转换成数据库可以存储实体并存储
        /// </summary>
        /// <param name="paramAcy"></param>
        /// <param name="jobCode"></param>
        private IVo<object> ConvertToAndSaveAdjStat(MLevelParameterAccuracy paramAcy,string jobCode)
        {
            var entity = new Leveladjuststatistic();
            // A null paramAcy counts as success, and no statistics row for the job is deleted or
            // created.
            if (paramAcy is null)
                return m_levelAdjustStatService.CreateGenericVo(Code.Success);
            entity.LASAvgRi = (decimal)paramAcy.Ri;
            entity.LASJobCode = jobCode;
            entity.LASKnPointNum = paramAcy.KnPNum;
            entity.LASLineLenght = (decimal)paramAcy.SumDist;
            entity.LASPVV = (decimal)paramAcy.PVV;
            entity.LASR = paramAcy.R;
            entity.LASSigma = (decimal)paramAcy.Sigma;
            entity.LASTotalDiffNum = paramAcy.LuNumber;
            // Total points are unknown plus known points. For example, UknPNum 12 and KnPNum 3
            // give 15.
            entity.LASTotalPointNum = paramAcy.UknPNum + paramAcy.KnPNum;
            entity.LASUnknPointNum = paramAcy.UknPNum;

            // Existing statistics for the job are deleted before the new row is created. The value
            // returned is the result of that deletion.
            var vo = m_levelAdjustStatService.DeleteByJobCode(jobCode);
            if (!vo.IsSuccess())
                return vo;
            m_levelAdjustStatService.Create(entity);
            return vo;
        }
        /// <summary>
        /// 将平差结果差值表转换成数据库可以存储实体并存储
        /// </summary>
        /// <param name="items"></param>
        /// <param name="jobCode"></param>
        private IVo<object> ConvertAndSaveOriLevelDiff(Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy[] items,string jobCode)
        {
            var list = new List<Leveldifferencedata>();
            // A null or empty array returns success before the delete, so the job's existing
            // difference rows are kept.
            if (items == null || items.Length == 0)
                return m_levelDiffDataService.CreateGenericVo(Code.Success);
            for (var i = 0; i < items.Length; i++)
            {
                var entity = new Leveldifferencedata();
                var item = items[i];
                entity.HDDEndPoint = item.EP;
                entity.HDDJobCode = jobCode;
                entity.HDDLevelDiff = (decimal)item.L;
                entity.HDDLevelDistance = (decimal)item.Dist;
                entity.HDDLevelRelError = (decimal)item.M;
                entity.HDDLevelRlt = (decimal)item.Rlt;
                entity.HDDLevelV = (decimal)item.V;
                // Weight is the reciprocal of distance. For example, Dist 0.5 gives 2 and Dist 4
                // gives 0.25. A zero distance gives double infinity, which the decimal cast
                // rejects with OverflowException.
                entity.HDDLevelWeight = (decimal)(1 / item.Dist);
                entity.HDDStartPoint = item.SP;
                entity.HDDStationNum = item.StaNum;
                list.Add(entity);
            }
            // The job's old difference rows are deleted only after the whole new list is built, so
            // a conversion exception in the loop leaves them in place.
            var vo = m_levelDiffDataService.DeleteByJobCode(jobCode);
            if (!vo.IsSuccess())
                return vo;
            return m_levelDiffDataService.Creates(list);
        }
        /// <summary>
        /// 将平差结果高程转换成数据库可以存储的实体并存储
        /// </summary>
        /// <param name="items"></param>
        /// <param name="jobCode"></param>
        private IVo<object> ConvertAndSaveOriLevelElevation(Core_Algorithm_CLibrary_Adjust.MLevelPointAccuracy[] items,string jobCode)
        {
            // The job record is read first because every result row takes its survey type and
            // survey time from it; if it cannot be read, nothing is saved and its result is returned.
            var jobBaseInfoVo = m_jobbaseinfoService.GetByJobCode(jobCode);
            if (!jobBaseInfoVo.IsSuccess())
            {
                // The job service's Code and Msg are copied into a vo from the result service, so
                // the caller gets the lookup failure with the same type as the success path.
                var errVo = m_levelSurveyResultService.CreateGenericVo(jobBaseInfoVo.Code);
                errVo.Msg = jobBaseInfoVo.Msg;
                return errVo;
            }
            var jobBaseInfo = jobBaseInfoVo.Data;
            var list = new List<Levelsurveyresult>();
            // This check comes after the job lookup, so a missing job is reported even when there
            // are no points to save.
            if (items == null || items.Length == 0)
                return m_levelSurveyResultService.CreateGenericVo(Code.Success);
            // Rows are created with Creates and no delete beforehand, so each call adds one result
            // row per point for the job.
            for (var i = 0; i < items.Length; i++)
            {
                var entity = new Levelsurveyresult();
                var item = items[i];
                //数据来源编码
                entity.LSRDataSource = "sds1";                  
                // Every row gets the same fixed data source code, zero delta and status svs0. Only
                // the point, its height and its error vary per row.
                entity.LSRDeltaValue = 0;
                entity.LSRJobCode = jobCode;
                entity.LSRPointError = (decimal)item.Mh;
                entity.LSRSurveyPoint = item.PName;
                entity.LSRSurveyStatus = "svs0";                      //成果状态：svs0使用、svs1替代
                // Survey type and time come from the job record, so every row of one call shares
                // them.
                entity.LSRSurveyType = GetJobTypeCode(jobBaseInfo.JBJobType);
                entity.LSRSurveyTime = Convert.ToDateTime(jobBaseInfo.JBTCEndTime);
                entity.LSRSurveyValue = (decimal)item.H;
                // DateTime.Now is read per row, in local time, so rows from one call can differ
                // slightly in upload time.
                entity.LSRUploadTime = DateTime.Now;
                list.Add(entity);
            }
            return m_levelSurveyResultService.Creates(list);
        }

        /// <summary>
        /// Maps a job type string to a survey type code. The initial "svt01" is always overwritten
        /// by the switch.
        /// </summary>
        private string GetJobTypeCode(string jobType)
        {
            string typeCode = "svt01";
            // Each of the four listed job types has its own code. Any other string, including
            // null, falls to default and gives "svt02". For example, "沉降监测" gives "svt01" and
            // "构筑物沉降" gives "svt05".
            switch (jobType)
            {
                case "沉降监测":
                    typeCode = "svt01";
                    break;
                case "高程-线上水准":     //固定
                    typeCode = "svt03";
                    break;
                case "高程-线下水准":     //固定
                    typeCode = "svt04";
                    break;
                case "构筑物沉降":    //固定
                    typeCode = "svt05";
                    break;
                default:
                    typeCode = "svt02";
                    break;
            }
            return typeCode;
        }


    }
}
