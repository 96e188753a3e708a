/*
 * Runs plane control-network adjustments for a survey. It gathers observations and known points
 * either by job codes or by a mileage range on a line, builds an LSEUnCPlaneAdjustment with
 * weighting settings read from stored adjustment references, runs one of several adjustment modes,
 * and wraps the outcome in an IVo<object> from m_adjDataAccessor. Results go either into database
 * tables under a project code or into report and result files whose text is returned to the
 * caller. Each public entry point sets m_adjModel before calling GetPlaneAdjObject, and that value
 * picks which settings branch is taken. m_planeAdj holds the adjustment object of the most recent
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.DataProcess.Adjustment.Num;
using GalviRio.NDBHelper.Base.Vo;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.DataAnalysis;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo.Enums;
using GalviRio.NDBHelper.Base.Enum;
using GalviRio.DataProcess.Model;
using GalviRio.DataProcess.Adjustment.Plane;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// C++ realization of the plane net adjust
    /// </summary>
    public class CPlusEUnPlaneAdjBusinessLogic : GalviRio.DataProcess.Adjustment.Plane.CPlusBaseBusinessLogic, IPlanAdjustBusinessLogic
    {
        /// <summary>
        /// Adjustment object of the latest run. Every adjustment entry point reassigns it before
        /// calling the solver, so ErrorMsg and GetAdjustRlt read through it always refer to that
        /// run only.
        /// </summary>
        private LSEUnCPlaneAdjustment m_planeAdj;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CPlusEUnPlaneAdjBusinessLogic()
        { }
        #endregion 构造函数
        #region  获取平差数据
        /// <summary>
        /// 通过公里标范围、线路名称获取相应的计算平差的对象
        /// </summary>
        /// <returns></returns>
        protected LSEUnCPlaneAdjustment GetPlaneAdjObject(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType)
        {
            // Input data comes from the six-argument base-class loader with the leveling flag off.
            // A null result makes this method return null, and the public range entry points
            // report that as NoDataFound.
            MAdjInitDataInfo initData = GetMAdjInitDataInfo(startDK, endDK, lineCode, knPtIds, travelType, false);
            // These three defaults apply whenever m_adjModel is not 1 or no stored reference row
            // is found. FreeNetPAdjustment over a range sets m_adjModel to 2, so it always runs
            // with them.
            MSideMSEType sideMseType = MSideMSEType.MSE_A_BDPOWER2;//0--MSE_A_BD      "A+BD"    1--MSE_A_BDPOWER2                "A+（BD)^2";
            MUnitWeightType unitWeight = MUnitWeightType.MV_DETERMINE;//1--MV_DETERMINE      "确定单位权重"    0--MV_UNDEFINE               "先验单位权重";
            double iteratorError = 1e-3;
            // Only model 1 reads stored settings. This overload looks them up under the fixed
            // project code "t1"; lineCode plays no part in choosing the reference row.
            if (this.m_adjModel == 1)
            {
                string projectCode = "t1";
                Consnetadjustref cnAdjRef = m_adjDataAccessor.SelectConsNetAdjustRef(projectCode);
                if (cnAdjRef != null)
                {
                    iteratorError = Convert.ToDouble(cnAdjRef.ADFIteratorError);//[0.001-0.01]
                    // The stored value is a string compared with the enum's integer value written
                    // as text. Any other string, including null, selects MSE_A_BD.
                    if (cnAdjRef.ADFWeigEquation == ((int)MSideMSEType.MSE_A_BDPOWER2).ToString())
                        sideMseType = MSideMSEType.MSE_A_BDPOWER2;
                    else
                        sideMseType = MSideMSEType.MSE_A_BD;

                    // Same rule for the unit weight: only the exact text of MV_DETERMINE's integer
                    // value keeps it, and everything else, null included, gives MV_UNDEFINE.
                    if (cnAdjRef.ADFWeight == ((int)MUnitWeightType.MV_DETERMINE).ToString())
                        unitWeight = MUnitWeightType.MV_DETERMINE;
                    else
                        unitWeight = MUnitWeightType.MV_UNDEFINE;
                }
            }
            // The null check comes after the settings lookup, so that database read still happens
            // when the range has nothing to adjust.
            if (initData == null)
                return null;
            //高程点坐标获取
            List<MKnHeight> knHeights = m_adjDataAccessor.GetAdjustLevelingKnPoints(startDK, endDK, lineCode, travelType);

            // The split id is taken from the first returned known GPS point only. If knPtIds
            // yields no points, spliceId stays 0 and both lookups below run with id 0.
            List<Jobgpsdatainfo> points = m_adjDataAccessor.GetGPSKnownPoints(knPtIds);
            int spliceId = 0;
            if (points != null && points.Count > 0)
            {
                spliceId = points[0].JDGPSSpliteID;
            }
            Splitstripinfo splitInfo = m_adjDataAccessor.GetSpliteInfo(spliceId);
            Coordtransferparamter param = m_adjDataAccessor.GetCoordTransferParamter(spliceId);

            // A split record with a positive Id selects the constructor that also takes the
            // leveling heights and the split's SSProjectH and SSNumber. A missing record or an Id
            // of 0 falls back to the basic constructor, and then knHeights is not passed on.
            if (splitInfo != null && splitInfo.Id > 0)
                return new LSEUnCPlaneAdjustment(initData, sideMseType, unitWeight,
                    iteratorError, knHeights, 500000.0, (double)splitInfo.SSProjectH,
                    splitInfo.SSNumber, null);
            else
                return new LSEUnCPlaneAdjustment(initData, sideMseType, unitWeight,
                    iteratorError, 25);
        }

        /// <summary>
        /// 通过公里标范围、线路名称获取相应的计算平差的对象
        /// </summary>
        /// <returns></returns>
        protected LSEUnCPlaneAdjustment GetPlaneAdjObject(double startDK, double endDK, string lineCode, List<Point> knPts, int travelType)
        {
            // Same flow as the id-based overload, except that the known points arrive as Point
            // objects. The basic constructor is always used, so no leveling heights or split data
            // reach the solver.
            MAdjInitDataInfo initData = GetMAdjInitDataInfo(startDK, endDK, lineCode, knPts, travelType, false);
            MSideMSEType sideMseType = MSideMSEType.MSE_A_BDPOWER2;//0--MSE_A_BD      "A+BD"    1--MSE_A_BDPOWER2                "A+（BD)^2";
            MUnitWeightType unitWeight = MUnitWeightType.MV_DETERMINE;//1--MV_DETERMINE      "确定单位权重"    0--MV_UNDEFINE               "先验单位权重";
            double iteratorError = 1e-3;
            // Settings are read only when m_adjModel is 1, again under the fixed project code
            // "t1". Otherwise the defaults above stand.
            if (this.m_adjModel == 1)
            {
                string projectCode = "t1";
                Consnetadjustref cnAdjRef = m_adjDataAccessor.SelectConsNetAdjustRef(projectCode);
                if (cnAdjRef != null)
                {
                    iteratorError = Convert.ToDouble(cnAdjRef.ADFIteratorError);//[0.001-0.01]
                    if (cnAdjRef.ADFWeigEquation == ((int)MSideMSEType.MSE_A_BDPOWER2).ToString())
                        sideMseType = MSideMSEType.MSE_A_BDPOWER2;
                    else
                        sideMseType = MSideMSEType.MSE_A_BD;

                    if (cnAdjRef.ADFWeight == ((int)MUnitWeightType.MV_DETERMINE).ToString())
                        unitWeight = MUnitWeightType.MV_DETERMINE;
                    else
                        unitWeight = MUnitWeightType.MV_UNDEFINE;
                }
            }
            // Returning null is how callers detect an empty range; HelmertConstraintPAdjustment
            // turns it into NoDataFound.
            if (initData == null)
                return null;
            return new LSEUnCPlaneAdjustment(initData, sideMseType, unitWeight,
                iteratorError, 25);
        }

        /// <summary>
        /// 获取平面联测的初始化数据
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        private MAdjInitDataInfo GetMAdjInitDataInfo(List<string> jobCodes, List<int> knPtIds)
        {
            // Stores the loaded base data in m_initAdjData as a side effect, replacing whatever an
            // earlier call left there. It is then converted together with the known GPS points
            // fetched by id.
            this.m_initAdjData = m_adjDataAccessor.GetAdjustBaseData(jobCodes);
            List<Jobgpsdatainfo> knPts = m_adjDataAccessor.GetGPSKnownPoints(knPtIds);
            return DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(this.m_initAdjData, knPts);
        }
        /// <summary>
        /// Linear search by exact, case-sensitive name. With duplicate names the first match wins,
        /// and with no match the result is null. Example: for points A, B, C and name "B" it
        /// returns points[1] after two comparisons.
        /// </summary>
        public MPoint2D GetPoint(MPoint2D[] points, string pointName)
        {
            for (int i = 0; i < points.Length; i++)
            {
                if (points[i].PointName == pointName)
                {
                    return points[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 计算平面网示意图
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        public IVo<object> CalculateNetTypeMap(List<string> jobCodes, List<int> knPtIds)
        {
            try
            {
                // Uses the job-code loader, which also overwrites m_initAdjData on this instance.
                MAdjInitDataInfo initData = GetMAdjInitDataInfo(jobCodes, knPtIds);
                if (initData == null)
                {
                    // A null input set is reported as NoDataFound before any solver object is
                    // built.
                    IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                    vo2.Code = Code.NoDataFound;
                    vo2.Msg = "未查询到相关数据！";
                    vo2.Data = null;
                    return vo2;
                }
                // The sketch always uses the fixed defaults rather than stored settings. Only
                // approximate coordinates are computed; no adjustment is run.
                LSEUnCPlaneAdjustment planeAdj = new LSEUnCPlaneAdjustment(initData,
                    MSideMSEType.MSE_A_BDPOWER2, MUnitWeightType.MV_DETERMINE,
                    1e-3, 25);
                // If approximate coordinates cannot be formed, the solver's own ErrorMsg is
                // returned with CalulateFailed and no data.
                if (!planeAdj.CalculateApproxCoords())
                {
                    IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                    vo.Code = Code.CalulateFailed;
                    vo.Msg = planeAdj.ErrorMsg;
                    vo.Data = null;
                    return vo;
                }
                MPoint2D[] appCoords = planeAdj.GetApproxCoords();
                SurveyStationGeoJson surveyStation = new SurveyStationGeoJson();
                List<JsonPoint> ppps = new List<JsonPoint>();

                // Each approximate coordinate becomes one point feature, with its X and Y in that
                // order and its point name as the only property.
                for (int aC = 0; aC < appCoords.Length; aC++)
                {
                    Property properrty = new Property(appCoords[aC].PointName);
                    JsonPoint jsonPoint = new JsonPoint(new PointGeometry(new List<double>() { appCoords[aC].X, appCoords[aC].Y }), properrty);
                    ppps.Add(jsonPoint);
                }

                List<JsonMultiLineString> nettext = new List<JsonMultiLineString>();

                // Adds one multi-line feature per observing station, with one two-point segment
                // per side observation from the station to its target. Example: station A with
                // sides to B and C gives the segments [[Ax,Ay],[Bx,By]] and [[Ax,Ay],[Cx,Cy]]. A
                // station with no side observations adds an empty multi-line.
                for (int j = 0; j < initData.ObserverValues.Length; j++)
                {
                    List<List<List<double>>> multiLineStringCoordinate = new List<List<List<double>>>();
                    // If a station or target name has no approximate coordinate, GetPoint returns
                    // null and reading X throws. The catch below turns that into ExceptionError.
                    MPoint2D ob = GetPoint(appCoords, initData.ObserverValues[j].StationName);
                    for (int i = 0; i < initData.ObserverValues[j].SideValus.Length; i++)
                    {
                        List<double> multiFrom = new List<double>();
                        multiFrom.Add(ob.X);
                        multiFrom.Add(ob.Y);
                        MPoint2D ta = GetPoint(appCoords, initData.ObserverValues[j].SideValus[i].TargetName);
                        List<double> multiTo = new List<double>();
                        multiTo.Add(ta.X);
                        multiTo.Add(ta.Y);

                        List<List<double>> list = new List<List<double>>();
                        list.Add(multiFrom);
                        list.Add(multiTo);
                        multiLineStringCoordinate.Add(list);
                    }
                    JsonMultiLineString jsonMultiLineString = new JsonMultiLineString(
                       new MultiLineStringGeometry(multiLineStringCoordinate), null);
                    nettext.Add(jsonMultiLineString);
                }

                FeaturesPoint points = new FeaturesPoint(ppps, "ObsType");
                FeaturesMultiLineString multi = new FeaturesMultiLineString(nettext);


                surveyStation.Points = points;
                surveyStation.MultiLine = multi;
                // Points and multi-lines are packed into one SurveyStationGeoJson returned as Data
                // with Code.OK and an empty message.
                IVo<object> objRlt = m_adjDataAccessor.GetObjectVo();
                objRlt.Code = Code.OK;
                objRlt.Data = surveyStation;
                objRlt.Msg = "";
                return objRlt;
            }
            catch (Exception ex)
            {
                // Any exception, including a name lookup miss, becomes ExceptionError carrying the
                // exception message; Data is not assigned on this path.
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.ExceptionError;
                vo2.Msg = ex.Message;
                return vo2;
            }
        }

        /// <summary>
        /// 计算观测点近似坐标
        /// </summary>
        /// <param name="startDk"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <param name="isContainLeving"></param>
        /// <returns></returns>
        public IVo<object> CalApproxCoords(double startDk, double endDK, string lineCode, List<int> knPtIds, int travelType, bool isContainLeving)
        {
            try
            {
                // isContainLeving is passed through to the range loader. Every other range call in
                // this class passes false.
                MAdjInitDataInfo initData = GetMAdjInitDataInfo(startDk, endDK, lineCode, knPtIds, travelType, isContainLeving);
                if (initData == null)
                {
                    IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                    vo2.Code = Code.NoDataFound;
                    vo2.Msg = "未查询到相关数据！";
                    vo2.Data = null;
                    return vo2;
                }
                // Fixed defaults again. Only approximate coordinates are computed, so stored
                // weighting settings would not change the outcome here.
                LSEUnCPlaneAdjustment planeAdj = new LSEUnCPlaneAdjustment(initData,
                    MSideMSEType.MSE_A_BDPOWER2, MUnitWeightType.MV_DETERMINE,
                    1e-3, 25);
                if (!planeAdj.CalculateApproxCoords())
                {
                    IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                    vo.Code = Code.CalulateFailed;
                    vo.Msg = planeAdj.ErrorMsg;
                    vo.Data = null;
                    return vo;
                }
                MPoint2D[] appCoords = planeAdj.GetApproxCoords();
                PlanGraphicDataModel surveyStation = new PlanGraphicDataModel();
                // Returns the approximate coordinates and the raw station observations as lists,
                // not as drawn geometry the way CalculateNetTypeMap does.
                surveyStation.ApproxCoords = appCoords.ToList();
                surveyStation.SurveyValus = initData.ObserverValues.ToList();
                IVo<object> objRlt = m_adjDataAccessor.GetObjectVo();
                objRlt.Code = Code.OK;
                objRlt.Data = surveyStation;
                objRlt.Msg = "近似坐标计算成功！！！";
                return objRlt;
            }
            catch (Exception ex)
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.ExceptionError;
                vo2.Msg = ex.Message;
                return vo2;
            }
        }

        /// <summary>
        /// 计算平面网示意图半坐标
        /// </summary>
        /// <param name="startDk"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> CalculateNetTypeMap(double startDk, double endDK, string lineCode, List<int> knPtIds, int travelType=0)
        {
            try
            {
                // Range counterpart of the job-code sketch. The loader gets leveling off, and the
                // geometry below is built the same way from approximate coordinates.
                MAdjInitDataInfo initData = GetMAdjInitDataInfo(startDk, endDK, lineCode, knPtIds, travelType, false);
                if (initData == null)
                {
                    IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                    vo2.Code = Code.NoDataFound;
                    vo2.Msg = "未查询到相关数据！";
                    vo2.Data = null;
                    return vo2;
                }
                // The same fixed solver settings as the other sketch and CalApproxCoords,
                // independent of m_adjModel.
                LSEUnCPlaneAdjustment planeAdj = new LSEUnCPlaneAdjustment(initData,
                    MSideMSEType.MSE_A_BDPOWER2, MUnitWeightType.MV_DETERMINE,
                    1e-3, 25);
                if (!planeAdj.CalculateApproxCoords())
                {
                    IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                    vo.Code = Code.CalulateFailed;
                    vo.Msg = planeAdj.ErrorMsg;
                    vo.Data = null;
                    return vo;
                }
                MPoint2D[] appCoords = planeAdj.GetApproxCoords();
                SurveyStationGeoJson surveyStation = new SurveyStationGeoJson();
                List<JsonPoint> ppps = new List<JsonPoint>();

                for (int aC = 0; aC < appCoords.Length; aC++)
                {
                    Property properrty = new Property(appCoords[aC].PointName);
                    JsonPoint jsonPoint = new JsonPoint(new PointGeometry(new List<double>() { appCoords[aC].X, appCoords[aC].Y}), properrty);
                    ppps.Add(jsonPoint);
                }

                List<JsonMultiLineString> nettext = new List<JsonMultiLineString>();

                // Coordinates come from the approximate solution, not adjusted values, so the
                // sketch can be produced without running any adjustment.
                for (int j = 0; j < initData.ObserverValues.Length; j++)
                {
                    List<List<List<double>>> multiLineStringCoordinate = new List<List<List<double>>>();
                    MPoint2D ob =GetPoint(appCoords,initData.ObserverValues[j].StationName);
                    for (int i = 0; i < initData.ObserverValues[j].SideValus.Length; i++)
                    {
                            List<double> multiFrom = new List<double>();
                            multiFrom.Add(ob.X);
                            multiFrom.Add(ob.Y);
                            MPoint2D ta = GetPoint(appCoords, initData.ObserverValues[j].SideValus[i].TargetName);
                            List<double> multiTo = new List<double>();
                            multiTo.Add(ta.X);
                            multiTo.Add(ta.Y);

                            List<List<double>> list = new List<List<double>>();
                            list.Add(multiFrom);
                            list.Add(multiTo);
                            multiLineStringCoordinate.Add(list);
                    }
                    JsonMultiLineString jsonMultiLineString = new JsonMultiLineString(
                       new MultiLineStringGeometry(multiLineStringCoordinate), null);
                    nettext.Add(jsonMultiLineString);
                }

                FeaturesPoint points = new FeaturesPoint(ppps,"ObsType");
                FeaturesMultiLineString multi = new FeaturesMultiLineString(nettext);


                surveyStation.Points = points;
                surveyStation.MultiLine = multi;
                IVo<object> objRlt = m_adjDataAccessor.GetObjectVo();
                objRlt.Code = Code.OK;
                objRlt.Data = surveyStation;
                objRlt.Msg = "";
                return objRlt;
            }
            catch (Exception ex)
            {
                IVo<object> vo2 = m_adjDataAccessor.GetObjectVo();
                vo2.Code = Code.ExceptionError;
                vo2.Msg = ex.Message;
                return vo2;
            }
        }
        #endregion 

        #region 数据存储
        /// <summary>
        /// 创建一条平差记录
        /// </summary>
        /// <param name="projectCode">外业工程编码</param>
        /// <param name="startDK">起始公里标</param>
        /// <param name="endDK">终止公里标</param>
        /// <param name="fromName">起始测站点</param>
        /// <param name="toName">终止测站点</param>
        /// <returns></returns>
        private ConsnetAdjustRecord CreateAdjustRecord(string projectCode, double startDK, double endDK, string fromName, string toName, int spliteId)
        {
            // Builds a new record with quality, state and type all 0 and the creation time from
            // the local clock. ACNLineCode receives projectCode, and the record returned is the
            // Data of the accessor's reply, which SaveAdjResult updates and writes again.
            ConsnetAdjustRecord record = new ConsnetAdjustRecord();
            record.ACNFrom = fromName;
            record.ACNEndDk = (decimal)endDK;
            record.ACNStartDk = (decimal)startDK;
            record.ACNTo = toName;
            record.ACNSpliteId = spliteId;
            record.ACNLineCode = projectCode;
            record.ACNCreateTime = DateTime.Now;
            record.ACNQuality = 0;//精度等级
            record.ACNState = 0;//是否完成
            record.ACNAdjType = 0;//平差类型
            return m_adjDataAccessor.CreateOrUpdateAdjustRecord(record).Data;
        }
        #endregion 数据存储

        #region 平差
        /// <summary>
        /// 创建平差对象
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        private LSEUnCPlaneAdjustment GetPlaneAdjObject(List<string> jobCodes, List<int> knPtIds)
        {
            // Unlike the range overloads, this one always constructs an adjustment object,
            // whatever the loader returned, so callers that check for null never see it here.
            MAdjInitDataInfo initData = GetMAdjInitDataInfo(jobCodes, knPtIds);
            MSideMSEType sideMseType = MSideMSEType.MSE_A_BDPOWER2;//0--MSE_A_BD      "A+BD"    1--MSE_A_BDPOWER2                "A+（BD)^2";
            MUnitWeightType unitWeight = MUnitWeightType.MV_DETERMINE;//1--MV_DETERMINE      "确定单位权重"    0--MV_UNDEFINE               "先验单位权重";
            double iteratorError = 1e-3;
            // Model 0 reads the free-net reference keyed by the first job code. Model 1 reads the
            // constraint-network reference keyed by that job's project number. Any other model
            // value keeps the defaults. jobCodes must hold at least one entry, or indexing it
            // throws.
            if (this.m_adjModel == 0)
            {
                Freenetadjustref freeNetAdjRef = m_adjDataAccessor.SelectFreenetAdjRef(jobCodes[0]);
                if (freeNetAdjRef != null)
                {
                    // Same parsing rules as the range overloads: a non-numeric error value throws,
                    // and unmatched weighting strings fall to MSE_A_BD and MV_UNDEFINE.
                    iteratorError = Convert.ToDouble(freeNetAdjRef.FARIteratorError);//[0.001-0.01]
                    if (freeNetAdjRef.FARWeigEquation == ((int)MSideMSEType.MSE_A_BDPOWER2).ToString())
                        sideMseType = MSideMSEType.MSE_A_BDPOWER2;
                    else
                        sideMseType = MSideMSEType.MSE_A_BD;

                    if (freeNetAdjRef.FARWeight == ((int)MUnitWeightType.MV_DETERMINE).ToString())
                        unitWeight = MUnitWeightType.MV_DETERMINE;
                    else
                        unitWeight = MUnitWeightType.MV_UNDEFINE;
                }
            }
            else if (this.m_adjModel == 1)
            {
                // Fallback project code used when the first job has no base record.
                string projectCode = "t1";
                Jobbaseinfo jobBase = m_adjDataAccessor.GetJobBase(jobCodes[0]);
                if (jobBase != null)
                {
                    projectCode = jobBase.JBProjectNo;
                }
                Consnetadjustref cnAdjRef = m_adjDataAccessor.SelectConsNetAdjustRef(projectCode);
                if (cnAdjRef != null)
                {
                    iteratorError = Convert.ToDouble(cnAdjRef.ADFIteratorError);//[0.001-0.01]
                    if (cnAdjRef.ADFWeigEquation == ((int)MSideMSEType.MSE_A_BDPOWER2).ToString())
                        sideMseType = MSideMSEType.MSE_A_BDPOWER2;
                    else
                        sideMseType = MSideMSEType.MSE_A_BD;

                    if (cnAdjRef.ADFWeight == ((int)MUnitWeightType.MV_DETERMINE).ToString())
                        unitWeight = MUnitWeightType.MV_DETERMINE;
                    else
                        unitWeight = MUnitWeightType.MV_UNDEFINE;
                }
            }
            return new LSEUnCPlaneAdjustment(initData, sideMseType, unitWeight,
                iteratorError,  25);
        }

        /// <summary>
        /// 平面网自由网平差服务
        /// </summary>
        /// <param name="jobCodes">起始测站点编码</param>
        /// <param name="knPtIds">已知点Id</param>
        /// <returns></returns>
        public IVo<object> FreeNetPAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Model 1 makes GetPlaneAdjObject read the constraint-network settings for the job's
            // project. The value stays on the instance and affects later calls that do not set it.
            this.m_adjModel = 1;
            m_planeAdj = GetPlaneAdjObject(jobCodes, knPtIds);
            // There is no try/catch here, so exceptions from loading, settings parsing or the
            // solver reach the caller instead of becoming an IVo.
            if (!m_planeAdj.FreeNetAdjust())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }

            // Results are written straight to the free-net tables under the project code. Nothing
            // is returned in Data, and no file is written.
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();

            string projectCode = "t1";
            // Same project resolution as in GetPlaneAdjObject: the first job's JBProjectNo, or
            // "t1" when the job has no base record.
            Jobbaseinfo jobBase = m_adjDataAccessor.GetJobBase(jobCodes[0]);
            if (jobBase != null)
            {
                projectCode = jobBase.JBProjectNo;
            }
            // Direction, point-accuracy and side results are saved in that order, all under the
            // same project code.
            m_adjDataAccessor.SaveFreeNetDirValues(adjRltObj.DirAccays, projectCode);
            m_adjDataAccessor.SaveFreeNetPointAccuracy(adjRltObj.PointAccays, projectCode);
            m_adjDataAccessor.SaveFreeNetSideValues(adjRltObj.SideAccays, projectCode);

            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网自由网平差已完成！";
            vo.Data = null;
            return vo;
        }

        /// <summary>
        /// 平面网自由网平差
        /// </summary>
        /// <param name="startDk">平差开始公里标</param>
        /// <param name="endDK">平差结束公里标</param>
        /// <param name="lineCode">线路编码</param>
        /// <param name="knPtIds">已知点ID集</param>
        /// <param name="travelType">附合类型：0--闭合环</param>
        /// <returns></returns>
        public IVo<object> FreeNetPAdjustment(double startDk, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Model 2 matches no settings branch in the range overload of GetPlaneAdjObject. This
            // run therefore always uses MSE_A_BDPOWER2, MV_DETERMINE and iteration error 1e-3.
            this.m_adjModel = 2;

            m_planeAdj = GetPlaneAdjObject(startDk, endDK, lineCode, knPtIds, travelType);
            if (m_planeAdj == null)
            {
                IVo<object> errVo2 = m_adjDataAccessor.GetObjectVo();
                errVo2.Code = Code.NoDataFound;
                errVo2.Msg = "未查询到相关数据！";
                errVo2.Data = null;
                return errVo2;
            }
            // The solver's failure message is returned as ExceptionError. A null object was
            // already reported above as NoDataFound.
            if (!m_planeAdj.FreeNetAdjust())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
            string projectCode =  lineCode;
            // The result goes to files instead of the database, with adjustment type 2. The
            // mileages are truncated toward zero, so 12.7 becomes 12.
            string fileName = SaveAdjResultToFile(adjRltObj, projectCode, 2, (int)startDk, (int)endDK);
            // The saved file's content is returned as Data and its name as Href.
            string srlt = GetPAdjRltFileConent(projectCode, fileName);
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面自由网平差已完成！";
            vo.Data = srlt;
            vo.Href = fileName;
            return vo;
        }

        /// <summary>
        /// 赫尔墨特自由网平差
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        public IVo<object> HelmertFreeNetPAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Same flow as FreeNetPAdjustment by job codes, but with the Helmert solver. Results
            // land in the same free-net tables.
            this.m_adjModel = 1;
            m_planeAdj = m_planeAdj = GetPlaneAdjObject(jobCodes, knPtIds);
            if (!m_planeAdj.FreeNetHelmertLSAdjust())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
            string projectCode = "t1";
            Jobbaseinfo jobBase = m_adjDataAccessor.GetJobBase(jobCodes[0]);
            if (jobBase != null)
            {
                projectCode = jobBase.JBProjectNo;
            }
            m_adjDataAccessor.SaveFreeNetDirValues(adjRltObj.DirAccays, projectCode);
            m_adjDataAccessor.SaveFreeNetPointAccuracy(adjRltObj.PointAccays, projectCode);
            m_adjDataAccessor.SaveFreeNetSideValues(adjRltObj.SideAccays, projectCode);
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网自由网平差已完成！";
            vo.Data = null;
            return vo;
        }

        /// <summary>
        /// 赫尔墨特自由网平差
        /// </summary>
        /// <param name="startDk"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> HelmertFreeNetPAdjustment(double startDk, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Model 1 here, unlike FreeNetPAdjustment over a range, so stored settings under "t1"
            // are used when present. The output file gets adjustment type 3.
            this.m_adjModel = 1;
            m_planeAdj = GetPlaneAdjObject(startDk, endDK, lineCode, knPtIds, travelType);
            if (m_planeAdj == null)
            {
                IVo<object> errVo2 = m_adjDataAccessor.GetObjectVo();
                errVo2.Code = Code.NoDataFound;
                errVo2.Msg = "未查询到相关数据！";
                errVo2.Data = null;
                return errVo2;
            }
            // The Helmert free-net solver's failure is reported with its ErrorMsg as
            // ExceptionError.
            if (!m_planeAdj.FreeNetHelmertLSAdjust())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
            string projectCode = lineCode;
            string fileName = SaveAdjResultToFile(adjRltObj, projectCode, 3, (int)startDk, (int)endDK);
            string srlt = GetPAdjRltFileConent(projectCode, fileName);
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网赫尔墨特自由网平差已完成！";
            vo.Data = srlt;
            vo.Href = fileName;
            return vo;
        }

        /// <summary>
        /// Writes a plain-text dump: a fixed header line, one "name,X,Y" line per known point, then
        /// each station name followed by its L (direction) and S (side) lines, interleaved by index
        /// until both DirValues and SideValus are written in full.
        /// </summary>
        private string ConvertInitAdjDatToIn2(MAdjInitDataInfo initAdjData)
        {
            string rlt = "";
            rlt += "0.5,1,1\r\n";
            if (initAdjData.KnownPoints != null && initAdjData.KnownPoints.Length > 0)
            {
                for (int i = 0; i < initAdjData.KnownPoints.Length; i++)
                {
                    // Coordinates use five decimals, directions six and sides five. ToString with
                    // only a format uses the current thread culture, so the decimal separator
                    // follows it.
                    rlt += initAdjData.KnownPoints[i].PointName + "," + initAdjData.KnownPoints[i].X.ToString("0.00000") + "," + initAdjData.KnownPoints[i].Y.ToString("0.00000") + "\r\n";
                }
            }
            // ObserverValues has no null check, so a null initData or a null observation array
            // throws here. GetAdjustRltData turns that into ExceptionError rather than
            // NoDataFound.
            for (int i = 0; i < initAdjData.ObserverValues.Length; i++)
            {
                rlt += initAdjData.ObserverValues[i].StationName + "\r\n";
                // Example: a station with 3 directions and 2 sides writes L0, S0, L1, S1 and then
                // L2 alone, because the loop runs to the longer array and each branch checks its
                // own bound.
                for (int j = 0; j < Math.Max(initAdjData.ObserverValues[i].DirValues.Length, initAdjData.ObserverValues[i].SideValus.Length); j++)
                {
                    if (j < initAdjData.ObserverValues[i].DirValues.Length)
                        rlt += initAdjData.ObserverValues[i].DirValues[j].TargetName + ",L," + initAdjData.ObserverValues[i].DirValues[j].DirValue.ToString("0.000000") + "\r\n";
                    if (j < initAdjData.ObserverValues[i].SideValus.Length)
                        rlt += initAdjData.ObserverValues[i].SideValus[j].TargetName + ",S," + initAdjData.ObserverValues[i].SideValus[j].SideValue.ToString("0.00000") + "\r\n";
                }
            }
            return rlt;
        }

        /// <summary>
        /// Runs no adjustment. It loads the range's input data with leveling off and returns the
        /// ConvertInitAdjDatToIn2 text in Data.
        /// </summary>
        public IVo<object> GetAdjustRltData(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType)
        {
            try
            {
                MAdjInitDataInfo initData = GetMAdjInitDataInfo(startDK, endDK, lineCode, knPtIds, travelType, false);
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.OK;
                vo.Msg = "平面约束平差已完成！";
                vo.Data = ConvertInitAdjDatToIn2(initData);
                return vo;
            }
            catch (Exception ex)
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = ex.Message;
                errVo.Data = null;
                return errVo;
            }
        }

        /// <summary>
        /// Job-code counterpart. Loading here also overwrites m_initAdjData on the instance.
        /// </summary>
        public IVo<object> GetAdjustRltData(List<string> jobCodes, List<int> knPtIds)
        {
            try
            {
                MAdjInitDataInfo initData = GetMAdjInitDataInfo(jobCodes, knPtIds);
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.OK;
                vo.Msg = "平面数据获取已完成！";
                vo.Data = ConvertInitAdjDatToIn2(initData);
                return vo;
            }
            catch (Exception ex)
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = ex.Message;
                errVo.Data = null;
                return errVo;
            }
        }

        /// <summary>
        /// 平面网约束平差服务
        /// </summary>
        /// <param name="jobCodes"></param>
        /// <param name="knPtIds"></param>
        /// <returns></returns>
        public IVo<object> ConstraintPAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            try
            {
                // The project code is resolved before the adjustment because it names the output
                // folder used by both SaveAdjResultToFile and GetPAdjRltFileConent.
                this.m_adjModel = 1;
                m_planeAdj = m_planeAdj = GetPlaneAdjObject(jobCodes, knPtIds);
                string projectCode = "t1";
                Jobbaseinfo jobBase = m_adjDataAccessor.GetJobBase(jobCodes[0]);
                if (jobBase != null)
                {
                    projectCode = jobBase.JBProjectNo;
                }
                // A false return means the solver failed. Its ErrorMsg is passed on and no file is
                // written.
                if (!m_planeAdj.ConstraintAdjustment())
                {
                    IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                    errVo.Code = Code.ExceptionError;
                    errVo.Msg = m_planeAdj.ErrorMsg;
                    errVo.Data = null;
                    return errVo;
                }
                CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
                // Type 0 through the three-argument overload, whose file name has no mileage
                // parts. For such a file, SaveConstraintPAdjustRlt falls back to type 0 and
                // mileages 0 to 500.
                string fileName = SaveAdjResultToFile(adjRltObj, projectCode,0);
                string sret = GetPAdjRltFileConent(projectCode,fileName);
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.OK;
                vo.Msg = "平面约束平差已完成！";
                vo.Data = sret;
                return vo;
            }
            catch (Exception ex)
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = "平面网约束平差失败：" + ex.Message;
                return errVo;
            }
        }

        /// <summary>
        /// 平面网约束平差服务
        /// </summary>
        /// <param name="startDK">平差开始公里标</param>
        /// <param name="endDK">平差结束公里标</param>
        /// <param name="lineCode">线路编码</param>
        /// <param name="knPtIds">已知点ID集</param>
        /// <param name="travelType">附合类型：0--闭合环</param>
        /// <returns></returns>
        public IVo<object> ConstraintPAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            try
            {
                // Model 1 with the range overload means stored settings come from project code
                // "t1". lineCode serves only for the data range and as the output folder.
                this.m_adjModel = 1;

                m_planeAdj = GetPlaneAdjObject(startDK, endDK, lineCode, knPtIds, travelType);
                if (m_planeAdj == null)
                {
                    IVo<object> errVo2 = m_adjDataAccessor.GetObjectVo();
                    errVo2.Code = Code.NoDataFound;
                    errVo2.Msg = "未查询到平差数据";
                    errVo2.Data = null;
                    return errVo2;
                }
                // Solver failure returns ExceptionError with the solver's message. Exceptions
                // thrown anywhere in this block get the constraint-failure prefix below.
                if (!m_planeAdj.ConstraintAdjustment())
                {
                    IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                    errVo.Code = Code.ExceptionError;
                    errVo.Msg = m_planeAdj.ErrorMsg;
                    errVo.Data = null;
                    return errVo;
                }
                CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
                string projectCode = lineCode;
                // Mileages are truncated to whole numbers before being handed to the file writer.
                string fileName = SaveAdjResultToFile(adjRltObj, projectCode,0,(int)startDK,(int)endDK);
                string sret = GetPAdjRltFileConent(projectCode, fileName);
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.OK;
                vo.Msg = "平面约束平差已完成！";
                vo.Data = sret;
                return vo;
            }
            catch (Exception ex)
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = "平面网约束平差失败：" + ex.Message;
                return errVo;
            }
        }

        public IVo<object> SaveConstraintPAdjustRlt(string fileName,string lineCode)
        {
            try
            {
                CPlusPlaneAdjResultFileIO fileIO = new CPlusPlaneAdjResultFileIO();
                // The result file must resolve inside the line's adjustment folder. A fileName
                // such as "..\other" resolves elsewhere and is rejected with ArgumentException,
                // which the catch returns as ExceptionError.
                string absPath = GetAdjFilePath(lineCode);
                string rltFilePath = System.IO.Path.Combine(absPath, fileName + BaseBusinessLogic.AdjRltFileForamt);
                if (!IsPathInFolder(absPath, rltFilePath))
                    throw new ArgumentException("平差结果文件名无效！", "fileName");
                // Reading the file also overwrites this.spliteId through ref. SaveAdjResult uses
                // that value for the record, the point accuracies and the approximate coordinates,
                // so this read must come first.
                CPAdjustResultInfo adjRltInfo = fileIO.ReadAdjRltFileToObject(rltFilePath, ref this.spliteId);
                // Name parts: index 1 is the adjustment type, and indexes 2 and 3 are the start
                // and end mileage. Example: "PAdjRlt_1_100_250_x" gives type 1 from 100 to 250.
                // With fewer than five parts, the defaults 0, 0 and 500 apply. A non-numeric part
                // makes Convert throw and ends in ExceptionError.
                string[] nameInfo = fileName.Split('_');
                double startDK = 0;
                double endDK = 500;
                int adjType = 0;
                if (nameInfo.Length >= 5)
                {
                    adjType = Convert.ToInt32(nameInfo[1]);
                    startDK = Convert.ToDouble(nameInfo[2]);
                    endDK = Convert.ToDouble(nameInfo[3]);
                }
                // Only types 0 and 1 are written to the database; any other type skips storage
                // entirely.
                if (adjType == 0 || adjType == 1)
                {
                    SaveAdjResult(adjRltInfo, lineCode, startDK, endDK);
                }
                
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.OK;
                vo.Data = null;
                vo.Msg = "约束平差结果已经存储";
                // Code and Msg start as success and are overwritten for types outside 0 to 1, for
                // example type 2 or 3 from a free-net file.
                if (adjType < 0 || adjType > 1)
                {
                    vo.Code = Code.CalulateFailed;
                    vo.Msg = "暂时不支持约束网平差成功存储！";
                }
                return vo;
            }catch (Exception ex)
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Data = null;
                errVo.Msg = ex.Message;
                return errVo;
            }
        }

        private static bool IsPathInFolder(string folder, string filePath)
        {
            // The trailing separator makes the prefix test match whole folder names. For folder
            // C:\adj the base is C:\adj\, so C:\adj2\x.txt fails and C:\adj\x.txt passes.
            // GetFullPath resolves . and .. segments before the comparison, which ignores case.
            string baseFull = System.IO.Path.GetFullPath(folder + System.IO.Path.DirectorySeparatorChar);
            string fileFull = System.IO.Path.GetFullPath(filePath);
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        private void SaveAdjResult(CPAdjustResultInfo adjResult, string projectCode,double startDK,double endDK)
        {
            // The to-point name comes from index KnPNum - 1, clamped to 0. With 3 known points the
            // record spans PointAccays[0] to PointAccays[2]; with 0 known points both ends are
            // PointAccays[0]. PointAccays must hold at least one entry.
            int iii = adjResult.ParamAcy.KnPNum;
            iii -= 1;
            if (iii < 0) iii = 0;
            // spliteId here is the value set while reading the result file in
            // SaveConstraintPAdjustRlt. projectCode is the line code passed to that method.
            ConsnetAdjustRecord record = CreateAdjustRecord(projectCode, startDK, endDK, adjResult.PointAccays[0].PName, adjResult.PointAccays[iii].PName, spliteId);
            record.ACNAdjType = 0;
            // recordID stays 0 when the accessor returns no record, and every save below then runs
            // with id 0.
            int recordID = 0;
            if (record != null)
            {
                recordID = record.Id;
            }
            // precision is passed by ref to each precision save in turn. The check after each call
            // reads whatever value the variable holds at that point.
            int precision = 0;

            // Known points are handed to the accessor before any of the result saves run.
            m_adjDataAccessor.SetKnownPoints(adjResult.KnownPoints.ToList());

            //保存控制网相对精度值
            m_adjDataAccessor.SaveConsNetDirAndSidePrecValues(adjResult.RelativeAccays, projectCode, recordID, ref precision);
            // Each save reports precision through its ref parameter; a value of 1 from any of them
            // marks the record's quality as 1, and later saves never reset it.
            if (precision == 1 && record != null)
            {
                // Quality 1 is set whenever a check sees precision equal to 1. The parameter and
                // approximate-coordinate saves below report no precision.
                record.ACNQuality = 1;
            }
            //保存CPIII控制网 近临控制点之间方向和边长精度评定结果
            m_adjDataAccessor.SaveCPIIIConsNerborRelativeAcy(adjResult.NerborRelccays, projectCode, recordID, ref precision);
            if (precision == 1 && record != null)
            {
                record.ACNQuality = 1;
            }
            if (precision == 1 && record != null)
            {
                record.ACNQuality = 1;
            }

            //保存方向值
            m_adjDataAccessor.SaveConsNetDirValues(adjResult.DirAccays, projectCode, recordID, ref precision);
            if (precision == 1 && record != null)
            {
                record.ACNQuality = 1;
            }
            //保存点位精度评定结果
            m_adjDataAccessor.SaveConsNetPointAccuracy(adjResult.PointAccays, projectCode, spliteId, recordID, ref precision);
            if (precision == 1 && record != null)
            {
                record.ACNQuality = 1;
            }
            //保存边长的精度评定值
            m_adjDataAccessor.SaveConsNetSideValues(adjResult.SideAccays, projectCode, recordID, ref precision);
            if (precision == 1 && record != null)
            {
                record.ACNQuality = 1;
            }
            //平差参数
            m_adjDataAccessor.SaveConsAdjustParams(adjResult.ParamAcy, recordID, projectCode);
            //近似坐标
            m_adjDataAccessor.SaveConsApproxCoords(adjResult.ApproxCoords, recordID, projectCode, spliteId);
            // Final quality: 1 if any check saw precision 1, otherwise the initial 0 becomes 2.
            // The record is then written back through CreateOrUpdateAdjustRecord.
            if (record.ACNQuality == 0)
                record.ACNQuality = 2;
            m_adjDataAccessor.CreateOrUpdateAdjustRecord(record);
        }
        private string SaveAdjResultToFile(CPAdjustResultInfo adjResult, string projectCode,int adjType)
        {
            // Copies the solver result field by field into the report model, whose names differ
            // (DirAcys, SidAcys, NeighborRelAcys). A new result field needs a line here to reach
            // the report.
            MPlaneAjustResult adjRlt = new MPlaneAjustResult();
            adjRlt.AdjustType = adjType;
            adjRlt.ApproxCoords = adjResult.ApproxCoords;
            adjRlt.DirAcys = adjResult.DirAccays;
            adjRlt.KnownPoints = adjResult.KnownPoints;
            adjRlt.ParamAcy = adjResult.ParamAcy;
            adjRlt.PointAcys = adjResult.PointAccays;
            adjRlt.RelativeAcys = adjResult.RelativeAccays;
            adjRlt.NeighborRelAcys = adjResult.NerborRelccays;
            adjRlt.SidAcys = adjResult.SideAccays;
            adjRlt.Itertimes = adjResult.Itertimes;
            adjRlt.TS = adjResult.TS;
            adjRlt.Wcita = adjResult.Wcita;
            adjRlt.DeltaDir = adjResult.DeltaDir;
            adjRlt.DeltaDis = adjResult.DeltaDis;
            MPlaneAdjustFileIO fileIO = new MPlaneAdjustFileIO();
            // Both files go into the project's folder, which is created on first use, and they
            // share one base name.
            string absPath = GetAdjFilePath(projectCode);
            if (!System.IO.Directory.Exists(absPath))
                System.IO.Directory.CreateDirectory(absPath);
            
            Consnetadjustref coor = m_adjDataAccessor.SelectConsNetAdjustRef(projectCode);
            // Example: type 1 gives "PAdjRlt_1_" followed by a fourteen-digit local timestamp down
            // to seconds. Two saves of the same type within one second therefore get the same
            // name.
            string adjFileName = "PAdjRlt" + "_" +  adjType.ToString()+"_"+ DateTime.Now.ToString("yyyyMMddHHmmss");
            // The report file is written first. If that fails, the method returns null, the result
            // file is not written, and callers pass that null on to GetPAdjRltFileConent.
            if (!fileIO.SaveAdjustResultInfo(adjRlt, absPath + "\\" + adjFileName + BaseBusinessLogic.AdjReportFileFormat))
                return null;
            CPlusPlaneAdjResultFileIO adjFileIO = new CPlusPlaneAdjResultFileIO();
            // The result file is written with spliteId, which SaveConstraintPAdjustRlt reads back
            // through ref when storing the result.
            adjFileIO.SaveAdjRltToFile(adjResult, absPath + "\\" + adjFileName + BaseBusinessLogic.AdjRltFileForamt, spliteId);

            return adjFileName;
        }
        /// <summary>
        /// 赫尔墨特约束平差服务
        /// </summary>
        /// <param name="jobCodes">起始测站点编码</param>
        /// <param name="knPtIds">已知点Id</param>
        /// <returns></returns>
        public IVo<object> HelmertConstraintPAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Model 1, so settings come from the first job's project reference. The null check
            // below cannot trigger, because the job-code GetPlaneAdjObject always builds an
            // object.
            this.m_adjModel = 1;
            m_planeAdj = m_planeAdj = GetPlaneAdjObject(jobCodes, knPtIds);
            if (m_planeAdj == null)
            {
                IVo<object> errVo2 = m_adjDataAccessor.GetObjectVo();
                errVo2.Code = Code.NoDataFound;
                errVo2.Msg = "未查询到平差数据";
                errVo2.Data = null;
                return errVo2;
            }
            if (!m_planeAdj.HelmertConstraintAdjustment())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
            string projectCode = "t1";
            Jobbaseinfo jobBase = m_adjDataAccessor.GetJobBase(jobCodes[0]);
            if (jobBase != null)
            {
                projectCode = jobBase.JBProjectNo;
            }
            // Type 1 through the three-argument overload. The returned text comes from the
            // project's folder, and no Href is set in this overload.
            string fileName = SaveAdjResultToFile(adjRltObj, projectCode, 1);
            string sret = GetPAdjRltFileConent(projectCode, fileName);
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网赫尔墨特约束平差已完成！";
            vo.Data = sret;
            return vo;
        }

        /// <summary>
        /// 赫尔墨特约束平差服务
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> HelmertConstraintPAdjustment(double startDK, double endDK, string lineCode, List<Point> knPts, int travelType = 0)
        {
            this.m_adjModel = 1;
            // Reversed mileages are swapped so that the loader always gets start below end.
            // Example: 250 and 100 become 100 and 250.
            if (startDK > endDK)
            {
                double temp = startDK;
                startDK = endDK;
                endDK = temp;
            }
            // Known points are passed as Point objects, so the basic constructor is used without
            // leveling heights or split data.
            m_planeAdj = m_planeAdj = GetPlaneAdjObject(startDK, endDK, lineCode, knPts, travelType);
            if (m_planeAdj == null)
            {
                IVo<object> errVo2 = m_adjDataAccessor.GetObjectVo();
                errVo2.Code = Code.NoDataFound;
                errVo2.Msg = "未查询到平差数据";
                errVo2.Data = null;
                return errVo2;
            }
            if (!m_planeAdj.HelmertConstraintAdjustment())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();

            string projectCode = lineCode;
            // Type 1 with the truncated mileages. The file name is returned as Href, next to the
            // file content in Data.
            string fileName = SaveAdjResultToFile(adjRltObj, projectCode,1, (int)startDK, (int)endDK);
            string sret = GetPAdjRltFileConent(lineCode, fileName);
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网赫尔墨特约束平差已完成！";
            vo.Data = sret;
            vo.Href = fileName;
            return vo;
        }

        /// <summary>
        /// 赫尔墨特约束平差服务
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> HelmertConstraintPAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Same swap as the Point overload. This version looks known points up by id and can
            // use the split-aware constructor.
            this.m_adjModel = 1;
            if (startDK > endDK)
            {
                double temp = startDK;
                startDK = endDK;
                endDK = temp;
            }
            m_planeAdj = m_planeAdj = GetPlaneAdjObject(startDK, endDK, lineCode, knPtIds, travelType);
            if (m_planeAdj == null)
            {
                IVo<object> errVo2 = m_adjDataAccessor.GetObjectVo();
                errVo2.Code = Code.NoDataFound;
                errVo2.Msg = "未查询到平差数据";
                errVo2.Data = null;
                return errVo2;
            }
            if (!m_planeAdj.HelmertConstraintAdjustment())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();

            string projectCode =lineCode;
            // Output handling matches the Point overload: type 1, truncated mileages, content in
            // Data and the name in Href.
            string fileName = SaveAdjResultToFile(adjRltObj, projectCode, 1, (int)startDK, (int)endDK);
            string sret = GetPAdjRltFileConent(lineCode, fileName);
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网赫尔墨特约束平差已完成！";
            vo.Data = sret;
            vo.Href = fileName;
            return vo;
        }
        /// <summary>
        /// 拟稳平差数学模型计算
        /// </summary>
        /// <param name="jobCodes">起始测站点编码</param>
        /// <param name="knPtIds">已知点Id</param>
        /// <returns></returns>
        public IVo<object> QuasiStablePAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // m_adjModel is not assigned here, so GetPlaneAdjObject takes the settings branch left
            // by whichever entry point last ran on this instance, or whatever the field holds on a
            // fresh one.
            m_planeAdj = m_planeAdj = GetPlaneAdjObject(jobCodes, knPtIds);
            // Success returns OK with no data. Failure returns the solver's ErrorMsg as
            // ExceptionError, and there is no try/catch around either step.
            if (!m_planeAdj.QuasiStableLSPAdjust())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网自由网平差已完成！";
            vo.Data = null;
            return vo;
        }

        /// <summary>
        /// 赫尔墨特拟稳平差数学模型计算
        /// </summary>
        /// <param name="jobCodes">起始测站点编码</param>
        /// <param name="knPtIds">已知点Id</param>
        /// <returns></returns>
        public IVo<object> HelmertQuasiStablePAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Same flow as QuasiStablePAdjustment with the Helmert quasi-stable solver. The
            // settings branch again depends on the m_adjModel value left by an earlier call.
            m_planeAdj = m_planeAdj = GetPlaneAdjObject(jobCodes, knPtIds);
            if (!m_planeAdj.HelmertQuasiStableLSPAdjust())
            {
                IVo<object> errVo = m_adjDataAccessor.GetObjectVo();
                errVo.Code = Code.ExceptionError;
                errVo.Msg = m_planeAdj.ErrorMsg;
                errVo.Data = null;
                return errVo;
            }
            CPAdjustResultInfo adjRltObj = m_planeAdj.GetAdjustRlt();
            IVo<object> vo = m_adjDataAccessor.GetObjectVo();
            vo.Code = Code.OK;
            vo.Msg = "平面网自由网平差已完成！";
            vo.Data = null;
            return vo;
        }

        /// <summary>
        /// 平面网拟稳平差服务
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<object> QuasiStablePAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            return null;
        }

        /// <summary>
        /// 赫尔墨特拟稳约束平差服务
        /// </summary>
        /// <param name="startDK">start DK</param>
        /// <param name="endDK">end DK</param>
        /// <param name="lineCode">线路名称</param>
        /// <param name="knPtIds">已知点ID</param>
        /// <param name="travelType">附合类型</param>
        /// <returns></returns>
        public IVo<object> HelmertQuasiStablePAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            return null;
        }
        #endregion 平差
    }
}
