/*
 * Compares a plane free-network adjustment with stored GPS-adjusted coordinates, and checks CPIII
 * leveling free-network residuals against a limit. On the plane path, GetPlaneAdjObject builds an
 * LSEUnCPlaneAdjustment whose weighting comes from defaults or stored settings, and
 * FreeNetHelmertLSAdjust runs it. GetAdjCompare then joins the adjusted points to GPS records by
 * point name, groups them by splite id, compares every point-pair distance in both coordinate
 * sets, and writes the comparison to a file. On the leveling path, approximate plane coordinates
 * come from m_planAdjBL and free-net level residuals from m_levelAdjBL. Residuals over the limit
 * are either matched to each point together with order-match and route data, or drawn as GeoJSON.
 * Every public method reports through an IVo from m_adjDataAccessor, and
 * GetFreeNetAdjCompare(double, ...) leaves state behind in m_adjModel and m_planeAdj for later
 * calls on the same instance.
 */
namespace GalviRio.DataProcess.DataAnalysis
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using GalviRio.DataProcess.Adjustment;
    using GalviRio.DataProcess.Adjustment.Plane;
    using GalviRio.DataProcess.Model;
    using GalviRio.NDBHelper.Base.Vo;
    using GalviRio.NDBHelper.Model;
    using GalviRio.NDBHelper.Service;
    using GalviRio.NDBHelper.Service.Impl;
    using SurveyStationGeoJson = GalviRio.DataProcess.Model.SurveyStationGeoJson;

    /// <summary>
    /// 数据分析业务逻辑
    /// </summary>
    public class DataAnalysisBusinessLogic : CPlusBaseBusinessLogic
    {
        /// <summary>
        /// 平面平差处理类
        /// </summary>
        private CPlusEUnPlaneAdjBusinessLogic m_planAdjBL;

        /// <summary>
        /// 高程平差处理类
        /// </summary>
        private LevelAdjBusinessLogic m_levelAdjBL;

        /// <summary>
        /// 平面平差对象
        /// </summary>
        private LSEUnCPlaneAdjustment m_planeAdj;

        /// <summary>
        /// 高差平差数据获取对象
        /// </summary>
        private LevelAdjDataAccessor m_levelAdjDataProvider;


        /// <summary>
        /// CPIII和施测所匹配的信息服务类
        /// </summary>
        private ICpiiiordermatchinfoService m_orderMatchInfoService;

        /// <summary>
        /// 构造器
        /// </summary>
        public DataAnalysisBusinessLogic()
        {
            // Every method that reads adjustment data or builds an IVo result goes through
            // m_adjDataAccessor, so it is assigned here before anything else can use it.
            this.m_adjDataAccessor = new PlaneAdjDataAccessor();
            this.m_planAdjBL = new CPlusEUnPlaneAdjBusinessLogic();
            this.m_levelAdjBL = new LevelAdjBusinessLogic();
            this.m_levelAdjDataProvider = new LevelAdjDataAccessor();
            // The order-match service comes from the FactoryDao singleton and is used only by
            // LevelingAdjustDataIsOver to look up each point's travel side.
            this.m_orderMatchInfoService = FactoryDao.Instance().GetCpiiiordermatchinfoService();
        }

        /// <summary>
        /// 获取平面自由网平差的对象
        /// </summary>
        /// <param name="startDK">起止桩号</param>
        /// <param name="endDK">起止桩号</param>
        /// <param name="lineCode">线路代码</param>
        /// <param name="knPtIds">两点坐标id集合</param>
        /// <param name="travelType">行别 可以取值五个 -1 上行 -2 :下行 -3 :左线 -4 :右线 0:表示不区分行别</param>
        /// <returns>平面平差对象</returns>
        protected new LSEUnCPlaneAdjustment GetPlaneAdjObject(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType)
        {
            // The initial data is built first, but its null check comes only after the settings
            // block, so a missing data set still returns null whatever the settings say.
            var adjInitData = this.GetMAdjInitDataInfo(startDK, endDK, lineCode, knPtIds, travelType, false);
            // These three defaults hold whenever m_adjModel is not 1 or no stored settings row is
            // found: weight estimate for sides, ErrBelieveNet for unit weight, and an iteration
            // error of 0.001.
            var sidesMSEType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.M_WeightEstimate;
            var unitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.M_ErrBelieveNet;
            var error = 0.001;
            // Only m_adjModel equal to 1 reads the stored network settings, and it always reads
            // them under the fixed job code "t1".
            if (1 == this.m_adjModel)  // 表示施工专业用的网模板
            {
                var jobCode = "t1";
                var consAdjRef = this.m_adjDataAccessor.SelectConsNetAdjustRef(jobCode);
                if (consAdjRef != null)
                {
                    // The stored iteration error replaces the 0.001 default whenever a settings
                    // row exists.
                    error = (double)consAdjRef.ADFIteratorError;
                    // Only the exact string "1" selects weight estimate; any other value, null
                    // included, falls to field-measured side errors.
                    if ("1".Equals(consAdjRef.ADFWeigEquation))
                    {
                        sidesMSEType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.M_WeightEstimate;
                    }
                    else
                    {
                        sidesMSEType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.M_FieldMeasured;
                    }

                    // The same rule applies to the unit weight: "1" gives ErrBelieveNet and
                    // anything else gives Inspriction.
                    if ("1".Equals(consAdjRef.ADFWeight))
                    {
                        unitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.M_ErrBelieveNet;
                    }
                    else
                    {
                        unitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.M_Inspriction;
                    }
                }
            }

            if (null == adjInitData)
            {
                return null;
            }

            // Leveling known points are fetched for the whole chainage range, line and travel
            // side, but only the extended constructor below uses them.
            var levelingKnPoints = this.m_adjDataAccessor.GetAdjustLevelingKnPoints(startDK, endDK, lineCode, travelType);
            var knPts = this.m_adjDataAccessor.GetGPSKnownPoints(knPtIds);
            var kSpliteId = 0;

            // The splite id is taken from the first known GPS point only; with no known points it
            // stays 0 and GetSpliteInfo is asked for id 0.
            if (knPts != null && knPts.Count > 0)
            {
                kSpliteId = knPts[0].JDGPSSpliteID;
            }

            var spliteInfo = this.m_adjDataAccessor.GetSpliteInfo(kSpliteId);

            this.m_adjDataAccessor.GetCoordTransferParamter(kSpliteId);

            // 有克拉索夫斯基投影面上的抵偿高程面上的抵偿边长
            if (spliteInfo != null && spliteInfo.Id > 0)
            {
                // A splite record with a positive Id selects the extended constructor, which also
                // takes the leveling known points, the record's projection height and SSNumber,
                // and a null transfer parameter.
                return new LSEUnCPlaneAdjustment(adjInitData, sidesMSEType, unitWeightType, error, levelingKnPoints, 500000, (double)spliteInfo.SSProjectH, (double)spliteInfo.SSNumber, (Coordtransferparamter)null);
            }

            // Without a usable splite record, the shorter constructor is used with the same
            // weighting choices.
            return new LSEUnCPlaneAdjustment(adjInitData, sidesMSEType, unitWeightType, error, 25);
        }

        /// <summary>
        /// 获取平面自由网平差的对象
        /// </summary>
        /// <param name="startDK">起止桩号</param>
        /// <param name="endDK">起止桩号</param>
        /// <param name="lineCode">线路代码</param>
        /// <param name="knPts">两点坐标</param>
        /// <param name="travelType">行别 可以取值五个 -1 上行 -2 :下行 -3 :左线 -4 :右线 0:表示不区分行别</param>
        /// <returns>平面平差对象</returns>
        protected LSEUnCPlaneAdjustment GetPlaneAdjObject(double startDK, double endDK, string lineCode, List<Model.Point> knPts, int travelType)
        {
            // This overload takes point objects instead of ids and uses the same weighting rules,
            // but it skips every splite lookup and always uses the shorter constructor.
            var adjInitData = this.GetMAdjInitDataInfo(startDK, endDK, lineCode, knPts, travelType, false);
            var sidesMSEType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.M_WeightEstimate;
            var unitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.M_ErrBelieveNet;
            var error = 0.001;
            if (1 == this.m_adjModel)  // 表示施工专业用的网模板
            {
                var jobCode = "t1";
                var consAdjRef = this.m_adjDataAccessor.SelectConsNetAdjustRef(jobCode);
                if (consAdjRef != null)
                {
                    error = (double)consAdjRef.ADFIteratorError;
                    if ("1".Equals(consAdjRef.ADFWeigEquation))
                    {
                        sidesMSEType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.M_WeightEstimate;
                    }
                    else
                    {
                        sidesMSEType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.M_FieldMeasured;
                    }

                    if ("1".Equals(consAdjRef.ADFWeight))
                    {
                        unitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.M_ErrBelieveNet;
                    }
                    else
                    {
                        unitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.M_Inspriction;
                    }
                }
            }

            if (null == adjInitData)
            {
                return null;
            }

            // Reached only when initial data exists; the result carries the chosen weights and the
            // iteration error.
            return new LSEUnCPlaneAdjustment(adjInitData, sidesMSEType, unitWeightType, error, 25);
        }

        /// <summary>
        /// 平面自由网平差并进行直观上的匹配（起止桩号和已知点都需要填写）
        /// </summary>
        /// <param name="startDk">起始桩号</param>
        /// <param name="endDk">结速桩号</param>
        /// <param name="lineCode">线路名称</param>
        /// <param name="knPtIds">已知坐标集合(这里没有给出路径起算坐标，path[0],path[endIndex])</param>
        /// <param name="travelType">行别 可以取值五个 -1 上行 -2 :下行 -3 :左线 -4 :右线 0:表示不区分行别</param>
        /// <returns>检核结果</returns>
        public IVo<object> GetFreeNetAdjCompare(double startDk, double endDk, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Setting m_adjModel to 1 makes GetPlaneAdjObject read the stored "t1" settings, and
            // the value stays set for any later call on this instance.
            this.m_adjModel = 1;
            // The adjustment object is kept in m_planeAdj, so it replaces whatever an earlier call
            // left there.
            this.m_planeAdj = this.GetPlaneAdjObject(startDk, endDk, lineCode, knPtIds, travelType);

            // A null object means no initial data was found for the range, so DATABASEERROR is
            // returned with no data.
            if (this.m_planeAdj == null)
            {
                var res = this.m_adjDataAccessor.GetObjectVo();
                res.Code = Code.DATABASEERROR;
                res.Msg = "未查询到相关数据！";
                res.Data = null;
                return res;
            }

            // FreeNetHelmertLSAdjust reports success as a bool; on false the object's ErrorMsg is
            // passed back under FAIL.
            var isAdjEnable = this.m_planeAdj.FreeNetHelmertLSAdjust();

            if (!isAdjEnable)
            {
                var res = this.m_adjDataAccessor.GetObjectVo();
                res.Code = Code.FAIL;
                res.Msg = this.m_planeAdj.ErrorMsg;
                res.Data = null;
                return res;
            }

            // The result is read only after a successful adjustment, and the comparison uses the
            // caller's own chainage range.
            var adjResult = this.m_planeAdj.GetAdjustRlt();
            return this.GetAdjCompare(adjResult, lineCode, startDk, endDk);
        }

        /// <summary>
        /// 平面自由网平差并进行直观上的匹配（已知的起算点数据有了，为提升速度所以没有再从数据库里查询）
        /// </summary>
        /// <param name="jobCode">任务书代码</param>
        /// <returns>检核结果</returns>
        public IVo<object> GetFreeNetAdjCompare(string jobCode)
        {
            try
            {
                // The accessor takes a list of job codes, so the single code is wrapped in one.
                var jobCodes = new List<string>
                {
                    jobCode
                };
                var baseData = this.m_adjDataAccessor.GetAdjustBaseData(jobCodes);
                // A null or empty result stops here with DATABASEERROR, before any adjustment is
                // built.
                if (baseData == null || baseData.Count == 0)
                {
                    var vo = this.m_adjDataAccessor.GetObjectVo();
                    vo.Code = Code.DATABASEERROR;
                    vo.Msg = "未查询到相关数据！";
                    vo.Data = null;
                    return vo;
                }

                DataConverter.ConvertStaAdjBaseToAdjustInitDataInfo(baseData);
                var sidesMSEType = Core_Algorithm_CLibrary_Adjust.MSideMSEType.M_WeightEstimate;
                var unitWeightType = Core_Algorithm_CLibrary_Adjust.MUnitWeightType.M_ErrBelieveNet;
                var error = 0.001;
                // The adjustment is built straight from the base data with the fixed defaults, so
                // m_adjModel and the stored settings play no part here, and the object is not kept
                // in m_planeAdj.
                var tempAdj = new LSEUnCPlaneAdjustment(DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(baseData, (List<Jobgpsdatainfo>)null), sidesMSEType, unitWeightType, error, 25);

                var isAdjEnable = tempAdj.FreeNetHelmertLSAdjust();
                if (!isAdjEnable)
                {
                    var res = this.m_adjDataAccessor.GetObjectVo();
                    res.Code = Code.FAIL;
                    res.Msg = tempAdj.ErrorMsg;
                    res.Data = null;
                    return res;
                }

                var adjResult = tempAdj.GetAdjustRlt();

                // 我们需要根据jobCode进行二次查询
                var viewJobInfo = this.m_adjDataAccessor.GetViewJobBaseInfo(jobCode);

                // The comparison range is the job's observed chainage widened by 10000 on each
                // side, so an observed range of 120000 to 125000 queries GPS records from 110000
                // to 135000.
                return this.GetAdjCompare(adjResult, viewJobInfo.RWBFatherNo, (double)viewJobInfo.JBObsStartDK - 10000, (double)viewJobInfo.JBObsEndDK + 10000);
            }
            catch (Exception ex)
            {
                // Any exception thrown in the block, including one from a null job record, is
                // returned as FAIL carrying the exception message.
                var res = this.m_adjDataAccessor.GetObjectVo();
                res.Code = Code.FAIL;
                res.Msg = ex.Message;
                return res;
            }
        }

        /// <summary>
        /// CPIII水准自由网平差，检查数据是否超限
        /// </summary>
        /// <param name="startDk">起始桩号</param>
        /// <param name="endDk">结速桩号</param>
        /// <param name="lineCode">线路名称</param>
        /// <param name="pKnIds">CPIII控制网水准路线起算点ID向量组</param>
        /// <param name="travelType">行别 可以取值五个 -1 上行 -2 :下行 -3 :左线 -4 :右线 0:表示不区分行别</param>
        /// <param name="orderType">排序方式 0 表示X轴方式  1 表示Y轴</param>
        /// <param name="limitV">偏差值</param>
        /// <returns>检查数据是否超限结果</returns>
        public IVo<object> LevelingAdjustDataIsOver(double startDk, double endDk, string lineCode, List<int> pKnIds, int travelType, int orderType, double limitV)
        {
            try
            {
                // A failed coordinate result is returned unchanged, so the caller sees the planar
                // step's own code and message.
                IVo<object> aproxIVo = this.m_planAdjBL.CalApproxCoords(startDk, endDk, lineCode, pKnIds, travelType, false);
                if (!aproxIVo.IsSuccess())
                {
                    return aproxIVo;
                }

                // The cast assumes a successful result holds a PlanGraphicDataModel.
                var approCoords = ((PlanGraphicDataModel)aproxIVo.Data).ApproxCoords;

                // 按照方向进行排序
                if (orderType == 0)
                {
                    // The sort works on the list in place, and the returned models follow its
                    // order; any orderType other than 0 sorts by Y.
                    DataSortComPare.PointsSortByX(approCoords);
                }
                else
                {
                    DataSortComPare.PointsSortByY(approCoords);
                }

                // No known points are passed, so the leveling network is adjusted as a free
                // network over the same range and travel side.
                var freeNetLevelAdjIVo = this.m_levelAdjBL.GetLevelFreeNetAdjustRlt(startDk, endDk, lineCode, null, travelType);
                if (!freeNetLevelAdjIVo.IsSuccess())
                {
                    return freeNetLevelAdjIVo;
                }

                var freeNetLevelAdjResult = (CLAdjResultInfo)freeNetLevelAdjIVo.Data;

                // Only residuals whose absolute value exceeds the absolute limit are kept for
                // matching.
                var levelAdjOverList = this.GetAdjustVIsOverRecords(freeNetLevelAdjResult.DiffAcys.ToList(), limitV);

                var jobOrderMatchInfoVo = this.m_orderMatchInfoService.FindByLineCodeAndChainage(lineCode, startDk, endDk);
                List<Cpiiiordermatchinfo> cpiiiordermatchinfos = new List<Cpiiiordermatchinfo>();
                // A failed order-match lookup does not stop the check; the list just stays empty
                // and every point's Travel is left unset.
                if (jobOrderMatchInfoVo.IsSuccess())
                {
                    cpiiiordermatchinfos = (List<Cpiiiordermatchinfo>)jobOrderMatchInfoVo.Data;
                }

                // 得到附合路线或者闭合环的数据
                var triangleDatas = this.m_levelAdjDataProvider.GetTriangleStaadjHighBaseInfos(startDk, endDk, lineCode, travelType);

                // One model is built for each sorted approximate point, whether or not it touches
                // an over-limit residual.
                var resData = this.GetLevelDataAdjustOverInfos(approCoords, levelAdjOverList, cpiiiordermatchinfos, triangleDatas);
                var iVo = this.m_adjDataAccessor.GetObjectVo();
                iVo.Code = Code.SUCCESS;
                iVo.Data = resData;
                iVo.Msg = "检查完成！";
                return iVo;
            }
            catch (Exception ex)
            {
                // Any exception becomes FAIL with the message prefixed, so callers can tell it
                // apart from the plain failure messages above.
                var vo = this.m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.FAIL;
                vo.Data = null;
                vo.Msg = "异常错误：" + ex.Message;
                return vo;
            }
        }

        /// <summary>
        /// 根据考核信息的平面独立坐标，生成geojsonmap数据
        /// </summary>
        /// <param name="startDk">起始桩号</param>
        /// <param name="endDk">结速桩号</param>
        /// <param name="lineCode">线路名称</param>
        /// <param name="pKnIds">CPIII控制网的已知点集合ID</param>
        /// <param name="travelType">行别 可以取值五个 -1 上行 -2 :下行 -3 :左线 -4 :右线 0:表示不区分行别</param>
        /// <param name="limitV">偏差值</param>
        /// <returns>考核信息的平面独立坐标</returns>
        public IVo<object> CalLevelingAdjustDataMap(double startDk, double endDk, string lineCode, List<int> pKnIds, int travelType, double limitV)
        {
            try
            {
                // This call passes true where LevelingAdjustDataIsOver passes false, and here the
                // coordinates are used without sorting.
                IVo<object> aproxIVo = this.m_planAdjBL.CalApproxCoords(startDk, endDk, lineCode, pKnIds, travelType, true);
                if (!aproxIVo.IsSuccess())
                {
                    return aproxIVo;
                }

                var planGraphicData = (PlanGraphicDataModel)aproxIVo.Data;
                var approCoords = planGraphicData.ApproxCoords;

                var freeNetLevelAdjIVo = this.m_levelAdjBL.GetLevelFreeNetAdjustRlt(startDk, endDk, lineCode, null, travelType);
                if (!freeNetLevelAdjIVo.IsSuccess())
                {
                    return freeNetLevelAdjIVo;
                }

                var freeNetLevelAdjResult = (CLAdjResultInfo)freeNetLevelAdjIVo.Data;

                var levelAdjOverList = this.GetAdjustVIsOverRecords(freeNetLevelAdjResult.DiffAcys.ToList(), limitV);

                // The full residual list draws every level line, the over-limit list drives the
                // highlighted lines and labels, and SurveyValus supplies the observed sides.
                var resultGeoJson = this.GetGeoJsonMap(approCoords, freeNetLevelAdjResult.DiffAcys.ToList(), levelAdjOverList, planGraphicData.SurveyValus);
                var iVo = this.m_adjDataAccessor.GetObjectVo();
                iVo.Code = Code.SUCCESS;
                iVo.Data = resultGeoJson;
                iVo.Msg = "检查完成！";
                return iVo;
            }
            catch (Exception ex)
            {
                var vo = this.m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.FAIL;
                vo.Data = null;
                vo.Msg = "异常错误：" + ex.Message;
                return vo;
            }
        }

        /// <summary>
        /// 根据考核信息的平面独立坐标，生成geojsonmap数据
        /// </summary>
        /// <param name="approCoords">近似坐标点数组</param>
        /// <param name="levelDiffs">高差失效信息集合</param>
        /// <param name="overLevelDiffs">失效高差间的匹配信息</param>
        /// <param name="obsValues">施测数据</param>
        /// <returns>考核信息的平面独立坐标</returns>
        private SurveyStationGeoJson GetGeoJsonMap(List<Core_Algorithm_CLibrary_Adjust.MPoint2D> approCoords, List<Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy> levelDiffs, List<Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy> overLevelDiffs, List<Core_Algorithm_CLibrary_Adjust.MSurveyStationDataInfo> obsValues)
        {
            // Builds a point collection and a list of multi-line features; every coordinate is
            // resolved by point name through m_planAdjBL.GetPoint.
            var resultJsons = new SurveyStationGeoJson();
            var pointJsons = new List<JsonPoint>();
            // Each approximate coordinate becomes one point feature labelled with its point name.
            for (var i = 0; i < approCoords.Count; i++)
            {
                var property = new Model.Property(approCoords[i].PointName);
                var featurePoint = new JsonPoint(new PointGeometry(new List<double>
                {
                    approCoords[i].X, approCoords[i].Y
                }), property);

                pointJsons.Add(featurePoint);
            }

            var lineJsons = new List<JsonMultiLineString>();
            // The array is the lookup table that every GetPoint call below searches by name.
            var polyLineArray = approCoords.ToArray();
            var pLinsCoords = new List<List<List<double>>>();
            // Each side observed from a station becomes one two-vertex segment from the station to
            // its target, and all of them go into a single multi-line.
            for (var i = 0; i < obsValues.Count; i++)
            {
                var stationPoint = this.m_planAdjBL.GetPoint(polyLineArray, obsValues[i].StationName);
                for (var j = 0; j < obsValues[i].SideValus.Length; j++)
                {
                    var startPts = new List<double>();
                    startPts.Add(stationPoint.X);
                    startPts.Add(stationPoint.Y);

                    var endPoint = this.m_planAdjBL.GetPoint(polyLineArray, obsValues[i].SideValus[j].TargetName);
                    var endPts = new List<double>();
                    endPts.Add(endPoint.X);
                    endPts.Add(endPoint.Y);

                    var pLineCoords = new List<List<double>>();
                    pLineCoords.Add(startPts);
                    pLineCoords.Add(endPts);

                    pLinsCoords.Add(pLineCoords);
                }
            }

            // The observation multi-line is always added first, even when obsValues is empty.
            var multiString = new JsonMultiLineString(new MultiLineStringGeometry(pLinsCoords), null);
            lineJsons.Add(multiString);

            var levelLinesCoords = new List<List<List<double>>>();
            // Each level difference is drawn from SP to EP; a point with no plane coordinate
            // throws, and CalLevelingAdjustDataMap catches that and returns FAIL with this
            // message.
            for (var i = 0; i < levelDiffs.Count; i++)
            {
                var startLevelPoint = this.m_planAdjBL.GetPoint(polyLineArray, levelDiffs[i].SP);
                if (startLevelPoint == null)
                {
                    throw new Exception("点" + levelDiffs[i].SP + "未找到对应的坐标，请确认该点已经进行平面边角测量");
                }

                var pts = new List<double>();
                pts.Add(startLevelPoint.X);
                pts.Add(startLevelPoint.Y);
                var endLevelPoint = this.m_planAdjBL.GetPoint(polyLineArray, levelDiffs[i].EP);
                if (endLevelPoint == null)
                {
                    throw new Exception("点" + levelDiffs[i].EP + "未找到对应的坐标，请确认该点已经进行平面边角测量");
                }

                var enpts = new List<double>();
                enpts.Add(endLevelPoint.X);
                enpts.Add(endLevelPoint.Y);

                var pLineCoords = new List<List<double>>();
                pLineCoords.Add(pts);
                pLineCoords.Add(enpts);

                levelLinesCoords.Add(pLineCoords);
            }

            // The level multi-line is always second, so lineJsons holds two entries, or three when
            // over-limit residuals exist.
            var levelMultiString = new JsonMultiLineString(new MultiLineStringGeometry(levelLinesCoords), null);
            lineJsons.Add(levelMultiString);

            // The third multi-line and its labels are added only when at least one residual
            // exceeds the limit.
            if (overLevelDiffs != null && overLevelDiffs.Count > 0)
            {
                var overLevelLinesCoords = new List<List<List<double>>>();
                for (var i = 0; i < overLevelDiffs.Count; i++)
                {
                    var startLevelPoint = this.m_planAdjBL.GetPoint(polyLineArray, overLevelDiffs[i].SP);
                    var pts = new List<double>();
                    pts.Add(startLevelPoint.X);
                    pts.Add(startLevelPoint.Y);
                    var endLevelPoint = this.m_planAdjBL.GetPoint(polyLineArray, overLevelDiffs[i].EP);
                    var enpts = new List<double>();
                    enpts.Add(endLevelPoint.X);
                    enpts.Add(endLevelPoint.Y);

                    var pLineCoords = new List<List<double>>();
                    pLineCoords.Add(pts);
                    pLineCoords.Add(enpts);

                    overLevelLinesCoords.Add(pLineCoords);

                    // Each over-limit segment gets a label at its midpoint showing V to two
                    // decimals: a start of (0, 0), an end of (10, 4) and a V of 1.234 give the
                    // label "1.23" at (5, 2).
                    var pointProperty = new Model.Property(overLevelDiffs[i].V.ToString("0.00"));
                    var featurePoint = new JsonPoint(new PointGeometry(new List<double>
                    {
                        (startLevelPoint.X + endLevelPoint.X) / 2, (startLevelPoint.Y + endLevelPoint.Y) / 2
                    }), pointProperty);

                    pointJsons.Add(featurePoint);
                }

                var overLevelMultiString = new JsonMultiLineString(new MultiLineStringGeometry(overLevelLinesCoords), null);

                lineJsons.Add(overLevelMultiString);
            }

            // The label points and the approximate-point features share one point collection.
            var geoPointJson = new FeaturesPoint(pointJsons, "ObsType");

            var lineGeoJson = new FeaturesMultiLineString(lineJsons);
            resultJsons.Points = geoPointJson;
            resultJsons.MultiLine = lineGeoJson;
            return resultJsons;
        }

        private IVo<object> GetAdjCompare(CPAdjustResultInfo adjResult, string lineCode, double startDk, double endDk)
        {
            // GPS-adjusted records are fetched for the line and the range, with the bounds
            // converted to decimal.
            var dataVos = this.m_adjDataAccessor.GetStoredProJobgpsdatainfo(lineCode, (decimal)startDk, (decimal)endDk);
            var compareDataInfos = new List<DataCompareInfo>();
            // Each free-net point is joined to its GPS record by name, and points with no matching
            // record are dropped from the comparison.
            for (var i = 0; i < adjResult.PointAccays.Length; i++)
            {
                // GetIndex returns the first record with that exact name, or -1.
                var index = this.GetIndex(dataVos, adjResult.PointAccays[i].PName);
                if (index >= 0)
                {
                    var dataCompareInfo = new DataCompareInfo();
                    dataCompareInfo.SpliteId = dataVos[index].JDGPS_SpliteID;
                    dataCompareInfo.FreeNetCoordX = adjResult.PointAccays[i].X;
                    dataCompareInfo.FreeNetCoordY = adjResult.PointAccays[i].Y;

                    dataCompareInfo.GpsAdjCoordX = (double)dataVos[index].JDGPS_X;
                    dataCompareInfo.PointName = adjResult.PointAccays[i].PName;
                    dataCompareInfo.GpsAdjCoordY = (double)dataVos[index].JDGPS_Y;
                    dataCompareInfo.Chainage = (double)dataVos[index].SABI_StaDK;
                    compareDataInfos.Add(dataCompareInfo);
                }
            }

            // Grouping empties compareDataInfos as a side effect, so that list must not be used
            // after this call.
            var spliteResults = this.GetCompareGroup(compareDataInfos);

            var distanceCompareModels = this.GetDataDistanceCompareModel(spliteResults);
            // The comparison is written to a file first, and the returned data comes from
            // GetFileConent called with that file's name.
            var fileName = this.SaveAdjCopmpareResultToFile(distanceCompareModels, lineCode);
            var resData = this.GetFileConent(lineCode, fileName);
            var iVo = this.m_adjDataAccessor.GetObjectVo();
            iVo.Code = Code.SUCCESS;
            iVo.Msg = "处理完成！";
            iVo.Data = resData;
            // Href carries only the bare file name, not the directory it was written to.
            iVo.Href = fileName;
            return iVo;
        }

        /// <summary>
        /// A linear search with exact, case-sensitive string equality; a null list, an empty list
        /// or no match gives -1.
        /// </summary>
        private int GetIndex(List<StoredProJobgpsdatainfo> data, string pointName)
        {
            if (data == null || data.Count == 0)
            {
                return -1;
            }

            for (var i = 0; i < data.Count; i++)
            {
                if (data[i].JDGPS_Name == pointName)
                {
                    return i;
                }
            }

            return -1;
        }

        private List<DataDistanceCompareModel> GetDataDistanceCompareModel(List<DataCompareSpiliteGroup> spliteGroup)
        {
            List<DataDistanceCompareModel> resultModel = new List<DataDistanceCompareModel>();
            if (spliteGroup == null || spliteGroup.Count == 0)
            {
                // No groups gives null rather than an empty list.
                return null;
            }

            for (var i = 0; i < spliteGroup.Count; i++)
            {
                // Every unordered pair inside one splite group is compared, never pairs across
                // groups: a group of 4 points yields 6 models.
                for (var j = 0; j < spliteGroup[i].SpliteData.Count - 1; j++)
                {
                    for (var k = j + 1; k < spliteGroup[i].SpliteData.Count; k++)
                    {
                        var start = spliteGroup[i].SpliteData[j];
                        var end = spliteGroup[i].SpliteData[k];
                        DataDistanceCompareModel distanceModel = new DataDistanceCompareModel();
                        distanceModel.StartPoint = start.PointName;
                        distanceModel.EndPoint = end.PointName;
                        // Both distances are plane Euclidean distances, one between the free-net
                        // coordinates and one between the GPS-adjusted coordinates of the same two
                        // points.
                        distanceModel.FreeNetAdjDis = Math.Sqrt(Math.Pow(start.FreeNetCoordX - end.FreeNetCoordX, 2) + Math.Pow(start.FreeNetCoordY - end.FreeNetCoordY, 2));
                        distanceModel.GpsConsAdjDis = Math.Sqrt(Math.Pow(start.GpsAdjCoordX - end.GpsAdjCoordX, 2) + Math.Pow(start.GpsAdjCoordY - end.GpsAdjCoordY, 2));
                        // DeltDis is positive when the free-net distance is the longer one.
                        distanceModel.DeltDis = distanceModel.FreeNetAdjDis - distanceModel.GpsConsAdjDis;
                        // The difference is scaled per kilometre of free-net distance: a distance
                        // of 500 with a difference of 0.005 gives 0.005 * 1000 / 500 = 0.01.
                        distanceModel.PerkmDeltDis = distanceModel.DeltDis * 1000 / distanceModel.FreeNetAdjDis;
                        // Both points share the same splite id because they come from the same
                        // group, so taking it from the start point is enough.
                        distanceModel.SpliteId = start.SpliteId;
                        // Inverse relative accuracy as a ratio: a distance of 500 with a
                        // difference of 0.005 gives 500 / 0.005 / 100 = 1,000. A zero
                        // difference makes the ratio Infinity, which is capped to the largest
                        // value that still fits in an int after scaling.
                        var temp = Math.Min(distanceModel.FreeNetAdjDis / Math.Abs(distanceModel.DeltDis) / 100, int.MaxValue / 100);
                        // The int cast drops the fraction before scaling back up, so the stored
                        // value is temp rounded down to a whole number, then times 100. The cap
                        // above keeps large ratios within int.
                        distanceModel.Deformation = 100 * (int)temp;
                        distanceModel.StartDk = start.Chainage;
                        distanceModel.EndDk = end.Chainage;
                        resultModel.Add(distanceModel);
                    }
                }
            }

            return resultModel;
        }

        /// <summary>
        /// Splits the comparison data into groups that share a SpliteId, consuming the input list
        /// as it goes.
        /// </summary>
        private List<DataCompareSpiliteGroup> GetCompareGroup(List<DataCompareInfo> comparData)
        {
            var resData = new List<DataCompareSpiliteGroup>();

            if (comparData == null || comparData.Count == 0)
            {
                // Null or empty input returns null, which GetDataDistanceCompareModel passes on as
                // null.
                return null;
            }

            // Each pass takes the id of the current first element and removes every element with
            // that id, scanning backwards so RemoveAt does not shift unvisited items. With ids [A,
            // B, A, C], the first group is [A at 2, A at 0], then [B], then [C]; each group comes
            // out in reverse input order.
            do
            {
                var oneSpliteData = new List<DataCompareInfo>();
                var firstData = comparData[0];

                for (var i = comparData.Count - 1; i >= 0; i--)
                {
                    if (comparData[i].SpliteId == firstData.SpliteId)
                    {
                        oneSpliteData.Add(comparData[i]);
                        comparData.RemoveAt(i);
                    }
                }

                if (oneSpliteData.Count > 0)
                {
                    var spliteGroup = new DataCompareSpiliteGroup();
                    spliteGroup.SpliteData = oneSpliteData;
                    resData.Add(spliteGroup);
                }
            }
            while (comparData.Count != 0);

            return resData;
        }

        private string SaveAdjCopmpareResultToFile(List<DataDistanceCompareModel> dataModel, string projectCode)
        {
            // The target directory comes from GetAdjFilePath for this line code and is created if
            // it does not exist.
            string filePath = this.GetAdjFilePath(projectCode);
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            // The name carries a timestamp down to the second, so each run writes a new .cpm file
            // instead of overwriting the last one.
            string resultFileName = "PAdjCompare__" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".cpm";

            DataAnalysisFileIO accessor = new DataAnalysisFileIO();

            // 将全部数据存储到CPlus文件中
            accessor.SaveFreeNetAndGpsDisCompare(dataModel, filePath + "\\" + resultFileName);

            // Only the bare name is returned; the directory is found again from the line code when
            // the file is read.
            return resultFileName;
        }

        /// <summary>
        /// 得到有关高程匹配的数据数据
        /// </summary>
        /// <param name="points">近似坐标点信息</param>
        /// <param name="levelDiffOverInfos">高程失效信息</param>
        /// <param name="cpiiiOrderMatchInfos">CPIII和施测信息的匹配</param>
        /// <param name="triangItems">来自导线闭合环或者附合导线线路的测量数据</param>
        /// <returns>得到有关高程匹配的数据数据</returns>
        private List<LevelDataAdjustOverModel> GetLevelDataAdjustOverInfos(List<Core_Algorithm_CLibrary_Adjust.MPoint2D> points, List<Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy> levelDiffOverInfos, List<Cpiiiordermatchinfo> cpiiiOrderMatchInfos, List<Staadjhighbaseinfo> triangItems)
        {
            // The output has exactly one entry per input point, in the same order; points that
            // touch no over-limit residual keep only their name and coordinates.
            var resultData = new List<LevelDataAdjustOverModel>();

            // 根据考核信息的点位寻找对应的，高程失效的起止点
            for (var i = 0; i < points.Count; i++)
            {
                resultData.Add(this.GetLevelDataAdjustOverModel(points[i], levelDiffOverInfos, cpiiiOrderMatchInfos, triangItems));
            }

            return resultData;
        }

        /// <summary>
        /// 获取高程失效的平差单个数据
        /// </summary>
        /// <param name="point">近似坐标平差单个信息</param>
        /// <param name="overLevelDiffInfos">失效高差</param>
        /// <param name="cpiiiOrderMatchInfos">CPIII和施测匹配信息</param>
        /// <param name="triangItems">闭合环或者附合导线线路数据</param>
        /// <returns>高程失效的平差单个数据</returns>
        private LevelDataAdjustOverModel GetLevelDataAdjustOverModel(Core_Algorithm_CLibrary_Adjust.MPoint2D point, List<Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy> overLevelDiffInfos, List<Cpiiiordermatchinfo> cpiiiOrderMatchInfos, List<Staadjhighbaseinfo> triangItems)
        {
            var resultData = new LevelDataAdjustOverModel();
            resultData.PointName = point.PointName;
            resultData.X = point.X;
            resultData.Y = point.Y;

            // The scan runs backwards, so a later match is overwritten by an earlier one: if
            // records 0 and 3 both touch the point, the values from record 0 remain. The other
            // endpoint of that record is reported as the match.
            for (var i = overLevelDiffInfos.Count - 1; i >= 0; i--)
            {
                if (point.PointName == overLevelDiffInfos[i].SP)
                {
                    resultData.MatchElevationPoint = overLevelDiffInfos[i].EP;
                    resultData.MatchVValue = overLevelDiffInfos[i].V;
                    resultData.MatchLValue = overLevelDiffInfos[i].L;
                }
                else if (point.PointName == overLevelDiffInfos[i].EP)
                {
                    resultData.MatchElevationPoint = overLevelDiffInfos[i].SP;
                    resultData.MatchVValue = overLevelDiffInfos[i].V;
                    resultData.MatchLValue = overLevelDiffInfos[i].L;
                }
            }

            // The scan runs forwards without stopping, so the last record with the same point name
            // decides Travel.
            for (var i = 0; i < cpiiiOrderMatchInfos.Count; i++)
            {
                if (point.PointName == cpiiiOrderMatchInfos[i].COMPointName)
                {
                    resultData.Travel = cpiiiOrderMatchInfos[i].COMPointTravel;
                }
            }

            // The control point comes from the route data, independent of any residual match.
            resultData.MatchControlPoint = this.GetTriangleSurveyingControlPoint(point.PointName, triangItems);

            return resultData;
        }

        /// <summary>
        /// 得到调整的超出V值的数据
        /// </summary>
        /// <param name="levelDiffAdjInfos">的adj数据</param>
        /// <param name="limitV">限差</param>
        /// <returns>调整的超出V值的数据</returns>
        private List<Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy> GetAdjustVIsOverRecords(List<Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy> levelDiffAdjInfos, double limitV)
        {
            var resultDatas = new List<Core_Algorithm_CLibrary_Adjust.MLevelDiffAccuracy>();

            for (var i = 0; i < levelDiffAdjInfos.Count; i++)
            {
                // The test is strict and ignores sign: with a limit of -0.5 or 0.5, a V of 0.5 is
                // left out and a V of -0.6 is kept.
                if (Math.Abs(levelDiffAdjInfos[i].V) > Math.Abs(limitV))
                {
                    resultDatas.Add(levelDiffAdjInfos[i]);
                }
            }

            return resultDatas;
        }

        /// <summary>
        /// 获取闭合导线场或者附合导线线路数据
        /// </summary>
        /// <param name="cpiiiPoint">cpiii点名称</param>
        /// <param name="items">闭合导线场或者附合导线线路数据集合</param>
        /// <returns>找到的cpiii对应的控制点的名称</returns>
        private string GetTriangleSurveyingControlPoint(string cpiiiPoint, List<Staadjhighbaseinfo> items)
        {
            // Returns null when the list is null or empty, or when no record qualifies.
            string surveyControlPoint = null;
            if (items == null || items.Count == 0)
            {
                return null;
            }

            for (var i = 0; i < items.Count; i++)
            {
                // The first record that has the point at one end and a name without "_" at the
                // other end wins, and that other end's name is returned.
                if (cpiiiPoint == items[i].SAHIPoint1 && !items[i].SAHIPoint2.Contains("_"))
                {
                    surveyControlPoint = items[i].SAHIPoint2;
                    break;
                }
                else if (cpiiiPoint == items[i].SAHIPoint2 && !items[i].SAHIPoint1.Contains("_"))
                {
                    surveyControlPoint = items[i].SAHIPoint1;
                    break;
                }
            }

            return surveyControlPoint;
        }
    }
}
