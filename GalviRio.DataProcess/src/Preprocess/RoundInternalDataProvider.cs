/*
 * Checks one observation round, given as left-face and right-face direction lists. For each
 * left-face direction it computes the misclosure of both faces, the 2C value, the vertical index
 * error and the slope distance difference between faces, then writes the round-wide spread of 2C
 * and index error into every entry. ComputeInSetLimits fills the list created by the constructor
 * and returned by GetCheckResultData; errors are logged to Common.ErrorMsg and give false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.DataProcess.Tools;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// 测回内各项限差统计
    /// </summary>
    /// <remarks>测回内的闭合差（m_roundRawData.LeftCircleDir[0]与m_roundRawData.LeftCircleDir[k]相减），正倒镜照准点的2C较差（L-(R±π)），
    /// 正倒镜指标差较差(m_roundRawData.LeftCircleDir[k].Z+m_roundRawData.RightCircleDir[k].Z-360）,竖盘左右读数的较差
    /// </remarks>
    public class RoundInternalDataProvider
    {
        /// <summary>
        /// 测回数据
        /// </summary>
        private Model.RoundRawDataInfo m_data;


        /// <summary>
        /// 结果数据
        /// </summary>
        private List<Model.RoundInterCheckResult> m_checkResult;

        public RoundInternalDataProvider(Model.RoundRawDataInfo measData)
        {
            this.m_data = measData;
            m_checkResult = new List<Model.RoundInterCheckResult>();
        }

        /// <summary>
        /// 计算测回闭合差
        /// </summary>
        /// <param name="Zero1Hz">首方向归零方向值（弧度）</param>
        /// <param name="ZeroNHz">作后方向归零方向值（弧度）</param>
        /// <returns>返回测回闭合差（秒），计算方法：用末方向减首方向</returns>
        private double RoundMisclos(double Zero1Hz, double ZeroNHz)
        {
            // Both directions are put on one revolution by adding 2π to whichever lies at least π
            // below the larger. Example: first 359°59'50", last 0°00'10"; the last is more than π
            // below, becomes 360°00'10", and the result is +20".
            double max = Zero1Hz >= ZeroNHz ? Zero1Hz : ZeroNHz;
            double detaMax1 = max - Zero1Hz;
            double detaMax2 = max - ZeroNHz;

            Zero1Hz = (detaMax1 >= Math.PI) ? (Zero1Hz + 2 * Math.PI) : (Zero1Hz);
            ZeroNHz = (detaMax2 >= Math.PI) ? (ZeroNHz + 2 * Math.PI) : (ZeroNHz);
            return Angle.RAD2SEC(ZeroNHz - Zero1Hz);
        }


        /// <summary>
        /// 计算测回内最大的2C和VX差
        /// </summary>
        /// <returns></returns>
        private bool ComputeMaxDeltTwoCAndVx()
        {
            // An empty list, which follows from an empty left-face list, makes ComputeInSetLimits
            // return false.
            if (m_checkResult == null || m_checkResult.Count < 1)
            {
                return false;
            }
            double c2Max = m_checkResult[0].TwoC;
            double c2Min = m_checkResult[0].TwoC;
            double vxMax = m_checkResult[0].VX;
            double vxMin = m_checkResult[0].VX;
            for (int i = 1; i < m_checkResult.Count; i++)
            {
                if (c2Max < m_checkResult[i].TwoC)
                {
                    c2Max = m_checkResult[i].TwoC;
                }
                if (c2Min > m_checkResult[i].TwoC)
                {
                    c2Min = m_checkResult[i].TwoC;
                }

                if (vxMax < m_checkResult[i].VX)
                {
                    vxMax = m_checkResult[i].VX;
                }
                if (vxMin > m_checkResult[i].VX)
                {
                    vxMin = m_checkResult[i].VX;
                }
            }
            for (int j = 0; j < m_checkResult.Count; j++)
            {
                // Every entry gets the same round-wide range; 2C values 4, -2 and 6 give
                // MaxDeltaTwoC = 8.
                m_checkResult[j].MaxDeltaTwoC = c2Max - c2Min;
                m_checkResult[j].MaxDeltaVX = vxMax - vxMin;
            }
            return true;
        }

        /// <summary>
        ///  计算测回内的各项限差
        /// </summary>
        /// <returns></returns>
        public bool ComputeInSetLimits()
        {
            if (m_data == null)
            {
                return false;
            }

            try
            {
                // Entries are appended without clearing the list, so a second call adds a second
                // set.
                for (int i = 0; i < m_data.LeftCircleDir.Count; i++)
                {

                    Model.RoundInterCheckResult results = new Model.RoundInterCheckResult();
                    results.SP = m_data.LeftCircleDir[i].StartPoint;
                    results.EP = m_data.LeftCircleDir[i].EndPoint;
                    results.SetID = m_data.PositionNumber;

                    //测回闭合差
                    results.RoundMisclosL = RoundMisclos(Angle.DMS2RAD(m_data.LeftCircleDir[0].L), Angle.DMS2RAD(m_data.LeftCircleDir[m_data.LeftCircleDir.Count - 1].L));
                    // Only the first and last direction of each face are used, so every entry
                    // receives the same two misclosures.
                    results.RoundMisclosR = RoundMisclos(Angle.DMS2RAD(m_data.RightCircleDir[0].L), Angle.DMS2RAD(m_data.RightCircleDir[m_data.RightCircleDir.Count - 1].L));

                    //2C较差（2C=L-(R±π)）
                    double detaRightL = 0;
                    double detaRigntR = 0;
                    // The right-face list is read in reverse: left direction i pairs with right
                    // entry Count-i-1, so the right face must hold at least as many directions or
                    // the index throws into the catch.
                    detaRightL = Angle.DMS2RAD(m_data.RightCircleDir[m_data.RightCircleDir.Count - i - 1].L);
                    // R is moved by π toward the left reading: added when L is below π, subtracted
                    // otherwise.
                    detaRigntR = Angle.DMS2RAD(m_data.LeftCircleDir[i].L) - Math.PI < 0 ? detaRightL + Math.PI : detaRightL - Math.PI;

                    double detaLeftLR = Angle.DMS2RAD(m_data.LeftCircleDir[i].L);
                    // The difference is folded into the range between -π and π; L = 0°00'05" and R
                    // = 180°00'01" give R+π = 360°00'01", L minus that is 4" less 360°, so 2π is
                    // added and 2C is 4".
                    if (detaLeftLR - detaRigntR >= Math.PI)
                    {
                        results.TwoC = Angle.RAD2SEC(detaLeftLR - detaRigntR - 2 * Math.PI);
                    }
                    else if (detaRigntR - detaLeftLR >= Math.PI)
                    {
                        results.TwoC = Angle.RAD2SEC(detaLeftLR - detaRigntR + 2 * Math.PI);
                    }
                    else
                    {
                        results.TwoC = Angle.RAD2SEC(detaLeftLR - detaRigntR);
                    }

                    //指标差（VX=(Z左+Z右-360)/2）
                    double detaZL = 0;
                    double detaZR = 0;
                    detaZL = Angle.DMS2RAD(m_data.LeftCircleDir[i].Z);
                    detaZR = Angle.DMS2RAD(m_data.RightCircleDir[m_data.RightCircleDir.Count - i - 1].Z);
                    // ZL = 90°00'10" and ZR = 270°00'00" sum to 360°00'10", and half of the 10"
                    // excess gives VX = 5".
                    results.VX = Angle.RAD2SEC(((detaZL + detaZR) - 2 * Math.PI) / 2);

                    //正倒镜的归化斜距的较差(mm)
                    results.DeltaSidLR = 1000 * (m_data.LeftCircleDir[i].S - m_data.RightCircleDir[m_data.RightCircleDir.Count - i - 1].S);
                    m_checkResult.Add(results);//检查结果   
                }
            }
            catch (Exception e)
            {
                // Entries added before the exception stay in the list.
                Common.ErrorMsg.Add(e.Message + ":" + e.GetType().Name);
                return false;
            }
            // The range step runs only after every direction succeeded.
            return ComputeMaxDeltTwoCAndVx();
        }

        /// <summary>
        /// 输出统计结果数据
        /// </summary>
        /// <returns></returns>
        public List<Model.RoundInterCheckResult> GetCheckResultData()
        {
            return this.m_checkResult;
        }
    }
}
