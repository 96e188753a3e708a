/*
 * Reduces one station's raw face-left/face-right rounds to mean observations ready for a polar
 * adjustment. ComputeToAveObs walks each round and pairs every face-left reading with the
 * face-right reading of the same target, which is taken in reverse order. It reduces horizontal
 * directions to the zero target sighted at the start and close of the round, and turns zenith
 * pairs into vertical angles, index errors and 2C values. FindMaxLReCompute then lifts directions
 * that straddle 0°/360° between rounds. GetAdjustStationObsData takes that output, averages the
 * rounds per target, and derives height difference and horizontal distance. The class keeps no
 * state between calls.
 */
using System;
using System.Collections.Generic;
using GalviRio.DataProcess.Model;
using GalviRio.DataProcess.Tools;


namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// Desc：度盘气象归零处理器
    /// Odesc：外业观测数据测回归零、测站数据（距离、角度、高差、高程）均值化计算；
    /// 气象数据不归算
    /// 
    /// 最终的均值数据包括：左侧点、右侧点、水平角、天顶距、斜距和棱镜高；
    /// 
    /// 计算对向两目标水平角平均值和天顶距平均值，
    /// 并选取水平角平均值中与其他平均值差值最大的结果平移2*pi（±2π）。调整后，
    /// 计算当前测回的水平角归零均值。
    /// </summary>
    public class StationZeroDataProvider
    {
        public StationZeroDataProvider()
        {

        }

        /// <summary>
        /// Desc：计算归零方向平均值
        /// </summary>
        /// <returns></returns>
        private double ComputeZeroDirAvg(double left1, double left2,
            double right1, double right2)
        {
            // Averages two face-left/face-right pairs of the zero target, (left1, right1) and
            // (left2, right2). ComputeToAveObs passes left-first with right-last and left-last
            // with right-first, so each pair sights the same target. All angles are converted with
            // Angle.DMS2RAD first.
            double HzAll1, Hz2, Hz3;

            //计算左侧第一个方向和右侧最后一个方向平均值
            HzAll1 = Angle.DMS2RAD(left1);
            // The face-right reading is brought to the face-left side by subtracting π, or by
            // adding π when it is below π, so Hz2 stays in [0, 2π).
            Hz2 = Angle.DMS2RAD(right1) - Math.PI < 0 ? Angle.DMS2RAD(right1) + Math.PI : Angle.DMS2RAD(right1) - Math.PI;

            // When the two readings straddle 0°/360°, the smaller one gets 2π added so the mean is
            // not half a circle off. Example: left 359°59'50" and reduced right 0°00'10" give a
            // mean of 360°, which the wrap below turns into 0°.
            if (HzAll1 - Hz2 > Math.PI)
            {
                Hz2 += 2 * Math.PI;
            }
            if (Hz2 - HzAll1 > Math.PI)
            {
                HzAll1 += 2 * Math.PI;
            }

            Hz3 = 0.5 * (HzAll1 + Hz2);

            // The mean is folded back into [0, 2π) so later differences against it stay within one
            // turn.
            if (Hz3 >= 2 * Math.PI)
            {
                Hz3 -= 2 * Math.PI;
            }

            if (Hz3 < 0)
            {
                Hz3 += 2 * Math.PI;
            }

            //计算左侧最后一个方向与右侧第一个方向的水平均值
            HzAll1 = Angle.DMS2RAD(left2);
            // The closing pair is reduced exactly like the opening pair; keep both blocks in step
            // if the wrap rules change.
            Hz2 = Angle.DMS2RAD(right2) - Math.PI < 0 ? Angle.DMS2RAD(right2) + Math.PI : Angle.DMS2RAD(right2) - Math.PI;

            if (HzAll1 - Hz2 > Math.PI)
            {
                Hz2 += 2 * Math.PI;
            }
            if (Hz2 - HzAll1 > Math.PI)
            {
                HzAll1 += 2 * Math.PI;
            }

            double Hz4 = 0.5 * (HzAll1 + Hz2);
            if (Hz4 >= 2 * Math.PI)
            {
                Hz4 -= 2 * Math.PI;
            }

            if (Hz4 < 0)
            {
                Hz4 += 2 * Math.PI;
            }
            double Hz5;
            // The opening and closing means are combined the same way: if one is π or more below
            // the larger, it is lifted by 2π before averaging. Example: 359°59'58" and 0°00'02"
            // become 359°59'58" and 360°00'02", which average to 360° and wrap to 0°.
            double HzMax = Hz3 >= Hz4 ? Hz3 : Hz4;
            double diff1 = HzMax - Hz3;
            double diff2 = HzMax - Hz4;
            Hz3 = (diff1 >= Math.PI) ? Hz3 + 2 * Math.PI : Hz3;
            Hz4 = (diff2 >= Math.PI) ? Hz4 + 2 * Math.PI : Hz4;
            Hz5 = 0.5 * (Hz3 + Hz4);
            // Both inputs lie in [0, 2π) and at most one is lifted, so only the upper wrap is
            // needed and the result cannot be negative.
            if (Hz5 >= 2 * Math.PI)
            {
                Hz5 -= 2 * Math.PI;
            }

            return Hz5;
        }

        /// <summary>
        /// Desc:计算当前方向左右视线方向平均值
        /// </summary>
        private double ComputeDirAvg(double left, double right)
        {
            // Uses the same single-pair reduction as ComputeZeroDirAvg, applied to every target
            // between the opening and closing zero sightings. Here a difference of exactly π
            // already triggers the 2π lift.
            double Hz2, Hz3;

            double HzAll1;
            HzAll1 = Angle.DMS2RAD(left);
            Hz2 = Angle.DMS2RAD(right) - Math.PI < 0 ? Angle.DMS2RAD(right) + Math.PI : Angle.DMS2RAD(right) - Math.PI;

            if (HzAll1 - Hz2 >= Math.PI)
            {
                Hz2 += 2 * Math.PI;
            }
            if (Hz2 - HzAll1 >= Math.PI)
            {
                HzAll1 += 2 * Math.PI;
            }
            // Example: left 45°00'10" and right 225°00'20" reduce the right reading to 45°00'20",
            // so the mean is 45°00'15".
            Hz3 = 0.5 * (HzAll1 + Hz2);
            if (Hz3 >= 2 * Math.PI)
            {
                Hz3 -= 2 * Math.PI;
            }

            if (Hz3 < 0)
            {
                Hz3 += 2 * Math.PI;
            }
            return Hz3;
        }
        /// <summary>
        /// Desc：测站数据归零均值化处理
        /// </summary>
        public StationZeroDataInfo ComputeToAveObs(StationRawDataInfo rawStationData)
        {
            // A null station gives null. Each round must hold at least one reading per face,
            // because the first and last entries are indexed directly without a check.
            if (rawStationData == null)
            {
                return null;
            }

            StationZeroDataInfo zeroStatData = new StationZeroDataInfo();
            zeroStatData.SurveyData = new List<RoundZeroDataInfo>();
            zeroStatData.StationName = rawStationData.StationName;
            zeroStatData.MidChainage = rawStationData.MidChainage;
            zeroStatData.PositionNumber = rawStationData.TotalPosititonNumber;

            // Each raw round becomes one RoundZeroDataInfo in SurveyData, kept in the same order.
            for (int i = 0; i < rawStationData.SurveyData.Count; i++)
            {
                RoundZeroDataInfo tmpRoundCOb = new RoundZeroDataInfo();
                tmpRoundCOb.ObsData = new List<AverageObsData>();
                tmpRoundCOb.PositionNumber = rawStationData.SurveyData[i].PositionNumber;


                double Hz_tmp21, Hz_tmp22, Hz1;

                // Hz1 is this round's zero direction. The opening pair (left first, right last)
                // and the closing pair (left last, right first) are averaged, since face-right is
                // read in reverse order and the first and last face-left entries are treated as
                // the zero target.
                Hz_tmp21 = rawStationData.SurveyData[i].LeftCircleDir[rawStationData.SurveyData[i].LeftCircleDir.Count - 1].L;
                Hz_tmp22 = rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - 1].L;

                Hz1 = ComputeZeroDirAvg(rawStationData.SurveyData[i].LeftCircleDir[0].L, Hz_tmp21,
                    Hz_tmp22, rawStationData.SurveyData[i].RightCircleDir[0].L);

                // The zero target's vertical angle comes from each face pair as 0.5·(Zright −
                // Zleft − π). Example: Zleft 88° and Zright 272° give 0.5·(272° − 88° − 180°) =
                // 2°. That is an elevation angle, which is what the sin and cos in
                // GetAdjustStationObsData expect.
                double V1, V2, V3, V31;
                V1 = rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - 1].Z;
                V2 = rawStationData.SurveyData[i].LeftCircleDir[rawStationData.SurveyData[i].LeftCircleDir.Count - 1].Z;
                V31 = 0.5 * ((Angle.DMS2RAD(rawStationData.SurveyData[i].RightCircleDir[0].Z) - Angle.DMS2RAD(rawStationData.SurveyData[i].LeftCircleDir[0].Z)) - Math.PI);
                V3 = 0.5 * ((Angle.DMS2RAD(V1) - Angle.DMS2RAD(V2)) - Math.PI);

                // V5 averages the vertical angles from the opening and closing sightings.
                double V5 = (V31 + V3) * 0.5;

                double D_tmp21, D_tmp22, S1, D1, D2;

                // For the zero target's slope distance, S1 averages the first entries of both
                // faces and D1 the last entries; D2 is their mean.
                D_tmp21 = rawStationData.SurveyData[i].LeftCircleDir[rawStationData.SurveyData[i].LeftCircleDir.Count - 1].S;
                D_tmp22 = rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - 1].S;
                S1 = 0.5 * (rawStationData.SurveyData[i].LeftCircleDir[0].S + rawStationData.SurveyData[i].RightCircleDir[0].S);
                D1 = 0.5 * (D_tmp21 + D_tmp22);
                D2 = 0.5 * (S1 + D1);

                // Face-left entry j is matched with face-right entry Count − j − 1, so
                // RightCircleDir must be at least as long as LeftCircleDir. With equal lengths,
                // each target is paired with its own reverse-order reading.
                for (int j = 0; j < rawStationData.SurveyData[i].LeftCircleDir.Count; j++)
                {
                    AverageObsData tmpAveData = new AverageObsData();
                    tmpAveData.SP = rawStationData.SurveyData[i].LeftCircleDir[j].StartPoint;
                    tmpAveData.EP = rawStationData.SurveyData[i].LeftCircleDir[j].EndPoint;
                    // The station prism height is fixed at 0 here; the target prism height comes
                    // from the face-left entry.
                    tmpAveData.StaPrismH = 0;
                    tmpAveData.ObjPrismH = rawStationData.SurveyData[i].LeftCircleDir[j].PrismHeight;
                    tmpAveData.SurveyOrder = rawStationData.SurveyData[i].LeftCircleDir[j].SurveyOrder;
                    double L_tmp1, L_tmp2;
                    // The index error in arcseconds is 0.5·(Zleft + Zright − 2π). Example:
                    // 88°00'10" and 272°00'10" give 10".
                    L_tmp1 = Angle.DMS2RAD(rawStationData.SurveyData[i].LeftCircleDir[j].Z);
                    L_tmp2 = Angle.DMS2RAD(rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - j - 1].Z);
                    tmpAveData.Vx = Angle.RAD2SEC(0.5 * (L_tmp1 + L_tmp2 - 2 * Math.PI));
                    tmpAveData.TwoC = ComputeTwoC(rawStationData.SurveyData[i].LeftCircleDir[j].L, rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - j - 1].L);



                    // The first and last entries are the zero target: their direction is 0 by
                    // definition, and their vertical angle and distance use the values averaged
                    // above.
                    if (j == 0 || j == (rawStationData.SurveyData[i].LeftCircleDir.Count - 1))
                    {
                        tmpAveData.AveHZ = 0;
                        tmpAveData.AveHV = Angle.RAD2DMS(V5);
                        tmpAveData.AveSD = D2;
                    }
                    else
                    {
                        double left1 = rawStationData.SurveyData[i].LeftCircleDir[j].L;
                        double right1 = rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - j - 1].L;
                        // Direction is taken relative to the zero target and wrapped into [0, 2π).
                        // Example: Hz1 = 359°59'50" and Hz9 = 10°00'00" give a negative
                        // difference, so 2π is added for 10°00'10".
                        double Hz9 = ComputeDirAvg(left1, right1);
                        tmpAveData.AveHZ = Hz9 - Hz1 < 0 ? Angle.RAD2DMS(Hz9 - Hz1 + 2 * Math.PI) : Angle.RAD2DMS(Hz9 - Hz1);

                        double tmpRight = rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - j - 1].Z;
                        // Intermediate targets use only their matched pair, with the same
                        // vertical-angle formula as the zero target.
                        double Hz10 = 0.5 * ((Angle.DMS2RAD(tmpRight) - Angle.DMS2RAD(rawStationData.SurveyData[i].LeftCircleDir[j].Z)) - Math.PI);

                        tmpAveData.AveHV = Angle.RAD2DMS(Hz10);

                        double tmpRightS = rawStationData.SurveyData[i].RightCircleDir[rawStationData.SurveyData[i].RightCircleDir.Count - j - 1].S;
                        double Hz11 = 0.5 * (rawStationData.SurveyData[i].LeftCircleDir[j].S + tmpRightS);
                        tmpAveData.AveSD = Hz11;
                    }

                    tmpRoundCOb.ObsData.Add(tmpAveData);
                }



                zeroStatData.SurveyData.Add(tmpRoundCOb);
            }

            // Aligns directions across rounds before the caller averages them; without this step,
            // a target near 0° could average to about 180°.
            zeroStatData = FindMaxLReCompute(zeroStatData);
            return zeroStatData;
        }

        /// <summary>
        /// Desc：归零方向左右视线差在-180°~180°之间
        /// </summary>
        private double ComputeTwoC(double left, double right)
        {
            // Shifts the face-right reading by π (added when the face-left reading is below π,
            // subtracted otherwise). It returns face-left minus that value, folded by ±2π when the
            // gap is π or more, in arcseconds. Example: left 10°00'05" and right 190°00'00" give
            // Hz4 = 370°, a gap of −359°59'55", which folds to +5".
            double Hz2 = Angle.DMS2RAD(right);
            double Hz4 = (Angle.DMS2RAD(left) - Math.PI < 0) ? Hz2 + Math.PI : Hz2 - Math.PI;

            double Hz3 = Angle.DMS2RAD(left);
            double dHz = 0;

            if ((Hz3 - Hz4) >= Math.PI)
            {
                dHz = Angle.RAD2SEC(Hz3 - Hz4 - 2 * Math.PI);
            }
            else if ((Hz4 - Hz3) >= Math.PI)
            {
                dHz = Angle.RAD2SEC(Hz3 - Hz4 + 2 * Math.PI);
            }
            else
            {
                dHz = Angle.RAD2SEC(Hz3 - Hz4);
            }

            return dHz;
        }

        /// <summary>
        /// Desc:归零方向大于360°的进行处理
        /// </summary>
        private StationZeroDataInfo FindMaxLReCompute(StationZeroDataInfo zeroStatData)
        {
            // Rounds are compared target by target through index i, so every round must list the
            // same targets in the same order, and SurveyData must not be empty.
            double[] maxVlaue = new double[zeroStatData.SurveyData[0].ObsData.Count];

            for (int i = 0; i < zeroStatData.SurveyData[0].ObsData.Count; i++)
            {
                maxVlaue[i] = Angle.DMS2RAD(zeroStatData.SurveyData[0].ObsData[i].AveHZ);//取第一测回结果作为最大值

                for (int j = 1; j < zeroStatData.SurveyData.Count; j++)
                {
                    if (Angle.DMS2RAD(zeroStatData.SurveyData[j].ObsData[i].AveHZ) > maxVlaue[i])
                    {
                        maxVlaue[i] = Angle.DMS2RAD(zeroStatData.SurveyData[j].ObsData[i].AveHZ);//取最大值
                    }
                }
            }

            // Any round whose direction is π or more below the round maximum gets 2π added, so it
            // may be stored above 360°. Example: rounds at 359°59'58" and 0°00'02" become
            // 359°59'58" and 360°00'02", which GetAdjustStationObsData averages to 360° and wraps
            // to 0°.
            for (int i = 0; i < zeroStatData.SurveyData[0].ObsData.Count; i++)
            {
                for (int j = 0; j < zeroStatData.SurveyData.Count; j++)
                {
                    if ((maxVlaue[i] - Angle.DMS2RAD(zeroStatData.SurveyData[j].ObsData[i].AveHZ)) >= Math.PI)
                    {
                        zeroStatData.SurveyData[j].ObsData[i].AveHZ = Angle.RAD2DMS(Angle.DMS2RAD(zeroStatData.SurveyData[j].ObsData[i].AveHZ) + 2 * Math.PI);
                    }
                }
            }


            return zeroStatData;
        }

        /// <summary>
        /// Desc：获取可进行间接平差的测站数据
        /// </summary>
        /// <param name="stationInfo">归零均化数据</param>
        /// <param name="r">地球半径</param>
        /// <param name="k">大气折光系数</param>
        /// <param name="isCuveryRefraCorr">是否进行地球曲率和大气折光改正</param>
        /// <returns></returns>
        public AdjStationObsDataInfo GetAdjustStationObsData(StationZeroDataInfo stationInfo,
            double r, double k, bool isCuveryRefraCorr)
        {
            // Null input gives null. Any exception inside the loop is logged to Common.ErrorMsg
            // and also gives null, so callers must check for null.
            if (stationInfo == null)
            {
                return null;
            }
            AdjStationObsDataInfo adjObsData = new AdjStationObsDataInfo();
            adjObsData.StationName = stationInfo.StationName;
            adjObsData.MidChainage = stationInfo.MidChainage;

            List<AdjustmentObsLineData> tmpObsData = new List<AdjustmentObsLineData>();

            try
            {
                // One output line is made per target of the first round. Every round is read at
                // the same index, so all rounds must share the same target order and count.
                for (int i = 0; i < stationInfo.SurveyData[0].ObsData.Count; i++)
                {
                    AdjustmentObsLineData tmpObsLineData = new AdjustmentObsLineData();

                    double sumHZ = 0;
                    double sumHV = 0;
                    double sumSD = 0;

                    // These are plain arithmetic means over rounds, with angles in radians. They
                    // are only meaningful after FindMaxLReCompute has moved straddling directions
                    // to the same side.
                    for (int j = 0; j < stationInfo.SurveyData.Count; j++)
                    {
                        sumHZ += Angle.DMS2RAD(stationInfo.SurveyData[j].ObsData[i].AveHZ);
                        sumHV += Angle.DMS2RAD(stationInfo.SurveyData[j].ObsData[i].AveHV);
                        sumSD += stationInfo.SurveyData[j].ObsData[i].AveSD;
                    }

                    sumHZ /= stationInfo.SurveyData.Count;
                    sumHV /= stationInfo.SurveyData.Count;
                    sumSD /= stationInfo.SurveyData.Count;

                    // A mean lifted past 2π by that alignment is folded back once; one subtraction
                    // is enough because every aligned input is below 4π.
                    sumHZ = sumHZ >= 2 * Math.PI ? sumHZ - 2 * Math.PI : sumHZ;

                    // Point codes and prism heights come from the first round only.
                    tmpObsLineData.SP = stationInfo.SurveyData[0].ObsData[i].SP;
                    tmpObsLineData.EP = stationInfo.SurveyData[0].ObsData[i].EP;
                    tmpObsLineData.AveHZ = Angle.RAD2DMS(sumHZ);
                    tmpObsLineData.AveHV = Angle.RAD2DMS(sumHV);
                    tmpObsLineData.AveSD = sumSD;

                    //目前仅根据附合/闭合水准单位规定进行棱镜高、仪高的设置
                    tmpObsLineData.StaPrismH = (stationInfo.SurveyData[0].ObsData[i].StaPrismH);
                    tmpObsLineData.ObjPrismH = (stationInfo.SurveyData[0].ObsData[i].ObjPrismH);
                    // The height difference is the station prism height plus SD·sin(vertical
                    // angle) minus the target prism height; StaPrismH is 0 when the data came from
                    // ComputeToAveObs.
                    tmpObsLineData.AveDeltaH = tmpObsLineData.StaPrismH + sumSD * Math.Sin(sumHV) - tmpObsLineData.ObjPrismH;
                    // 地球曲率和大气折光改正
                    if (isCuveryRefraCorr)
                    {
                        // Adds the combined curvature and refraction term (1 − k)·HD²/(2r), with
                        // HD = SD·cos(HV); r must be in the same unit as SD. Example: SD 100 m, HV
                        // 0, k 0.13 and r 6371000 m add about 0.00068 m.
                        tmpObsLineData.AveDeltaH += (1 -k) * sumSD * sumSD * Math.Cos(sumHV) * Math.Cos(sumHV) / (2 * r);
                    }
               
                    // Horizontal distance is derived from slope distance and the averaged
                    // vertical value.
                    tmpObsLineData.AveHD = sumSD * Math.Cos(sumHV);
                    // The heights are unknown at this stage, so they are set to NaN rather than 0.
                    tmpObsLineData.StaH = Double.NaN;           
                    tmpObsLineData.ObjH = Double.NaN;


                    tmpObsData.Add(tmpObsLineData);
                }

                adjObsData.ObserverData = tmpObsData;

                return adjObsData;
            }
            catch (Exception err)
            {
                Common.ErrorMsg.Add(err.Message + ":" + err.GetType().Name);
                return null;
            }

        }

    }
}
