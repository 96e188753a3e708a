/*
 * Builds levelling closure loops for one station from the direction-and-side records held in an
 * AdjBaseStaDataInfo. SearchAndComputeLevelClosedLoop first forms one loop over TotalData. When
 * both LeftAdjData and RightAdjData have entries, it also splits the two sides into smaller loops,
 * aligning them from the start or the end when their lengths differ. GetCloseLoopFormPointList
 * turns each ordered record list into height differences between consecutive records and a closure
 * sum. Results are kept in two fields and read through the two getters, which return null until a
 * search call has passed its null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalviRio.DataProcess.Model;
using Core_Algorithm_CLibrary_Wrap = Core.Algorithm.CLibrary.Wrap;
using Core_Algorithm_CLibrary_Base = Core.Algorithm.CLibrary;


namespace GalviRio.DataProcess.Preprocess
{
    public class StaLevelClosedLoopDataProvider
    {
        /// <summary>
        /// 平差基本数据
        /// </summary>
        private AdjBaseStaDataInfo m_adjBaseSta;
        /// <summary>
        /// 水准闭合差计算结果
        /// </summary>
        private List<LevelCloseLoopDataInfo> m_levelClosedLoopData;
        /// <summary>
        /// 用于差分提取的数据
        /// </summary>
        private List<AdjLevelBaseInfo> m_AdjLevelBaseData;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="adjBaseSta"></param>
        public StaLevelClosedLoopDataProvider(AdjBaseStaDataInfo adjBaseSta)
        {
            // Only the reference is stored; a null argument is detected later, when
            // SearchAndComputeLevelClosedLoop returns false.
            m_adjBaseSta = adjBaseSta;
        }

        /// <summary>
        /// 获取单次闭合差结果
        /// </summary>
        /// <returns></returns>
        public LevelCloseLoopDataInfo GetMaxCloseLoop()
        {
            // The outer loop runs over every record in TotalData in its stored order and closes
            // back to the first record.
            LevelCloseLoopDataInfo data = GetCloseLoopFormPointList(m_adjBaseSta.TotalData);


            return data;
        }
        /// <summary>
        /// 获取单站多个闭合差
        /// </summary>
        /// <returns></returns>
        public bool SearchAndComputeLevelClosedLoop()
        {
            // Any exception while building loops, such as reading past the end of a side, is
            // recorded in Common.ErrorMsg and reported as false, leaving whatever results were
            // filled so far.
            try
            {
                // A null input returns before the result fields are touched, so they keep their
                // earlier values, which are null on a new instance.
                if (m_adjBaseSta == null)
                {
                    return false;
                }
                // New lists are made on each call, so a repeat run replaces earlier results
                // instead of appending to them.
                m_AdjLevelBaseData = new List<AdjLevelBaseInfo>();
                m_levelClosedLoopData = new List<LevelCloseLoopDataInfo>();

                    List<AdjLevelBaseInfo> baseDataLS = new List<AdjLevelBaseInfo>();


                LevelCloseLoopDataInfo resultData = GetMaxCloseLoop();
                m_levelClosedLoopData.Add(resultData);
                m_AdjLevelBaseData.AddRange(resultData.DH);
                // With either side empty, only the outer loop is produced, and its deduplicated
                // differences become the base data.
                if (m_adjBaseSta.LeftAdjData.Count == 0 || m_adjBaseSta.RightAdjData.Count == 0)
                {
                    return true;
                }
                // Sub-loops are added after the outer loop, so the TotalData loop stays first in
                // the result list.
                List<LevelCloseLoopDataInfo> minLoopResult = SearchAndComputeMinClosedLoop();
                m_levelClosedLoopData.AddRange(minLoopResult);
                baseDataLS.AddRange(resultData.DH);
                foreach (LevelCloseLoopDataInfo closedLoop in minLoopResult)
                {
                    baseDataLS.AddRange(closedLoop.DH);
                }
                // The outer loop and the sub-loops share edges, and adjacent sub-loops share an
                // edge in opposite directions (L[i+1]→R[i+1] in one, R[i+1]→L[i+1] in the next);
                // deduplication keeps one copy of each point pair.
                m_AdjLevelBaseData = RemoveDuplicateAdjLevelBaseInfo(baseDataLS);



            }
            catch (Exception ex)
            {
                Common.ErrorMsg.Add(ex.Message + ":" + ex.GetType().Name);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 去除重复的AdjLevelBaseInfo
        /// </summary>
        /// <returns></returns>
        private List<AdjLevelBaseInfo> RemoveDuplicateAdjLevelBaseInfo(List<AdjLevelBaseInfo> baseDataLS)
        {
            // Treats A→B and B→A as the same edge. Scanning from the end, each entry removes its
            // nearest earlier match, and the loop index then lands on that same entry again, so
            // later copies survive: [A-B, C-D, B-A] becomes [C-D, B-A]. The list passed in is
            // modified in place and also returned.
            if (baseDataLS == null)
            {
                return baseDataLS;
            }
            for (int i = baseDataLS.Count - 1; i >= 1; i--)
            {
                for (int j = i - 1; j >= 0; j--)
                {
                    if ((baseDataLS[i].StartPoint == baseDataLS[j].StartPoint && baseDataLS[i].EndPoint == baseDataLS[j].EndPoint) ||
                        (baseDataLS[i].StartPoint == baseDataLS[j].EndPoint && baseDataLS[i].EndPoint == baseDataLS[j].StartPoint))
                    {
                        baseDataLS.RemoveAt(j);
                        break;
                    }
                }
            }

            return baseDataLS;
        }
        /// <summary>
        /// 检查左右环多少
        /// </summary>
        /// <returns></returns>
        private int CheckLeftAndRightPointNumber()
        {
            // Returns -1 when the left side has fewer records, 1 when the right side has fewer,
            // and 0 when the counts match; callers use the sign to pick the shorter side.
            int check = 0;
            if (m_adjBaseSta.LeftAdjData.Count < m_adjBaseSta.RightAdjData.Count)
            {
                check = -1;
            }
            else if (m_adjBaseSta.RightAdjData.Count < m_adjBaseSta.LeftAdjData.Count)
            {
                check = 1;
            }
            else
            {
                check = 0;
            }
            return check;
        }
        /// <summary>
        /// 寻找并计算左右环小闭合差
        /// </summary>
        /// <returns></returns>
        private List<LevelCloseLoopDataInfo> SearchAndComputeMinClosedLoop()
        {
            // Unequal sides are paired by matching the shorter side against either the start or
            // the end of the longer one, as chosen by IsStartCalculte.
            if (CheckLeftAndRightPointNumber() != 0)
            {
                if (IsStartCalculte())
                {
                    return GetIsStatCalclutePointCloseLoop();//起始一致
                }
                return GetIsEndCalclutePointCloseLoop();//最后一致

            }
            List<LevelCloseLoopDataInfo> levelCloseLoopDatas = new List<LevelCloseLoopDataInfo>();
            // Equal sides of n records give n-1 quadrilaterals, each ordered left[i], left[i+1],
            // right[i+1], right[i]; with 3 records per side these are (L0,L1,R1,R0) and
            // (L1,L2,R2,R1).
            for (int i = 0; i < m_adjBaseSta.LeftAdjData.Count - 1; i++)
            {
                List<AdjBaseDirAndSideData> points = new List<AdjBaseDirAndSideData>();
                points.Add(m_adjBaseSta.LeftAdjData[i]);
                points.Add(m_adjBaseSta.LeftAdjData[i + 1]);
                points.Add(m_adjBaseSta.RightAdjData[i + 1]);
                points.Add(m_adjBaseSta.RightAdjData[i]);

                LevelCloseLoopDataInfo data = GetCloseLoopFormPointList(points);

                levelCloseLoopDatas.Add(data);
            }


            return levelCloseLoopDatas;
        }
        /// <summary>
        /// 获取最后一致的闭合差计算结果
        /// </summary>
        /// <returns></returns>
        private List<LevelCloseLoopDataInfo> GetIsEndCalclutePointCloseLoop()
        {
            int right = CheckLeftAndRightPointNumber();
            // baseNumber is the shorter side's count: the left count when right is -1, otherwise
            // the right count.
            int baseNumber = right < 0 ? m_adjBaseSta.LeftAdjData.Count : m_adjBaseSta.RightAdjData.Count;
            List<LevelCloseLoopDataInfo> levelCloseLoopDatas = new List<LevelCloseLoopDataInfo>();
            // A single record on the shorter side yields no loops at all, not even the leftover
            // loop.
            if (baseNumber == 1)
            {
                return levelCloseLoopDatas;
            }
            // Quadrilaterals are taken backwards from the ends; with Left 5 and Right 3 records,
            // i=0 gives (L3,L4,R2,R1) and i=1 gives (L2,L3,R1,R0).
            for (int i = 0; i < baseNumber - 1; i++)
            {
                List<AdjBaseDirAndSideData> points = new List<AdjBaseDirAndSideData>();
                points.Add(m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - i - 2]);
                points.Add(m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - i - 1]);
                points.Add(m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - i - 1]);
                points.Add(m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - i - 2]);

                LevelCloseLoopDataInfo data = GetCloseLoopFormPointList(points);

                levelCloseLoopDatas.Add(data);
            }
            List<AdjBaseDirAndSideData> points2 = new List<AdjBaseDirAndSideData>();
            // The records left over at the start of the longer side form one more loop with the
            // first record of the shorter side; in the 5/3 example it is (R0,L0,L1,L2).
            if (right == 1)
            {
                points2.Add(m_adjBaseSta.RightAdjData[0]);
                for (int j = 0; j <= m_adjBaseSta.LeftAdjData.Count - baseNumber; j++)
                {
                    points2.Add(m_adjBaseSta.LeftAdjData[j]);
                }
                levelCloseLoopDatas.Add(GetCloseLoopFormPointList(points2));
            }
            else
            {
                // When the left side is shorter, the loop is left[0] followed by right entries
                // from index Right.Count-baseNumber down to 0.
                points2.Add(m_adjBaseSta.LeftAdjData[0]);
                for (int j = m_adjBaseSta.RightAdjData.Count - baseNumber; j >= 0; j--)
                {
                    points2.Add(m_adjBaseSta.RightAdjData[j]);
                }
                levelCloseLoopDatas.Add(GetCloseLoopFormPointList(points2));
            }

            return levelCloseLoopDatas;

        }
        /// <summary>
        /// 获取 起始一致的闭合差计算结果
        /// </summary>
        /// <returns></returns>
        private List<LevelCloseLoopDataInfo> GetIsStatCalclutePointCloseLoop()
        {
            int right = CheckLeftAndRightPointNumber();
            // The shorter side is selected the same way as in the end-aligned version.
            int baseNumber = right < 0 ? m_adjBaseSta.LeftAdjData.Count : m_adjBaseSta.RightAdjData.Count;
            List<LevelCloseLoopDataInfo> levelCloseLoopDatas = new List<LevelCloseLoopDataInfo>();
            if (baseNumber == 1)
            {
                return levelCloseLoopDatas;
            }
            // Quadrilaterals are taken from the start; with Left 5 and Right 3 they are
            // (L0,L1,R1,R0) and (L1,L2,R2,R1).
            for (int i = 0; i < baseNumber - 1; i++)
            {
                List<AdjBaseDirAndSideData> points = new List<AdjBaseDirAndSideData>();
                points.Add(m_adjBaseSta.LeftAdjData[i]);
                points.Add(m_adjBaseSta.LeftAdjData[i + 1]);
                points.Add(m_adjBaseSta.RightAdjData[i + 1]);
                points.Add(m_adjBaseSta.RightAdjData[i]);

                LevelCloseLoopDataInfo data = GetCloseLoopFormPointList(points);

                levelCloseLoopDatas.Add(data);
            }
            List<AdjBaseDirAndSideData> points2 = new List<AdjBaseDirAndSideData>();
            // The longer side's remaining tail closes against the last used record of the shorter
            // side; in the 5/3 example the loop is (L2,L3,L4,R2).
            if (right == 1)
            {
                for (int j = baseNumber - 1; j < m_adjBaseSta.LeftAdjData.Count; j++)
                {
                    points2.Add(m_adjBaseSta.LeftAdjData[j]);
                }
                points2.Add(m_adjBaseSta.RightAdjData[baseNumber - 1]);
                levelCloseLoopDatas.Add(GetCloseLoopFormPointList(points2));
            }
            else
            {
                // When the left side is shorter, the loop is left[baseNumber-1] followed by right
                // entries from the last one down to index baseNumber-1.
                points2.Add(m_adjBaseSta.LeftAdjData[baseNumber - 1]);
                for (int j = m_adjBaseSta.RightAdjData.Count - 1; j >= baseNumber - 1; j--)
                {
                    points2.Add(m_adjBaseSta.RightAdjData[j]);
                }
                levelCloseLoopDatas.Add(GetCloseLoopFormPointList(points2));
            }

            return levelCloseLoopDatas;

        }
        /// <summary>
        /// 起始一致吗
        /// </summary>
        /// <returns></returns>
        private bool IsStartCalculte()
        {
            // Compares the CosineTheoremCaclute result for the first left/right records, built
            // from their SidVal and DirVal, with the result for the last pair. Start alignment is
            // chosen when the first value is not larger, so a tie selects start alignment. Both
            // sides must be non-empty, which the caller ensures before reaching here.
            Core_Algorithm_CLibrary_Base.MSurveyBaseAlogorithm m = new Core_Algorithm_CLibrary_Base.MSurveyBaseAlogorithm();
            double left1Dist = m_adjBaseSta.LeftAdjData[0].SidVal;
            double left1Angle = m_adjBaseSta.LeftAdjData[0].DirVal;
            double right1Dist = m_adjBaseSta.RightAdjData[0].SidVal;
            double right1Angle = m_adjBaseSta.RightAdjData[0].DirVal;
            double dist1 = m.CosineTheoremCaclute(left1Dist, right1Dist, left1Angle, right1Angle);
            double left2Dist = m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - 1].SidVal;
            double left2Angle = m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - 1].DirVal;
            double right2Dist = m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - 1].SidVal;
            double right2Angle = m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - 1].DirVal;
            double dist2 = m.CosineTheoremCaclute(left2Dist, right2Dist, left2Angle, right2Angle);
            if (dist1 > dist2)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 根据左右环数计算闭合差
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private LevelCloseLoopDataInfo GetCloseLoopFormPointList(List<AdjBaseDirAndSideData> points)
        {
            // Each record becomes an edge to the next one, and the last wraps back to the first,
            // so n records give n edges. For an edge from p to q, deltH is q.DeltH - p.DeltH and
            // Distance is p.SidVal + q.SidVal. The summed deltH values, multiplied by 1000, become
            // CloseError. An empty list throws when points[0] is read.
            LevelCloseLoopDataInfo data = new LevelCloseLoopDataInfo();
            data.PointCount = points.Count;
            StringBuilder pointSequence = new StringBuilder();
            double chaianage = 0;
            List<AdjLevelBaseInfo> dhLS = new List<AdjLevelBaseInfo>();
            double closeerror = 0;
            for (int i = 0; i < points.Count; i++)
            {
                AdjLevelBaseInfo dh = new AdjLevelBaseInfo();
                dh.StaNumber = 2;//水准平距辅助基线默认为2站
                pointSequence.Append(points[i].EP + ",");
                chaianage += points[i].Chainage;
                if (i == points.Count - 1)
                {
                    dh.StartPoint = points[i].EP;
                    dh.EndPoint = points[0].EP;
                    dh.Distance = points[0].SidVal + points[i].SidVal;
                    dh.deltH = points[0].DeltH - points[i].DeltH;
                    closeerror += dh.deltH;
                }
                else
                {
                    dh.StartPoint = points[i].EP;
                    dh.EndPoint = points[i + 1].EP;
                    dh.deltH = points[i + 1].DeltH - points[i].DeltH;
                    dh.Distance = points[i + 1].SidVal + points[i].SidVal;
                    closeerror += dh.deltH;
                }
                dhLS.Add(dh);
            }
            //加上起始点名
            pointSequence.Append(points[0].EP);
            // CenterChainage is the mean Chainage of the records; PointSequence repeats the first
            // name at the end, for example "P1,P2,P3,P1".
            data.CenterChainage = chaianage / points.Count;
            data.PointSequence = pointSequence.ToString();
            // The station name is taken from the first record's SP.
            data.stationName = points[0].SP;
            data.CloseError = closeerror * 1000;
            // A two-record list A,B yields both A→B and B→A, and only B→A is kept.
            data.DH = RemoveDuplicateAdjLevelBaseInfo(dhLS);//移除重复的高程差

            return data;

        }

        /// <summary>
        /// Both getters return the stored lists themselves, which are null until
        /// SearchAndComputeLevelClosedLoop has passed its null check.
        /// </summary>
        public List<AdjLevelBaseInfo> GetAdjLevelBaseData() { return m_AdjLevelBaseData; }
        public List<LevelCloseLoopDataInfo> GetLevelCloseLoopData() { return m_levelClosedLoopData; }

      
    }
}
