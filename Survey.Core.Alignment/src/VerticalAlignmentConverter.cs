/*
 * Holds an ordered list of grade-change points and turns them into a vertical profile, then gives
 * the design elevation at any mileage along it. Callers add elements in ascending GradientDK order
 * with AddElement, then call ComputeGradientInfo, then query ComputeSideStakeH.
 * ComputeGradientInfo writes grade length, grade, vertical-curve extent and convexity back into
 * the shared elements. ComputeSideStakeH reads those fields, so its results are only meaningful
 * after that call. The first and last elements never receive a vertical curve.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Survey.Core.Alignment
{
    /// <summary>
    /// 纵断面数据转换
    /// </summary>
    public class VerticalAlignmentConverter
    { 
        /// <summary>
        /// Elements are kept in the order added, and every calculation pairs each element with its
        /// neighbours by index.
        /// </summary>
        private List<VerticalElement> m_dataList;

        public VerticalAlignmentConverter()
        {
            m_dataList = new List<VerticalElement>();
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearElements()
        {
            m_dataList.Clear();
        }
        /// <summary>
        /// 添加坡度信息
        /// </summary>
        /// <param name="data"></param>
        public void AddElement(VerticalElement data)
        {
            m_dataList.Add(data);
        }
        /// <summary>
        /// 计算坡度信息
        /// </summary>
        public void ComputeGradientInfo()
        {
            //坡长、坡率计算
            for (int i = 1; i < m_dataList.Count; i++)
            {
                // Element 0 keeps its default GraLenth and GraValue, so each later GraValue is the
                // incoming grade from the previous point. Two points with the same mileage give a
                // zero length, and the division below then yields infinity or NaN under double
                // arithmetic.
                m_dataList[i].GraLenth = m_dataList[i].GradientDK - m_dataList[i - 1].GradientDK;
                // Example: point 0 at DK 0, H 100 and point 1 at DK 500, H 110 give GraLenth 500
                // and GraValue 0.02.
                m_dataList[i].GraValue = (m_dataList[i].GradientH - m_dataList[i - 1].GradientH) / m_dataList[i].GraLenth;
            }
            //竖曲线计算
            for (int i = 1; i < m_dataList.Count - 1; i++)
            {
                // Afa is the outgoing grade angle minus the incoming one. For example, incoming
                // 0.02 and outgoing -0.01 give about -0.0300 rad.
                m_dataList[i].Afa = Math.Atan(m_dataList[i + 1].GraValue) - Math.Atan(m_dataList[i].GraValue);
                // With radius 10000 and Afa -0.0300, the curve length is 300. The signed tangent
                // length is about -150, and Esh is about 1.125 because squaring drops the sign.
                m_dataList[i].GraCurveLen = m_dataList[i].GraRadius * Math.Abs(m_dataList[i].Afa);
                m_dataList[i].Tsh = m_dataList[i].GraRadius * Math.Tan(m_dataList[i].Afa / 2);
                // The curve is centred on the grade-change point, so the example spans
                // GradientDK-150 to GradientDK+150.
                m_dataList[i].GraStartDK = m_dataList[i].GradientDK - m_dataList[i].GraCurveLen / 2;
                m_dataList[i].GraEndDK = m_dataList[i].GradientDK + m_dataList[i].GraCurveLen / 2;
                m_dataList[i].Esh = m_dataList[i].Tsh * m_dataList[i].Tsh / 2 / m_dataList[i].GraRadius;
                // When Afa is exactly zero, GraCurvePX is left as it was.
                if (m_dataList[i].Afa > 0)
                {
                    m_dataList[i].GraCurvePX = "凹形";
                }
                else if (m_dataList[i].Afa < 0)
                {
                    m_dataList[i].GraCurvePX = "凸形";
                } 
            }
        }
        /// <summary>
        /// 计算中桩设计标高
        /// </summary>
        /// <param name="MidStakeDK">中桩里程</param>
        /// <returns></returns>
        public double ComputeSideStakeH(double MidStakeDK)
        {
            double middleh = 0;
            // With fewer than two elements there is no grade line, so 0 is returned.
            if (m_dataList.Count < 2)
            {
                return middleh;
            }

            int i = 1;
            // Only interior elements carry curves. The first curve whose range contains the
            // mileage wins.
            for (i = 1; i < m_dataList.Count - 1; i++)
            {
                if (m_dataList[i].GraStartDK <= MidStakeDK && m_dataList[i].GraEndDK >= MidStakeDK)
                {

                    //在竖曲线上
                    if (m_dataList[i].GraStartDK <= MidStakeDK && m_dataList[i].GradientDK >= MidStakeDK)
                    {
                        double sunH = m_dataList[i - 1].GradientH + (MidStakeDK - m_dataList[i - 1].GradientDK) / (m_dataList[i].GradientDK - m_dataList[i - 1].GradientDK) * (m_dataList[i].GradientH - m_dataList[i - 1].GradientH);
                        // Example: 50 m past the curve start with radius 10000 gives 2500/20000 =
                        // 0.125 m.
                        double xLen = (MidStakeDK - m_dataList[i].GraStartDK) * (MidStakeDK - m_dataList[i].GraStartDK) / 2 / m_dataList[i].GraRadius;
                        // A shape string other than these two leaves middleh at the grade-line height.
                        middleh = sunH;
                        if (m_dataList[i].GraCurvePX == "凸形")
                        {
                            middleh = sunH - xLen;
                        }
                        else if (m_dataList[i].GraCurvePX == "凹形")
                        {
                            middleh = sunH + xLen;
                        }
                        return middleh;
                    }
                    else if (m_dataList[i].GradientDK <= MidStakeDK && m_dataList[i].GraEndDK >= MidStakeDK)
                    {
                        // This branch covers the second half. It uses the outgoing grade line and
                        // the distance remaining to the curve end.
                        double sunH = m_dataList[i].GradientH + (MidStakeDK - m_dataList[i].GradientDK) / (m_dataList[i + 1].GradientDK - m_dataList[i].GradientDK) * (m_dataList[i + 1].GradientH - m_dataList[i].GradientH);
                        double xLen = (m_dataList[i].GraEndDK - MidStakeDK) * (m_dataList[i].GraEndDK - MidStakeDK) / 2 / m_dataList[i].GraRadius;
                        if (m_dataList[i].GraCurvePX == "凸形")
                        {
                            middleh = sunH - xLen;
                        }
                        else if (m_dataList[i].GraCurvePX == "凹形")
                        {
                            middleh = sunH + xLen;
                        }
                        return middleh;
                    }
                }
            }

            //不在竖曲线上，按直坡段计算
            if (i == m_dataList.Count - 1)
            {
                int j = 0;
                for (j = 0; j < m_dataList.Count - 1; j++)
                { 
                    // Bounds are inclusive, so a mileage equal to a point's GradientDK is taken
                    // from the earlier segment.
                    if (m_dataList[j].GradientDK <= MidStakeDK && m_dataList[j + 1].GradientDK >= MidStakeDK)
                    {
                        middleh = m_dataList[j].GradientH + (MidStakeDK - m_dataList[j].GradientDK) / (m_dataList[j + 1].GradientDK - m_dataList[j].GradientDK) * (m_dataList[j + 1].GradientH - m_dataList[j].GradientH); 
                        return middleh;
                    }
                }
                // This is reached only when the mileage lies outside the first-to-last GradientDK
                // range. It shows a blocking message box and returns -99999 instead of an
                // elevation.
                if (j == m_dataList.Count - 1)
                {
                    MessageBox.Show("计算高程失败>>里程：" + MidStakeDK.ToString() + "m,超出计算范围！", "系统提示...");
                    middleh = -99999;
                    return middleh;
                }

            }
            return middleh;
        }
    }
}
