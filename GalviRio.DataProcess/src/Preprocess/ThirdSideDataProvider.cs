/*
 * Builds extra derived sides and their standard errors from one station's left and right
 * sightings. The constructor stores an AdjBaseStaDataInfo. SrchCloseRingByStation then fills a
 * private list by pairing consecutive left sightings, consecutive right sightings, and left with
 * right sightings. Each pair goes to Cal3rdSidAndMSE, which computes the side with
 * MSurveyBaseAlogorithm and propagates distance and direction errors using Common settings.
 * GetThirdSideData returns that list, so it must be called after SrchCloseRingByStation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.Algorithm.CLibrary;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;
using GalviRio.DataProcess.Tools;



namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// Desc：距离方向预处理器
    /// </summary>
    public class ThirdSideDataProvider
    {
        #region ↓--------↓全局属性字段-------↓
        /// <summary>
        /// 水准点极坐标数据矩阵
        /// </summary>
        private AdjBaseStaDataInfo m_adjBaseSta;
        /// <summary>
        /// 边长中误差数据矩阵
        /// </summary>
        private List<ThirdSideData> m_thirdSideData;
        #endregion↑--------------------------↑
        #region ↓-------↓构造处理器------------↓
        /// <summary>
        /// 距离方向预处理器
        /// </summary>
        /// <param name="adjBaseStaData"></param>
        public ThirdSideDataProvider(AdjBaseStaDataInfo adjBaseStaData)
        {
            // The data is stored as given; a null value is only detected when
            // SrchCloseRingByStation runs.
            m_adjBaseSta = adjBaseStaData;
        }
        #endregion↑-------------------------↑


        #region ↓-----------↓Method-----------↓

        #region ↓------↓计算三角形类型边长数据
        /// <summary>
        /// 计算起始方向
        /// </summary>
        /// <returns></returns>
        private bool IsStartCalculte()
        {
            // Compares the CosineTheoremCaclute result of the first left/right pair with that of
            // the last pair, and returns true when the first is not larger. Both lists must be
            // non-empty, which SrchCloseRingByStation checks before calling.
            MSurveyBaseAlogorithm m_algorithm = new MSurveyBaseAlogorithm();

            double AleftS = m_adjBaseSta.LeftAdjData[0].SidVal;
            double AleftD = m_adjBaseSta.LeftAdjData[0].DirVal;
            double ArightS = m_adjBaseSta.RightAdjData[0].SidVal;
            double ArightDir = m_adjBaseSta.RightAdjData[0].DirVal;
            double endA = m_algorithm.CosineTheoremCaclute(AleftS, ArightS, AleftD, ArightDir);
            double BleftS = m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - 1].SidVal;
            double BleftD = m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - 1].DirVal;
            double BrightS = m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - 1].SidVal;
            double BrightD = m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - 1].DirVal;
            double endB = m_algorithm.CosineTheoremCaclute(BleftS, BrightS, BleftD, BrightD);

            if (endA > endB)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 查找三角形类型边长
        /// </summary>
        /// <returns>Bool</returns>
        public bool SrchCloseRingByStation()
        {
            try
            {
                // Returns false without touching m_thirdSideData, so any list from an earlier run
                // stays readable.
                if (m_adjBaseSta == null)
                {
                    return false;
                }

                // A fresh list is made on each call, so repeated calls do not accumulate results.
                // If an exception is caught below, the partly filled list remains.
                m_thirdSideData = new List<ThirdSideData>();

                //左视记录处理
                if (m_adjBaseSta.LeftAdjData.Count > 0)
                {
                    // n sightings on one side give n − 1 neighbour pairs; a single sighting gives
                    // none.
                    for (int i = 0; i < m_adjBaseSta.LeftAdjData.Count - 1; i++)
                    {
                        m_thirdSideData.Add(
                        Cal3rdSidAndMSE(m_adjBaseSta.LeftAdjData[i],
                        m_adjBaseSta.LeftAdjData[i + 1], Common.MFix,
                        Common.MScale, Common.Md));
                    }
                }
                //右视记录处理
                if (m_adjBaseSta.RightAdjData.Count > 0)
                {
                    for (int i = 0; i < m_adjBaseSta.RightAdjData.Count - 1; i++)
                    {
                        m_thirdSideData.Add(
                        Cal3rdSidAndMSE(m_adjBaseSta.RightAdjData[i],
                        m_adjBaseSta.RightAdjData[i + 1],
                        Common.MFix, Common.MScale, Common.Md));
                    }
                }


                // indexMin is the shorter side's count; cross pairs are built only when both sides
                // have sightings.
                int indexMin = m_adjBaseSta.LeftAdjData.Count < m_adjBaseSta.RightAdjData.Count ?
                           m_adjBaseSta.LeftAdjData.Count : m_adjBaseSta.RightAdjData.Count;

                if (indexMin != 0)
                {
                    // When true, sightings are paired by index from the start, and the
                    // last-to-last pair is added when the counts differ. Example with 4 left and 3
                    // right: (L0,R0), (L1,R1), (L2,R2), then (L3,R2).
                    if (this.IsStartCalculte())
                    {
                        for (int i = 0; i < indexMin; i++)
                        {
                            m_thirdSideData.Add(
                                Cal3rdSidAndMSE(
                                    m_adjBaseSta.LeftAdjData[i],
                                    m_adjBaseSta.RightAdjData[i],
                                    Common.MFix, Common.MScale, Common.Md));

                        }
                        if (m_adjBaseSta.LeftAdjData.Count != m_adjBaseSta.RightAdjData.Count)
                        {
                            m_thirdSideData.Add(
                                Cal3rdSidAndMSE(m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - 1],
                                m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - 1],
                                Common.MFix, Common.MScale, Common.Md));
                        }
                    }
                    else
                    {
                        // Otherwise the two lists are aligned at their ends and walked backwards,
                        // and the first-to-first pair is added when the counts differ. With 4 left
                        // and 3 right: (L3,R2), (L2,R1), (L1,R0), then (L0,R0).
                        for (int i = indexMin - 1; i >= 0; i--)
                        {
                            m_thirdSideData.Add(
                                Cal3rdSidAndMSE(
                                    m_adjBaseSta.LeftAdjData[m_adjBaseSta.LeftAdjData.Count - indexMin + i],
                                    m_adjBaseSta.RightAdjData[m_adjBaseSta.RightAdjData.Count - indexMin + i],
                                    Common.MFix, Common.MScale, Common.Md));

                        }
                        if (m_adjBaseSta.LeftAdjData.Count != m_adjBaseSta.RightAdjData.Count)
                        {
                            m_thirdSideData.Add(
                                Cal3rdSidAndMSE(m_adjBaseSta.LeftAdjData[0],
                                m_adjBaseSta.RightAdjData[0],
                                Common.MFix, Common.MScale, Common.Md));
                        }
                    }

                }
            }
            catch (Exception err)
            {
                // Exceptions are logged to Common.ErrorMsg and reported as false.
                Common.ErrorMsg.Add(err.Message + ":" + err.GetType().Name);
                return false;
            }
            return true;
        }
        #endregion↑----------------------------

        /// <summary>
        /// 获取第三边长数据
        /// </summary>
        public List<ThirdSideData> GetThirdSideData()
        {
            // Null until SrchCloseRingByStation has created the list.
            return m_thirdSideData;
        }
        #endregion↑-----------------------------

        #region ↓-------↓预处理私有方法-------↓
        /// <summary>
        /// 计算第三边长及其中误差
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <param name="Mfix"></param>
        /// <param name="Mscale"></param>
        /// <param name="Md"></param>
        /// <returns></returns>
        private ThirdSideData Cal3rdSidAndMSE(AdjBaseDirAndSideData data1,
            AdjBaseDirAndSideData data2, double Mfix, double Mscale, double Md)
        {
            // The station code is taken from data1 only; the result keeps both targets with their
            // distance and direction.
            MSurveyBaseAlogorithm _algorithm = new MSurveyBaseAlogorithm();
            ThirdSideData thirdData = new ThirdSideData();
            thirdData.EP1 = data1.EP;
            thirdData.HD1 = data1.SidVal;
            thirdData.HZ1 = data1.DirVal;
            thirdData.StaP = data1.SP;
            thirdData.EP2 = data2.EP;
            thirdData.HD2 = data2.SidVal;
            thirdData.HZ2 = data2.DirVal;
            // The included angle between the two directions is converted to radians and wrapped
            // into [0, 2π).
            double HZ = Angle.DMS2RAD(thirdData.HZ2) - Angle.DMS2RAD(thirdData.HZ1);
            HZ = HZ < 0 ? HZ + 2 * Math.PI : HZ;
            // The side length itself comes from CosineTheoremCaclute using the stored distances
            // and direction values; HZ is used only in the derivatives below.
            double hd3 = _algorithm.CosineTheoremCaclute(thirdData.HD1, thirdData.HD2, thirdData.HZ1, thirdData.HZ2);
            // A difference of two directions, each with error Md, has error √2·Md.
            double DdHZ = Math.Sqrt(2) * Md;
            double Mh, Mh2;
            // Each sighting's distance error is either a linear sum or a root-sum-square of the
            // fixed part and the distance-scaled part. Example: Mfix 1, Mscale 1 and HD 1000 give
            // 2 in the linear case and about 1.414 otherwise.
            if (Common.SideMSType == MSideMSEType.MSE_Linear)
            {
                Mh = Mfix + Mscale * thirdData.HD1 * 0.001;
                Mh2 = Mfix + Mscale * thirdData.HD2 * 0.001;

            }
            else
            {
                Mh = Math.Sqrt(Mfix * Mfix + Math.Pow(Mscale * thirdData.HD1 * 0.001, 2));
                Mh2 = Math.Sqrt(Mfix * Mfix + Math.Pow(Mscale * thirdData.HD2 * 0.001, 2));
            }
            // Partial derivatives of the side from the cosine law r² = HD1² + HD2² − 2·HD1·HD2·cos
            // HZ, each divided by hd3. A zero hd3 makes them infinite or NaN rather than throwing.
            double drdHD1 = (thirdData.HD1 - thirdData.HD2 * Math.Cos(HZ)) / hd3;
            double drdHD2 = (thirdData.HD2 - thirdData.HD1 * Math.Cos(HZ)) / hd3;
            // The factor 1000 keeps the angular term on the same scale as the distance errors Mh
            // in the sum below.
            double drdHZ = (thirdData.HD1 * thirdData.HD2) * (Math.Sin(HZ) * 1000) / hd3;
            // Errors are propagated as the root of the summed squared terms; dividing by
            // 206264.80624709636, the number of arcseconds per radian, turns DdHZ into radians.
            // Example: HD1 = HD2 = 100, HZ = 90°, hd3 = 141.42 and Md = 1" give an angular term of
            // about 70711 × 6.86e-6 ≈ 0.485.
            double M = Math.Sqrt(Math.Pow(drdHD1, 2) * Math.Pow(Mh, 2) +
                Math.Pow(drdHD2, 2) * Math.Pow(Mh2, 2) + Math.Pow(drdHZ, 2) *
                Math.Pow(DdHZ / 206264.80624709636, 2));
            thirdData.M = M;
            thirdData.ThirdSidVal = hd3;
            return thirdData;
        }
        #endregion↑---------------------------
    }
}
