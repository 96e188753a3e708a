/*
 * Converts between chainage and plane coordinates along an alignment of straights, clothoid
 * transitions and circular arcs set by intersection points. SetDesignPoints stores the points and
 * InitializeCurveData must run next: it walks the points in order and writes each one's curve
 * elements, main-point chainages and ZH/HZ points into parallel lists, where index i belongs to
 * point i. The query methods read only those lists. Each query finds the section from the previous
 * point's HZ to this point's HZ and evaluates it through ComputeSectionPoint, which builds on
 * ClothoidXY and ToGlobal.
 */
using System;
using System.Collections.Generic;

namespace Survey.Core.Alignment
{
    /// <summary>
    /// 平面线形数据转换（里程 ↔ 平面坐标）
    /// 坐标系为测量坐标系：X 向北、Y 向东，方位角自 X 轴顺时针起算，单位为弧度；里程、偏距单位为米。
    /// </summary>
    public class HorizontalAlignmentConverter
    {
        /// <summary>
        /// 交点信息，按里程增加的顺序排列：第一个为起点，最后一个为终点，中间为交点。
        /// 输入：PName、PX、PY、PRadius、PCurveL1、PCurveL2、MaxGapH，以及起点的 PMile（线路起点里程）；
        /// 其后各点的里程由线形长度自起点累加，不取其 PMile。
        /// 半径不大于 0 的交点不设曲线，缓和曲线长不大于 0 视为无缓和曲线。
        /// 由 InitializeCurveData 填写：PianJiao（偏角，弧度）、PianXiang（"左偏"/"右偏"）、T（第一切线长）、L（圆曲线长）、E（外矢距）。
        /// </summary>
        private List<DesignPointInfo> m_designPoints;
        /// <summary>
        /// 各交点主点里程（起点、终点的五个里程都等于其本身的里程）
        /// </summary>
        private List<FiveStakeMile> m_stakeMiles;
        /// <summary>
        /// 各交点第一、第二缓和曲线的曲线要素：B0（缓和曲线角）、P（内移距）、M（切垂距）、T（该侧切线长）、L（圆曲线长）、E（外矢距）
        /// </summary>
        private List<TangentCurveTL> m_firstCurveTLs;
        private List<TangentCurveTL> m_secondCurveTLs;
        /// <summary>
        /// 各交点的直缓点（坐标及进入方向方位角）、缓直点（坐标及离开方向方位角）
        /// </summary>
        private List<PointInfo> m_zhPoints;
        private List<PointInfo> m_hzPoints;

