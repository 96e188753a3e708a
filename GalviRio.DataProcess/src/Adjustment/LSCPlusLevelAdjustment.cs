/*
 * Adjusts a levelling network by least squares, using height-difference observations and known
 * heights, and exposes the results and closure checks through getters. Each public computation
 * builds its own adjuster (MParamLevelAdjust or MFreeNetLevelAdjust) from the same three stored
 * inputs, so no call depends on another call's internal solver state. The two adjustment methods
 * replace m_adjRlt and fill it in a fixed order: adjusted heights, point accuracy,
 * height-difference accuracy, then parameter accuracy. Closure and opposite-observation arrays are
 * kept in fields and stay null until the methods that compute them succeed. Failures come back as
 * false or null rather than as exceptions.
 */
using System;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// 最小二乘约化法水准平差
    /// </summary>
    public class LSCPlusLevelAdjustment
    {
        /// <summary>
        /// 水准平差结果
        /// </summary>
        private CLAdjResultInfo m_adjRlt = null;
        /// <summary>
        /// 高差观测记录
        /// </summary>
        private MElevationDifference[] m_diffs = null;
        /// <summary>
        /// 测段观测高差记录
        /// </summary>
        private MElevationDifference[] m_levelDiffs = null;
        /// <summary>
        /// 已知点记录值
        /// </summary>
        private MKnHeight[] m_knHs = null;
        /// <summary>
        /// 权类型
        /// </summary>
        private LevelWeightType m_weightType;

        /// <summary>
        /// 路线闭合差
        /// </summary>
        private MLevelCloseInfo[] m_lineClosers = null;
        /// <summary>
        /// 环闭合差
        /// </summary>
        private MLevelCloseInfo[] m_loopClousers = null;
        /// <summary>
        /// 对向观测高差
        /// </summary>
        private MOppositeLevelDiff[] m_oppsiteObs = null;
        /// <summary>
        /// 错误信息
        /// </summary>
        private string m_errorMsg;


        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="diffs">高差观测记录</param>
        /// <param name="knHs">已知点记录值</param>
        /// <param name="weightType">权类型</param>
        public LSCPlusLevelAdjustment(MElevationDifference[] diffs, MKnHeight[] knHs, LevelWeightType weightType)
        {
            // The arrays are kept by reference, and every later adjuster is built from these same
            // references, so changing them between calls changes what later calls compute.
            this.m_diffs = diffs;
            this.m_knHs = knHs;
            this.m_weightType = weightType;
            // A null known-height list becomes an empty array so that FreeNetAdjust, which does
            // not require known points, can still pass it on. ConstraintAdjust then rejects it
            // through its Length check.
            if (this.m_knHs == null)
            {
                this.m_knHs = new MKnHeight[0];
            }
            // Starting with an empty result means GetAdjRlt returns a non-null object even before
            // any adjustment runs.
            m_adjRlt = new CLAdjResultInfo();
        }

        #endregion

        #region 获取平差结果

        /// <summary>
        /// 获取平差结果
        /// </summary>
        /// <returns></returns>
        public CLAdjResultInfo GetAdjRlt()
        {
            return m_adjRlt;
        }

        #endregion

        #region 约束平差计算
        /// <summary>
        /// 约束平差计算
        /// </summary>
        /// <returns></returns>
        public bool ConstraintAdjust()
        {
            // A constrained adjustment needs at least one observation and one known height. Both
            // checks run before any adjuster is created.
            if (m_diffs == null || m_diffs.Length == 0)
            {
                m_errorMsg = "水准网约束平差失败，没有观测数据";
                return false;
            }

            if (m_knHs == null || m_knHs.Length == 0)
            {
                m_errorMsg = "不能进行水准网约束平差，没有已知点数据！";
                return false;
            }

            try
            {
                MParamLevelAdjust paraAdjust = new
                    MParamLevelAdjust(m_diffs, m_knHs, m_weightType);
                // The result is replaced before solving, so after a failed solve GetAdjRlt returns
                // an empty result rather than the previous one.
                m_adjRlt = new CLAdjResultInfo();

                //最小二乘迭代平差
                if (!paraAdjust.LeastSquareAdjust())
                {
                    return false;
                }

                /**一.平差后近似坐标计算***/
                MKnHeight[] approHeight = paraAdjust.CalApproxHeight();
                // These statistics are read from the same adjuster instance and are only filled
                // after LeastSquareAdjust has returned true.
                m_adjRlt.ApproxHeights = approHeight;

                /**2.统计点位精度***/
                MLevelPointAccuracy[] pointAccys = paraAdjust.CalLevelPointAccuracy();
                m_adjRlt.PointAcys = pointAccys;

                /**4.统计高差精度 ***/
                MLevelDiffAccuracy[] diffAccys = paraAdjust.CalLevelDiffAccuracy();
                m_adjRlt.DiffAcys = diffAccys;

                /**5.参数精度计算 **/
                MLevelParameterAccuracy paraAcy = paraAdjust.CalParaAcy();
                m_adjRlt.ParamAcy = paraAcy;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the adjuster or its statistics becomes a false return, with
                // the exception text as the message.
                m_errorMsg = ex.Message;
                return false;
            }

        }
        #endregion

        #region 自由网平差
        /// <summary>
        /// 秩亏平差
        /// </summary>
        /// <returns></returns>
        public bool FreeNetAdjust()
        {
            // Only observations are required here. m_knHs may be the empty array produced by the
            // constructor.
            if (m_diffs == null || m_diffs.Length == 0)
            {
                m_errorMsg = "水准网秩亏平差失败，没有观测数据";
                return false;
            }

            try
            {
                MFreeNetLevelAdjust pAdjust = new MFreeNetLevelAdjust(m_diffs, m_knHs, m_weightType);
                m_adjRlt = new CLAdjResultInfo();

                //最小二乘迭代平差
                if (!pAdjust.LeastSquareAdjust())
                {
                    // The adjuster's own error text is copied so that callers see why the solve
                    // failed.
                    m_errorMsg = pAdjust.GetErrorMsg();
                    return false;
                }

                /**一.平差后近似坐标计算***/
                MKnHeight[] approHeight = pAdjust.CalApproxHeight();
                m_adjRlt.ApproxHeights = approHeight;

                /**2.统计点位精度***/
                MLevelPointAccuracy[] pointAccys = pAdjust.CalLevelPointAccuracy();
                m_adjRlt.PointAcys = pointAccys;

                /**4.统计高差精度 ***/
                MLevelDiffAccuracy[] diffAccys = pAdjust.CalLevelDiffAccuracy();
                m_adjRlt.DiffAcys = diffAccys;

                /**5.参数精度计算 **/
                MLevelParameterAccuracy paraAcy = pAdjust.CalParaAcy();
                m_adjRlt.ParamAcy = paraAcy;

                return true;
            }
            catch (Exception ex)
            {
                m_errorMsg = ex.Message;
                return false;
            }
        }


        #endregion

        #region 计算闭合环

        /// <summary>
        /// 计算闭合环
        /// </summary>
        /// <returns></returns>
        public bool CalculateCloseError()
        {
            try
            {
                // A new parameter adjuster is built only to compute closures. Nothing from an
                // earlier ConstraintAdjust is reused, and no adjustment has to run first.
                MParamLevelAdjust pAdjust = new MParamLevelAdjust(m_diffs, m_knHs,
                   m_weightType);
                // Both arrays are stored for GetLineClouser and GetLoopClouser, which return null
                // until this method has succeeded once.
                m_lineClosers = pAdjust.LineClosure();
                m_loopClousers = pAdjust.LoopClosure();
                return true;
            }
            catch (Exception ex)
            {
                m_errorMsg = "闭合环计算失败：" + ex.Message;
                return false;
            }
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 获取已知点
        /// </summary>
        /// <returns></returns>
        public MKnHeight[] GetKNPoint()
        {
            return m_knHs;
        }

        /// <summary>
        /// 获取原始观测数据
        /// </summary>
        /// <returns></returns>
        public MElevationDifference[] GetLevelOriDiffs()
        {
            return m_diffs;
        }

        /// <summary>
        /// 获取错误信息
        /// </summary>
        public string AdjErrorMsg
        {
            get
            {
                // Holds the message from the last failing call. Successful calls do not clear it,
                // so read it only after a false or null result.
                return m_errorMsg;
            }
        }

        /// <summary>
        /// 获取测段观测高
        /// </summary>
        /// <returns></returns>
        public MElevationDifference[] GetCombinedLevelDiffs()
        {

            try
            {
                // Segment height differences are recomputed on every call rather than cached.
                MParamLevelAdjust pAdjust = new MParamLevelAdjust(m_diffs, m_knHs,
                    m_weightType);
                m_levelDiffs = pAdjust.GetLevelDiffObs();
            }
            catch (Exception ex)
            {
                // On an exception the previously stored array (or null) is still returned, and
                // only the message shows that this call failed.
                m_errorMsg = "获取高差失败：" + ex.Message;
            }
            return m_levelDiffs;
        }
        /// <summary>
        /// 获取对向高
        /// </summary>
        /// <returns></returns>
        public MOppositeLevelDiff[] GetOppsiteDiffObs()
        {
            // The array is computed at most once. A non-null cached array is returned without
            // rebuilding, while a null one (never computed, or failed) triggers another attempt.
            if (m_oppsiteObs == null)
            {
                try
                {
                    MParamLevelAdjust pAdjust = new MParamLevelAdjust(m_diffs, m_knHs, m_weightType);
                    // CalMd runs on this adjuster instance before the opposite-observation list is
                    // read from it.
                    pAdjust.CalMd();
                    m_oppsiteObs = pAdjust.GetOppsiteDiffObs();
                }
                catch (Exception ex)
                {
                    m_errorMsg = "获取对向观测高差失败：" + ex.Message;
                }
            }
            return m_oppsiteObs;
        }

        /// <summary>
        /// 获取路线闭合差
        /// </summary>
        /// <returns></returns>
        public MLevelCloseInfo[] GetLineClouser()
        {
            // Null until CalculateCloseError has succeeded.
            return m_lineClosers;
        }
        /// <summary>
        /// 获取环形闭合差
        /// </summary>
        /// <returns></returns>
        public MLevelCloseInfo[] GetLoopClouser()
        {
            return m_loopClousers;
        }

        #endregion
    }
}
