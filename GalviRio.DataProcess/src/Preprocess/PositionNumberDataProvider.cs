/*
 * Compares every pair of observation rounds of one station, target by target, and stores the
 * pairwise differences of 2C, index error, horizontal direction, vertical angle and slope distance
 * in a two-dimensional array with one row per pair and one column per target. The constructor only
 * keeps the data, so ComputeBtwSetLimits must run before GetCheckResultData returns anything but
 * null; failures go to Common.ErrorMsg with a false result.
 */
using System;
using GalviRio.DataProcess.Tools;

namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// 测回间各项限差计算与统计
    /// </summary>
    public class PositionNumberDataProvider
    {
        /// <summary>
        /// 测量数据
        /// </summary>
        private Model.StationZeroDataInfo m_data;

        /// <summary>
        /// 结果数据
        /// </summary>
        private Model.PositionNumberCheckResult[,] m_checkResult;
        public PositionNumberDataProvider(Model.StationZeroDataInfo data)
        {
            this.m_data = data;
        }

        /// <summary>
        /// 计算测回间的各项限差
        /// </summary>
        /// <returns></returns>
        public bool ComputeBtwSetLimits()
        {
            if (m_data == null)
            {
                return false;
            }
            try
            {
                // For 4 rounds this gives 4*3/2 = 6 rows; a single round gives 0 rows and a true
                // result, while an empty round list throws at SurveyData[0] and ends in the catch.
                int allCombination = m_data.SurveyData.Count * (m_data.SurveyData.Count - 1) / 2;//从n个测回中任取2个组合的总数
                // Only round 0 sets the target count, and targets are matched by index r, not by
                // name, so every round needs at least as many observations in the same order; a
                // shorter one throws.
                int rTrajNumber = m_data.SurveyData[0].ObsData.Count;//存储前视点数据个数
                m_checkResult = new Model.PositionNumberCheckResult[allCombination, rTrajNumber];
                for (int r = 0; r < rTrajNumber; r++)
                {
                    // k restarts per target so row k means the same pair in every column: for 3
                    // rounds rows 0, 1, 2 are (0,1), (0,2), (1,2).
                    int k = 0;
                    for (int i = 0; i < m_data.SurveyData.Count - 1; i++)
                    {
                        for (int j = i + 1; j < m_data.SurveyData.Count; j++)
                        {
                            m_checkResult[k, r] = new Model.PositionNumberCheckResult();

                            m_checkResult[k, r].SP = m_data.SurveyData[0].ObsData[0].SP;//测站点
                            m_checkResult[k, r].EP = m_data.SurveyData[0].ObsData[r].EP;//照准点点名
                            m_checkResult[k, r].SetID1 = m_data.SurveyData[i].PositionNumber;//测回号1
                            m_checkResult[k, r].SetID2 = m_data.SurveyData[j].PositionNumber;//测回号2

                            // Every difference is round i minus round j, so its sign follows the
                            // pair order.
                            m_checkResult[k, r].Delta2CBtwSets = m_data.SurveyData[i].ObsData[r].TwoC - m_data.SurveyData[j].ObsData[r].TwoC;//测回间2C较差
                            m_checkResult[k, r].DeltaVXBtwSets = m_data.SurveyData[i].ObsData[r].Vx - m_data.SurveyData[j].ObsData[r].Vx;//测回间指标差较差
                            m_checkResult[k, r].DeltaHzBtwSets = Angle.RAD2SEC(Angle.DMS2RAD(m_data.SurveyData[i].ObsData[r].AveHZ) - Angle.DMS2RAD(m_data.SurveyData[j].ObsData[r].AveHZ));//测回间归零方向值较差
                            m_checkResult[k, r].DeltaHvBtwSets = Angle.RAD2SEC(Angle.DMS2RAD(m_data.SurveyData[i].ObsData[r].AveHV) - Angle.DMS2RAD(m_data.SurveyData[j].ObsData[r].AveHV));//测回间归化观测竖角较差
                            m_checkResult[k, r].DeltaSidBtwSets = 1000 * (m_data.SurveyData[i].ObsData[r].AveSD - m_data.SurveyData[j].ObsData[r].AveSD);//测回间归化斜距较差mm

                            k++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The station name is read only when round 0 and its first observation exist.
                string sp = (m_data.SurveyData.Count > 0 && m_data.SurveyData[0].ObsData.Count > 0) ? m_data.SurveyData[0].ObsData[0].SP : "";
                // Cells filled before the exception stay allocated, so GetCheckResultData can
                // return a partly filled array after false.
                Common.ErrorMsg.Add("测站" + sp + "测回间各项限差统计失败!" + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 输出统计结果数据
        /// </summary>
        /// <returns></returns>
        public Model.PositionNumberCheckResult[,] GetCheckResultData()
        {
            return this.m_checkResult;
        }
    }
}