        /// <summary>
        /// All lists start empty, so before InitializeCurveData the queries find no section:
        /// CurveXYAzimuth and ComputeShortestDistPoint return null, ComputeGapH 0 and
        /// GetAlignmentElements an empty list.
        /// </summary>
        public HorizontalAlignmentConverter()
        {
            m_designPoints = new List<DesignPointInfo>();
            m_stakeMiles = new List<FiveStakeMile>();
            m_firstCurveTLs = new List<TangentCurveTL>();
            m_secondCurveTLs = new List<TangentCurveTL>();
            m_zhPoints = new List<PointInfo>();
            m_hzPoints = new List<PointInfo>();
        }
        /// <summary>
        /// 设置交点数据
        /// </summary>
        /// <param name="designPoints">交点集合（起点、交点、终点）</param>
        public void SetDesignPoints(List<DesignPointInfo> designPoints)
        {
            // Keeps the caller's list itself; the derived lists still describe the earlier points
            // until InitializeCurveData runs again.
            m_designPoints = designPoints;
        }
        /// <summary>
        /// 计算曲线要素及主点里程、坐标
        /// </summary>
        public void InitializeCurveData()
        {
            // Clearing first makes the early return below leave empty results rather than those of
            // an earlier call.
            m_stakeMiles.Clear();
            m_firstCurveTLs.Clear();
            m_secondCurveTLs.Clear();
            m_zhPoints.Clear();
            m_hzPoints.Clear();
            if (m_designPoints == null || m_designPoints.Count < 2)
            {
                return;
            }

            // Each pass appends one entry to each of the five derived lists, keeping them aligned
            // with m_designPoints; the chainage of point i reads entry i - 1, so the points must
            // be in chainage order.
            int n = m_designPoints.Count;
            for (int i = 0; i < n; i++)
            {
                DesignPointInfo jd = m_designPoints[i];
                //进入、离开方向方位角（起点只有离开方向，终点只有进入方向）
                double azIn = i > 0 ? Azimuth(m_designPoints[i - 1], jd) : Azimuth(jd, m_designPoints[i + 1]);
                // At the end point azOut equals azIn, as at the start azIn equals azOut, so both
                // ends get a deflection of 0.
                double azOut = i < n - 1 ? Azimuth(jd, m_designPoints[i + 1]) : azIn;
                // The turn is brought into (-π, π]: azIn 350° and azOut 10° give -340°, normalized
                // to 20°, a right turn; swapped, 340° exceeds π and becomes -20°, a left turn.
                double afa = NormalizeAngle(azOut - azIn);
                if (afa > Math.PI)
                {
                    afa -= 2 * Math.PI;
                }

                TangentCurveTL tl1 = new TangentCurveTL();
                TangentCurveTL tl2 = new TangentCurveTL();
                jd.PianJiao = Math.Abs(afa);
                jd.PianXiang = afa > 0 ? "右偏" : (afa < 0 ? "左偏" : "");
                // Only interior points with a positive radius get a curve; the others keep freshly
                // constructed elements, which the chainage and ZH/HZ arithmetic below reads as
                // their tangent and curve lengths.
                if (i > 0 && i < n - 1 && jd.PRadius > 0)
                {
                    double R = jd.PRadius;
                    // A non-positive transition length is passed as 0, which makes B0, P and M all
                    // 0.
                    ComputeTransitionElements(R, jd.PCurveL1 > 0 ? jd.PCurveL1 : 0, tl1);
                    ComputeTransitionElements(R, jd.PCurveL2 > 0 ? jd.PCurveL2 : 0, tl2);
                    //不等长缓和曲线切线长：圆心距两切线分别为 R+P1、R+P2
                    tl1.T = tl1.M + (R + tl2.P) / Math.Sin(jd.PianJiao) - (R + tl1.P) / Math.Tan(jd.PianJiao);
                    // With P1 = P2 = P both lengths reduce to M + (R + P)·tan(α/2); R = 1000, no
                    // transitions and α = 90° give T = 1000/sin 90° - 1000/tan 90° = 1000.
                    tl2.T = tl2.M + (R + tl1.P) / Math.Sin(jd.PianJiao) - (R + tl2.P) / Math.Tan(jd.PianJiao);
                    // The arc spans what the deflection leaves after both transition angles: R =
                    // 1000, α = 0.5 rad and two 100 m transitions give B0 = 0.05 each and L = 1000
                    // × 0.4 = 400.
                    tl1.L = R * (jd.PianJiao - tl1.B0 - tl2.B0);
                    tl2.L = tl1.L;
                    //外矢距：交点到圆心距离减半径
                    double cx = tl1.M - tl1.T;
                    // In the first tangent's local frame, with ZH at the origin, the centre is at
                    // (M1, R + P1) and the intersection point at (T1, 0); with no transitions, R =
                    // 1000 and α = 90°, E = √2 × 1000 - 1000 ≈ 414.2.
                    double cy = R + tl1.P;
                    tl1.E = Math.Sqrt(cx * cx + cy * cy) - R;
                    tl2.E = tl1.E;
                }
                jd.T = tl1.T;
                jd.L = tl1.L;
                jd.E = tl1.E;

                //主点里程：起点取给定里程，其后按线形长度累加
                FiveStakeMile stake = new FiveStakeMile();
                if (i == 0)
                {
                    stake.ZHDK = jd.PMile;
                }
                else
                {
                    double dist = Distance(m_designPoints[i - 1], jd);
                    // The straight between two curves is the chord between their points less both
                    // tangents: a start at 1000 with tangent 0, a next point 500 m away and T1 =
                    // 200 give ZH = 1000 + 500 - 0 - 200 = 1300.
                    stake.ZHDK = m_stakeMiles[i - 1].HZDK + dist - m_secondCurveTLs[i - 1].T - tl1.T;
                }
                // A transition length is added only when its B0 is positive, so with zero elements
                // all five chainages of a point coincide.
                stake.HYDK = stake.ZHDK + (tl1.B0 > 0 ? jd.PCurveL1 : 0);
                stake.YHDK = stake.HYDK + tl1.L;
                stake.HZDK = stake.YHDK + (tl2.B0 > 0 ? jd.PCurveL2 : 0);
                stake.QZDK = (stake.ZHDK + stake.HZDK) / 2;

                PointInfo zh = new PointInfo();
                zh.PName = "ZH";
                zh.DK = stake.ZHDK;
                // ZH lies T1 back along the incoming azimuth and HZ T2 forward along the outgoing
                // one; X takes the cosine because azimuths start from X, so azIn = 0 and T1 = 200
                // put ZH 200 m south of the point.
                zh.PX = jd.PX - tl1.T * Math.Cos(azIn);
                zh.PY = jd.PY - tl1.T * Math.Sin(azIn);
                zh.PTangentAzimuth = azIn;
                PointInfo hz = new PointInfo();
                hz.PName = "HZ";
                hz.DK = stake.HZDK;
                hz.PX = jd.PX + tl2.T * Math.Cos(azOut);
                hz.PY = jd.PY + tl2.T * Math.Sin(azOut);
                hz.PTangentAzimuth = azOut;

                m_stakeMiles.Add(stake);
                m_firstCurveTLs.Add(tl1);
                m_secondCurveTLs.Add(tl2);
                m_zhPoints.Add(zh);
                m_hzPoints.Add(hz);
            }
        }
        /// <summary>
        /// 计算中桩坐标及切线方位角
        /// </summary>
        /// <param name="dk">中桩里程</param>
        /// <returns>中桩点（DK、PX、PY、PTangentAzimuth），里程不在定线范围内时返回 null</returns>
        public PointInfo CurveXYAzimuth(double dk)
        {
            // Chainages before the start or beyond the end match no section and yield null; the
            // curvature is computed but not returned.
            int index = FindSection(dk);
            if (index < 0)
            {
                return null;
            }
            double curvature = 0;
            return ComputeSectionPoint(index, dk, ref curvature);
        }
        /// <summary>
        /// 由中桩计算边桩坐标
        /// </summary>
        /// <param name="centerPt">中桩点（CurveXYAzimuth 的结果）</param>
        /// <param name="offset">偏距（米）</param>
        /// <param name="direction">"左偏"：沿里程增加方向的左侧；"右偏"：右侧</param>
        /// <returns>边桩点，里程、方位角同中桩</returns>
        public PointInfo DKComputeSideStakeXY(PointInfo centerPt, double offset, string direction)
        {
            // centerPt must not be null, as CurveXYAzimuth returns outside the range. Azimuths
            // grow clockwise, so left of the tangent is -90°: heading north (0), left gives cos 0
            // and sin -1, moving the point west along -Y.
            double az = centerPt.PTangentAzimuth;
            if (direction == "左偏")
            {
                az -= Math.PI / 2;
            }
            else if (direction == "右偏")
            {
                az += Math.PI / 2;
            }
            else
            {
                // Any other direction string gives offset 0, so the result repeats the centre
                // point.
                offset = 0;
            }
            PointInfo sidePt = new PointInfo();
            sidePt.PName = centerPt.PName;
            sidePt.DK = centerPt.DK;
            sidePt.PH = centerPt.PH;
            sidePt.PTangentAzimuth = centerPt.PTangentAzimuth;
            sidePt.PX = centerPt.PX + offset * Math.Cos(az);
            sidePt.PY = centerPt.PY + offset * Math.Sin(az);
            return sidePt;
        }
        /// <summary>
        /// 计算平面点在线路中线上的垂足（最近点）
        /// </summary>
        /// <param name="pt">平面点</param>
        /// <param name="ptIndex">输入：开始搜索的交点序号；输出：垂足所在交点段的序号（该交点前一缓直点至本交点缓直点）</param>
        /// <returns>垂足（DK 为里程，PX、PY 为中桩坐标，PTangentAzimuth 为切线方位角）；偏距为 pt 到垂足的距离。垂足不在定线范围内时返回 null</returns>
        public PointInfo ComputeShortestDistPoint(Point3D pt, ref int ptIndex)
        {
            if (m_stakeMiles.Count < 2)
            {
                return null;
            }
            PointInfo bestPt = null;
            double bestDist = double.MaxValue;
            int bestIndex = -1;
            // The search begins at ptIndex (at least 1), so a caller walking points in chainage
            // order can feed back the previous result; sections before ptIndex are never examined.
            for (int i = Math.Max(ptIndex, 1); i < m_stakeMiles.Count; i++)
            {
                double startDK = m_stakeMiles[i - 1].HZDK;
                double endDK = m_stakeMiles[i].HZDK;
                // A section whose HZ falls below the previous HZ has negative length and is
                // skipped.
                if (endDK < startDK)
                {
                    continue;
                }
                //牛顿迭代求里程：f(s) = (P - C(s))·t(s) = 0
                double dk = (startDK + endDK) / 2;
                double proj = 0;
                PointInfo centerPt = null;
                // Starting at the section's middle, each step moves dk by f / -f', where f' = -1 +
                // κ·((P - C)·n); on a straight κ = 0, so a point 30 m ahead of the guess moves dk
                // by 30 and the next pass stops.
                for (int k = 0; k < 100; k++)
                {
                    double curvature = 0;
                    centerPt = ComputeSectionPoint(i, dk, ref curvature);
                    double dx = pt.PX - centerPt.PX;
                    double dy = pt.PY - centerPt.PY;
                    double cosA = Math.Cos(centerPt.PTangentAzimuth);
                    double sinA = Math.Sin(centerPt.PTangentAzimuth);
                    proj = dx * cosA + dy * sinA;
                    double denom = 1 - curvature * (-dx * sinA + dy * cosA);
                    // Near or beyond the centre of curvature the denominator shrinks or turns
                    // negative, so the step falls back to a plain projection on the tangent.
                    if (denom < 0.1)
                    {
                        denom = 1;
                    }
                    // Each step is clamped to the section; iteration stops once dk moves less than
                    // 1e-9 m or after 100 passes.
                    double newDK = Math.Min(Math.Max(dk + proj / denom, startDK), endDK);
                    if (Math.Abs(newDK - dk) < 1e-9)
                    {
                        break;
                    }
                    dk = newDK;
                }
                double dist = Math.Sqrt((pt.PX - centerPt.PX) * (pt.PX - centerPt.PX) + (pt.PY - centerPt.PY) * (pt.PY - centerPt.PY));
                // The comparison is strict, so on a tie the earlier section is kept.
                if (dist < bestDist)
                {
                    bestDist = dist;
                    //最近点为线路起点或终点且垂足落在其外侧时，不在定线范围内
                    bool outside = (i == 1 && dk <= startDK && proj < -1e-6) || (i == m_stakeMiles.Count - 1 && dk >= endDK && proj > 1e-6);
                    // An outside foot still sets bestDist, so a later section must be strictly
                    // closer to replace the null result.
                    bestPt = outside ? null : centerPt;
                    bestIndex = i;
                }
            }
            // ptIndex changes only when a foot is found; a null result leaves the caller's index
            // as it was.
            if (bestPt != null)
            {
                ptIndex = bestIndex;
            }
            return bestPt;
        }
        /// <summary>
        /// 计算里程处的超高（直线为 0，缓和曲线上线性变化，圆曲线上为 MaxGapH）
        /// </summary>
        /// <param name="dk">里程</param>
        /// <returns>超高（米）</returns>
        public double ComputeGapH(double dk)
        {
            int index = FindSection(dk);
            if (index < 0)
            {
                return 0;
            }
            FiveStakeMile stake = m_stakeMiles[index];
            double maxGapH = m_designPoints[index].MaxGapH;
            if (dk <= stake.ZHDK)
            {
                return 0;
            }
            // ZH 1300, HY 1400, MaxGapH 0.15 and dk 1350 give 0.15 × 50 / 100 = 0.075; no division
            // meets a zero span, since dk above ZH and below HY, or above YH and within HZ, cannot
            // hold when those chainages are equal.
            if (dk < stake.HYDK)
            {
                return maxGapH * (dk - stake.ZHDK) / (stake.HYDK - stake.ZHDK);
            }
            if (dk <= stake.YHDK)
            {
                return maxGapH;
            }
            return maxGapH * (stake.HZDK - dk) / (stake.HZDK - stake.YHDK);
        }
        /// <summary>
        /// 获取线元集合：直线、第一缓和曲线、圆曲线、第二缓和曲线……（长度为 0 的线元不列出）
        /// 半径 0 表示无穷大，即直线端。
        /// </summary>
        /// <returns>线元集合</returns>
        public List<CurveMetadata> GetAlignmentElements()
        {
            // Each section offers the straight from the previous HZ to ZH, the first transition
            // (radius 0 to R), the arc and the second transition (R to 0); AddElement drops zero
            // lengths, so a section whose chainages coincide gives only its straight.
            List<CurveMetadata> elements = new List<CurveMetadata>();
            for (int i = 1; i < m_stakeMiles.Count; i++)
            {
                DesignPointInfo jd = m_designPoints[i];
                FiveStakeMile stake = m_stakeMiles[i];
                double R = jd.PRadius > 0 ? jd.PRadius : 0;
                AddElement(elements, i, m_designPoints[i - 1].PName, i == 1 ? m_designPoints[0].PName : "HZ", m_stakeMiles[i - 1].HZDK, stake.ZHDK, 0, 0, "");
                AddElement(elements, i, jd.PName, "ZH", stake.ZHDK, stake.HYDK, 0, R, jd.PianXiang);
                AddElement(elements, i, jd.PName, "HY", stake.HYDK, stake.YHDK, R, R, jd.PianXiang);
                AddElement(elements, i, jd.PName, "YH", stake.YHDK, stake.HZDK, R, 0, jd.PianXiang);
            }
            return elements;
        }

