/*
 * Validates the raw observation rounds of one station before later processing. RawDataCheck runs
 * each consistency check against the StationRawDataInfo given to the constructor. The checks cover
 * equal left and right counts per round, repeated point names, left/right name and prism-height
 * agreement within a round, and name, prism-height and prism-constant agreement between rounds. A
 * failing check appends a readable message to the shared Common.ErrorMsg collection and reports
 * false rather than stopping, so one call can collect several problems. All checks except the
 * count check catch indexing exceptions and record them as messages.
 */
using System;
using System.Linq;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Preprocess
{
    public class RawDataCorrectCheck
    {
        /// <summary>
        /// Station whose SurveyData rounds are inspected; the checks only read it and never modify
        /// it.
        /// </summary>
        private StationRawDataInfo m_stationData;


        public RawDataCorrectCheck(StationRawDataInfo stationData)
        {
            m_stationData = stationData;
        }

        /// <summary>
        /// Runs all seven checks without short-circuiting, so messages from every failing check
        /// reach Common.ErrorMsg even after the first failure; the result is true only when every
        /// check passes.
        /// </summary>
        public bool RawDataCheck()
        {
            bool isSuccess = true;
            if (!IsLeftAndRightNumberEqual())
            {
                isSuccess = false;
            }
            if (!IsNotExistDuplicatePointName())
            {
                isSuccess = false;
            }
            if (!IsRoundPointNameEqual())
            {
                isSuccess = false;
            }
            if (!IsPositionNumberPointNameEqual())
            {
                isSuccess = false;
            }
            if (!IsRoundPrismHeightEuqal())
            {
                isSuccess = false;
            }
            if (!IsPositionNumberPrismHeightEuqal())
            {
                isSuccess = false;
            }
            if (!IsPositionNumberPrismConstEuqal())
            {
                isSuccess = false;
            }
            return isSuccess;
        }
        //测回内左右方向观测数相等
        /// <summary>
        /// 测回内左右方向观测数相等
        /// </summary>
        /// <returns></returns>
        public bool IsLeftAndRightNumberEqual()
        {
            // Adds one message per round whose LeftCircleDir and RightCircleDir counts differ,
            // naming the station and the round's PositionNumber. It has no exception handler, so
            // an exception here propagates out of RawDataCheck.
            bool isSuccess = true;
            for (int i = 0; i < m_stationData.SurveyData.Count; i++)
            {
                RoundRawDataInfo roundData = m_stationData.SurveyData[i];
                if (roundData.LeftCircleDir.Count != roundData.RightCircleDir.Count)
                {
                    Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData.PositionNumber + "测回盘左和盘右观测值个数不相等");
                    isSuccess = false;
                }
            }
            return isSuccess;
        }
        //测回内点名不重复
        /// <summary>
        /// 测回内点名不重复
        /// </summary>
        /// <returns></returns>
        public bool IsNotExistDuplicatePointName()
        {
            // Looks for a repeated EndPoint among pairs of entries in each round's left list, and
            // at the same indexes in the right list. The pair loops start at index 1, so entry 0
            // is never compared; for left entries A,B,C,B the pair (1,3) matches and a left-circle
            // message is added. The right list is indexed with the left list's bounds, and if it
            // is shorter the resulting exception is caught and its message recorded.
            bool isSuccess = true;
            try
            {
                for (int i = 0; i < m_stationData.SurveyData.Count; i++)
                {
                    RoundRawDataInfo roundData = m_stationData.SurveyData[i];
                    for (int j = 1; j < roundData.LeftCircleDir.Count - 1; j++)
                    {
                        for (int k = j + 1; k < roundData.LeftCircleDir.Count; k++)
                        {
                            if (roundData.LeftCircleDir[j].EndPoint == roundData.LeftCircleDir[k].EndPoint)
                            {
                                Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData.PositionNumber + "测回内盘左有重名点");
                                isSuccess = false;
                            }
                            if (roundData.RightCircleDir[j].EndPoint == roundData.RightCircleDir[k].EndPoint)
                            {
                                Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData.PositionNumber + "测回内盘右有重名点");
                                isSuccess = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message + ":" + ex.GetType().Name);
            }
            return isSuccess;

        }
        //测回内盘左盘右点名匹配
        /// <summary>
        /// 测回内盘左盘右点名匹配
        /// </summary>
        /// <returns></returns>
        public bool IsRoundPointNameEqual()
        {
            // Checks that the right circle lists the same targets as the left circle in reverse
            // order: left[j] is compared with right[Count-1-j]. With left A,B,C,A and right
            // A,C,B,A, j runs from 0 to 2 and pairs A/A, B/B and C/C, so the round passes; the
            // final left entry is not compared. Any indexing exception marks the check as failed.
            bool isSuccess = true;
            try
            {
                for (int i = 0; i < m_stationData.SurveyData.Count; i++)
                {
                    RoundRawDataInfo roundData = m_stationData.SurveyData[i];
                    for (int j = 0; j < roundData.LeftCircleDir.Count - 1; j++)
                    {
                        if (roundData.LeftCircleDir[j].EndPoint != roundData.RightCircleDir[roundData.RightCircleDir.Count - j - 1].EndPoint)
                        {
                            Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData.PositionNumber + " 测回内盘左盘右点名不一致!");
                            isSuccess = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message + ":" + ex.GetType().Name);
                isSuccess = false;
            }
            return isSuccess;
        }
        //不同测回间点名匹配
        /// <summary>
        /// 不同测回间点名匹配
        /// </summary>
        /// <returns></returns>
        public bool IsPositionNumberPointNameEqual()
        {
            // Compares round i, from the first to the second-last, with round j, from the second
            // to the last, entry by entry on both circles, using round i's left count as the
            // length. Each differing index adds its own message, so one misaligned point can
            // produce several lines. A round shorter than round i raises an index exception, which
            // is recorded and fails the check.
            bool isSuccess = true;
            try
            {
                for (int i = 0; i < m_stationData.SurveyData.Count - 1; i++)
                {
                    for (int j = 1; j < m_stationData.SurveyData.Count; j++)
                    {
                        RoundRawDataInfo roundData1 = m_stationData.SurveyData[i];
                        RoundRawDataInfo roundData2 = m_stationData.SurveyData[j];
                        for (int k = 0; k < roundData1.LeftCircleDir.Count; k++)
                        {
                            if (roundData1.LeftCircleDir[k].EndPoint != roundData2.LeftCircleDir[k].EndPoint || roundData1.RightCircleDir[k].EndPoint != roundData2.RightCircleDir[k].EndPoint)
                            {
                                Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData1.PositionNumber + "测回与第" + roundData2.PositionNumber + "测回点名不一致!");
                                isSuccess = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message + ":" + ex.GetType().Name);
                isSuccess = false;
            }
            return isSuccess;
        }

        //测回内盘左盘右棱镜高匹配
        /// <summary>
        /// 测回内盘左盘右棱镜高匹配
        /// </summary>
        /// <returns></returns>
        public bool IsRoundPrismHeightEuqal()
        {
            // Uses the same reversed pairing as the point-name check, applied to PrismHeight.
            // Heights count as equal when they differ by at most 0.000001, so 1.500 against
            // 1.5000005 passes while 1.500 against 1.501 fails.
            bool isSuccess = true;
            try
            {
                for (int i = 0; i < m_stationData.SurveyData.Count; i++)
                {
                    RoundRawDataInfo roundData = m_stationData.SurveyData[i];
                    for (int j = 0; j < roundData.LeftCircleDir.Count - 1; j++)
                    {
                        if ((Math.Abs(roundData.LeftCircleDir[j].PrismHeight - roundData.RightCircleDir[roundData.RightCircleDir.Count - j - 1].PrismHeight) > 0.000001))
                        {
                            Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData.PositionNumber + " 测回内盘左盘右棱镜高不一致!");
                            isSuccess = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message + ":" + ex.GetType().Name);
                isSuccess = false;
            }
            return isSuccess;
        }
        //不同测回间棱镜高匹配
        /// <summary>
        /// 不同测回间棱镜高匹配
        /// </summary>
        /// <returns></returns>
        public bool IsPositionNumberPrismHeightEuqal()
        {
            // Same round-pair iteration as the between-round name check, comparing PrismHeight at
            // each index on both circles with the 0.000001 tolerance; a mismatch on either circle
            // adds one message for that index.
            bool isSuccess = true;
            try
            {
                for (int i = 0; i < m_stationData.SurveyData.Count - 1; i++)
                {
                    for (int j = 1; j < m_stationData.SurveyData.Count; j++)
                    {
                        RoundRawDataInfo roundData1 = m_stationData.SurveyData[i];
                        RoundRawDataInfo roundData2 = m_stationData.SurveyData[j];
                        for (int k = 0; k < roundData1.LeftCircleDir.Count; k++)
                        {
                            if ((Math.Abs(roundData1.LeftCircleDir[k].PrismHeight - roundData2.LeftCircleDir[k].PrismHeight) > 0.000001) ||
                                (Math.Abs(roundData1.RightCircleDir[k].PrismHeight - roundData2.RightCircleDir[k].PrismHeight) > 0.000001))
                            {
                                Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData1.PositionNumber + "测回与第" + roundData2.PositionNumber + "测回棱镜高不一致!");
                                isSuccess = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message + ":" + ex.GetType().Name);
                isSuccess = false;
            }
            return isSuccess;

        }
        //不同测回间棱镜常数匹配
        /// <summary>
        /// 不同测回间棱镜常数匹配
        /// </summary>
        /// <returns></returns>
        public bool IsPositionNumberPrismConstEuqal()
        {
            // Between-round comparison of PrismConst, with the same iteration order and 0.000001
            // tolerance as the prism-height check; messages name both rounds' PositionNumber
            // values.
            bool isSuccess = true;
            try
            {
                for (int i = 0; i < m_stationData.SurveyData.Count - 1; i++)
                {
                    for (int j = 1; j < m_stationData.SurveyData.Count; j++)
                    {
                        RoundRawDataInfo roundData1 = m_stationData.SurveyData[i];
                        RoundRawDataInfo roundData2 = m_stationData.SurveyData[j];
                        for (int k = 0; k < roundData1.LeftCircleDir.Count; k++)
                        {
                            if ((Math.Abs(roundData1.LeftCircleDir[k].PrismConst- roundData2.LeftCircleDir[k].PrismConst) > 0.000001 )||
                                (Math.Abs(roundData1.RightCircleDir[k].PrismConst - roundData2.RightCircleDir[k].PrismConst) > 0.000001))
                            {
                                Common.ErrorMsg.Add("测站" + m_stationData.StationName + "第" + roundData1.PositionNumber + "测回与第" + roundData2.PositionNumber + "测回棱镜常数不一致!");
                                isSuccess = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message + ":" + ex.GetType().Name);
                isSuccess = false;
            }
            return isSuccess;
        }
    }
}
