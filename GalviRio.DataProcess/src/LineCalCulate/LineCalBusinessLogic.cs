/*
 * Converts railway alignment data between chainage and coordinates, and writes the results back
 * through data services. Horizontal curve rows are turned into an alignment converter, a chainage
 * is evaluated to a plane point on it, and that point is inverse-projected with the split strip's
 * ellipsoid and central meridian, then shifted to the requested map datum. Alarm points, key
 * sections, CPIII points and sampled centre-line points all pass through this same chain.
 * Alignment runs are grouped per line code and split strip, and are either stored as bounding
 * boxes with element JSON or returned as point lists. A second path compares a job's repeated
 * sleeper measurements against fixed limits, with results returned as IVo objects and errors also
 * written to a daily log.
 */
using Core_Algorithm_CLibrary;
using Survey.Core.Alignment;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GalviRio.DataProcess.Log;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataModel;
using GalviRio.NDBHelper.DynDataService;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.DataProcess.LineCalCulate
{
    /// <summary>
    /// Instance fields carry the service handles, the log file name chosen at construction, the
    /// four comparison limits, the sampling step and the most recent Gauss projection; none of them
    /// is guarded by a lock.
    /// </summary>
    public class LineCalBusinessLogic
    {
        public const string CalAlarmPointGeoCoordMsgType = "CALALARMPOINTGROCOORD";

        private readonly ISleeperoutgeoinfoService sleeperoutgeoinfoService;
        private readonly IViewJobbaseinfoService viewJobbaseinfoService;
        private readonly IJobbaseinfoService jobbaseinfoService;
        private readonly ICurvedesignjdinfoService curvedesignjdinfoService;
        private readonly IGradientinfoService gradientinfoService;
        private readonly ITrackinspectionvaliddatainfoService trackinspectionService;
        private readonly ISplitstripinfoService mSplitstripinfoService;
        private readonly IAlarmpointService mAlarmPtService;
        private readonly ISettlementpointinfoService mSettlementPointInfoService;
        private readonly ICpiiinewinfoService mCpiiinewinfoService;
        private readonly IKeysectionsinfoService mKeySecInfoService;
        private readonly ILineelementService mLineElementService;
        private readonly IBreakchaininfoService mBreakchaininfoService;
        private Logger logger;
        private string m_logfileName;
        /// <summary>
        /// Resolves each data service once from the two factories and keeps it for the instance's
        /// lifetime, then opens the log file that every method in this class writes to.
        /// </summary>
        public LineCalBusinessLogic()
        {
            
            sleeperoutgeoinfoService = DynDataFactoryDao.Instance().GetSleeperoutgeoinfoService();
            mCpiiinewinfoService = DynDataFactoryDao.Instance().GetCpiiinewinfoService();

            viewJobbaseinfoService = FactoryDao.Instance().GetViewJobbaseinfoService();
            jobbaseinfoService = FactoryDao.Instance().GetJobbaseinfoService();
            curvedesignjdinfoService = FactoryDao.Instance().GetCurvedesignjdinfoService();
            gradientinfoService = FactoryDao.Instance().GetGradientinfoService();
            trackinspectionService = FactoryDao.Instance().GeTrackinspectionvaliddatainfoService();
            mSplitstripinfoService = FactoryDao.Instance().GetSplitstripinfoService();
            mAlarmPtService = FactoryDao.Instance().GetAlarmpointService();
            mKeySecInfoService = FactoryDao.Instance().GetKeysectionsinfoService();
            mLineElementService = FactoryDao.Instance().GetLineelementService();
            mSettlementPointInfoService = FactoryDao.Instance().GetSettlementpointinfoService();
            mBreakchaininfoService = FactoryDao.Instance().GetBreakchaininfoService();
            logger = new Log.Logger();
            // The date stamp is taken once, so an instance that lives past midnight keeps logging
            // under the day it was created on; every Log and LogError call in this class passes
            // this same name.
            m_logfileName = DateTime.Now.ToString("yyyy-MM-dd");
            // CodeBase is a file URI; Uri.LocalPath turns it into a file-system path and
            // GetDirectoryName strips the file name, so logs land in a logs subfolder beside the
            // assembly, one file per date with a .log extension.
            string root = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            logger.CreateLog(m_logfileName, root + "\\logs\\" + m_logfileName + ".log", true, ShowFileType.filepath, 10);
        }
        /// <summary>
        /// The superelevation and gauge limits, like the transverse one below, are compared against
        /// absolute differences as they stand; for example, a gauge difference of 0.8 exceeds 0.7.
        /// </summary>
        private double mSuperElevationLimit = 0.7;
        private double mGaugeLimit = 0.7;
        /// <summary>
        /// Compared with differences of MiddleXYF values, which GetCurvedesignjdinfos divides by
        /// 1000 to get a plane offset, so this limit is in those finer units.
        /// </summary>
        private double mTransDisLimit = 3;
        /// <summary>
        /// Always divided by 1000 before use, so 3 becomes a threshold of 0.003 on height
        /// differences.
        /// </summary>
        private double mZLimit = 3;
        /// <summary>
        /// Chainage step used when sampling each alignment element: samples are taken at its start
        /// and every 20 units after it, then once more at its end.
        /// </summary>
        private double interval = 20;

        /// <summary>
        /// Rebuilt inside PointToGeoCoord for each converted point, because the ellipsoid and
        /// central meridian come from that point's split strip; the field therefore holds only the
        /// projection used by the latest conversion.
        /// </summary>
        private MGaussProjection gaussPrj;

        /// <summary>
        /// Finds the curve rows covering the chainage, takes the split strip named by the first
        /// row, evaluates the centre-line point at that chainage and projects it to latitude and
        /// longitude in the requested datum. A failed curve or split lookup is returned unchanged,
        /// so callers see the service's own code and message; a chainage outside the alignment
        /// gives DATAERROR.
        /// </summary>
        public IVo<object> MileageOffsetToGeoCoord(string lineCode, double chainage, double offset, GeoCoordTransferType type= GeoCoordTransferType.WGSToGCJ)
        {
            var result = curvedesignjdinfoService.GetByLineCodeAndChainage(lineCode, chainage);
            if (!result.IsSuccess())
            {
                return result;
            }

            var items = (List<Curvedesignjdinfo>)result.Data;

            // Only the first curve row's split number is used, so the lookup relies on the rows
            // returned for one chainage sharing a projection zone; the first matching strip is
            // used further down.
            var splitResult = mSplitstripinfoService.GetByLineCodeAndSpliteNo(lineCode, items[0].CA1SplitID);
            if (!splitResult.IsSuccess())
            {
                return splitResult;
            }
            var spliteInfo = (List<Splitstripinfo>)splitResult.Data;

            var hSlainment = GetHAlignmentConverter(items);

            // CurveXYAzimuth returns null when the chainage lies outside the alignment built from
            // these rows, and that is reported as DATAERROR with a message that the chainage is
            // outside the alignment range.
            var centerPt = hSlainment.CurveXYAzimuth(chainage);
            if (centerPt == null)
            {
                var msg = curvedesignjdinfoService.CreateGenericVo(Code.DATAERROR);
                msg.Msg = "计算失败，里程不在定线范围内";
                return msg;
            }

            var point = new Point2D();
            point.PX = centerPt.PX;
            point.PY = centerPt.PY;

            var geoCood = PointToGeoCoord(point, spliteInfo[0], type);

            return curvedesignjdinfoService.CreateGenericVo(Code.SUCCESS, geoCood);
        }

        /// <summary>
        /// Same lookup and evaluation as MileageOffsetToGeoCoord, but it stops at the plane
        /// coordinate, so no split strip is needed; the point is returned with PName "1".
        /// </summary>
        public IVo<object> MileageOffsetToCartesianCoordinate(string lineCode, double chainage, double offset)
        {
            var result = curvedesignjdinfoService.GetByLineCodeAndChainage(lineCode, chainage);
            if (!result.IsSuccess())
            {
                return result;
            }

            var items = (List<Curvedesignjdinfo>)result.Data;

            var hSlainment = GetHAlignmentConverter(items);

            var centerPt = hSlainment.CurveXYAzimuth(chainage);
            if (centerPt == null)
            {
                var msg = curvedesignjdinfoService.CreateGenericVo(Code.DATAERROR);
                msg.Msg = "计算失败，里程不在定线范围内";
                return msg;
            }

            var point = new Point2D();
            point.PX = centerPt.PX;
            point.PY = centerPt.PY;
            point.PName = "1";

            return curvedesignjdinfoService.CreateGenericVo(Code.SUCCESS, point);
        }

        /// <summary>
        /// Works the other way: builds the alignment from all curve rows of the given split strip
        /// and reports the chainage of the alignment point nearest to (x, y). The rows are chosen
        /// by split number rather than chainage, so the caller decides which projection zone the
        /// coordinates belong to.
        /// </summary>
        public IVo<object> CartesianCoordinateToMileageOffset(string lineCode, double x, double y, int spliteId)
        {
            var result = curvedesignjdinfoService.GetByLineCodeAndSpilte(lineCode, spliteId);
            if (!result.IsSuccess())
            {
                return result;
            }

            var items = (List<Curvedesignjdinfo>)result.Data;

            var hSlainment = GetHAlignmentConverter(items);

            double offset = 0;
            var pt = new Point3D();
            pt.PX = x;
            pt.PY = y;

            int ptID = 0;

            // ComputeShortestDistPoint returns the nearest centre-line point with its chainage in
            // DK, or null when the coordinate cannot be matched to the alignment.
            var centerPt = hSlainment.ComputeShortestDistPoint(pt,ref ptID);
            if (centerPt == null)
            {
                var msg = curvedesignjdinfoService.CreateGenericVo(Code.DATAERROR);
                msg.Msg = "计算失败，给定的坐标不在定线范围内";
                return msg;
            }

            var point = new PointCO();
            point.Offset = offset;
            point.Chainage = centerPt.DK;
            point.PName = "1";

            return curvedesignjdinfoService.CreateGenericVo(Code.SUCCESS, point);
        }

        public IVo<object> GetKeySecGeoCoordInfoByRange(RangeRectangle range, int level, string account)
        {

            return null;
        }

        /// <summary>
        /// Returns centre-line points sampled along every alignment of the line, with lat/lng in
        /// the datum given by type and operating mileage corrected by the line's break chains. type
        /// is cast straight to GeoCoordTransferType, so it must be a valid enum value.
        /// </summary>
        public IVo<Object> GetLineCenterGeoCoordInfos(string lineCode, int type)
        {
            var calResult = curvedesignjdinfoService.GetByLineCode(lineCode);
            if (!calResult.IsSuccess())
            {
                logger.LogError(m_logfileName,calResult.Msg);
                return calResult;
            }
            // A failed break-chain lookup is not an error: the list stays empty, and
            // GetOperationMileage then reports operating mileage equal to continuous mileage.
            var breakchaininfos = new List<Breakchaininfo>();
            var breakChainageResult = this.mBreakchaininfoService.FindByLineCode(lineCode);
            if (breakChainageResult.IsSuccess())
            {
                breakchaininfos = (List<Breakchaininfo>)breakChainageResult.Data;
            }

            var items = (List<Curvedesignjdinfo>)calResult.Data;

            //先构造出单条交分构成的对象。
            var singleSpliteCurvessInfos = ConvertToSingelSpliteCurveInfo(items);
            // returnType 1 makes ConvertToAlignments collect sample points instead of rewriting
            // stored Lineelement rows.
            return ConvertToAlignments(singleSpliteCurvessInfos, 1, (GeoCoordTransferType)type, breakchaininfos);

        }

        /// <summary>
        /// Computes latitude and longitude for every CPIII point of the line. CPIII rows are stored
        /// under the line code ending in "0", while split strips are looked up under the code
        /// ending in "1"; for example, line code "AB12" queries points with "AB10" and strips with
        /// "AB11". Any exception, including a point whose strip is missing, becomes DATAERROR
        /// carrying the exception message.
        /// </summary>
        public IVo<Object> CalCPIIIGeoCoords(string lineCode,int type)
        {
            try
            {
                // Because tmpCode always ends in "0", GetTravelType returns the empty string here.
                // An empty lineCode makes Substring throw, which the catch below reports as
                // DATAERROR.
                string tmpCode = lineCode.Substring(0, lineCode.Length - 1) + "0";
                var calResult = mCpiiinewinfoService.GetByLineCodeAndTravelType(tmpCode, GetTravelType(tmpCode));
                if (!calResult.IsSuccess())
                {
                    logger.LogError(m_logfileName,calResult.Msg);
                    return calResult;
                }
                var items = (List<Cpiiinewinfo>)calResult.Data;

                //先查出当前工程下所有分带
                
                var sppliteIds =items.Select(r=>r.CP3D_SplitNo).Distinct().ToList();
                // Each distinct split number is converted to int once, so the strip lookup
                // receives each zone once however many points lie in it.
                List<int> sppliteIdList = new List<int>();
                for (var i = 0; i < sppliteIds.Count; i++)
                {
                    var tmp = 0;
                    tmp = Convert.ToInt32(sppliteIds[i]);
                    sppliteIdList.Add(tmp);
                }

                var splitResult = mSplitstripinfoService.GetByLineCodeAndSpliteNos(sppliteIdList, lineCode.Substring(0, lineCode.Length - 1) + "1");
                if (!splitResult.IsSuccess())
                {
                    return splitResult;
                }
                var spliteInfos = (List<Splitstripinfo>)splitResult.Data;

                // Fewer strips than requested zones means at least one zone is missing. The
                // response reuses the split lookup's object with the NoneSplitInfo code, null data
                // and both counts in the message, for example 2 zones needed and 1 found.
                if(spliteInfos.Count < sppliteIdList.Count)
                {
                    splitResult.Code = CPIII.Common.CPIIIQuality.NoneSplitInfo;
                    splitResult.Msg = string.Format("部分CPIII点的投影分带信息未查询到，根据CPIII录入的信息，需要的投影带共计{0}个，但实际查询到的投影带个数是{1}个", sppliteIdList.Count, spliteInfos.Count);
                    splitResult.Data = null;
                    return splitResult;
                }
               // With every zone present, each point is matched to its strip by split number
               // inside ConvertToCPIIIGeoCoordInfos.
               return ConvertToCPIIIGeoCoordInfos(items, spliteInfos, (GeoCoordTransferType)type);
            }
            catch(Exception ex)
            {
                var msg = mSplitstripinfoService.CreateGenericVo(Code.DATAERROR);
                msg.Msg = "计算CPIII线路坐标时发生异常： "+ex.Message;
                return msg;
            }

        }

        /// <summary>
        /// Maps the last character of a line code to a travel type: "0" gives the empty string, "1"
        /// gives "L", "2" gives "R", and any other ending also gives the empty string.
        /// </summary>
        private string GetTravelType(string lineCode)
        {
            var result = "";
            if (lineCode.EndsWith("0"))
                result = "";
            else if (lineCode.EndsWith("1"))
                result = "L";
            else if (lineCode.EndsWith("2"))
                result = "R";
            return result;
        }

        /// <summary>
        /// Builds one CPIIIGeoCoordInfo per input row, in input order, from its plane X/Y, both
        /// mileages and the projected lat/lng. Because the items go into a
        /// List&lt;ChainageGeoCoord&gt;, CPIIIGeoCoordInfo must derive from ChainageGeoCoord. A
        /// point whose split number has no strip throws, so a partial list is never returned.
        /// </summary>
        private IVo<object> ConvertToCPIIIGeoCoordInfos(List<Cpiiinewinfo> data, List<Splitstripinfo> spliteInfos,GeoCoordTransferType tramsferType)
        {    
            var returnData= new List<ChainageGeoCoord>();
           
            for (var i = 0; i < data.Count; i++)
            {
                var spliteInfo = GetSplitstripinfo(spliteInfos, Convert.ToInt32(data[i].CP3D_SplitNo));
                if (spliteInfo == null)
                {
                    throw new Exception("未查询到对应的投影分带信息");
                }

                var point = new Point2D();
                point.PX = (double)data[i].CP3D_X;
                point.PY = (double)data[i].CP3D_Y;

                var geoCood = PointToGeoCoord(point, spliteInfo, tramsferType);
                var tmp = new CPIIIGeoCoordInfo();
                tmp.PointName = data[i].CP3D_Name;
                tmp.PointTravel = data[i].CP3D_PointTravel;
                tmp.ContinuousMileage = (double)data[i].CP3D_GTDK;
                tmp.OperatingMileage = (double)data[i].CP3D_YYDK;
                tmp.SpliteId = spliteInfo.Id;
                tmp.Lat = geoCood.Lat;
                tmp.Lng = geoCood.Lng;

                returnData.Add(tmp);
            }

            var result = mLineElementService.CreateGenericVo(Code.SUCCESS, returnData);
            result.Msg = "CPIII点地理坐标计算完成！！";
            return result;
        }

        /// <summary>
        /// Loads every alarm point and recomputes its latitude and longitude. A failed calculation
        /// for one point is only logged, and the loop moves on. An exception stops the loop and
        /// returns DATAERROR, but points already updated keep their new values.
        /// </summary>
        public IVo<object> CalAllAlarmPointsGeoCoord()
        {
            try
            {
                var calResult = this.mAlarmPtService.FindAll();
                if (!calResult.IsSuccess())
                {
                    logger.LogError(m_logfileName, calResult.Msg);
                    return calResult;
                }
                var items = (List<Alarmpoint>)calResult.Data;
                CalAlarmPointsGeoCoord(items);
                return mAlarmPtService.CreateGenericVo(Code.SUCCESS, null);

            }
            catch(Exception ex)
            {
                logger.LogError(m_logfileName, "系统错误：" + ex.Message);
                var msg= mAlarmPtService.CreateGenericVo(Code.DATAERROR, null);
                msg.Msg = "系统错误：" + ex.Message;
                return msg;
            }
        }

        /// <summary>
        /// Looks up the settlement point matching the alarm point's line code, project number and
        /// point name, and turns its point type and the alarm point's survey type into a lateral
        /// offset. A failed lookup or an exception yields 0.
        /// </summary>
        private double GetAlarmPointOffset(Alarmpoint item)
        {
            double result = 0;
            try
            {
                var serResult = mSettlementPointInfoService.FindByLineCodeAndPrjNoPName(item.APLineCode, item.APProejctNo, item.APPointName);
                if (serResult.IsSuccess())
                {
                    var pointItem = (Settlementpointinfo)serResult.Data;
                    return GetOffsetByPointTypeAndSurveyType(pointItem.SP_PointType, item.APSurveyType);
                }
            }
            catch (Exception ex)
            {

                logger.LogError(m_logfileName, "系统错误：" + ex.Message);
                var msg = mAlarmPtService.CreateGenericVo(Code.DATAERROR, null);
                msg.Msg = "系统错误：" + ex.Message;
            }
            return result;

        }

        /// <summary>
        /// Table lookup from point type to offset for survey type "svt01": types "1" to "7" map to
        /// -10, -5, -1, 2.5, 6, 10 and 15. Any other survey type or point type gives 0.
        /// </summary>
        private double GetOffsetByPointTypeAndSurveyType(string pointType, string surveyType)
        {
            double result = 0;
            if (surveyType == "svt01")
            {
                switch (pointType)
                {
                    case "1":
                        result = -10;
                        break;
                    case "2":
                        result = -5;
                        break;
                    case "3":
                        result = -1;
                        break;
                    case "4":
                        result = 2.5;
                        break;
                    case "5":
                        result = 6;
                        break;
                    case "6":
                        result = 10;
                        break;
                    case "7":
                        result = 15;
                        break;
                }
            }
            else if (surveyType == "svt01")
            {
                switch (pointType)
                {
                    case "3":
                        result = 0;
                        break;
                    case "5":
                        result = 5;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Processes alarm points in list order and writes each success straight back with Update,
        /// so a later failure does not undo earlier points.
        /// </summary>
        private void CalAlarmPointsGeoCoord(List<Alarmpoint> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                logger.Log(m_logfileName,string.Format("开始计算经纬度,工程编码：{0},点名称:{1}", item.APProejctNo, item.APPointName));
                // Alignments are looked up under the parent line code, formed by replacing the
                // last character with "1"; for example, "AB12" becomes "AB11". An empty line code
                // makes Substring throw here.
                string fatherCode = item.APLineCode.Substring(0, item.APLineCode.Length - 1) + "1";
                double offset = GetAlarmPointOffset(item);
                var calResult = this.MileageOffsetToGeoCoord(fatherCode, (double)item.APDK, offset, GeoCoordTransferType.WGSToGCJ);
                if (!calResult.IsSuccess())
                {
                    logger.LogError(m_logfileName, string.Format("计算经纬度失败,{0},线路编码为：{1},工程编码：{2},点名称:{3},里程:{4}", calResult.Msg, fatherCode, item.APProejctNo, item.APPointName, item.APDK));
                }
                else
                {
                    // APPB receives latitude and APPL longitude, both in the GCJ datum requested
                    // above and converted from double to decimal.
                    var geoCood = (GeoCoord)calResult.Data;
                    item.APPB = (decimal)geoCood.Lat;
                    item.APPL = (decimal)geoCood.Lng;
                    this.mAlarmPtService.Update(item);
                }


            }
        }

        /// <summary>
        /// Single-point version of the batch loop: the point is found by project number and point
        /// name. Unlike the batch, a calculation failure is returned to the caller rather than only
        /// logged.
        /// </summary>
        public IVo<Object> CalAlarmPointGeoCoord(string prjNo,string pointName)
        {
            try
            {
                logger.Log(m_logfileName, string.Format("开始计算经纬度,工程编码：{0},点名称:{1}", prjNo, pointName));
                var calResult = mAlarmPtService.FindByPrjNoAndPName(prjNo, pointName);
                if (!calResult.IsSuccess())
                {
                    logger.LogError(m_logfileName, calResult.Msg);
                    return calResult;
                }
                var item = (Alarmpoint)calResult.Data;
                string fatherCode = item.APLineCode.Substring(0, item.APLineCode.Length - 1) + "1";
                double offset = GetAlarmPointOffset(item);
                var result = MileageOffsetToGeoCoord(fatherCode, (double)item.APDK, offset, GeoCoordTransferType.WGSToGCJ);
                if (!result.IsSuccess())
                {
                    logger.LogError(m_logfileName, string.Format("计算经纬度失败,{0},线路编码为：{1},工程编码：{2},点名称:{3},里程:{4}", result.Msg,fatherCode,item.APProejctNo,item.APPointName,item.APDK));
                    return result;
                }
                var geoCood = (GeoCoord)result.Data;
                item.APPB = (decimal)geoCood.Lat;
                item.APPL = (decimal)geoCood.Lng;
                mAlarmPtService.Update(item);

                return mAlarmPtService.CreateGenericVo(Code.SUCCESS, null);

            }
            catch (Exception ex)
            {
                logger.LogError(m_logfileName, "系统错误：" + ex.Message);
                var msg = mAlarmPtService.CreateGenericVo(Code.DATAERROR, null);
                msg.Msg= "系统错误：" + ex.Message;
                return msg;
            }
        }

        /// <summary>
        /// Recomputes the marker coordinate of every key section at the midpoint of its start and
        /// end chainage. Sections that fail are logged and left as they were; successful ones are
        /// written back one at a time.
        /// </summary>
        public IVo<Object> CalAllKeySectionsGeoCoord()
        {
            try
            {
                var calResult = mKeySecInfoService.FindAll();
                if (!calResult.IsSuccess())
                {
                    logger.LogError(m_logfileName, calResult.Msg);
                    return calResult;

                }
                var items = (List<Keysectionsinfo>)calResult.Data;
                for (int i = 0; i < items.Count; i++)
                {
                    var item = items[i];
                    logger.Log(m_logfileName,string.Format("开始计算重点地段经纬度,线路编码为：{0},重点地段名称:{1},编码:{2}", item.KSIRailWayNo, item.KSIName, item.KSINo));
                    var startDK = (double)item.KSIStartDK;
                    var enDK = (double)item.KSIEndDK;
                    // For example, a section from 1000 to 1400 is placed at chainage 1200 on the
                    // centre line, with zero offset.
                    var centerDK = (startDK + enDK) / 2;
                    var lineCode = item.KSIRailWayNo.Substring(0, item.KSIRailWayNo.Length - 1) + "1";

                    var calResult1 = this.MileageOffsetToGeoCoord(lineCode, centerDK, 0, GeoCoordTransferType.WGSToGCJ);
                    if (!calResult1.IsSuccess())
                    {
                        logger.LogError(m_logfileName,string.Format("计算经纬度失败,{0},线路编码为：{1},重点地段名称:{2},编码:{3}",calResult1.Msg,lineCode, item.KSIName, item.KSINo));
                    }
                    else {
                        var geoCood = (GeoCoord)calResult1.Data;
                        item.KSIPB = (decimal)geoCood.Lat;
                        item.KSIPL = (decimal)geoCood.Lng;
                        // KSICheckDate, KSIFirstInspectionDate and KSIInspectionDate are all set
                        // to the current time on every successful recalculation, overwriting any
                        // earlier values.
                        item.KSICheckDate = DateTime.Now;
                        item.KSIFirstInspectionDate = DateTime.Now;
                        item.KSIInspectionDate = DateTime.Now;
                        mKeySecInfoService.Update(item);
                    }
                }
                return mKeySecInfoService.CreateGenericVo(Code.SUCCESS, null);
            }
            catch (Exception ex)
            {
                logger.LogError(m_logfileName, "系统错误：" + ex.Message);
                var msg = mKeySecInfoService.CreateGenericVo(Code.DATAERROR, null);
                msg.Msg = "系统错误：" + ex.Message;
                return msg;
            }
        }

        /// <summary>
        /// Single-section version of CalAllKeySectionsGeoCoord, found by section number; a
        /// calculation failure is returned instead of being skipped.
        /// </summary>
        public IVo<Object> CalKeySectionGeoCoord(string keySecNo)
        {
            try
            {
                var calResult = mKeySecInfoService.FindByKeySecNo(keySecNo);
                if (!calResult.IsSuccess())
                {
                    logger.LogError(m_logfileName, calResult.Msg);
                    return calResult;

                }
                var item = (Keysectionsinfo)calResult.Data;
                logger.Log(m_logfileName, string.Format("开始计算重点地段经纬度,线路编码为：{0},重点地段名称:{1},编码:{2}", item.KSIRailWayNo, item.KSIName, item.KSINo));
                var startDK = (double)item.KSIStartDK;
                var enDK = (double)item.KSIEndDK;
                var centerDK = (startDK + enDK) / 2;
                var lineCode = item.KSIRailWayNo.Substring(0, item.KSIRailWayNo.Length - 1) + "1";

                var calResult1 = this.MileageOffsetToGeoCoord(lineCode, centerDK, 0, GeoCoordTransferType.WGSToGCJ);
                if (!calResult1.IsSuccess())
                {
                    logger.LogError(m_logfileName, string.Format("计算经纬度失败,{0},线路编码为：{1},重点地段名称:{2},编码:{3}", calResult1.Msg, lineCode, item.KSIName, item.KSINo));
                    return calResult1;
                }
                else
                {
                    var geoCood = (GeoCoord)calResult1.Data;
                    item.KSIPB = (decimal)geoCood.Lat;
                    item.KSIPL = (decimal)geoCood.Lng;
                    item.KSICheckDate = DateTime.Now;
                    item.KSIFirstInspectionDate = DateTime.Now;
                    item.KSIInspectionDate = DateTime.Now;
                    mKeySecInfoService.Update(item);
                }
                return mKeySecInfoService.CreateGenericVo(Code.SUCCESS, null);
            }
            catch (Exception ex)
            {
                logger.LogError(m_logfileName, "系统错误：" + ex.Message);
                var msg = mKeySecInfoService.CreateGenericVo(Code.DATAERROR, null);
                msg.Msg = "系统错误：" + ex.Message;
                return msg;
            }

        }

        /// <summary>
        /// Rebuilds the stored Lineelement rows for every line and split strip in the curve table.
        /// The null break-chain list is harmless, because returnType 0 never computes operating
        /// mileage.
        /// </summary>
        public IVo<Object> CalAllAlingmentElements()
        {
            var calResult = curvedesignjdinfoService.FindAll();
            if (!calResult.IsSuccess())
            {
                logger.LogError(m_logfileName, calResult.Msg);
                return calResult;
            }
            var items = (List<Curvedesignjdinfo>)calResult.Data;

            //先构造出单条交分构成的对象。
            var singleSpliteCurvessInfos = ConvertToSingelSpliteCurveInfo(items);
            return ConvertToAlignments(singleSpliteCurvessInfos, 0, GeoCoordTransferType.WGSToGCJ,null);
        }


        /// <summary>
        /// Processes one line and split group at a time. With returnType 0, each group's stored
        /// Lineelement row is deleted and recreated with a bounding box and element JSON.
        /// Otherwise, sampled centre-line points are collected and returned without being stored. A
        /// failed split-strip lookup returns at once. Groups handled earlier keep their new state,
        /// and the current group's row is left as it was.
        /// </summary>
        private IVo<object> ConvertToAlignments(List<SingleSpilteCurveInfo> data, int returnType, GeoCoordTransferType tramsferType, List<Breakchaininfo> breakchaininfos)
        {
           
            var returnData = new List<ChainageGeoCoord>();
            for (int i = 0; i < data.Count; i++)
            {
                // A fresh converter is built for each group, so elements of one line and zone are
                // never joined with those of another.
                var hSlainment = GetHAlignmentConverter(data[i].CurveInfos);
                var elements = hSlainment.GetAlignmentElements();

                var spliteInfoResult = mSplitstripinfoService.GetByLineCodeAndSpliteNo(data[i].SubLineCode, data[i].SpliteId);
                if (!spliteInfoResult.IsSuccess())
                {
                    return spliteInfoResult;
                }
                var spliteInfos = (List<Splitstripinfo>)spliteInfoResult.Data;
                // returnType 0 stores a bounding box and element JSON per group; any other value
                // samples points into returnData.
                if (returnType == 0)
                {
                    //以投影带为单位，先计算出所有定线的最大边界的地理坐标。
                    var geoCoords = GetSiteRangeGeoCoord(elements, hSlainment, spliteInfos[0]);
                    // GetGeoCoordRange returns null for an empty list. The list here holds at
                    // least one point per element, since each element adds its end point, so it is
                    // empty only when the converter yields no elements.
                    var rang = this.GetGeoCoordRange(geoCoords);

                    var lineElement = new Lineelement();
                    lineElement.LineCode = data[i].SubLineCode;
                    lineElement.MaxLat = (decimal)rang.MaxLat;
                    lineElement.MinLat = (decimal)rang.MinLat;
                    lineElement.MaxLng = (decimal)rang.MaxLng;
                    lineElement.MinLng = (decimal)rang.MinLng;
                    lineElement.SpliteId = data[i].SpliteId;
                    lineElement.UpdateTime = DateTime.Now;
                    lineElement.Elements = GetAlingmentElementsJsonString(elements);
                    // Delete before create, so the group ends with a single fresh row for this
                    // line and split when both calls succeed.
                    mLineElementService.DeleteByLineCode(data[i].SubLineCode, data[i].SpliteId);
                    mLineElementService.Create(lineElement);
                }
                else
                {
                    // The same break-chain list is used for every group, so operating mileage is
                    // derived the same way whichever zone a sample lies in.
                    var items = GetChaiangeGeoCoordInfo(elements, hSlainment, spliteInfos[0],tramsferType, breakchaininfos);
                    if (items != null && items.Count > 0)
                    {
                        returnData.AddRange(items);
                    }

                }

            }
            IVo<object> result;
            // An empty result still counts as success and only the Data field differs, so callers
            // must not treat missing data as a failure.
            if (returnData.Count > 0)
            {
                result = mLineElementService.CreateGenericVo(Code.SUCCESS, returnData);
            }
            else
            {
                result = mLineElementService.CreateGenericVo(Code.SUCCESS);
            }
            result.Msg = "定线信息计算完成！！";
            return result;
        }

        /// <summary>
        /// Returns the lat/lng bounding box of the points, or null for a null or empty list. Bounds
        /// are seeded from the first point rather than from zero; for example, points (30.1, 114.2)
        /// and (30.3, 114.0) give lat 30.1 to 30.3 and lng 114.0 to 114.2.
        /// </summary>
        private RangeRectangle GetGeoCoordRange(List<GeoCoord> coords)
        {
            if (coords == null || coords.Count == 0)
            {
                return null;
            }
            var minLng = coords[0].Lng;
            var maxLng = coords[0].Lng;
            var minLat = coords[0].Lat;
            var maxLat = coords[0].Lat;
            for (int i = 0; i < coords.Count; i++)
            {
                if (coords[i].Lng < minLng)
                {
                    minLng = coords[i].Lng;
                }
                if (coords[i].Lng > maxLng)
                {
                    maxLng = coords[i].Lng;
                }
                if (coords[i].Lat < minLat)
                {
                    minLat = coords[i].Lat;
                }
                if (coords[i].Lat > maxLat)
                {
                    maxLat = coords[i].Lat;
                }
            }
            return new RangeRectangle()
            {
                MinLat = minLat,
                MaxLat = maxLat,
                MinLng = minLng,
                MaxLng = maxLng
            };

        }

        /// <summary>
        /// Collects bounding points for every element in order. Each element contributes its
        /// sampled points plus its end point, always converted to GCJ.
        /// </summary>
        private List<GeoCoord> GetSiteRangeGeoCoord(List<Survey.Core.Alignment.CurveMetadata> elements, Survey.Core.Alignment.HorizontalAlignmentConverter hAlingmentConverter, Splitstripinfo spliteInfo)
        {
            var dataList = new List<GeoCoord>();
            for (int i = 0; i < elements.Count; i++)
            {
                //取得主要点坐标信息（注意，这个点是线路中线的点，不是原始图层中的点坐标。）
                var mainPoints = GetElementMainPoints(elements[i], hAlingmentConverter, spliteInfo);
                dataList.AddRange(mainPoints);
            }
            return dataList;
        }

        /// <summary>
        /// Same walk as GetSiteRangeGeoCoord, but it keeps chainage, operating mileage and split id
        /// with each point and uses the caller's datum.
        /// </summary>
        private List<ChainageGeoCoord> GetChaiangeGeoCoordInfo(List<Survey.Core.Alignment.CurveMetadata> elements, Survey.Core.Alignment.HorizontalAlignmentConverter hAlingmentConverter, Splitstripinfo spliteInfo,GeoCoordTransferType transferType, List<Breakchaininfo> breakchaininfos)
        {
            var dataList = new List<ChainageGeoCoord>();
           
            for (int i = 0; i < elements.Count; i++)
            {
                //取得主要点坐标信息（注意，这个点是线路中线的点，不是原始图层中的点坐标。）
                var mainPoints = GetElementPoints(elements[i], hAlingmentConverter, spliteInfo, transferType,breakchaininfos);
                dataList.AddRange(mainPoints);

            }

            return dataList;
        }

        /// <summary>
        /// Linear search that returns the first strip whose SSSplitNo equals the id, or null when
        /// none does.
        /// </summary>
        private Splitstripinfo GetSplitstripinfo(List<Splitstripinfo> list,int spiteId)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].SSSplitNo == spiteId)
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Samples one element for the bounding box. segment is the number of whole interval steps;
        /// points are taken at StartPMile, StartPMile + interval and so on, then at NextPMile. For
        /// example, start 1000, next 1065 and interval 20 give segment 3, samples at 1000, 1020 and
        /// 1040, then 1065. An element shorter than interval yields only its end point.
        /// </summary>
        private List<GeoCoord> GetElementMainPoints(Survey.Core.Alignment.CurveMetadata element, Survey.Core.Alignment.HorizontalAlignmentConverter hAlingmentConverter, Splitstripinfo spliteInfo)
        {
            var result = new List<GeoCoord>();

            //中间点
            int segment = (int)((element.NextPMile - element.StartPMile) / interval);
            for (int i = 0; i < segment; i++)
            {
                var point = hAlingmentConverter.CurveXYAzimuth(element.StartPMile + i * interval);
                var point1 = new Survey.Core.Alignment.Point2D(); point1.PX = point.PX; point1.PY = point.PY;
                var geoCood1 = PointToGeoCoord(point1, spliteInfo, GeoCoordTransferType.WGSToGCJ);
                result.Add(geoCood1);
            }

            // The result of CurveXYAzimuth is read without a null check, so NextPMile must lie
            // inside the alignment; here it is evaluated exactly at the element end.
            var lastPoint = hAlingmentConverter.CurveXYAzimuth(element.NextPMile );
            var point2 = new Survey.Core.Alignment.Point2D();
            point2.PX = lastPoint.PX;
            point2.PY = lastPoint.PY;
            var geoCood3= PointToGeoCoord(point2, spliteInfo, GeoCoordTransferType.WGSToGCJ);
            result.Add(geoCood3);


            return result;
        }

        /// <summary>
        /// Samples one element for the returned centre-line points with the same spacing as
        /// GetElementMainPoints. Each point stores the evaluated chainage as ContinuousMileage and
        /// its break-chain corrected value as OperatingMileage.
        /// </summary>
        private List<ChainageGeoCoord> GetElementPoints(Survey.Core.Alignment.CurveMetadata element, Survey.Core.Alignment.HorizontalAlignmentConverter hAlingmentConverter, Splitstripinfo spliteInfo, GeoCoordTransferType transferType, List<Breakchaininfo> breakchaininfos)
        {
            var result = new List<ChainageGeoCoord>();

            //中间点
            int segment = (int)((element.NextPMile - element.StartPMile) / interval);
            for (int i = 0; i < segment; i++)
            {
                var point = hAlingmentConverter.CurveXYAzimuth(element.StartPMile + i * interval);
                var point1 = new Survey.Core.Alignment.Point2D(); point1.PX = point.PX; point1.PY = point.PY;
                var geoCood1 = PointToGeoCoord(point1, spliteInfo, transferType);

                var tmp = new ChainageGeoCoord();
                tmp.ContinuousMileage = element.StartPMile + i * interval;
                tmp.OperatingMileage = GetOperationMileage(tmp.ContinuousMileage, breakchaininfos);
                tmp.SpliteId = spliteInfo.Id;
                tmp.Lat = geoCood1.Lat;
                tmp.Lng = geoCood1.Lng;
                result.Add(tmp);
            }

            //最后把终点坐标补充上
            var lastPoint = hAlingmentConverter.CurveXYAzimuth(element.NextPMile-0.00001);
            var point2 = new Survey.Core.Alignment.Point2D();
            point2.PX = lastPoint.PX;
            point2.PY = lastPoint.PY;
            var geoCood3 = PointToGeoCoord(point2, spliteInfo, transferType);
            var tmp3 = new ChainageGeoCoord();
            tmp3.ContinuousMileage = element.NextPMile - 0.00001;
            tmp3.OperatingMileage = GetOperationMileage(tmp3.ContinuousMileage, breakchaininfos);
            tmp3.SpliteId = spliteInfo.Id;
            tmp3.Lat = geoCood3.Lat;
            tmp3.Lng = geoCood3.Lng;
            result.Add(tmp3);


            return result;
        }

        /// <summary>
        /// Converts continuous chainage to operating mileage using break chains, each of which maps
        /// chainage BCDK to BCChainXCtDK. The list must be in ascending BCDK order, because only
        /// its first and last entries bound the outer ranges. Example with chains (1000 to 1200)
        /// and (2000 to 2150): 800 stays 800, 1500 becomes 1500 - 1000 + 1200 = 1700, and 2500
        /// becomes 2500 - 2000 + 2150 = 2650.
        /// </summary>
        private double GetOperationMileage(double chaiange,List<Breakchaininfo> breakchaininfos)
        {
            var result = chaiange;
            // A null or empty list leaves the chainage unchanged.
            if (breakchaininfos == null || breakchaininfos.Count < 1)
            {
                result = chaiange;
            }
            else if(chaiange <= (double)breakchaininfos[0].BCDK)
            {
                result = chaiange;
            }
            else if(chaiange>=(double)breakchaininfos[breakchaininfos.Count-1].BCDK)
            {
                result =chaiange -(double)breakchaininfos[breakchaininfos.Count - 1].BCDK+ (double)breakchaininfos[breakchaininfos.Count - 1].BCChainXCtDK;
            }
            else
            {
                // The loop does not stop at the first match. With chains at 1000, 1500 and 2000,
                // chainage 1500 matches both the first and second ranges and is shifted by the
                // second chain.
                for (var i = 0; i < breakchaininfos.Count - 1; i++)
                {
                    if (chaiange >= (double)breakchaininfos[i].BCDK&&chaiange<=(double)breakchaininfos[i+1].BCDK)
                    {
                        result = chaiange - (double)breakchaininfos[i].BCDK + (double)breakchaininfos[i].BCChainXCtDK;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Inverse-projects a plane point. The strip's coordinate-system text picks the ellipsoid,
        /// and its central-meridian text, in degrees, minutes and seconds, sets the meridian; the
        /// result is then shifted into the requested datum.
        /// </summary>
        private GeoCoord PointToGeoCoord(Survey.Core.Alignment.Point2D pt, Splitstripinfo spliteId, GeoCoordTransferType transferType=GeoCoordTransferType.WGSToGCJ)
        {
            var coordSys = GetEllipseCoordSys(spliteId.SSPlaneXYSys);
            var centralMeridian = ConvertDegreesToDigital(spliteId.SSCentralVal);
            gaussPrj = new MGaussProjection((MEllipsoidType)coordSys, centralMeridian);

            double lat = 0;
            double lng = 0;

            double x = pt.PX;
            double y = pt.PY;
            // PY is the easting and carries the 500000 false easting used by Gauss–Krüger grid
            // coordinates, which is removed before XYToBL; PX, the northing, is passed unchanged.
            y -= 500000;

            gaussPrj.XYToBL(x, y, ref lat, ref lng);


            return GetRectifyDeviationCoord(lat, lng, transferType);


        }

        /// <summary>
        /// Applies the requested datum shift. The two-step cases feed the intermediate result back
        /// in as input: BaiduToWGS goes from Baidu to GCJ to WGS, and WGSToBuidu goes from WGS to
        /// GCJ to Baidu. WGS copies the input through, and an enum value without a case leaves both
        /// outputs at 0.
        /// </summary>
        private GeoCoord GetRectifyDeviationCoord(double lat,double lng, GeoCoordTransferType transferType)
        {
            var convert = new GeoCoordTransferConverter();

            double lat1 = 0, lng1 = 0;
            switch (transferType)
            {
                case GeoCoordTransferType.WGSToGCJ:
                    convert.WGSToGCJ(lat, lng, ref lat1, ref lng1);
                    break;
                case GeoCoordTransferType.BaidudToGCJ:
                    convert.BaiduToGCJ(lat, lng, ref lat1, ref lng1);
                    break;
                case GeoCoordTransferType.BaiduToWGS:
                    convert.BaiduToGCJ(lat, lng, ref lat1, ref lng1);
                    lat = lat1;
                    lng = lng1;
                    convert.GCJToWGS(lat, lng, ref lat1, ref lng1);
                    break;
                case GeoCoordTransferType.GCJToBaidu:
                    convert.GCJToBaidu(lat, lng, ref lat1, ref lng1);
                    break;
                case GeoCoordTransferType.GCJToWGS:
                    convert.GCJToWGSExact(lat, lng, ref lat1, ref lng1);
                    break;
                case GeoCoordTransferType.WGS:
                    lat1 = lat;
                    lng1 = lng;
                    break;
                case GeoCoordTransferType.WGSToBuidu:
                    convert.WGSToGCJ(lat, lng, ref lat1, ref lng1);
                    lat = lat1;
                    lng = lng1;
                    convert.GCJToBaidu(lat, lng, ref lat1, ref lng1);
                    break;

            }

            return new GeoCoord() { Lat = lat1, Lng = lng1 };
        }

        /// <summary>
        /// Same rebuild as CalAllAlingmentElements, restricted to one sub-line code; only that
        /// line's groups are deleted and recreated.
        /// </summary>
        public IVo<Object> CalAlignmentElementsBySubLineCode(string subLineCode)
        {
            var calResult = curvedesignjdinfoService.GetByLineCode(subLineCode);
            if (!calResult.IsSuccess())
            {
                logger.LogError(m_logfileName, calResult.Msg);
                return calResult;
            }
            var items = (List<Curvedesignjdinfo>)calResult.Data;

            //先构造出单条交分构成的对象。
            var singleSpliteCurvessInfos = ConvertToSingelSpliteCurveInfo(items);
            return ConvertToAlignments(singleSpliteCurvessInfos, 0, GeoCoordTransferType.WGSToGCJ, null);
        }


        /// <summary>
        /// Sorts curve rows by railway number, split id and CANumber, then groups them by railway
        /// number and split id, so each group is one line within one zone, in point order. For
        /// example, rows (A,1,1), (A,1,2), (A,2,1) and (B,1,1) become three groups: A/1 with two
        /// rows, then A/2 and B/1. The list must not be empty, since the first sorted row seeds the
        /// comparison.
        /// </summary>
        private List<SingleSpilteCurveInfo> ConvertToSingelSpliteCurveInfo(List<Curvedesignjdinfo> items)
        {
            var result = new List<SingleSpilteCurveInfo>();
            var newArrays = new List<Curvedesignjdinfo>();
            var sortedArray = items.OrderBy(x => x.CARailWayNo).ThenBy(x => x.CA1SplitID).ThenBy(x => x.CANumber).ToList();
            var item = sortedArray[0];
            for (int i = 0; i < sortedArray.Count; i++)
            {
                // The first row compares equal to itself and opens the first group. A new group
                // begins whenever the railway number or split id differs from the row that opened
                // the current group.
                if (item.CARailWayNo == sortedArray[i].CARailWayNo && item.CA1SplitID == sortedArray[i].CA1SplitID)
                {
                    newArrays.Add(sortedArray[i]);
                }
                else
                {
                    var tmp = new SingleSpilteCurveInfo();
                    tmp.CurveInfos = newArrays;
                    tmp.SpliteId = newArrays[0].CA1SplitID;
                    tmp.SubLineCode = newArrays[0].CARailWayNo.ToString();
                    result.Add(tmp);
                    newArrays = new List<Curvedesignjdinfo>();
                    newArrays.Add(sortedArray[i]);
                    item = sortedArray[i];
                }
            }
            // Closes the last group, which the loop never flushes because no later row differs
            // from it.
            if (newArrays.Count > 0)
            {
                var tmp = new SingleSpilteCurveInfo();
                tmp.CurveInfos = newArrays;
                tmp.SpliteId = newArrays[0].CA1SplitID;
                tmp.SubLineCode = newArrays[0].CARailWayNo.ToString();
                result.Add(tmp);
                newArrays = new List<Curvedesignjdinfo>();
            }
            return result;
        }

        /// <summary>
        /// Serialises the elements as a JSON array of BaseAlignment with Newtonsoft.Json; a null or
        /// empty list gives the empty string rather than "[]".
        /// </summary>
        private string GetAlingmentElementsJsonString(List<CurveMetadata> elementDatas)
        {
            if (elementDatas == null||elementDatas.Count==0)
            {
                return "";
            }
            var dataList = new List<BaseAlignment>();
            for (int i = 0; i < elementDatas.Count; i++)
            {
                var item = elementDatas[i];
                var tmpAlignment = new BaseAlignment();

                // Length is the chainage span of the element; for example, 1065 - 1000 = 65.
                tmpAlignment.length = item.NextPMile - item.StartPMile;
                tmpAlignment.startAngel = item.StartPTangentAzimuth;
                tmpAlignment.startChainage = item.StartPMile;
                tmpAlignment.startRadius = item.StartPRadius;
                // The type code comes from the radii: equal radii of 0 give "00", equal non-zero
                // radii give "01", and differing radii give "02"; for example, 0 to 800 gives
                // "02".
                tmpAlignment.type= GetAlignmentStringType(item.StartPRadius == item.NextPRadius ? (item.StartPRadius == 0 ? 0 : 1) : 2);
                tmpAlignment.startPoint = new Point { X = item.StartPX, Y = item.StartPY };

                // For all but the last element, the end angle is the next element's start azimuth;
                // the end radius is the element's own NextPRadius. End points are written as
                // zero coordinates in both branches.
                if (i < elementDatas.Count - 1)
                {
                    tmpAlignment.endAngle = elementDatas[i+1].StartPTangentAzimuth;
                    tmpAlignment.endRadius = item.NextPRadius;
                    tmpAlignment.endPoint = new Point { X = 0, Y=0 };
                }
                else
                {
                    tmpAlignment.endAngle = item.StartPTangentAzimuth;
                    tmpAlignment.endRadius = item.NextPRadius;
                    tmpAlignment.endPoint =new Point();
                }
                dataList.Add(tmpAlignment);
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(dataList);

        }

        /// <summary>
        /// Maps 0, 1, 2 and 3 to "00", "01", "02" and "03"; any other number gives the empty
        /// string.
        /// </summary>
        private string GetAlignmentStringType(int type)
        {
            if (type == 0)
            {
                return "00";
            }
            if (type == 3)
            {
                return "03";
            }
            if (type == 1)
            {
                return "01";
            }
            if (type == 2)
            {
                return "02";
            }
            return "";

        }

        /// <summary>
        /// Picks the ellipsoid number passed to MGaussProjection by substring: "2000" gives 3, "84"
        /// gives 0, "80" gives 2 and "54" gives 1. Text containing none of them also gives 0.
        /// "2000" is tested first, so a name containing it is never matched by a later test. Null
        /// text throws.
        /// </summary>
        private int GetEllipseCoordSys(string coordString)
        {
            int result = 0;
            if (coordString.Contains("2000"))
            {
                result = 3;
            }
            else if (coordString.Contains("84"))
            {
                result = 0;
            }
            else if (coordString.Contains("80"))
            {
                result = 2;
            }
            else if (coordString.Contains("54"))
            {
                result = 1;
            }
            return result;
        }

        private double ConvertDegreesToDigital(string degrees)
        {
            double result = 0;
            //将度换算度
            int index = degrees.IndexOf('°');
            if (index < 0)
            {
                return result;
            }
            string tmp = degrees.Substring(0, index);
            result += Convert.ToDouble(tmp);
            //将分换算为度
            int indexMin = degrees.IndexOf('′');
            if (indexMin < 0)
            {
                return result;
            }
            // Minutes are the text between the degree and minute signs. The signs must appear in
            // that order, or the computed length is negative and Substring throws.
            var tmp1 = degrees.Substring(index + 1, indexMin - index - 1);
            result += Convert.ToDouble(tmp1) / 60;

            //将秒换算为度
            int indexSec = degrees.IndexOf('″');
            if (indexSec < 0)
            {
                return result;
            }
            var tmp2 = degrees.Substring(indexMin + 1, indexSec - indexMin - 1);
            result += Convert.ToDouble(tmp2) / 3600;
            return result;
        }

        /// <summary>
        /// Checks a job's uploaded sleeper data for points measured more than once whose readings
        /// disagree beyond the limits. A missing job or missing data gives DataNoneError, and
        /// missing gradient or curve rows give DataNeedCalError. Otherwise the result code is
        /// AccOver with null data, or NeedReProcess with the list of disagreeing points.
        /// </summary>
        public IVo<Object> ValidatData(string jobCode)
        {
            var jobResult = viewJobbaseinfoService.GetByJobCode(jobCode);
            if (!jobResult.IsSuccess())
            {
                var msg = viewJobbaseinfoService.CreateGenericVo(IViewJobbaseinfoService.JobQuality.DataNoneError);
                msg.Msg = "要查询作业编码为" + jobCode + "的作业基本信息不存在，请输入正确的作业编码信息！";
                return msg;
            }
            //查询作业基本数据
            var jobbaseinfo = (ViewJobbaseinfo)jobResult.Data;

            // Data is looked up by the job's RWBFatherNo together with the job code.
            var dataResult = sleeperoutgeoinfoService.FindByJobCode(jobbaseinfo.RWBFatherNo, jobCode);
            if (!dataResult.IsSuccess())
            {
                var msg = viewJobbaseinfoService.CreateGenericVo(IViewJobbaseinfoService.JobQuality.DataNoneError);
                msg.Msg = "要查询作业编码为" + jobCode + "的作业的数据不存在，请确认数据已经上传！";
                return msg;
            }

            //查询原始数据
            var dataItems = (List<Sleeperoutgeoinfo>)dataResult.Data;


            //查询线路坡度数据
            //判断是否为下行，如果是下行，其线路编码以2结尾
            string tmpCode = GetSubWayLineCode(jobbaseinfo.RWBFatherNo, jobbaseinfo.JBObsTreval);

            // Gradient and curve rows are read under the directional line code: ending in "2" when
            // JBObsTreval is "下行", otherwise ending in "1".
            var gradientResult = gradientinfoService.FindByLineCode(tmpCode);
            if (!gradientResult.IsSuccess())
            {
                var msg = viewJobbaseinfoService.CreateGenericVo(IViewJobbaseinfoService.JobQuality.DataNeedCalError);
                msg.Msg = "未查询到该作业数据对应的坡度信息数据";
                return msg;
            }
            var gradientList = (List<Gradientinfo>)gradientResult.Data;

            //查询线路曲线定线数据
            var curveResult = curvedesignjdinfoService.GetByLineCode(tmpCode);
            if (!curveResult.IsSuccess())
            {
                var msg = viewJobbaseinfoService.CreateGenericVo(IViewJobbaseinfoService.JobQuality.DataNeedCalError);
                msg.Msg = "未查询到该作业数据对应的曲线定线数据";
                return msg;
            }
            var alignmentList = (List<Curvedesignjdinfo>)curveResult.Data;


            // Stored track-inspection rows for this job are deleted before the comparison runs,
            // whatever its outcome.
            this.trackinspectionService.DeleteByJobCode(jobCode);
            var tmpOverList = GetTwoTimesDataInfo(dataItems);
            
            var result = viewJobbaseinfoService.CreateGenericVo(IViewJobbaseinfoService.JobQuality.AccOver);
            result.Msg = "检查完成！";
            result.Data = null;
            if (tmpOverList != null && tmpOverList.Count > 0)
            {
                result.Data = tmpOverList;
                result.Code = IViewJobbaseinfoService.JobQuality.NeedReProcess;
            }
            return result;




        }

        private void CalAlingmentAndJobQuality(string jobCode,List<Curvedesignjdinfo> horizontalList,List<Gradientinfo> verticaList,List<Sleeperoutgeoinfo> dataItems)
        {
            if (CheckDataIsOverRun(horizontalList, verticaList, dataItems))
            {
                UpdateQualityStatus(jobCode, Common.OverRunStaQuality.ToString());
            }
        }

        private void UpdateQualityStatus(string jobCode,string qualityStatus)
        {
            var jobResult = jobbaseinfoService.GetByJobCode(jobCode);
            if (jobResult.IsSuccess())
            {
                //查询作业基本数据
                var jobbaseinfo = jobResult.Data;
                jobbaseinfoService.Update(jobbaseinfo);
            }
        }


        /// <summary>
        /// Builds a Trackinspectionvaliddatainfo per sleeper row from design and measured values
        /// and returns true when at least one row exceeds a limit. The curve rows are first
        /// narrowed to the zone chosen by GetCurvedesignjdinfos.
        /// </summary>
        private bool CheckDataIsOverRun(List<Curvedesignjdinfo> horizontalList, List<Gradientinfo> verticaList, List<Sleeperoutgeoinfo> dataItems)
        {
            // dataItems[0] selects the zone for every row, so the list must hold at least one row.
            var lineCurveDataList = GetCurvedesignjdinfos(horizontalList, dataItems[0]);
            var verticalElements = AlignmentDataConverter.ConvertToVerticalElementInfo(verticaList);
            var slopeCalculater = GetElevationCalculater(verticalElements);

            if (verticaList == null)
            {
                throw new Exception("坡度曲线信息未查询到！");
            }

            if (lineCurveDataList == null || lineCurveDataList.Count == 0)
            {
                throw new Exception("平曲线信息未查询到！，请确保已经输入了对应的平面曲线信息！");
            }


            var tableList = new List<Trackinspectionvaliddatainfo>();
            var hAlingmentConverter = GetHAlignmentConverter(lineCurveDataList);
            for (int i = 0; i < dataItems.Count; i++)
            {


                var curTmp = dataItems[i];

                //系统计算出整正后的轨向，轨距，超高，平面偏差，垂向偏差值
                var rawDataX = (double)curTmp.DesignMiddleX;
                var rawDataY = (double)curTmp.DesignMiddleY;

                var computeX = 0.0;
                var computeY = 0.0;
                var computeOffset = 0.0;
                var computeChainage = 0.0;
                var pt = new Point3D();
                pt.PX= rawDataX;
                pt.PY = rawDataY;

                int ptID = 0;
                var centerPt= hAlingmentConverter.ComputeShortestDistPoint(pt, ref ptID);
                var dir = hAlingmentConverter.CurveXYAzimuth(computeChainage);

                var computeSuperElevation = slopeCalculater.ComputeSideStakeH(computeChainage);
                var computeGap = hAlingmentConverter.ComputeGapH(computeChainage);

                var curTrackInsTmp = new Trackinspectionvaliddatainfo();
                curTrackInsTmp.Chainage = (decimal)computeChainage;
                curTrackInsTmp.PointName = curTmp.PointName ?? "";

                curTrackInsTmp.ConstDesignCenterX = curTmp.DesignMiddleX;
                curTrackInsTmp.ConstDesignCenterY = curTmp.DesignMiddleY;
                curTrackInsTmp.ConstDesignCenterZ = curTmp.DesignMiddleH;


                curTrackInsTmp.SystemDesignCenterX = (decimal)computeX;
                curTrackInsTmp.SystemDesignCenterY = (decimal)computeY;
                // The system design height is the elevation from the vertical alignment plus half
                // of ComputeGapH, with the half added only when the gap exceeds a 1e-7 tolerance;
                // for example, elevation 10.0 and gap 0.1 give 10.05.
                if (computeGap > 0.0000001)
                {
                    curTrackInsTmp.SystenDesignCenterZ = (decimal)(computeSuperElevation + computeGap / 2);
                }
                else
                {
                    curTrackInsTmp.SystenDesignCenterZ = (decimal)computeSuperElevation;
                }

                curTrackInsTmp.JobCode = curTmp.JobCode;

                // Offsets are stored values minus system values, so a positive OffsetZ means the
                // stored design height is above the computed one.
                curTrackInsTmp.OffsetX = curTrackInsTmp.ConstDesignCenterX - curTrackInsTmp.SystemDesignCenterX;
                curTrackInsTmp.OffsetY = curTrackInsTmp.ConstDesignCenterY - curTrackInsTmp.SystemDesignCenterY;
                curTrackInsTmp.OffsetZ = curTrackInsTmp.ConstDesignCenterZ - curTrackInsTmp.SystenDesignCenterZ;

                curTrackInsTmp.SystemGauge = curTmp.DesignGauge;
                curTrackInsTmp.ConstGauge = curTmp.RealGauge;
                curTrackInsTmp.OffsetGauge = curTmp.RealGauge - curTmp.DesignGauge;

                curTrackInsTmp.ConstTransDis = curTmp.MiddleXYF;

                var tempPoint3D = new Point3D();
                tempPoint3D.PX = (double)curTmp.RealMiddleX;
                tempPoint3D.PY = (double)curTmp.RealMiddleY;

               
                ptID = 0;
                // A measured point that cannot be matched to the alignment is logged, gets no
                // transverse or superelevation values and is never added to the exceeding rows.
                var centerPT = hAlingmentConverter.ComputeShortestDistPoint(tempPoint3D, ref ptID);
                if (centerPT == null)
                {
                    logger.LogError(m_logfileName, "点{0}坐标为X:{1},Y:{2} 计算里程和偏距失败！", curTmp.PointName, curTmp.RealMiddleX, curTmp.RealMiddleY);
                }
                else
                {
                    // Scaled by 1000 to the units of MiddleXYF, which GetCurvedesignjdinfos
                    // divides by 1000 to get a plane offset.
                    curTrackInsTmp.SystemTransDis = (decimal)(computeOffset * 1000);
                    // Magnitudes are compared, so the side of the offset is ignored: a stored 5
                    // and a system -3 give 2.
                    curTrackInsTmp.OffsetTransDis = Math.Abs(curTrackInsTmp.ConstTransDis) - Math.Abs(curTrackInsTmp.SystemTransDis);

                    curTrackInsTmp.SystemSupElevation = curTmp.DesignExtraHigh;
                    curTrackInsTmp.ConstSupElevation = curTmp.RealExtraHigh;
                    curTrackInsTmp.OffsetSupElevation = curTrackInsTmp.SystemSupElevation - curTrackInsTmp.ConstSupElevation;

                    // A row is kept if any single difference exceeds its limit, with the height
                    // difference checked against mZLimit / 1000. For example, an OffsetGauge of
                    // 0.8 exceeds 0.7 even when every other difference is within its limit.
                    if (Math.Abs((double)curTrackInsTmp.OffsetZ) > mZLimit / 1000 || Math.Abs((double)curTrackInsTmp.OffsetGauge) > mGaugeLimit || Math.Abs((double)curTrackInsTmp.OffsetTransDis) > mTransDisLimit || Math.Abs((double)curTrackInsTmp.OffsetSupElevation) > mSuperElevationLimit)
                    {
                        tableList.Add(curTrackInsTmp);
                    }
                }

            }

            if (tableList.Count > 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Compares every pair of rows sharing a PointName, each pair once with the earlier row
        /// first. A name measured three times gives three pairs, so one point can appear up to
        /// three times in the result; a name seen once gives none.
        /// </summary>
        private List<TwoTimesTrackDataInfo> GetTwoTimesDataInfo(List<Sleeperoutgeoinfo> dataList)
        {
            var result = new List<TwoTimesTrackDataInfo>();
            for (int i = 0; i < dataList.Count - 1; i++)
            {

                for (int j = i + 1; j < dataList.Count; j++)
                {
                    if (dataList[i].PointName == dataList[j].PointName)
                    {
                        var tmp = GetOverRunItem(dataList[i], dataList[j]);
                        if (tmp != null)
                        {
                            result.Add(tmp);
                        }
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Returns at most one exceedance per pair. It checks gauge, transverse distance,
        /// superelevation and height in that order and stops at the first that exceeds its limit,
        /// so a pair over both the gauge and height limits is reported only for gauge. Null input,
        /// or no exceedance, gives null.
        /// </summary>
        private TwoTimesTrackDataInfo GetOverRunItem(Sleeperoutgeoinfo first, Sleeperoutgeoinfo second)
        {
            if (first == null || second == null)
            {
                return null;
            }
            var gemOffsetGem = Math.Abs((double)(first.RealGauge - second.RealGauge));
            if (gemOffsetGem > mGaugeLimit)
            {
                var overItem = new TwoTimesTrackDataInfo();
                overItem.PointName = first.PointName;
                overItem.Limit = mGaugeLimit;
                overItem.ActValue = gemOffsetGem;
                overItem.OverRunType = "轨距";
                return overItem;
            }
            var transDisOffsetGem = Math.Abs((double)(first.MiddleXYF - second.MiddleXYF));
            if (transDisOffsetGem > mTransDisLimit)
            {
                var overItem = new TwoTimesTrackDataInfo();
                overItem.PointName = first.PointName;
                overItem.Limit = mTransDisLimit;
                overItem.ActValue = transDisOffsetGem;
                overItem.OverRunType = "横向偏差";
                return overItem;
            }
            var superElevationOffsetGem = Math.Abs((double)(first.RealExtraHigh - second.RealExtraHigh));
            if (superElevationOffsetGem > mSuperElevationLimit)
            {
                var overItem = new TwoTimesTrackDataInfo();
                overItem.PointName = first.PointName;
                overItem.Limit = mSuperElevationLimit;
                overItem.ActValue = superElevationOffsetGem;
                overItem.OverRunType = "超高";
                return overItem;
            }
            var zOffsetGem = Math.Abs((double)(first.RealMiddleH - second.RealMiddleH));
            // Height uses the scaled limit 0.003, and that scaled value is also what is reported
            // as Limit.
            if (zOffsetGem > mZLimit / 1000)
            {
                var overItem = new TwoTimesTrackDataInfo();
                overItem.PointName = first.PointName;
                overItem.Limit = mZLimit / 1000;
                overItem.ActValue = zOffsetGem;
                overItem.OverRunType = "垂向偏差";
                return overItem;
            }

            return null;
        }

        
    


        /// <summary>
        /// Builds the vertical alignment; ComputeGradientInfo must run after all elements are
        /// added. A null or empty list gives null, so callers must check before use.
        /// </summary>
        private Survey.Core.Alignment.VerticalAlignmentConverter GetElevationCalculater(List<VerticalElement> dataList)
        {
            if (dataList == null || dataList.Count == 0)
            {
                return null;
            }
            var slopeCalculater = new Survey.Core.Alignment.VerticalAlignmentConverter();
            for (int i = 0; i < dataList.Count; i++)
            {
                slopeCalculater.AddElement(dataList[i]);
            }
            slopeCalculater.ComputeGradientInfo();

            return slopeCalculater;

        }

        /// <summary>
        /// Builds a horizontal alignment from curve rows. The rows become intersection-point data,
        /// SetDesignPoints loads them, and InitializeCurveData must run before any chainage or
        /// coordinate query.
        /// </summary>
        private Survey.Core.Alignment.HorizontalAlignmentConverter GetHAlignmentConverter(List<Curvedesignjdinfo> dataList)
        {
            var pointInfos = AlignmentDataConverter.ConvertToHorizontalIntersInfo(dataList);

            var hAlingmentConverter = new Survey.Core.Alignment.HorizontalAlignmentConverter();
            hAlingmentConverter.SetDesignPoints(pointInfos);
            hAlingmentConverter.InitializeCurveData();

            return hAlingmentConverter;
        }

        /// <summary>
        /// Picks the split-strip group of curve rows that matches the first sleeper row. Groups are
        /// slices starting where each split id first appears, so rows of one split must be
        /// contiguous. With zero rows or a single split the input is returned unchanged. Otherwise
        /// the first group whose side-stake point at the sleeper's chainage lies within 1.5 of
        /// RealMiddleX in X is returned, or null if none does.
        /// </summary>
        private List<Curvedesignjdinfo> GetCurvedesignjdinfos(List<Curvedesignjdinfo> totaList, Sleeperoutgeoinfo first)
        {
            if (totaList == null || totaList.Count == 0)
            {
                return totaList;
            }
            var tmpList = new List<int>();
            var startIndexList = new List<int>();
            startIndexList.Add(0);
            tmpList.Add(totaList[0].CA1SplitID);

            for (int i = 1; i < totaList.Count; i++)
            {
                if (!IsContains(tmpList, totaList[i].CA1SplitID))
                {
                    tmpList.Add(totaList[i].CA1SplitID);
                    startIndexList.Add(i);
                }
            }

            // The closing sentinel lets slice j run from startIndexList[j] up to startIndexList[j
            // + 1]; for split ids 1, 1, 2, 2, 2 the indices are 0, 2 and 5.
            startIndexList.Add(totaList.Count);

            if (tmpList.Count < 2)
            {
                return totaList;
            }

            for (int j = 0; j < tmpList.Count; j++)
            {
                var childItem = new List<Curvedesignjdinfo>();
                for (int k = startIndexList[j]; k < startIndexList[j + 1]; k++)
                {
                    childItem.Add(totaList[k]);
                }

                var tmp = AlignmentDataConverter.ConvertToHorizontalIntersInfo(childItem);

                var curve = new Survey.Core.Alignment.HorizontalAlignmentConverter();
                curve.SetDesignPoints(tmp);
                curve.InitializeCurveData();

                double rawDataX = (double)first.SleeperDK;
                // MiddleXYF is divided by 1000 into plane units. Its sign chooses the side,
                // positive giving "右偏" and zero or negative giving "左偏", and its magnitude sets
                // the distance; for example, 250 gives a 0.25 offset on the "右偏" side.
                double tmpCenter = (double)first.MiddleXYF / 1000;
                var tmpPoint = curve.CurveXYAzimuth(rawDataX);
                var newPoint = curve.DKComputeSideStakeXY(tmpPoint,Math.Abs(tmpCenter),tmpCenter>0? "右偏": "左偏");
                // Only the X coordinate is compared, with a tolerance of 1.5 plane units.
                if (Math.Abs( newPoint.PX - (double)first.RealMiddleX) < 1.5)
                {
                    return childItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear membership test; a null or empty list contains nothing.
        /// </summary>
        private bool IsContains(List<int> dataList, int item)
        {
            if (dataList == null || dataList.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < dataList.Count; i++)
            {
                if (dataList[i] == item)
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Replaces the last character of lineCode: "下行" travel gives "2", and any other value,
        /// including null, gives "1"; for example, "AB10" becomes "AB12" or "AB11".
        /// </summary>
        private string GetSubWayLineCode(string lineCode, string travel)
        {
            string result = "";
            if (travel == "下行")
            {
                result = lineCode.Substring(0, lineCode.Length - 1) + "2";
            }
            else
            {
                result = lineCode.Substring(0, lineCode.Length - 1) + "1";
            }
            return result;
        }
    }

}
