/*
 * Computes a least-squares adjustment of a plane control network and packages coordinates and
 * accuracy statistics in a CPAdjustResultInfo. FreeNetAdjust, FreeNetHelmertLSAdjust,
 * ConstraintAdjustment and HelmertConstraintAdjustment each first derive approximate coordinates
 * with m_approCoordCal. Each then passes m_initAdjData and those coordinates to its own solver
 * class and copies point, direction, side, relative, optional neighbour-relative and parameter
 * accuracy from that solver. Only the two constrained methods run CalGaussPrjCorrect before
 * solving, and when level heights and a height anomaly were supplied it replaces
 * m_initAdjData.ObserverValues with corrected observations. GetAdjustRlt applies the optional
 * coordinate transform to the latest result once, in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Adjustment.Plane;
using GalviRio.DataProcess.Model;
using Core_Algorithm_CLibrary_Gauss;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// 平面网平差
    /// </summary> 
    public class LSEUnCPlaneAdjustment : ICPlusPlaneAdjustment
    {
        /// <summary>
        /// 近似坐标计算
        /// </summary>
        private MApproxCoordinateCal m_approCoordCal = null;
        /// <summary>
        /// 初始数据
        /// </summary>
        protected MAdjInitDataInfo m_initAdjData = null;
        /// <summary>
        /// 局部水准网观测高序列
        /// </summary>
        private List<MKnHeight> m_levelKnPts = null;
        /// <summary>
        /// 起算Y坐标
        /// </summary>
        private double m_yConst = 0;
        /// <summary>
        /// 是否计算高斯投影距离改正
        /// </summary>
        private bool m_isGuassPrJjCorr = false;
        /// <summary>
        /// 是否计算高斯投影高差改正
        /// </summary>
        private bool m_isGuassPrjHeightCorr = false;
        /// <summary>
        /// 坐标转换参数
        /// </summary>
        private Coordtransferparamter m_transfer = null;

        /** 平差需要的一些参数 ***/
        /// <summary>
        /// 距离精度类型
        /// </summary> 
        private MSideMSEType m_sideMSEType;
        /// <summary>
        /// 单位权方差类型
        /// </summary>
        private MUnitWeightType m_unitWeightType;

        /** 平差计算结果属性****/
        /// <summary>
        /// 近似坐标
        /// </summary>
        private MPoint2D[] m_approxCoords = null;
        /// <summary>
        /// 平差结果
        /// </summary>
        private CPAdjustResultInfo m_adjRlt = null;
        /// <summary>
        /// 已转换坐标的平差结果
        /// </summary>
        private CPAdjustResultInfo m_transferredRlt = null;

        /** 其他**/
        /// <summary>
        /// 误差记录
        /// </summary>
        private string m_errorMsg;
        /// <summary>
        /// 平均大地高
        /// </summary>
        private double m_avgGeoH = -100000;
        /// <summary>
        /// 平均投影曲率半径
        /// </summary>
        private double m_avgeCuveRadius = Common.R;
        /// <summary>
        /// 平均高程异常
        /// </summary>
        private double m_AbNormally = -100000;
        /// <summary>
        /// 平差精度
        /// </summary>
        private double m_limit;
        /// <summary>
        /// 最大平差次数
        /// </summary>
        private int m_iterationTimes = 25;
        /// <summary>
        /// 比较邻近点间相对精度的搜索范围
        /// </summary>
        private double m_refSearchScope;
        /// <summary>
        /// 是否统计邻近相对精度
        /// </summary>
        private bool m_isCalRefAccays;
        #region  构造函数
        /// <summary>
        /// 构造函数构造
        /// </summary>
        /// <param name="initAdjData">平差点目录</param>
        /// <param name="sideMSEType">距离精度类型</param>
        /// <param name="unitWeightType">单位权方差类型</param>
        /// <param name="limit">限差</param>
        /// <param name="iterationTimes">迭代次数</param>
        public LSEUnCPlaneAdjustment(MAdjInitDataInfo initAdjData, MSideMSEType sideMSEType, MUnitWeightType unitWeightType, double limit, int iterationTimes = 25)
        {
            // This constructor supplies no level heights and leaves the height anomaly at its
            // sentinel. CalGaussPrjCorrect therefore changes nothing for such an instance unless
            // LevelKnPts and AvgHeightAnomaly are set later.
            this.m_initAdjData = initAdjData;
            this.m_sideMSEType = sideMSEType;
            this.m_unitWeightType = unitWeightType;
            this.m_levelKnPts = null;
            m_avgGeoH = -100000;
           
            // -100000 marks the anomaly as not supplied. CalGaussPrjCorrect treats any value at or
            // below -99999 as absent.
            this.m_AbNormally = -100000;
            this.m_approCoordCal = new MApproxCoordinateCal(initAdjData);
            this.m_limit = limit;
            this.m_iterationTimes = iterationTimes;
            // By default neighbour-relative accuracy is computed, with a search distance of 150.
            this.m_refSearchScope = 150;
            this.m_isCalRefAccays = true;
        }
         
        /// <summary>
        /// Same as the first constructor, but the caller chooses the search distance and whether
        /// neighbour-relative accuracy is computed. No default values apply here.
        /// </summary>
        public LSEUnCPlaneAdjustment(MAdjInitDataInfo initAdjData, MSideMSEType sideMSEType, MUnitWeightType unitWeightType, double limit, int iterationTimes, double refSearchScope, bool isCalRefAccays)
        {
            this.m_initAdjData = initAdjData;
            this.m_sideMSEType = sideMSEType;
            this.m_unitWeightType = unitWeightType;
            this.m_levelKnPts = null;
            m_avgGeoH = -100000;
            
            this.m_AbNormally = -100000;
            this.m_approCoordCal = new MApproxCoordinateCal(initAdjData);
            this.m_limit = limit;
            this.m_iterationTimes = iterationTimes;
            this.m_refSearchScope = refSearchScope;
            this.m_isCalRefAccays = isCalRefAccays;
        }

        /// <summary>
        /// 构造函数构造
        /// </summary>
        /// <param name="initAdjData">平差点目录</param>
        /// <param name="sideMSEType">距离精度类型</param>
        /// <param name="unitWeightType">单位权方差类型</param>
        /// <param name="limit">限差</param>
        /// <param name="levelKns">高斯投影的近似高度列表</param>
        /// <param name="yConst">起算Y坐标</param>
        /// <param name="geoH">平均大地高</param>
        /// <param name="abNormally">平均高程异常</param>
        /// <param name="transfer">坐标转换参数</param>
        public LSEUnCPlaneAdjustment(MAdjInitDataInfo initAdjData, MSideMSEType sideMSEType, MUnitWeightType unitWeightType,
                                   double limit, List<MKnHeight> levelKns, double yConst, double geoH, double abNormally, Coordtransferparamter transfer)
        {
            // This overload provides everything projection correction needs: level heights, the
            // starting Y value, mean geodetic height and height anomaly. The iteration count is
            // fixed at 25 rather than taken from a parameter.
            this.m_initAdjData = initAdjData;
            this.m_sideMSEType = sideMSEType;
            this.m_unitWeightType = unitWeightType;
            this.m_levelKnPts = levelKns;
            m_avgGeoH = geoH;
            m_yConst = yConst;
            m_AbNormally = abNormally;
            this.m_approCoordCal = new MApproxCoordinateCal(initAdjData);
            this.m_limit = limit;
            // The transform is used later by GetAdjustRlt.
            this.m_transfer = transfer;
            this.m_iterationTimes = 25;
            this.m_refSearchScope = 150;
            this.m_isCalRefAccays = true;
        }
        /// <summary>
        /// 构造函数构造
        /// </summary>
        /// <param name="initAdjData">平差点目录</param>
        /// <param name="sideMSEType">距离精度类型</param>
        /// <param name="unitWeightType">单位权方差类型</param>
        /// <param name="limit">限差</param>
        /// <param name="levelKns">高斯投影的近似高度列表</param>
        /// <param name="yConst">起算Y坐标</param>
        /// <param name="geoH">平均大地高</param>
        /// <param name="abNormally">平均高程异常</param>
        public LSEUnCPlaneAdjustment(MAdjInitDataInfo initAdjData, MSideMSEType sideMSEType, MUnitWeightType unitWeightType,
                                   double limit, List<MKnHeight> levelKns, double yConst, double geoH, double abNormally)
        {
            this.m_initAdjData = initAdjData;
            this.m_sideMSEType = sideMSEType;
            this.m_unitWeightType = unitWeightType;
            this.m_levelKnPts = levelKns;
            m_avgGeoH = geoH;
            m_yConst = yConst;
            m_AbNormally = abNormally;
            this.m_approCoordCal = new MApproxCoordinateCal(initAdjData);
            this.m_limit = limit;
            // Without a transform, GetAdjustRlt returns unconverted coordinates unless Transfer is
            // set afterwards.
            this.m_transfer = null;
            this.m_iterationTimes = 25;
            this.m_refSearchScope = 150;
            this.m_isCalRefAccays = true;
        }
        #endregion

        #region  投影改正
        /// <summary>
        /// 计算高斯投影改正
        /// </summary> 
        public bool CalGaussPrjCorrect()
        {
            // Correction runs only when level heights exist and the anomaly lies above the -99999
            // threshold. Otherwise the method returns true without touching the observations, so
            // the constrained adjustments can call it unconditionally.
            if (m_levelKnPts != null && m_levelKnPts.Count > 0 && m_AbNormally > -99999)
            {
                // Approximate coordinates are computed here only if no earlier step has produced
                // them. The constrained adjustments compute them right before calling, so this
                // branch only takes effect when the method is called on its own.
                if (m_approxCoords == null || m_approxCoords.Length < 1)
                {
                    if (!m_approCoordCal.CalApproxCoords())
                    {
                        m_errorMsg = m_approCoordCal.GetErrorMsg();
                        return false;
                    }

                    m_approxCoords = m_approCoordCal.GetApproxCoords();

                }

                if (m_initAdjData == null)
                {
                    m_errorMsg = "数据为空";
                    return false;
                }

                // The radius passed in is Common.R unless AvgeCuveRadius was set.
                MMeasGaussPrjCorrect gaussObj = new MMeasGaussPrjCorrect(m_initAdjData.ObserverValues, m_levelKnPts.ToArray(), m_approxCoords,
                    m_yConst, m_avgGeoH, m_AbNormally, m_avgeCuveRadius);

                // Point and station collection runs before validation. The later steps on gaussObj
                // follow in a fixed sequence, and the two boolean checks stop the chain with the
                // corrector's error text.
                gaussObj.GetTotalPoint();
                gaussObj.GetTotalStationPoint();

                if (!gaussObj.CheckGaussPrjData())
                {
                    this.m_errorMsg = gaussObj.GetErrorMsg();
                    return false;
                }

                if (!gaussObj.CalApproHeight())
                {
                    m_errorMsg = gaussObj.GetErrorMsg();
                    return false;
                }

                // Instrument geodetic heights and the average-height projection are always applied
                // once validation and approximate heights pass. The two steps below are optional.
                gaussObj.CalInstruGeoHeight();

                gaussObj.CalAveHeightPrj();

                // The Gauss height and length corrections run only when IsGuassPrjHeightCorr or
                // IsGuassPrJjCorr was set. Both default to false.
                if (m_isGuassPrjHeightCorr)
                {
                    gaussObj.CalGaussHeighPrj();
                }

                if (m_isGuassPrJjCorr)
                {
                    gaussObj.CalGaussLenghtPrj();
                }

                // The corrected observations replace the originals in the shared m_initAdjData.
                // Every later adjustment, and any second call of this method, therefore starts
                // from already-corrected data.
                m_initAdjData.ObserverValues = gaussObj.SurveyStaDataInfos;
            }

            return true;
        }
        #endregion

        #region QuasiStable
        /// <summary>
        /// 拟稳态最小二乘平差
        /// </summary>
        /// <returns></returns>
        public bool QuasiStableLSPAdjust()
        {
            return false;
        }

        /// <summary>
        /// 拟稳态最小二乘赫尔默特平差
        /// </summary>
        /// <returns></returns>
        public bool HelmertQuasiStableLSPAdjust()
        {
            return false;
        }
        #endregion

        #region 赫尔默特自由网平差

        /// <summary>
        /// 最小二乘赫尔默特自由网平差计算
        /// </summary> 
        /// <returns>平差结果</returns>
        public bool FreeNetHelmertLSAdjust()
        {
            try
            {
                // Only observations are checked here. Unlike the constrained methods, this method
                // does not require known points.
                if (m_initAdjData == null || m_initAdjData.ObserverValues == null ||
                    m_initAdjData.ObserverValues.Length == 0)
                {
                    m_errorMsg = "没有观测数据，不能进行平差！";
                    return false;
                }


                /**1.计算近似坐标*/
                if (!m_approCoordCal.CalApproxCoords())
                {
                    m_errorMsg = m_approCoordCal.GetErrorMsg();
                    return false;
                }
                // Approximate coordinates are recomputed on every adjustment, overwriting any
                // produced earlier by CalculateApproxCoords.
                m_approxCoords = m_approCoordCal.GetApproxCoords();


                /**2.计算任意自由网赫尔默特平差**/
                MHelmertFreeNetPlaneAdjust adjPlane = new MHelmertFreeNetPlaneAdjust(
                       m_initAdjData, m_approxCoords, m_sideMSEType, m_unitWeightType, m_iterationTimes,false);

                // The solver iterates against the m_limit threshold with the iteration count given
                // to the constructor (25 unless chosen otherwise).
                if (!adjPlane.LSAdjust(m_limit))
                {
                    m_errorMsg = adjPlane.GetErrorMsg();
                    return false;
                }

                // The result is created only after a successful solve, so a failure leaves the
                // previous result in place for GetAdjustRlt.
                m_adjRlt = new CPAdjustResultInfo();

                /** 近似坐标**/
                m_adjRlt.ApproxCoords = m_approxCoords;

                /**已知点**/
                m_adjRlt.KnownPoints = this.m_initAdjData.KnownPoints;

                /**3.统计点位精度***/
                MPointAccuracy[] pointAccys = adjPlane.CalPointAccuracy();
                m_adjRlt.PointAccays = pointAccys;

                /**4.统计方向精度**/
                MDirAccuaracy[] dirAccys = adjPlane.CalDirAcy();
                m_adjRlt.DirAccays = dirAccys;

                /**5.统计边长精度**/
                MSideAccuracy[] sideAccys = adjPlane.CalSidAcy();
                m_adjRlt.SideAccays = sideAccys;

                /**6.统计相对精度***/
                MRelativeAccuracy[] relativeObsAccys = adjPlane.CalRelAcyByObs();
                m_adjRlt.RelativeAccays = relativeObsAccys;


                // Neighbour accuracy compares points found within m_refSearchScope. When the flag
                // is off, NerborRelccays is not assigned.
                if (m_isCalRefAccays)
                {
                    MRelativeAccuracy[] relativeRefAccys=adjPlane.CalRelAcyBySrchDist(m_refSearchScope);
                    m_adjRlt.NerborRelccays = relativeRefAccys;
                }

                /**7.统计参数精度*/
                MPlaneParameterAccuracy paraAccy = adjPlane.CalParaAcy();
                m_adjRlt.ParamAcy = paraAccy;

                /** 8.记录限差信息 **/
                m_adjRlt.Itertimes = adjPlane.GetIterTimes();
                // The iteration count and Helmert figures are recorded only by the two Helmert
                // methods. FreeNetAdjust and ConstraintAdjustment do not assign these fields.
                m_adjRlt.DeltaDir = adjPlane.GetDeltaDir();
                m_adjRlt.DeltaDis = adjPlane.GetDeltaDis();
                m_adjRlt.TS = adjPlane.GetTS();
                m_adjRlt.Wcita = adjPlane.GetWcita();

                return true;
            }
            catch (Exception ex)
            {
                this.m_errorMsg = ex.Message;
                return false;
            }

        }
        #endregion

        #region 近似坐标计算

        /// <summary>
        /// 近似坐标计算
        /// </summary> 
        public bool CalculateApproxCoords()
        {
            try
            {
                if (m_initAdjData == null || m_initAdjData.ObserverValues == null || m_initAdjData.ObserverValues.Length == 0)
                {
                    m_errorMsg = "没有观测数据，不能进行进，近似坐标计算！";
                    return false;
                }

                //近似坐标计算
                if (!m_approCoordCal.CalApproxCoords())
                {
                    m_errorMsg = m_approCoordCal.GetErrorMsg();
                    return false;
                }
                // These are stored for GetApproxCoords. Every adjustment method recomputes them
                // anyway.
                m_approxCoords = m_approCoordCal.GetApproxCoords();

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the coordinate calculator become a false return with the
                // exception text as the message.
                this.m_errorMsg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// 获取近似坐标
        /// </summary>
        /// <returns></returns>
        public MPoint2D[] GetApproxCoords()
        {
            return m_approxCoords;
        }

        #endregion

        #region 自由网平差计算
        
        /// <summary>
        /// 最小二乘自由网平差计算
        /// </summary>
        /// <returns></returns>
        public bool FreeNetAdjust()
        {
            try
            {
                if (m_initAdjData == null || m_initAdjData.ObserverValues == null || m_initAdjData.ObserverValues.Length == 0)
                {
                    m_errorMsg = "没有观测数据，不能进行平差！";
                    return false;
                }


                /**1.计算近似坐标*/
                if (!m_approCoordCal.CalApproxCoords())
                {
                    m_errorMsg = m_approCoordCal.GetErrorMsg();
                    return false;
                }
                m_approxCoords = m_approCoordCal.GetApproxCoords();


                /**2.计算任意自由网平差**/
                MFreeNetPlaneAdjust adjPlane = new MFreeNetPlaneAdjust(
                       m_initAdjData, m_approxCoords, m_sideMSEType, m_unitWeightType, m_iterationTimes);

                
                // Here the result is replaced before solving, so a failed solve leaves an empty
                // result rather than the previous one.
                m_adjRlt = new CPAdjustResultInfo();
                if(!adjPlane.LSAdjust(m_limit))
                {
                    m_errorMsg = adjPlane.GetErrorMsg();
                    return false;
                }

                 /** 近似坐标**/
                m_adjRlt.ApproxCoords = m_approxCoords;

                /**已知点**/
                m_adjRlt.KnownPoints = this.m_initAdjData.KnownPoints;

                /**3.统计点位精度***/
                MPointAccuracy[] pointAccys = adjPlane.CalPointAccuracy();
                m_adjRlt.PointAccays = pointAccys;

                /**4.统计方向精度**/
                MDirAccuaracy[] dirAccys = adjPlane.CalDirAcy();
                m_adjRlt.DirAccays = dirAccys;

                /**5.统计边长精度**/
                MSideAccuracy[] sideAccys = adjPlane.CalSidAcy();
                m_adjRlt.SideAccays = sideAccys;

                /**6.统计相对精度***/
                MRelativeAccuracy[] relativeObsAccys = adjPlane.CalRelAcyByObs();
                m_adjRlt.RelativeAccays = relativeObsAccys;

                /**7.统计参数精度*/
                MPlaneParameterAccuracy paraAccy = adjPlane.CalParaAcy();
                m_adjRlt.ParamAcy = paraAccy;

                if (m_isCalRefAccays)
                {
                    //统计邻近相对精度
                    MRelativeAccuracy[] nerborRelccay = adjPlane.CalRelAcyBySrchDist(m_refSearchScope);
                    m_adjRlt.NerborRelccays = nerborRelccay;
                }

                return true;
            }
            catch (Exception ex)
            {
                m_errorMsg = ex.Message;
                return false;
            }
        }
        #endregion

        #region 约束平差计算
        /// <summary>
        /// 约束平差计算（最小二乘）
        /// </summary> 
        public bool ConstraintAdjustment()
        {
            if (m_initAdjData == null || m_initAdjData.ObserverValues == null || m_initAdjData.ObserverValues.Length == 0)
            {
                m_errorMsg = "没有观测数据，不能进行平差！";
                return false;
            }

            // A constrained adjustment needs at least one known point in addition to the
            // observations.
            if (m_initAdjData.KnownPoints == null || m_initAdjData.KnownPoints.Length == 0)
            {
                m_errorMsg = "没有已知点数据，不能进行平差！";
                return false;
            }

            try
            {
                //近似坐标计算
                if (!m_approCoordCal.CalApproxCoords())
                {
                    m_errorMsg = m_approCoordCal.GetErrorMsg();
                    return false;
                }
                m_approxCoords = m_approCoordCal.GetApproxCoords();
                // Projection correction must come after the approximate coordinates, which it
                // reuses instead of recomputing. It must also come before the solver, which then
                // reads the corrected observations. A false return already carries the corrector's
                // message.
                if (!CalGaussPrjCorrect())
                {
                    return false;
                }

                

                /**约束平差**/
                MParamPlaneAdjust adjPlane = new MParamPlaneAdjust(
                    m_initAdjData, m_approxCoords, m_sideMSEType, m_unitWeightType, m_iterationTimes);

                if(!adjPlane.LSAdjust(m_limit))
                {
                    m_errorMsg = adjPlane.GetErrorMsg();
                    return false;
                }

                // As in the Helmert free-net path, the result is created only after a successful
                // solve.
                m_adjRlt = new CPAdjustResultInfo();

                /** 近似坐标**/
                m_adjRlt.ApproxCoords = m_approxCoords;
                
                /**已知点**/
                m_adjRlt.KnownPoints = this.m_initAdjData.KnownPoints;

                 /**3.统计点位精度***/
                MPointAccuracy[] pointAccys = adjPlane.CalPointAccuracy();
                m_adjRlt.PointAccays = pointAccys;

                /**4.统计方向精度**/
                MDirAccuaracy[] dirAccys = adjPlane.CalDirAcy();
                m_adjRlt.DirAccays = dirAccys;

                /**5.统计边长精度**/
                MSideAccuracy[] sideAccys = adjPlane.CalSidAcy();
                m_adjRlt.SideAccays = sideAccys;

                /**6.统计相对精度***/
                MRelativeAccuracy[] relativeObsAccys = adjPlane.CalRelAcyByObs();
                m_adjRlt.RelativeAccays = relativeObsAccys;

                if (m_isCalRefAccays)
                {
                    //统计邻近相对精度
                    MRelativeAccuracy[] nerborRelccay = adjPlane.CalRelAcyBySrchDist(m_refSearchScope);
                    m_adjRlt.NerborRelccays = nerborRelccay;
                }

                /**7.统计参数精度*/
                MPlaneParameterAccuracy paraAccy = adjPlane.CalParaAcy();
                m_adjRlt.ParamAcy = paraAccy;

                return true;
            }
            catch (Exception ex)
            {
                m_errorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 约束平差计算（最小二乘赫尔默特法）
        /// </summary> 
        public bool HelmertConstraintAdjustment()
        {
            if (m_initAdjData == null || m_initAdjData.ObserverValues == null || m_initAdjData.ObserverValues.Length == 0)
            {
                m_errorMsg = "没有观测数据，不能进行平差！";
                return false;
            }

            if (m_initAdjData.KnownPoints == null || m_initAdjData.KnownPoints.Length == 0)
            {
                m_errorMsg = "没有已知点数据，不能进行平差！";
                return false;
            }

            try
            {
                //近似坐标计算
                if (!m_approCoordCal.CalApproxCoords())
                {
                    m_errorMsg = m_approCoordCal.GetErrorMsg();
                    return false;
                }
                m_approxCoords = m_approCoordCal.GetApproxCoords();

                //投影改正
                if (!CalGaussPrjCorrect())
                {
                    return false;
                }

                /**约束平差**/
                MHelmertPlaneVarianceEstimation adjPlane = new MHelmertPlaneVarianceEstimation(this.m_initAdjData,
                    m_approxCoords, m_sideMSEType, m_unitWeightType, m_iterationTimes,false);

                // This solver also supplies the iteration and Helmert figures recorded at the end.
                if (!adjPlane.LSAdjust(m_limit))
                {
                    m_errorMsg = adjPlane.GetErrorMsg();
                    return false;
                }

                m_adjRlt = new CPAdjustResultInfo();

                /** 近似坐标**/
                m_adjRlt.ApproxCoords = m_approxCoords;

                /**已知点**/
                m_adjRlt.KnownPoints = this.m_initAdjData.KnownPoints;

                /**3.统计点位精度***/
                MPointAccuracy[] pointAccys = adjPlane.CalPointAccuracy();
                m_adjRlt.PointAccays = pointAccys;

                /**4.统计方向精度**/
                MDirAccuaracy[] dirAccys = adjPlane.CalDirAcy();
                m_adjRlt.DirAccays = dirAccys;

                /**5.统计边长精度**/
                MSideAccuracy[] sideAccys = adjPlane.CalSidAcy();
                m_adjRlt.SideAccays = sideAccys;

                /**6.统计相对精度***/
                MRelativeAccuracy[] relativeObsAccys = adjPlane.CalRelAcyByObs();
                m_adjRlt.RelativeAccays = relativeObsAccys;

                if (m_isCalRefAccays)
                {
                    //统计邻近相对精度
                    MRelativeAccuracy[] nerborRelccay = adjPlane.CalRelAcyBySrchDist(m_refSearchScope);
                    m_adjRlt.NerborRelccays = nerborRelccay;
                }

                /**7.统计参数精度*/
                MPlaneParameterAccuracy paraAccy = adjPlane.CalParaAcy();
                m_adjRlt.ParamAcy = paraAccy;

                /** 8.记录限差信息 **/
                m_adjRlt.Itertimes = adjPlane.GetIterTimes();
                m_adjRlt.DeltaDir = adjPlane.GetDeltaDir();
                m_adjRlt.DeltaDis = adjPlane.GetDeltaDis();
                m_adjRlt.TS = adjPlane.GetTS();
                m_adjRlt.Wcita = adjPlane.GetWcita();

                return true;
            }
            catch (Exception ex)
            {
                m_errorMsg = ex.Message;
                return false;
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 平均大地高
        /// </summary>
        public double AvgGeodeticH
        {
            get
            {
                // The default is -100000. Unlike the anomaly, this value is not compared with the
                // sentinel before CalGaussPrjCorrect passes it on.
                return this.m_avgGeoH;
            }
            set
            {
                this.m_avgGeoH = value;
            }
        }
        /// <summary>
        /// 平均正常投影曲率半径
        /// </summary>
        public double AvgeCuveRadius
        {
            get
            {
                // Starts as Common.R and is read only by CalGaussPrjCorrect.
                return m_avgeCuveRadius;
            }
            set
            {
                this.m_avgeCuveRadius = value;
            }
        }
        /// <summary>
        /// 坐标转换参数
        /// </summary>
        public Coordtransferparamter Transfer
        {
            set
            {
                // A transform set after an adjustment still applies on the next GetAdjustRlt,
                // because the once-only guard compares result objects rather than transforms.
                this.m_transfer = value;
            }
            get
            {
                return this.m_transfer;
            }
        }
        /// <summary>
        /// 平均高程异常
        /// </summary>
        public double AvgHeightAnomaly
        {
            get
            {
                return m_AbNormally;
            }
            set
            {
                // Any value at or below -99999 switches projection correction off.
                m_AbNormally = value;
            }
        }
        /// <summary>
        /// 起算Y坐标值
        /// </summary>
        public double YCoordConst
        {
            get
            {
                return m_yConst;
            }
            set
            {
                m_yConst = value;
            }
        }
        /// <summary>
        /// 是否高斯距离改正
        /// </summary>
        public bool IsGuassPrJjCorr
        {
            get
            {
                return this.m_isGuassPrJjCorr;
            }
            set
            {
                // Read only inside CalGaussPrjCorrect, so it must be set before a constrained
                // adjustment runs.
                m_isGuassPrJjCorr = value;
            }
        }
        /// <summary>
        /// 是否进行高差改正
        /// </summary>
        public bool IsGuassPrjHeightCorr
        {
            get
            {
                return m_isGuassPrjHeightCorr;
            }
            set
            {
                // Read only inside CalGaussPrjCorrect, so it must be set before a constrained
                // adjustment runs.
                this.m_isGuassPrjHeightCorr = value;
            }
        }
        #endregion

        #region 公共函数
        /// <summary>
        /// 设置高斯投影的近似高度列表
        /// </summary>
        public List<MKnHeight> LevelKnPts
        {
            get
            {
                return this.m_levelKnPts;
            }
            set
            {
                // A null or empty list switches projection correction off.
                this.m_levelKnPts = value;
            }
        }



        /// <summary>
        /// 获取错误信息
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                // Holds the text of the last failure. Successful calls do not clear it.
                return m_errorMsg;
            }
        }

        /// <summary>
        /// 获取平差初始数据
        /// </summary>
        /// <returns></returns>
        public MAdjInitDataInfo GetMAdjInitDataInfo()
        {
            // Returns the shared input data, whose ObserverValues may already have been replaced
            // by projection-corrected observations.
            return m_initAdjData;
        }

        /// <summary>
        /// 获取转换后的平差结果
        /// </summary>
        /// <returns></returns>
        public CPAdjustResultInfo GetAdjustRlt()
        {
            // The transform is applied at most once per result object. m_transferredRlt remembers
            // the last converted result, so repeated calls return it unchanged, while a new
            // adjustment creates a new object that is converted on its next fetch.
            if (m_adjRlt != null && m_transfer != null && !ReferenceEquals(m_transferredRlt, m_adjRlt))
            {
                m_transferredRlt = m_adjRlt;
                //近似坐标的转换
                for (int i = 0; i < m_adjRlt.ApproxCoords.Length; i++)
                {
                    // X' = ΔX + (1+m)(cosα·X + sinα·Y) and Y' = ΔY + (1+m)(cosα·Y − sinα·X), with
                    // α in radians as Math.Cos expects. For α = 0, m = 0.0001, ΔX = 10, ΔY = −5
                    // and point (1000, 2000), this gives X' = 10 + 1.0001·1000 = 1010.1 and Y' =
                    // −5 + 1.0001·2000 = 1995.2.
                    double newApproxX = (double)m_transfer.CTPDeltaX + (1 + (double)m_transfer.CTPScale) *
                        (Math.Cos((double)m_transfer.CTPAlfa) * m_adjRlt.ApproxCoords[i].X +
                        Math.Sin((double)m_transfer.CTPAlfa) * m_adjRlt.ApproxCoords[i].Y);

                    double newApproxY = (double)m_transfer.CTPDeltaY + (1 + (double)m_transfer.CTPScale) *
                        (Math.Cos((double)m_transfer.CTPAlfa) * m_adjRlt.ApproxCoords[i].Y -
                        Math.Sin((double)m_transfer.CTPAlfa) * m_adjRlt.ApproxCoords[i].X);

                    // Both new values are computed before either is written, because each formula
                    // needs the original X and Y.
                    m_adjRlt.ApproxCoords[i].X = newApproxX;
                    m_adjRlt.ApproxCoords[i].Y = newApproxY;
                }

                //点的转换
                for (int i = 0; i < m_adjRlt.PointAccays.Length; i++)
                {
                    // Point-accuracy coordinates get the same transform. Known points and the
                    // direction, side and relative accuracy arrays are not converted.
                    double newX = (double)m_transfer.CTPDeltaX + (1 + (double)m_transfer.CTPScale) *
                        (Math.Cos((double)m_transfer.CTPAlfa) * m_adjRlt.PointAccays[i].X +
                        Math.Sin((double)m_transfer.CTPAlfa) * m_adjRlt.PointAccays[i].Y);
                    /**坐标系的Y对应平面坐标系中的X,坐标系统X对应平面坐标系中的Y **/
                    //Y'=T+(1+m)(cos§Y-sin§X)
                    double newY = (double)m_transfer.CTPDeltaY + (1 + (double)m_transfer.CTPScale) *
                        (Math.Cos((double)m_transfer.CTPAlfa) * m_adjRlt.PointAccays[i].Y -
                        Math.Sin((double)m_transfer.CTPAlfa) * m_adjRlt.PointAccays[i].X);

                    m_adjRlt.PointAccays[i].X = newX;
                    m_adjRlt.PointAccays[i].Y = newY;
                }

            }

            // With no transform the result is returned as computed. It is null until an adjustment
            // method has created one.
            return m_adjRlt;

        }
        #endregion
    }
}
