/*
 * Computes per-loop levelling closures from station loop records and height differences.
 * SearchAndComputeCloseLoop runs four steps in a fixed order. It groups loops by station, sorts
 * each group and drops its last entry. It merges the groups, dropping any loop whose points all
 * lie in a loop already kept, and averages repeated height differences between the same two
 * points. Finally it sums the differences around each remaining loop and grades the result in
 * millimetres against a fixed tolerance. The height-difference list is the caller's own and is
 * changed in place; results are read afterwards with GetSegmentLevelCloseLoopData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Dal;

namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// 分段高程闭合差数据获取与计算类
    /// </summary>
    public class SegmentLevelClosedLoopDataProvider
    {
        //共计算获取4个数据：1.高车站网测量中高车路线信息、2、高程闭合差数据、3、车站高程近似平差基高差数据、4、分段高程环闭合差数据
        //类成员：1.存储共计算获取4个数据
        private List<Stahighcloseinfo> m_staHighCloseInfoLS;        
        /// <summary>
        /// Loops grouped per station in first-appearance order; rebuilt on each call of
        /// StaCLoopSortAndRemoveMaxCLoop.
        /// </summary>
        private List<StaLevelCloseLoopDataInfo> m_StaLevelCloseLoopDataLS;
        /// <summary>
        /// Held by reference, so the averaging and removal in DiffHeightDeduplication change the
        /// list the caller passed in.
        /// </summary>
        private List<Staadjhighbaseinfo> m_diffHeightLS;
        /// <summary>
        /// Result list; empty until ComputeSegmentCloseLoop runs, and replaced, not appended to, on
        /// each run.
        /// </summary>
        private List<Secadjhighcloseinfo> m_segmentCLoopDataLS;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="staLCLoopLS"></param>
        /// <param name="diffHLS"></param>
        public SegmentLevelClosedLoopDataProvider(List<Stahighcloseinfo> staLCLoopLS,
            List<Staadjhighbaseinfo> diffHLS)
        {
            // m_staHighCloseInfoLS is later replaced by CloseLoopDeduplication with the merged
            // list.
            m_staHighCloseInfoLS = staLCLoopLS;
            m_diffHeightLS = diffHLS;
            m_segmentCLoopDataLS = new List<Secadjhighcloseinfo>();
        }

        /// <summary>
        /// 去重高差数据中的重复数据
        /// </summary>
        public void DiffHeightDeduplication()
        {
            // Each record that still has a first point name acts as the base, and later records
            // for the same pair are folded into it. The loop stops before the last record, which
            // has nothing after it to compare.
            for(int i=0;i<m_diffHeightLS.Count-1;i++)
            {
                Staadjhighbaseinfo o=m_diffHeightLS[i];
                int repeatTimes = 0;
                double repeatSahiH = 0;
                if (o.SAHIPoint1 != "")
                {
                    for (int j = i+1; j < m_diffHeightLS.Count; j++)
                    {
                        if (m_diffHeightLS[j].SAHIPoint1 != "")
                        {
                            if (o.SAHIPoint1 == m_diffHeightLS[j].SAHIPoint1 && o.SAHIPoint2 == m_diffHeightLS[j].SAHIPoint2)
                            {
                                // Same direction adds SAHIH and reversed direction subtracts it,
                                // so repeats are summed in the base record's direction. Each
                                // folded record is marked by clearing SAHIPoint1, so it is neither
                                // a base nor matched again.
                                repeatSahiH += (double)m_diffHeightLS[j].SAHIH;
                                repeatTimes++;
                                m_diffHeightLS[j].SAHIPoint1 = "";
                            }
                            else if (o.SAHIPoint1 == m_diffHeightLS[j].SAHIPoint2 && o.SAHIPoint2 == m_diffHeightLS[j].SAHIPoint1)
                            {
                                repeatSahiH -= (double)m_diffHeightLS[j].SAHIH;
                                repeatTimes++;
                                m_diffHeightLS[j].SAHIPoint1 = "";
                            }
                        }
                    }
                }
                if(repeatTimes>0)
                {
                    // Mean of base and repeats. Example: A-B 1.002, B-A -0.998, A-B 1.000 gives
                    // (1.002 + 0.998 + 1.000) / 3 = 1.000.
                    m_diffHeightLS[i].SAHIH = (decimal)((repeatSahiH + (double)m_diffHeightLS[i].SAHIH) / (repeatTimes + 1));
                }
            }
            //清除重复点
            for (int k = m_diffHeightLS.Count - 1; k >= 0; k--)
            {
                // Walking backwards keeps RemoveAt from shifting records still to be checked;
                // records that arrived with an empty SAHIPoint1 are removed too.
                if (m_diffHeightLS[k].SAHIPoint1 == "")
                {
                    m_diffHeightLS.RemoveAt(k);
                }
            }
        }

        /// <summary>
        /// 检索并计算
        /// </summary>
        /// <returns></returns>
        public bool SearchAndComputeCloseLoop()
        {
            // Returns false only for null inputs. An empty loop list throws in the first step, and
            // a missing height difference throws from GetClosure.
            if (m_staHighCloseInfoLS == null || m_diffHeightLS == null)
            {
                return false;
            }

            // Order matters: deduplication reads the groups built here, and the closures use both
            // deduplicated lists.
            StaCLoopSortAndRemoveMaxCLoop();

            CloseLoopDeduplication();

            DiffHeightDeduplication();

            ComputeSegmentCloseLoop();
            return true;
        }

        /// <summary>
        /// 获取两点之间的高差
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        private double GetDiffHBtwStartAndEndPoint(
            string startPoint,
            string endPoint)
        {
            // -10000000 marks not found. The first record matching either direction is used,
            // negated when it is stored as endPoint to startPoint.
            double hoverVal = -10000000;
            for (int i = 0; i < m_diffHeightLS.Count; i++)
            {
                Staadjhighbaseinfo staHighInfo = m_diffHeightLS[i];
                if (staHighInfo.SAHIPoint1 == startPoint && staHighInfo.SAHIPoint2 == endPoint)
                {
                    hoverVal = (double)staHighInfo.SAHIH;
                    break;
                }
                else if (staHighInfo.SAHIPoint1 == endPoint && staHighInfo.SAHIPoint2 == startPoint)
                {
                    hoverVal = -(double)staHighInfo.SAHIH;
                    break;
                }
            }
            return hoverVal;
        }

        /// <summary>
        /// 计算环闭合差
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private double GetClosure(List<string> points)
        {
            double closure = 0;
            // Sums height differences along consecutive points, so the closing leg counts only
            // when the order repeats its start at the end; A,B,C,A gives hAB + hBC + hCA. Any
            // value at or below -99999 is treated as not found.
            for (int i = 0; i < points.Count - 1; i++)
            {
                double tmpVal = GetDiffHBtwStartAndEndPoint(points[i], points[i + 1]);
                if (tmpVal > -99999)
                {
                    closure += tmpVal;
                }
                else//没有检索到起止点之间的高差
                {
                    throw new Exception("未查询到" + points[i] + "与" + points[i + 1] + "点之间的高差,请确认！");
                }
            }
            return closure;
        }

        /// <summary>
        /// 计算分段环闭合差
        /// </summary>
        private void ComputeSegmentCloseLoop()
        {
            // Tolerance is fixed at 6 and the closure is the summed difference times 1000. A sum
            // of 0.0075 gives 7.5, which exceeds 6, so quality is 1 and the overrun is 1.5.
            m_segmentCLoopDataLS = new List<Secadjhighcloseinfo>();
            foreach (Stahighcloseinfo data in m_staHighCloseInfoLS)
            {
                Secadjhighcloseinfo segDataClosure = new Secadjhighcloseinfo();
                //SHCIDK:自增编号
                segDataClosure.SHCIDK = data.SHCIDK;                
                //SHCIJobCode：任务编号
                segDataClosure.SHCIJobCode = data.SHCIJobCode;                
                //SHCITolerance:限差
                segDataClosure.SHCITolerance = 6;               
                //SHCIPointOrder：点序数据
                segDataClosure.SHCIPointOrder = data.SHCIPointOrder;        
                //SHCIStaNames: 闭合路线数据，没有续“-”
                segDataClosure.SHCIStaNames = data.SHCIStaName;

                // Empty entries are dropped, so stray or trailing commas add no points.
                List<String> points = new List<string>(data.SHCIPointOrder.Split(
                    new string[] { "," }, 
                    StringSplitOptions.RemoveEmptyEntries));
                //SHCIClosure：闭合差：mm
                segDataClosure.SHCIClosure = (decimal)(GetClosure(points)*1000);               
                //SHCIQuality：评价：0-合格，1-不合格
                segDataClosure.SHCIQuality = Math.Abs(segDataClosure.SHCIClosure) > 
                    Math.Abs(segDataClosure.SHCITolerance) ? 1 : 0;           
                //SHCIOverVal：超限值
                segDataClosure.SHCIOverVal = 0;
                if (segDataClosure.SHCIQuality == 1)
                {
                    segDataClosure.SHCIOverVal = Math.Abs(segDataClosure.SHCIClosure) - segDataClosure.SHCITolerance;
                }
                m_segmentCLoopDataLS.Add(segDataClosure);
            }
        }

        /// <summary>
        /// 车站高程闭合差数据归类+排序+剔除最大闭合环
        /// </summary>
        private void StaCLoopSortAndRemoveMaxCLoop()
        {
            //车站高程闭合差数据归类
            m_StaLevelCloseLoopDataLS = new List<StaLevelCloseLoopDataInfo>();
            // The first record is read directly, so an empty list throws; groups are keyed by
            // SHCIStaName.
            StaLevelCloseLoopDataInfo stationData = new StaLevelCloseLoopDataInfo();
            stationData.StationName = m_staHighCloseInfoLS[0].SHCIStaName;
            stationData.CLDataLS.Add(m_staHighCloseInfoLS[0]);
            m_StaLevelCloseLoopDataLS.Add(stationData);

            for (int i = 1; i < m_staHighCloseInfoLS.Count; i++)
            {
                Stahighcloseinfo data = m_staHighCloseInfoLS[i];
                // A new group is created only when the scan reaches the last group without a
                // match.
                for (int j = 0; j < m_StaLevelCloseLoopDataLS.Count; j++)
                {
                    if (m_StaLevelCloseLoopDataLS[j].StationName == data.SHCIStaName)
                    {
                        m_StaLevelCloseLoopDataLS[j].CLDataLS.Add(data);
                        break;
                    }
                    else if (j == m_StaLevelCloseLoopDataLS.Count - 1)
                    {
                        StaLevelCloseLoopDataInfo staData = new StaLevelCloseLoopDataInfo();
                        staData.StationName = m_staHighCloseInfoLS[i].SHCIStaName;
                        staData.CLDataLS.Add(m_staHighCloseInfoLS[i]);
                        m_StaLevelCloseLoopDataLS.Add(staData);
                        break;
                    }
                }
            }

            //车站高程闭合差数据排序
            Comparison<Stahighcloseinfo> com = new Comparison<Stahighcloseinfo>(StaHighCloseInfoDelegates.Compare);
            // Every group has at least one record, so RemoveAt never fails, but a station with a
            // single loop ends up with an empty group.
            for (int i = 0; i < m_StaLevelCloseLoopDataLS.Count; i++)
            {
                //按照闭合差排序（由大到小）
                m_StaLevelCloseLoopDataLS[i].CLDataLS.Sort(com);
                //剔除最大闭合环数据
                m_StaLevelCloseLoopDataLS[i].CLDataLS.RemoveAt(m_StaLevelCloseLoopDataLS[i].CLDataLS.Count - 1);
            }
        }

        /// <summary>
        /// 车站高程闭合差数据去重
        /// </summary>
        private void CloseLoopDeduplication()
        {
            if (m_StaLevelCloseLoopDataLS == null || m_StaLevelCloseLoopDataLS.Count == 0)
            {
                return;
            }
            // The first station's remaining loops are all kept unchecked. Loops of later stations
            // are added only if IsContains finds no kept loop covering all their points. Because
            // the kept list grows as it goes, later loops of the same station are checked against
            // earlier ones too.
            m_staHighCloseInfoLS = new List<Stahighcloseinfo>();
            for (int i = 0; i < m_StaLevelCloseLoopDataLS[0].CLDataLS.Count; i++)
            {
                m_staHighCloseInfoLS.Add(m_StaLevelCloseLoopDataLS[0].CLDataLS[i]);
            }
            for (int i = 1; i < m_StaLevelCloseLoopDataLS.Count; i++)
            {
                for (int j = 0; j < m_StaLevelCloseLoopDataLS[i].CLDataLS.Count; j++)
                {
                    if (!IsContains(m_staHighCloseInfoLS, m_StaLevelCloseLoopDataLS[i].CLDataLS[j]))
                    {
                        m_staHighCloseInfoLS.Add(m_StaLevelCloseLoopDataLS[i].CLDataLS[j]);
                    }
                }
            }
        }

        /// <summary>
        /// 检查集合中是否包含某一项，只要包含集合里面的点，即认为是重复的了.
        /// 因为集合内的是已经排序倒序后面包含前面的，所以只比较是否包含
        /// ，不需要做其他的倒序或者对比检查
        /// </summary>
        /// <param name="LS"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool IsContains(List<Stahighcloseinfo> LS, Stahighcloseinfo data)
        {
            bool isContains = false;
            if (LS == null || LS.Count == 0 || data == null)
            {
                return false;
            }
            // Containment ignores order and repeats: a loop counts as a duplicate when every point
            // of it appears in one kept loop. For example, A,B,C,A is contained in A,B,C,D,A.
            List<string> istContainsSHCIPointOrder = new List<string>(data.SHCIPointOrder.Split(
                new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
            //检查只要包含集合里面的，即认为是重复的了，因为集合内的是倒序后面包含前面的，
            //所以只比较是否包含，不需要做其他的倒序或者对比检查
            foreach (Stahighcloseinfo o in LS)
            {
                isContains = true;
                List<string> sHCIPointOrder = new List<string>(o.SHCIPointOrder.Split(
                     new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                for (int i = 0; i < istContainsSHCIPointOrder.Count; i++)
                {
                    if (!sHCIPointOrder.Contains(istContainsSHCIPointOrder[i]))
                    {
                        isContains = false;
                        break;
                    }
                }
                if (isContains)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取返回分段高程环闭合差数据
        /// </summary>
        /// <returns></returns>
        public List<Secadjhighcloseinfo> GetSegmentLevelCloseLoopData()
        {
            // Returns the live list, not a copy.
            return m_segmentCLoopDataLS;
        }

        /// <summary>
        /// 车站高程近似平差基高差数据类
        /// </summary>
        private class StaLevelCloseLoopDataInfo
        {
            /// <summary>
            /// Loop records of one station, gathered under its StationName.
            /// </summary>
            public string StationName;
            public List<Stahighcloseinfo> CLDataLS;
            public StaLevelCloseLoopDataInfo()
            {
                CLDataLS = new List<Stahighcloseinfo>();
            }
        }
    }
}
