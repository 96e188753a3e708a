/*
 * Compares repeated measurements of the same triangle side. OrderAndClassification groups the
 * input records by their two point names in either order. ThirdSideDataSearchAndCompute then
 * builds one result for each group with more than one record: mean length, range, relative
 * accuracy, a tolerance from the records' TSIM values and an overrun flag. Results are appended to
 * the list that GetThirdSideCheckData returns, so the search must run first, and running it again
 * appends a second set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Dal;
using Newtonsoft.Json;

namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// 三角形重边限差计算Helper类
    /// </summary>
    public class ThirdSideDataCheckProvider
    {
        /// <summary>
        /// 计算数据
        /// </summary>
        private List<Thirdsidinfo> m_thirdSideLS;

        /// <summary>
        /// 三角形重边比较结果信息
        /// </summary>
        private List<Thirdsidvalresultinfo> m_thirdSideResultLS;

        /// <summary>
        /// 分类排序三角形重边数据
        /// </summary>
        private List<ThirdSideOrderData> m_thirdOrderDataLS;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataLS"></param>
        public ThirdSideDataCheckProvider(List<Thirdsidinfo> dataLS)
        {
            // The input list is kept by reference; its records are grouped, not changed.
            m_thirdSideLS = dataLS;
            m_thirdOrderDataLS = new List<ThirdSideOrderData>();
            m_thirdSideResultLS = new List<Thirdsidvalresultinfo>();
        }

        /// <summary>
        /// 三角形重边数据查找与计算
        /// </summary>
        /// <returns></returns>
        public bool ThirdSideDataSearchAndCompute()
        {
            if (m_thirdSideLS == null)
            {
                return false;
            }
            // An empty but non-null input list throws inside OrderAndClassification.
            OrderAndClassification();
            for (int i = 0; i < m_thirdOrderDataLS.Count; i++)
            {
                ThirdSideOrderData data = m_thirdOrderDataLS[i];
                // A side measured only once has nothing to compare and gives no result.
                if (data.ThirdSideDataLS.Count > 1)
                {
                    m_thirdSideResultLS.Add(GetThirdSidValRresultInfo(data));
                }
            }
            return true;
        }

        /// <summary>
        /// 构造结果数据
        /// </summary>
        /// <param name="data"></param>
        private Thirdsidvalresultinfo GetThirdSidValRresultInfo(ThirdSideOrderData data)
        {
            Comparison<Thirdsidinfo> com = new Comparison<Thirdsidinfo>(ThirdSideInfoDelegates.Compare);
            // After sorting with ThirdSideInfoDelegates.Compare, the first and last records supply
            // MinId, MaxId, the range and the TSIM values, so the result depends on that order.
            data.ThirdSideDataLS.Sort(com);
            Thirdsidvalresultinfo valInfo = new Thirdsidvalresultinfo();
            int firId = data.ThirdSideDataLS[0].Id;
            int secId = data.ThirdSideDataLS[data.ThirdSideDataLS.Count-1].Id;
            double chordLength = 0;
            List<int> ids = new List<int>();
            for (int i = 0; i < data.ThirdSideDataLS.Count; i++)
            {
                chordLength += (double)data.ThirdSideDataLS[i].TSIChordLength;
                ids.Add(data.ThirdSideDataLS[i].Id);
            }

            // 3 * sqrt(TSIM_last² + TSIM_first²); TSIM values 1 and 1 give about 4.243.
            double skewness = 3 * Math.Sqrt((double)Math.Pow((double)data.ThirdSideDataLS[data.ThirdSideDataLS.Count - 1].TSIM, 2) +
                    (double)Math.Pow((double)data.ThirdSideDataLS[0].TSIM, 2));

            ThirdSideIdInfo info = new ThirdSideIdInfo();
            info.ThirdSideIds = ids;
            info.MaxId = secId;
            info.MinId = firId;
            // The ids are stored as a JSON object with ThirdSideIds, MinId and MaxId.
            valInfo.TSVThirdID = JsonConvert.SerializeObject(info);
            valInfo.TSVChordLength = (decimal)(chordLength / data.ThirdSideDataLS.Count);
            valInfo.TSVPointName1 = data.StartName;
            valInfo.TSVPointName2 = data.EndName;
            valInfo.TSVStaName = data.ThirdSideDataLS[0].TSIStaName;
            // Uses the combined error and the mean length times 1000, in the
            // same units as TSVRelAccuracy.
            if (skewness > 0)
            {
                // Example: lengths 100.000 and 100.003 with TSIM 1 and 1 give mean 100.0015 and
                // tolerance about 23571. When skewness is 0 the tolerance is left unset.
                valInfo.TSVTolerance = 1000 * valInfo.TSVChordLength / (decimal)skewness;
            }
            // Range is last minus first, times 1000. Values below 0.00001, negative ones included,
            // are raised to 0.00001 so the division below never divides by zero.
            valInfo.TSVRange = (decimal)(((double)data.ThirdSideDataLS[data.ThirdSideDataLS.Count - 1].TSIChordLength
                - (double)data.ThirdSideDataLS[0].TSIChordLength) * 1000);
            if ((double)valInfo.TSVRange < 0.00001)
            {
                valInfo.TSVRange = 0.00001m;
            }
            // For the example above, range 3 gives 1000 * 100.0015 / 3 ≈ 33334, above the
            // tolerance, so there is no overrun; a range of 5 gives about 20000 and is flagged.
            valInfo.TSVRelAccuracy = 1000 * (valInfo.TSVChordLength / valInfo.TSVRange);
            if (valInfo.TSVRange < 0.0001m)
            {
                // A clamped range is always below 0.0001, so such groups get 10000000 and cannot
                // be flagged.
                valInfo.TSVRelAccuracy = 10000000;
            }
            valInfo.TSVRangeOverrun = 0;
            if (valInfo.TSVTolerance > valInfo.TSVRelAccuracy)
            {
                valInfo.TSVRangeOverrun = 1;
            }

            //长度上的统一，如果小于2单位，及与大于2个单位的边不能进行进行计算
            if (valInfo.TSVRange < 2)
            {
                // Ranges under 2 are never flagged, whatever the tolerance.
                valInfo.TSVRangeOverrun = 0;
            }
            return valInfo;
        }

        /// <summary>
        /// 返回数据
        /// </summary>
        public List<Thirdsidvalresultinfo> GetThirdSideCheckData()
        {
            return m_thirdSideResultLS;
        }

        /// <summary>
        /// OrderAndClassification
        /// </summary>
        private void OrderAndClassification()
        {
            if (m_thirdOrderDataLS != null)
            {
                // The group list is recreated on each call. The first record is read directly, so
                // an empty input throws.
                m_thirdOrderDataLS = new List<ThirdSideOrderData>();
            }
            ThirdSideOrderData data = new ThirdSideOrderData();
            data.StartName = m_thirdSideLS[0].TSIPointName1;
            data.EndName = m_thirdSideLS[0].TSIPointName2;
            data.ThirdSideDataLS.Add(m_thirdSideLS[0]);
            m_thirdOrderDataLS.Add(data);
            //该循环已经包括第一天记录的比较,[1,N-1]
            for (int i = 1; i < m_thirdSideLS.Count; i++)
            {
                Thirdsidinfo node = m_thirdSideLS[i];
                for (int j = 0; j < m_thirdOrderDataLS.Count; j++)
                {
                    // Groups match in either orientation and are named by the first record seen.
                    // A-B, B-A, A-C give groups A-B with two records and A-C with one.
                    if ((m_thirdOrderDataLS[j].StartName == node.TSIPointName1 &&
                        m_thirdOrderDataLS[j].EndName == node.TSIPointName2) ||
                        (m_thirdOrderDataLS[j].StartName == node.TSIPointName2 &&
                        m_thirdOrderDataLS[j].EndName == node.TSIPointName1))
                    {
                        m_thirdOrderDataLS[j].ThirdSideDataLS.Add(node);
                        break;
                    }
                    else if (j == m_thirdOrderDataLS.Count - 1)
                    {
                        // A new group is created only after the last existing group fails to
                        // match.
                        ThirdSideOrderData newData = new ThirdSideOrderData();
                        newData.StartName = node.TSIPointName1;
                        newData.EndName = node.TSIPointName2;
                        newData.ThirdSideDataLS.Add(node);
                        m_thirdOrderDataLS.Add(newData);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 三角形重边排序
        /// </summary>
        private class ThirdSideOrderData
        {
            /// <summary>
            /// One unordered point pair and every record measured between those points.
            /// </summary>
            public string StartName;
            public string EndName;
            public List<Thirdsidinfo> ThirdSideDataLS;
            public ThirdSideOrderData()
            {
                ThirdSideDataLS = new List<Thirdsidinfo>();
            }
        }

        //将三角形重边计算Id列表转换成JSon对象
        private class ThirdSideIdInfo
        {
            /// <summary>
            /// Newtonsoft writes these public fields as the JSON keys stored in TSVThirdID.
            /// </summary>
            public List<int> ThirdSideIds;
            public int MinId;
            public int MaxId;
            public ThirdSideIdInfo()
            {
            }
        }
    }
}
