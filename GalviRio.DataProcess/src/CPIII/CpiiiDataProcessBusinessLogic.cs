/*
 * Compares repaired CPIII control-point coordinates with the originally surveyed ones for a job
 * and stores one difference row per repaired point. CalCpiiiChainageAndOffset loads the job view
 * and its repaired points and clears the job's existing difference rows. It then runs
 * CalCpIIIDataInfo separately for the 下行 group and the 上行 group. For each group that method
 * fetches the original points by split ID, derives the track-specific line code, loads curve
 * intersection data, builds a horizontal alignment converter and projects both coordinate sets
 * onto it to get chainages. Outcomes are returned as IVo objects, and their messages go to a dated
 * log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataModel;
using GalviRio.NDBHelper.DynDataService;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.DataProcess.Log;
using GalviRio.DataProcess.DataAnalysis;
using GalviRio.DataProcess.LineCalCulate;
using Survey.Core.Alignment;

namespace GalviRio.DataProcess.CPIII
{
    /// <summary>
    /// CPIII数据读取修复计算算法润资算法
    /// </summary>
    public class CpiiiDataProcessBusinessLogic
    {
        /// <summary>
        /// These services are fetched once from the factory singletons in the constructor, and
        /// every query and write in this class goes through them.
        /// </summary>
        private readonly IViewJobbaseinfoService viewJobbaseinfoService;
        private readonly IJobbaseinfoService jobbaseinfoService;
        private readonly ICurvedesignjdinfoService curvedesignjdinfoService;
        private readonly IGradientinfoService gradientinfoService;
        private readonly ICpiiiresultinfoService cpiiiresultinfoService;
        private readonly ICpiiirepairfactService cpiiirepairfactService;
        private readonly ICpiiinewinfoService cpiiinewinfoService;
        Logger logger;
        /// <summary>
        /// 记录日志的文件名
        /// </summary>
        private string m_logfileName;


        /// <summary>
        /// 构造函数
        /// </summary>
        public CpiiiDataProcessBusinessLogic()
        {
            viewJobbaseinfoService = FactoryDao.Instance().GetViewJobbaseinfoService();
            jobbaseinfoService = FactoryDao.Instance().GetJobbaseinfoService();
            curvedesignjdinfoService = FactoryDao.Instance().GetCurvedesignjdinfoService();
            gradientinfoService = FactoryDao.Instance().GetGradientinfoService();
            cpiiiresultinfoService = FactoryDao.Instance().GetCpiiiresultinfoService();
            cpiiirepairfactService = FactoryDao.Instance().GetCpiiirepairfactService();
            cpiiinewinfoService = DynDataFactoryDao.Instance().GetCpiiinewinfoService();

            logger = new Logger();
            // The log name is fixed at construction, so one instance keeps writing to that day's
            // file for its whole life.
            m_logfileName = DateTime.Now.ToString("yyyy-MM-dd");
            // Logs go to a "logs" folder beside the code base of the assembly that constructs this
            // object.
            string rootPath = Path.GetDirectoryName(new System.Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            logger.CreateLog(m_logfileName, rootPath + "\\logs", true, ShowFileType.filepath, 10);
        }

        /// <summary>
        /// 计算Cpiii中线偏差
        /// </summary>
        /// <param name="jobCode"></param>
        /// <returns></returns>
        public IVo<object> CalCpiiiChainageAndOffset(string jobCode)
        {
            try
            {
                //查询作业基本信息数据
                IVo<object> jbjpctyinfoVo = viewJobbaseinfoService.GetByJobCode(jobCode);
                if (!jbjpctyinfoVo.IsSuccess())
                {
                    IVo<object> genericVo = viewJobbaseinfoService.CreateGenericVo(Code.F_QUERRY_NONE);
                    genericVo.Msg = "要查询作业编码为" + jobCode + "的作业基本信息不存在，请输入正确的作业编码信息！";
                    logger.LogInfo(m_logfileName, genericVo.Msg);
                    return genericVo;
                }
                // The job view found here supplies the job code, the project number and
                // RWBFatherNo, which serves as the base line code below.
                ViewJobbaseinfo viewJobbaseinfo = (ViewJobbaseinfo)jbjpctyinfoVo.Data;
                //查询CPIII修复后结果数据信息 
                IVo<object> cpVoObj = cpiiiresultinfoService.GetByJobCode(jobCode);
                if (!cpVoObj.IsSuccess())
                {
                    IVo<object> genericVo = viewJobbaseinfoService.CreateGenericVo(Code.F_QUERRY_NONE);
                    genericVo.Msg = "要查询作业编码为" + jobCode + "的作业的CPIII修复数据不存在，请确认数据已经上传！";
                    logger.LogInfo(m_logfileName, genericVo.Msg);
                    return genericVo;
                }

                List<Cpiiiresultinfo> cpiiiresultInfo = (List<Cpiiiresultinfo>)cpVoObj.Data;
                // The deletion runs before either group is computed. A failure afterwards leaves
                // the job with only the rows created before that point.
                cpiiirepairfactService.DeleteByJobCode(viewJobbaseinfo.JBJobCode);
                //筛选下行的修复点
                List<Cpiiiresultinfo> cpiiiresultTranDown = cpiiiresultInfo.Where(r => { return r.CPIIIPointTravel == "下行"; }).ToList();
                IVo<object> downVo = CalCpIIIDataInfo(cpiiiresultTranDown, viewJobbaseinfo);
                // An empty group makes CalCpIIIDataInfo return F_QUERRY_NONE, and the Count check
                // ignores it. A job with one direction therefore succeeds, and a job with neither
                // direction also reaches the success result.
                if (cpiiiresultTranDown.Count > 0 && !downVo.IsSuccess())
                {
                    return downVo;
                }
                //筛选上行的修复点
                List<Cpiiiresultinfo> cpiiiresultTranUp = cpiiiresultInfo.Where(r => { return r.CPIIIPointTravel == "上行"; }).ToList();
                // The job's facts are deleted once before both calls, so each call adds its own
                // rows. A failure of a non-empty track group is returned to the caller.
                IVo<object> upVo = CalCpIIIDataInfo(cpiiiresultTranUp, viewJobbaseinfo);
                if (cpiiiresultTranUp.Count > 0 && !upVo.IsSuccess())
                {
                    return upVo;
                }
                //====返回计算成功的信息
                IVo<object> recoredVo = viewJobbaseinfoService.CreateGenericVo(Code.SUCCESS);
                recoredVo.Msg = "计算完成！";
                recoredVo.Data = null;
                logger.LogInfo(m_logfileName, recoredVo.Msg);
                return recoredVo;
            }
            catch (Exception ex)
            {
                // Exceptions such as a failed cast or a too-short line code end here and are
                // returned as EXCEPTION with the message logged.
                IVo<object> recoredVo = viewJobbaseinfoService.CreateGenericVo(Code.EXCEPTION);
                recoredVo.Msg = ex.Message;
                recoredVo.Data = null;
                logger.LogInfo(m_logfileName, recoredVo.Msg);
                return recoredVo;
            }
        }

        /// <summary>
        /// 计算CPIII偏差信息
        /// </summary>
        /// <param name="dataItems">CPIII基础数据信息</param>
        /// <param name="viewJobbaseinfo">作业基础信息</param>
        /// <returns>保存的计算信息</returns>
        private IVo<object> CalCpIIIDataInfo(List<Cpiiiresultinfo> dataItems, ViewJobbaseinfo viewJobbaseinfo)
        {
            // A null or empty group returns F_QUERRY_NONE without touching the database.
            if (dataItems == null || dataItems.Count == 0)
            {
                IVo<object> recoredVo = viewJobbaseinfoService.CreateGenericVo(Code.F_QUERRY_NONE);
                recoredVo.Msg = "要查询作业编码为" + viewJobbaseinfo.JBJobCode + "的CPIII数据不存在，请确认数据已经上传！";
                logger.LogInfo(m_logfileName, recoredVo.Msg);
                return recoredVo;
            }
            //获取分割ID集合
            List<int> spliteIds = dataItems.Select(r => { return r.CPIIISpliteId; }).ToList().Distinct().ToList();
            //查询CPIII常规数据信息
            IVo<object> cpVoObj = cpiiinewinfoService.GetByCpiiiSpliteIds(viewJobbaseinfo.RWBFatherNo, spliteIds);
            if (!cpVoObj.IsSuccess())
            {
                IVo<object> viewVo = viewJobbaseinfoService.CreateGenericVo(Code.F_QUERRY_NONE);
                viewVo.Msg = "要查询作业编码为" + viewJobbaseinfo.JBJobCode + "的作业原测CPIII数据不存在，请确认数据已经上传！";
                logger.LogInfo(m_logfileName, viewVo.Msg);
                return viewVo;
            }

            List<Cpiiinewinfo> cpiiinewinfoInfos = (List<Cpiiinewinfo>)cpVoObj.Data;


            //查询作业线路信息
            string lineCode = GetSubWayLineCode(viewJobbaseinfo.RWBFatherNo, dataItems[0].CPIIIPointTravel);
            IVo<object> gpVo = gradientinfoService.FindByLineCode(lineCode);
            if (!gpVo.IsSuccess())
            {
                IVo<object> msgVo = viewJobbaseinfoService.CreateGenericVo(Code.F_QUERRY_NONE);
                msgVo.Msg = "未查询到该作业数据对应的坡度信息数据";
                logger.LogInfo(m_logfileName, msgVo.Msg);
                return msgVo;
            }
            List<Gradientinfo> gradientinfos = (List<Gradientinfo>)gpVo.Data;

            //查询CPIII分割ID的交点信息 
            IVo<object> cuVo = curvedesignjdinfoService.GetByLineCodeAndSpilte(lineCode, dataItems[0].CPIIISpliteId);
            if (!cuVo.IsSuccess())
            {
                IVo<object> msgVo = viewJobbaseinfoService.CreateGenericVo(Code.F_QUERRY_NONE);
                msgVo.Msg = "未查询到该作业数据对应的曲线定线数据";
                logger.LogInfo(m_logfileName, msgVo.Msg);
                return msgVo;
            }
            List<Curvedesignjdinfo> curvedesignjdinfos = (List<Curvedesignjdinfo>)cuVo.Data;


            //转换设计线数据
            HorizontalAlignmentConverter horLinear = GetHAlignmentConverter(curvedesignjdinfos);
            //开始计算CPIII里程和矢距
            List<Cpiiirepairfact> cpiiirepairfacts = new List<Cpiiirepairfact>();
            // A row is added for every repaired point. A point without an original match keeps
            // only its current coordinates and identifiers.
            for (int i = 0; i < dataItems.Count; i++)
            {
                Cpiiirepairfact cpiiirepairfact = new Cpiiirepairfact();
                cpiiirepairfact.CriCurCoordX = dataItems[i].CPIIICoordX;
                cpiiirepairfact.CriCurCoordY = dataItems[i].CPIIICoordY;
                cpiiirepairfact.CriCurCoordZ = dataItems[i].CPIIICoordZ;
                cpiiirepairfact.CriJobCode = viewJobbaseinfo.JBJobCode;
                cpiiirepairfact.CriProjectNo = viewJobbaseinfo.JBProjectNo;
                cpiiirepairfact.CriSpliteId = dataItems[i].CPIIISpliteId;
                cpiiirepairfact.CrilineCode = viewJobbaseinfo.RWBFatherNo;
                cpiiirepairfact.CriType = 0;
                cpiiirepairfact.CriPointName = dataItems[i].CPIIIPointName;
                cpiiirepairfact.CriPointTravel = dataItems[i].CPIIIPointTravel;
                // Points are matched by exact name; if several originals share a name, the first
                // one is used.
                List<Cpiiinewinfo> cpiiinewinfos = cpiiinewinfoInfos.Where(r => { return r.CP3D_Name == cpiiirepairfact.CriPointName; }).ToList();
                if (cpiiinewinfos != null && cpiiinewinfos.Count > 0)
                {
                    cpiiirepairfact.CriOriCoordX = cpiiinewinfos[0].CP3D_X;
                    cpiiirepairfact.CriOriCoordY = cpiiinewinfos[0].CP3D_Y;
                    // The original Z comes from CP3D_LJCenter, not from a separate Z field.
                    cpiiirepairfact.CriOriCoordZ = cpiiinewinfos[0].CP3D_LJCenter;


                    // Each delta is original minus current. For example, an original X of 100.012
                    // and a current X of 100.000 give 0.012.
                    cpiiirepairfact.CriDeltCoordX = cpiiirepairfact.CriOriCoordX - cpiiirepairfact.CriCurCoordX;
                    cpiiirepairfact.CriDeltCoordY = cpiiirepairfact.CriOriCoordY - cpiiirepairfact.CriCurCoordY;
                    cpiiirepairfact.CriDeltCoordZ = cpiiirepairfact.CriOriCoordZ - cpiiirepairfact.CriCurCoordZ;
                    if (horLinear != null)
                    {
                        //计算原始CPIII系统测量数据投影整桩号
                        double x = (double)cpiiirepairfact.CriOriCoordX;
                        double y = (double)cpiiirepairfact.CriOriCoordY;
                        double startx = (double)cpiiirepairfact.CriCurCoordX;
                        double starty = (double)cpiiirepairfact.CriCurCoordY;
                        Point3D p0 = new Point3D();
                        p0.PX = x;
                        p0.PY = y;
                        // spiliteId is passed by ref, so it is reset to 0 before each projection.
                        int spiliteId = 0;
                        // A null projection skips the chainage assignment for that point.
                        PointInfo point0 = horLinear.ComputeShortestDistPoint(p0, ref spiliteId);
                        if (point0 != null)
                        {
                            cpiiirepairfact.CriOriChainage = (decimal)point0.DK;
                            // Offsets are set to 0 on both sides, so CriDeletOffset is always 0
                            // whenever it is computed.
                            cpiiirepairfact.CriOriOffset = 0;
                        }
                        p0.PX = startx;
                        p0.PY = starty;
                        spiliteId = 0;
                        PointInfo point1 = horLinear.ComputeShortestDistPoint(p0, ref spiliteId);
                        if (point1 != null)
                        {
                            cpiiirepairfact.CriCurChainage = (decimal)point1.DK;
                            cpiiirepairfact.CriCurOffset = 0;
                            // The chainage delta is computed only when the current point projects.
                            // For example, an original chainage of 1250.30 and a current one of
                            // 1250.25 give 0.05.
                            cpiiirepairfact.CriDeltChainage = cpiiirepairfact.CriOriChainage - cpiiirepairfact.CriCurChainage;
                            cpiiirepairfact.CriDeletOffset = cpiiirepairfact.CriOriOffset - cpiiirepairfact.CriCurOffset;
                        }
                    }
                }
                cpiiirepairfacts.Add(cpiiirepairfact);
            }
            //开始保存数据
            return cpiiirepairfactService.Create(cpiiirepairfacts);
        }

        /// <summary>
        /// 找到中线线路编码
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <param name="travel">行别</param>
        /// <returns></returns>
        private string GetSubWayLineCode(string lineCode, string travel)
        {
            string newLineCode = "";
            if (travel == "下行")
            {
                // The last character is replaced by the track digit, so "L03" becomes "L02" for 下行
                // and "L01" for 上行. An empty code makes Substring throw, and any other travel
                // value returns "".
                newLineCode = lineCode.Substring(0, lineCode.Length - 1) + "2";
            }
            else if (travel == "上行")
            {
                newLineCode = lineCode.Substring(0, lineCode.Length - 1) + "1";
            }
            return newLineCode;
        }

        /// <summary>
        /// 获取转换设计数据结构
        /// </summary>
        /// <param name="dataList">交点对象集合</param>
        /// <returns>转换数据结构</returns>
        private HorizontalAlignmentConverter GetHAlignmentConverter(List<Curvedesignjdinfo> dataList)
        {
            // The intersection records are converted, set as design points and then initialised.
            // The returned converter is ready for ComputeShortestDistPoint.
            List<DesignPointInfo> designPointInfos = AlignmentDataConverter.ConvertToHorizontalIntersInfo(dataList);

            HorizontalAlignmentConverter tempHAConverter = new HorizontalAlignmentConverter();
            tempHAConverter.SetDesignPoints(designPointInfos);
            tempHAConverter.InitializeCurveData();
            return tempHAConverter;
        }

    }
}