        /// <summary>
        /// Start coordinates and azimuth come from ComputeSectionPoint in the same section;
        /// JiaoDianPX receives the deflection direction string, and MaxGapH is kept only on
        /// elements with a radius.
        /// </summary>
        private void AddElement(List<CurveMetadata> elements, int index, string jdName, string startName, double startDK, double endDK, double startR, double endR, string px)
        {
            if (endDK - startDK <= 0)
            {
                return;
            }
            double curvature = 0;
            PointInfo startPt = ComputeSectionPoint(index, startDK, ref curvature);
            CurveMetadata element = new CurveMetadata();
            element.JiaoDianName = jdName;
            element.StartPName = startName;
            element.StartPMile = startDK;
            element.NextPMile = endDK;
            element.StartPRadius = startR;
            element.NextPRadius = endR;
            element.StartPTangentAzimuth = startPt.PTangentAzimuth;
            element.StartPX = startPt.PX;
            element.StartPY = startPt.PY;
            element.JiaoDianPX = px;
            element.MaxGapH = startR > 0 || endR > 0 ? m_designPoints[index].MaxGapH : 0;
            elements.Add(element);
        }
        /// <summary>
        /// 查找里程所在交点段（前一交点缓直点至本交点缓直点），不在范围内返回 -1
        /// </summary>
        private int FindSection(double dk)
        {
            // Both ends are inclusive and the first match wins, so a chainage exactly at an
            // interior HZ belongs to the earlier section, at the end of its second transition.
            for (int i = 1; i < m_stakeMiles.Count; i++)
            {
                if (m_stakeMiles[i - 1].HZDK <= dk && dk <= m_stakeMiles[i].HZDK)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 计算交点段内里程处的中桩坐标、方位角及曲率（右偏为正）
        /// </summary>
        private PointInfo ComputeSectionPoint(int index, double dk, ref double curvature)
        {
            DesignPointInfo jd = m_designPoints[index];
            FiveStakeMile stake = m_stakeMiles[index];
            PointInfo zh = m_zhPoints[index];
            PointInfo hz = m_hzPoints[index];
            // sign is +1 for a right turn and -1 otherwise; a section whose chainages coincide
            // never reaches the curve branches, since each of its chainages is at most its ZH.
            double sign = jd.PianXiang == "右偏" ? 1 : -1;
            double R = jd.PRadius;

            PointInfo result = new PointInfo();
            result.DK = dk;
            double x = 0, y = 0, az = 0;
            curvature = 0;
            if (dk <= stake.ZHDK)
            {
                //直线
                result.PX = zh.PX + (dk - stake.ZHDK) * Math.Cos(zh.PTangentAzimuth);
                result.PY = zh.PY + (dk - stake.ZHDK) * Math.Sin(zh.PTangentAzimuth);
                az = zh.PTangentAzimuth;
            }
            else if (dk <= stake.HYDK)
            {
                //第一缓和曲线，自直缓点起算
                double l = dk - stake.ZHDK;
                double l1 = stake.HYDK - stake.ZHDK;
                ClothoidXY(l, R * l1, ref x, ref y);
                ToGlobal(zh.PX, zh.PY, zh.PTangentAzimuth, sign, x, y, result);
                // With A² = R·l1 the azimuth has turned by l²/(2R·l1), reaching B0 = l1/(2R) at
                // HY, while curvature grows linearly to 1/R.
                az = zh.PTangentAzimuth + sign * l * l / (2 * R * l1);
                curvature = sign * l / (R * l1);
            }
            else if (dk <= stake.YHDK)
            {
                //圆曲线，自缓圆点起算
                PointInfo hy = new PointInfo();
                // HY is recomputed on every call from the clothoid's end; with no first transition
                // it is ZH itself, with ZH's azimuth.
                double l1 = stake.HYDK - stake.ZHDK;
                double hyAz = zh.PTangentAzimuth;
                if (l1 > 0)
                {
                    ClothoidXY(l1, R * l1, ref x, ref y);
                    ToGlobal(zh.PX, zh.PY, zh.PTangentAzimuth, sign, x, y, hy);
                    hyAz += sign * l1 / (2 * R);
                }
                else
                {
                    hy.PX = zh.PX;
                    hy.PY = zh.PY;
                }
                // fai is the central angle run so far: R = 1000 and 100 m of arc give 0.1 rad and
                // a local point at about (99.83, 5.00) from HY.
                double fai = (dk - stake.HYDK) / R;
                ToGlobal(hy.PX, hy.PY, hyAz, sign, R * Math.Sin(fai), R * (1 - Math.Cos(fai)), result);
                az = hyAz + sign * fai;
                curvature = sign / R;
            }
            else
            {
                //第二缓和曲线，自缓直点反向起算
                double l = stake.HZDK - dk;
                double l2 = stake.HZDK - stake.YHDK;
                ClothoidXY(l, R * l2, ref x, ref y);
                // Walking back from HZ, local x points along the reversed outgoing direction
                // (azimuth + π) and the curve bends to the other side, hence -sign; at l = 0 the
                // point is HZ with curvature 0.
                ToGlobal(hz.PX, hz.PY, hz.PTangentAzimuth + Math.PI, -sign, x, y, result);
                az = hz.PTangentAzimuth - sign * l * l / (2 * R * l2);
                curvature = sign * l / (R * l2);
            }
            result.PTangentAzimuth = NormalizeAngle(az);
            return result;
        }
        /// <summary>
        /// 缓和曲线要素：B0 = l/2R，P、M 由缓和曲线终点坐标求得
        /// </summary>
        private void ComputeTransitionElements(double R, double l, TangentCurveTL tl)
        {
            double x = 0, y = 0;
            if (l > 0)
            {
                ClothoidXY(l, R * l, ref x, ref y);
            }
            tl.B0 = l / (2 * R);
            // P is the circle's inward shift and M the distance along the tangent from ZH to the
            // centre's foot: R = 1000 and l = 100 give B0 = 0.05, an end near (99.975, 1.666), P ≈
            // 0.4166 and M ≈ 49.996.
            tl.P = y - R * (1 - Math.Cos(tl.B0));
            tl.M = x - R * Math.Sin(tl.B0);
        }
        /// <summary>
        /// 缓和曲线（回旋线）局部坐标级数展开，A2 = R·Ls，切线角 θ = l²/2A2
        /// </summary>
        private void ClothoidXY(double l, double A2, ref double x, ref double y)
        {
            // t is the tangent angle θ at length l; x and y keep four terms each of the series l(1
            // - θ²/10 + …) and l(θ/3 - θ³/42 + …), so accuracy falls as θ grows.
            double t = l * l / (2 * A2);
            double t2 = t * t;
            x = l * (1 - t2 / 10 + t2 * t2 / 216 - t2 * t2 * t2 / 9360);
            y = l * (t / 3 - t * t2 / 42 + t * t2 * t2 / 1320 - t * t2 * t2 * t2 / 75600);
        }
        /// <summary>
        /// 局部坐标（x 沿切线方向，y 向转向一侧）转为测量坐标
        /// </summary>
        private void ToGlobal(double x0, double y0, double az, double sign, double x, double y, PointInfo result)
        {
            // sign +1 puts local y to the right of az, -1 to the left: az = 0 (north), sign +1 and
            // local (0, 1) raise PY by 1, i.e. east.
            result.PX = x0 + x * Math.Cos(az) - sign * y * Math.Sin(az);
            result.PY = y0 + x * Math.Sin(az) + sign * y * Math.Cos(az);
        }

        private double Azimuth(DesignPointInfo from, DesignPointInfo to)
        {
            // Atan2 takes ΔY first because azimuths run from X towards Y; coincident points give
            // 0.
            return NormalizeAngle(Math.Atan2(to.PY - from.PY, to.PX - from.PX));
        }

        private double Distance(DesignPointInfo from, DesignPointInfo to)
        {
            return Math.Sqrt((to.PX - from.PX) * (to.PX - from.PX) + (to.PY - from.PY) * (to.PY - from.PY));
        }

        private double NormalizeAngle(double angle)
        {
            // C#'s % keeps the dividend's sign, so negatives need 2π added: -0.5 becomes about
            // 5.783.
            angle = angle % (2 * Math.PI);
            if (angle < 0)
            {
                angle += 2 * Math.PI;
            }
            return angle;
        }
    }
}
