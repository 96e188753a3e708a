/*
 * Turns per-station survey observations into local point sets and chains them into one coordinate
 * frame. CalculateThirdSide gives each station its points from MFreeStation, plus the lengths
 * between neighbouring targets. CaculteNetType then walks the stations in input order. For each
 * adjacent pair, GetCommonCoord looks for a side of matching length and maps its two end points
 * between the two frames, and CoordTransfer moves the next station's points with
 * MCoordFourParamTransfer. Each linked station replaces its own Points before it is compared with
 * the next one, so every linked station ends up in the first station's frame. Chaining stops at
 * the first pair that shares no side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Model;
using GalviRio.DataProcess.Model;
using Core_Algorithm_CLibrary_Adjust;
using Core_Algorithm_CLibrary;

namespace GalviRio.DataProcess.Preprocess
{
    /// <summary>
    /// 基础站走向取向类
    /// </summary>
    public class NetTypeBusinessLogic
    {
        /// <summary>
        /// 计算走向
        /// </summary>
        /// <param name="sides"></param>
        /// <param name="points"></param>
        /// <returns></returns>
        private List<SurveyLineInfo> GetSurveyLine(MSurveySideData[] sides, MPoint2D[] points)
        {
            // A null or empty side array gives null, not an empty list.
            if (sides == null || sides.Length == 0)
            {
                return null;
            }
            List<SurveyLineInfo> rlts = new List<SurveyLineInfo>();
            // The start point is taken from the first side's station name, so all sides are
            // treated as one station's; every line in the result shares this same MPoint2D object.
            MPoint2D staP = GetPoint(points, sides[0].StationName);
            for (int i = 0; i < sides.Length; i++)
            {
                // A target name with no matching point still gives a line, with a null EndPoint.
                MPoint2D tarP = GetPoint(points, sides[i].TargetName);
                SurveyLineInfo rlt = new SurveyLineInfo();
                rlt.StartPoint = staP;
                rlt.EndPoint = tarP;
                rlts.Add(rlt);
            }
            return rlts;
        }

        /// <summary>
        /// 计算基础站走向
        /// </summary>
        /// <param name="staInfos"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public List<StationNetTypeRlt> CaculteNetType(MSurveyStationDataInfo[] staInfos,
            double limit = 0.004)
        {
            List<StationNetTypeRlt> rltLS = new List<StationNetTypeRlt>();
            // A null staInfos fails inside CalculateThirdSide, and an empty one makes rlts[0]
            // throw ArgumentOutOfRangeException.
            List<StationNetTypeRlt> rlts = CalculateThirdSide(staInfos);
            // The first station keeps its own local coordinates and defines the frame that every
            // later station is moved into.
            StationNetTypeRlt firStaRlt = rlts[0];
            firStaRlt.SurveyLine = GetSurveyLine(firStaRlt.Sides, firStaRlt.Points);
            rltLS.Add(rlts[0]);
            // Each pass compares station i, already in the first station's frame, with station
            // i+1. Because info and rlts[i+1] are the same object, the next pass sees the
            // transformed points.
            for (int i = 0; i < rlts.Count - 1; i++)
            {
                MCommonCoord comCoord = GetCommonCoord(rlts[i], rlts[i + 1], limit);
                if (comCoord == null)
                {
                    // A break in the chain returns only the stations linked so far; later stations
                    // are dropped even if they could be linked among themselves.
                    return rltLS;
                }
                List<MPoint2D> pts = CoordTransfer(rlts[i + 1].Points, comCoord);
                StationNetTypeRlt info = rlts[i + 1];
                info.Points = pts.ToArray();
                // Survey lines are rebuilt from the transformed points so they lie in the shared
                // frame.
                info.SurveyLine = GetSurveyLine(info.Sides, info.Points);
                rltLS.Add(info);
            }
            return rltLS;
        }

        /// <summary>
        /// 计算基础站走向
        /// </summary>
        /// <param name="stationInfos"></param>
        /// <returns></returns>
        private List<StationNetTypeRlt> CalculateThirdSide(
            MSurveyStationDataInfo[] stationInfos)
        {
            List<StationNetTypeRlt> stationNetTypeRltLS = new List<StationNetTypeRlt>();
            for (int i = 0; i < stationInfos.Length; i++)
            {
                StationNetTypeRlt info = new StationNetTypeRlt();
                // MFreeStation supplies the station's computed points; the name lookups below find
                // targets among them.
                MFreeStation freeStation = new MFreeStation(stationInfos[i]);
                MPoint2D[] pts = freeStation.GetPoints();
                info.Points = pts;
                info.Dirs = stationInfos[i].DirValues;
                info.Sides = stationInfos[i].SideValus;
                List<ThirdSideData> thirdSLS = new List<ThirdSideData>();
                // The closing side joins the last target to the first, so targets A, B, C give
                // C-A, A-B, B-C. With a single target both ends are the same point and the length
                // is 0.
                MPoint2D startP = GetPoint(pts,
                    stationInfos[i].SideValus[stationInfos[i].SideValus.Length - 1].TargetName);
                MPoint2D endP = GetPoint(pts, stationInfos[i].SideValus[0].TargetName);
                if (startP != null && endP != null)
                {
                    double len = GetDistance(startP, endP);
                    ThirdSideData data = new ThirdSideData();
                    data.StaP = stationInfos[i].SideValus[0].StationName;
                    data.EP1 = startP.PointName;
                    data.EP2 = endP.PointName;
                    data.ThirdSidVal = len;
                    // HZ values are read from DirValues at the same index as SideValus, so
                    // DirValues must be at least as long and in the same order.
                    data.HZ1 = stationInfos[i].DirValues[stationInfos[i].SideValus.Length - 1].DirValue;
                    data.HZ2 = stationInfos[i].DirValues[0].DirValue;
                    data.HD1 = stationInfos[i].SideValus[stationInfos[i].SideValus.Length - 1].SideValue;
                    data.HD2 = stationInfos[i].SideValus[0].SideValue;
                    thirdSLS.Add(data);
                }
                // Sides between consecutive targets; a pair whose name is missing from pts is
                // skipped rather than failing.
                for (int j = 0; j < stationInfos[i].SideValus.Length - 1; j++)
                {
                    MPoint2D firP = GetPoint(pts, stationInfos[i].SideValus[j].TargetName);
                    MPoint2D secP = GetPoint(pts, stationInfos[i].SideValus[j + 1].TargetName);
                    if (firP != null && secP != null)
                    {
                        double len = GetDistance(firP, secP);
                        ThirdSideData data = new ThirdSideData();
                        data.StaP = stationInfos[i].SideValus[j].StationName;
                        data.EP1 = firP.PointName;
                        data.EP2 = secP.PointName;
                        data.HD1 = stationInfos[i].SideValus[j].SideValue;
                        data.HD2 = stationInfos[i].SideValus[j + 1].SideValue;
                        data.ThirdSidVal = len;
                        data.HZ1 = stationInfos[i].DirValues[j].DirValue;
                        data.HZ2 = stationInfos[i].DirValues[j + 1].DirValue;                     
                        thirdSLS.Add(data);
                    }
                }
                info.ThirdS = thirdSLS;
                stationNetTypeRltLS.Add(info);
            }
            return stationNetTypeRltLS;
        }

        /// <summary>
        /// 获取点
        /// </summary>
        /// <param name="points"></param>
        /// <param name="pointName"></param>
        /// <returns></returns>
        private MPoint2D GetPoint(MPoint2D[] points, string pointName)
        {
            // Linear search by exact, case-sensitive name. The first match wins, null means not
            // found, and a null array throws.
            for (int i = 0; i < points.Length; i++)
            {
                if (pointName == points[i].PointName)
                {
                    return points[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 计算之间距离
        /// </summary>
        /// <param name="ptA"></param>
        /// <param name="ptB"></param>
        /// <returns></returns>
        private double GetDistance(MPoint2D ptA, MPoint2D ptB)
        {
            // Plain Euclidean distance, e.g. (0,0) to (3,4) gives 5; both points must be non-null.
            return Math.Sqrt(Math.Pow(ptB.X - ptA.X, 2) +
                Math.Pow(ptB.Y - ptA.Y, 2));
        }

        /// <summary>
        /// 获取公共点坐标数据
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        private MCommonCoord GetCommonCoord(StationNetTypeRlt first, StationNetTypeRlt second, double limit)
        {
            MCommonCoord commonCoord = new MCommonCoord();
            List<MPoint2D> oldPoints = new List<MPoint2D>();
            List<MPoint2D> newPoints = new List<MPoint2D>();
            // firA to secB hold the end points of the most recent matching side, which the
            // fallback after the loop relies on.
            MPoint2D firA = null;
            MPoint2D firB = null;
            MPoint2D secA = null;
            MPoint2D secB = null;
            // Every pair of third sides from the two stations is tried. Two sides count as the
            // same when their lengths differ by at most limit (0.004 by default).
            for (int i = 0; i < first.ThirdS.Count; i++)
            {
                for (int j = 0; j < second.ThirdS.Count; j++)
                {
                    //三角形重边比较
                    if (Math.Abs(first.ThirdS[i].ThirdSidVal - second.ThirdS[j].ThirdSidVal) <=
                        limit)
                    {
                        firA = GetPoint(first.Points, first.ThirdS[i].EP1);
                        firB = GetPoint(first.Points, first.ThirdS[i].EP2);
                        secA = GetPoint(second.Points, second.ThirdS[j].EP1);
                        secB = GetPoint(second.Points, second.ThirdS[j].EP2);
                        //至少两个授测基础站点的距离大于40m
                        if (first.ThirdS[i].ThirdSidVal > 40)
                        {
                            // oldPoints hold the side's ends in the second station's frame, in
                            // EP1, EP2 order.
                            oldPoints.Add(secA);
                            oldPoints.Add(secB);
                            //方向相反
                            if ((first.ThirdS[i].HD1 > first.ThirdS[i].HD2 && 
                                    second.ThirdS[j].HD1 < second.ThirdS[j].HD2)||
                                 (first.ThirdS[i].HD1 < first.ThirdS[i].HD2 &&
                                    second.ThirdS[j].HD1 > second.ThirdS[j].HD2))
                            {
                                // HD1 and HD2 are the station-to-end distances. When the nearer
                                // end differs between the stations, EP1 is matched to EP1;
                                // otherwise the ends are crossed. Equal distances fall into the
                                // crossed branch.
                                newPoints = GetCoords(firA, secA.PointName, firB, secB.PointName);
                            }
                            else//同向
                            {
                                newPoints = GetCoords(firB,secA.PointName,firA,secB.PointName);
                            }
                            commonCoord.NewPoints = newPoints.ToArray();
                            commonCoord.OldPoints = oldPoints.ToArray();
                            // A side longer than 40 is used at once, with no IsVilidation check.
                            return commonCoord;
                        }
                    }
                }
            }
            // Fallback when no matching side exceeds 40: the last match found is paired EP1 to EP1
            // and then checked by IsVilidation.
            if (firA != null)
            {
                oldPoints.Add(secA);
                oldPoints.Add(secB);
                newPoints = GetCoords(firA, secA.PointName, firB, secB.PointName);
                commonCoord.NewPoints = newPoints.ToArray();
                commonCoord.OldPoints = oldPoints.ToArray();

                //判断变换后的坐标的可信度
                MPoint2D staPt = GetPoint(first.Points, first.ThirdS[0].StaP);
                // Station positions are looked up through the StaP of each station's first third
                // side.
                MPoint2D secStaPt = GetPoint(second.Points, second.ThirdS[0].StaP);
                if (!IsVilidation(staPt, commonCoord, secStaPt))
                {
                    //逆时针变成顺时针，坐标颠倒
                    double tmpX = commonCoord.NewPoints[0].X;
                    double tmpY = commonCoord.NewPoints[0].Y;
                    commonCoord.NewPoints[0].X = commonCoord.NewPoints[1].X;
                    commonCoord.NewPoints[0].Y = commonCoord.NewPoints[1].Y;
                    commonCoord.NewPoints[1].X = tmpX;
                    commonCoord.NewPoints[1].Y = tmpY;
                }
                return commonCoord;
            }
            // null tells CaculteNetType the two stations share no side within limit.
            return null;
        }

        /// <summary>
        /// 可信度
        /// </summary>
        /// <param name="firSta"></param>
        /// <param name="commCoord"></param>
        /// <param name="secSta"></param>
        /// <returns></returns>
        private bool IsVilidation(MPoint2D firSta,MCommonCoord commCoord,MPoint2D secSta)
        {
            MPoint2D centerPt = new MPoint2D();
            centerPt.PointName = "center_piont";
            centerPt.X = (commCoord.NewPoints[0].X + commCoord.NewPoints[1].X) / 2;
            centerPt.Y = (commCoord.NewPoints[0].Y + commCoord.NewPoints[1].Y) / 2;
            // The second station is moved into the first frame with the candidate pairing. The
            // pairing is accepted when the stations are farther apart than either is from the
            // midpoint of the common side. Example: first station (0,0), midpoint (5,0), moved
            // station (10,0) gives 10 > 5 and 10 > 5, so true; a moved station at (4,1) gives
            // about 4.1 against 5, so false.
            MCoordFourParamTransfer fourPT = new MCoordFourParamTransfer(commCoord.OldPoints, commCoord.NewPoints);
            MPoint2D transferSecSta = fourPT.TransferCoord(secSta);
            double firSta2TransSec = GetDistance(firSta, transferSecSta);//变换后的点距离
            double firSta2Center = GetDistance(firSta, centerPt);//变换后的点距离中心点的距离
            double secSta2Center = GetDistance(transferSecSta, centerPt);//变换后的点距离中心点的距离
            if (firSta2TransSec > firSta2Center && firSta2TransSec > secSta2Center)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取坐标
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="spName"></param>
        /// <param name="ep"></param>
        /// <param name="epName"></param>
        /// <returns></returns>
        private List<MPoint2D> GetCoords(MPoint2D sp, string spName, MPoint2D ep, string epName)
        {
            // Builds new points with the coordinates of sp and ep under the names spName and
            // epName, so first-frame positions carry the second station's names; the inputs are
            // not changed.
            List<MPoint2D> coords = new List<MPoint2D>();
            MPoint2D st = new MPoint2D();
            st.PointName = spName;
            st.X = sp.X;
            st.Y = sp.Y;
            MPoint2D sp2 = new MPoint2D();
            sp2.PointName = epName;
            sp2.X = ep.X;
            sp2.Y = ep.Y;
            coords.Add(st);
            coords.Add(sp2);
            return coords;
        }

        /// <summary>
        /// 坐标转换
        /// </summary>
        /// <param name="points"></param>
        /// <param name="commonCoord"></param>
        /// <returns></returns>
        private List<MPoint2D> CoordTransfer(MPoint2D[] points,MCommonCoord commonCoord)
        {
            // The two common points go in first with their first-frame coordinates unchanged.
            // Every other input point is transformed, and the name check keeps the common points
            // from being transformed again.
            List<MPoint2D> coords = new List<MPoint2D>();
            coords.Add (commonCoord.NewPoints[0]);
            coords.Add(commonCoord.NewPoints[1]);
            MCoordFourParamTransfer fourParamTransfer = new MCoordFourParamTransfer(commonCoord.OldPoints, commonCoord.NewPoints);
            for(int m=0;m<points.Length;m++)
            {
                if(!IsContain(coords,points[m]))
                {
                    MPoint2D transferPt = fourParamTransfer.TransferCoord(points[m]);
                    coords.Add(transferPt);
                }
            }
            return coords;
        }

        /// <summary>
        /// 是否包含
        /// </summary>
        /// <param name="points"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        private bool IsContain(List<MPoint2D> points,MPoint2D pt)
        {
            // Matches by name only, ignoring coordinates.
            for(int i=0;i<points.Count;i++)
            {
                if(pt.PointName==points[i].PointName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
