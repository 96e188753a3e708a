/*
 * Runs Helmert free-network adjustment of a plane network from in-memory survey data and packages
 * the outcome for the caller. Each public Helmert method checks its input, builds an
 * LSEUnCPlaneAdjustment through GetAdjObject and runs FreeNetHelmertLSAdjust. It then saves the
 * result with the inherited SaveAdjResultToFile and returns the saved content and file name in an
 * IVo. Station data passes from record lines to Cpiiioriobsinfo, then to checked raw data,
 * averaged zero data and adjustment observations, and finally to Staadjbaseinfo records that
 * DataConverter merges into one MAdjInitDataInfo.
 */
using Core.Algorithm.CLibrary;
using Core_Algorithm_CLibrary_Adjust;
using System.Collections.Generic;
using System.Linq;
using GalviRio.DataProcess.Model;
using GalviRio.DataProcess.Preprocess;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.BLL;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.Adjustment
{
    public class PlaneMeasDataBusinessLogic : Plane.CPlusBaseBusinessLogic
    {

        /// <summary>
        /// Null input gives code 3000, the same number as APICode.NOT_FOUND. A build or adjustment
        /// failure gives 1000. Success gives 0, with the report content in Data and the saved base
        /// name in Href.
        /// </summary>
        public IVo<object> HelmertFreeNetAdjust(AdjustInitiData pAdjData)
        {
            if (pAdjData == null)
            {
                IVo<object> t = m_adjDataAccessor.GetObjectVo();
                t.Code = (GalviRio.NDBHelper.Base.Vo.Code)3000;
                t.Msg = ("未获取到相关数据！");
                t.Data = (null);
                return t;
            }
            // Cleared before building so that, if GetAdjObject returns null, ErrorMsg[0] below
            // comes from this run rather than an earlier one.
            Common.ErrorMsg.Clear();
            //转换平差初始数据
            LSEUnCPlaneAdjustment LSEAdj = GetAdjObject(pAdjData, Common.R, Common.K, true);
            if (LSEAdj == null)
            {
                IVo<object> t = m_adjDataAccessor.GetObjectVo();
                t.Code = (GalviRio.NDBHelper.Base.Vo.Code)1000;
                t.Msg = (Common.ErrorMsg[0]);
                t.Data = (null);
                return t;
            }
            // On false, the engine's own ErrorMsg becomes the response message.
            if (!LSEAdj.FreeNetHelmertLSAdjust())
            {
                IVo<object> t = m_adjDataAccessor.GetObjectVo();
                t.Code = (GalviRio.NDBHelper.Base.Vo.Code)1000;
                t.Msg = (LSEAdj.ErrorMsg);
                t.Data = (null);
                return t;
            }
            //解析平差数据
            CPAdjustResultInfo AdRlt = LSEAdj.GetAdjustRlt();


            //保存到文件
            string projectCode = "XXXX";
            // adjType 3 and the constants 0 and 1000 form the name PAdjRlt_3_0_1000_ plus a
            // timestamp; the range parts come from these constants, not from the survey data.
            string fileName = SaveAdjResultToFile(AdRlt, projectCode, 3, 0, 1000);
            // Content is looked up by the same project code and the name just returned.
            string content = GetPAdjRltFileConent(projectCode, fileName);
            //告诉前端文件路径
            IVo<object> o = m_adjDataAccessor.GetObjectVo();
            o.Code = (GalviRio.NDBHelper.Base.Vo.Code)0;
            o.Msg = ("平面网赫尔墨特自由网平差已完成！");
            o.Data = (content);
            o.Href = (fileName);
            return o;
        }

        /// <summary>
        /// Variant that also hands the engine caller-supplied known coordinates, leveling known
        /// heights, the y constant, the average geodetic height and the average height anomaly; its
        /// response codes and file naming match HelmertFreeNetAdjust.
        /// </summary>
        public IVo<object> HelmertConsNetAdjust(AdjustInitiData pAdjData, List<MPoint2D> knPtCoords, List<MKnHeight> leveKns, double yConst, double avgGeoH, double avgAbnamoral)
        {
            if (pAdjData == null)
            {
                IVo<object> t = m_adjDataAccessor.GetObjectVo();
                t.Code = (GalviRio.NDBHelper.Base.Vo.Code)3000;
                t.Msg = ("未获取到相关数据！");
                t.Data = (null);
                return t;
            }
            //转换平差初始数据
            LSEUnCPlaneAdjustment LSEAdj = GetAdjObject(pAdjData, knPtCoords, leveKns, yConst, avgGeoH, avgAbnamoral, Common.R, Common.K, true);
            if (LSEAdj == null)
            {
                IVo<object> t = m_adjDataAccessor.GetObjectVo();
                t.Code = (GalviRio.NDBHelper.Base.Vo.Code)1000;
                t.Msg = (Common.ErrorMsg[0]);
                t.Data = (null);
                return t;
            }
            if (!LSEAdj.FreeNetHelmertLSAdjust())
            {
                IVo<object> t = m_adjDataAccessor.GetObjectVo();
                t.Code = (GalviRio.NDBHelper.Base.Vo.Code)1000;
                t.Msg = (LSEAdj.ErrorMsg);
                t.Data = (null);
                return t;
            }
            //解析平差数据
            CPAdjustResultInfo AdRlt = LSEAdj.GetAdjustRlt();
            //保存到文件
            string projectCode = "XXXX";
            string fileName = SaveAdjResultToFile(AdRlt, projectCode, 3, 0, 1000);
            string content = GetPAdjRltFileConent(projectCode, fileName);
            //告诉前端文件路径
            IVo<object> o = m_adjDataAccessor.GetObjectVo();
            o.Code = (GalviRio.NDBHelper.Base.Vo.Code)0;
            o.Msg = ("平面网赫尔墨特自由网平差已完成！");
            o.Data = (content);
            o.Href = (fileName);
            return o;
        }


        /// <summary>
        /// Converts every station in SurveyData and merges the records. If any single station fails
        /// its raw check or yields no adjustment data, the whole result is null rather than
        /// partial.
        /// </summary>
        public Core_Algorithm_CLibrary_Adjust.MAdjInitDataInfo GetMAdjInitDataInfo(AdjustInitiData pAdjData, double r, double k, bool isCuveryRefraCorr)
        {
            List<Staadjbaseinfo> StaAdjBases = new List<Staadjbaseinfo>();
            for (int i = 0; i < pAdjData.SurveyData.Count; i++)
            {
                List<Staadjbaseinfo> staAdjData = GetStaNameAdjsut(pAdjData.SurveyData[i], r, k, isCuveryRefraCorr);
                if (staAdjData == null)
                {
                    return null;
                }
                StaAdjBases.AddRange(staAdjData);
            }



            // Known points go in as null here; GetAdjObject fills KnownPoints afterwards.
            return DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(StaAdjBases, (List<Point>)null);
        }

        #region  utility method
        /// <summary>
        /// 获取Lse无约束平差对象
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <param name="r"></param>
        /// <param name="k"></param>
        /// <param name="isCuveryRefraCorr"></param>
        /// <returns></returns>
        private LSEUnCPlaneAdjustment GetAdjObject(AdjustInitiData pAdjData, double r, double k, bool isCuveryRefraCorr)
        {
            //1.数据转换
            MAdjInitDataInfo adjInitDataInfo = GetMAdjInitDataInfo(pAdjData, r, k, isCuveryRefraCorr);
            // A station conversion failure reaches the public caller as null, and the caller then
            // reports Common.ErrorMsg[0].
            if (adjInitDataInfo == null)
            {
                return null;
            }
            //转换已知点
            if (pAdjData.KnownPoints != null && pAdjData.KnownPoints.Count > 0)
            {
                // Only the name, X and Y of each supplied point are copied; KnownPoints stays
                // untouched when the list is null or empty.
                List<MPoint2D> knPts = new List<MPoint2D>();
                for (int j = 0; j < pAdjData.KnownPoints.Count; j++)
                {
                    MPoint2D knPt = new MPoint2D();
                    knPt.PointName = pAdjData.KnownPoints[j].PointName;
                    knPt.X = pAdjData.KnownPoints[j].X;
                    knPt.Y = pAdjData.KnownPoints[j].Y;
                    knPts.Add(knPt);
                }
                adjInitDataInfo.KnownPoints = knPts.ToArray();
            }
            adjInitDataInfo.MSError = pAdjData.MSError;
            adjInitDataInfo.ScaledError = pAdjData.ScaleError;
            adjInitDataInfo.FixedError = pAdjData.FixedError;
            // An MSError below 0.01, such as an unset 0, replaces all three accuracy values with
            // 0.5, 1 and 1, so any supplied ScaleError or FixedError is discarded in that case.
            if (adjInitDataInfo.MSError < 0.01)
            {
                adjInitDataInfo.MSError = 0.5;
                adjInitDataInfo.FixedError = 1;
                adjInitDataInfo.ScaledError = 1;
            }
            // Uses a constant side error model and unit weight; the other numeric arguments pass
            // unchanged to the engine.
            LSEUnCPlaneAdjustment LSEAdj = new LSEUnCPlaneAdjustment(adjInitDataInfo, MSideMSEType.MSideMSEType_Const, MUnitWeightType.MUnitWeightType_Unit, 0.001, 25);
            return LSEAdj;
        }


        /// <summary>
        /// Repeats the other overload's steps inline: station conversion, known points taken as
        /// given, and the same 0.01 fallback. It then uses the engine constructor that also takes
        /// leveling heights, the y constant and the averages, with null transfer parameters.
        /// </summary>
        private LSEUnCPlaneAdjustment GetAdjObject(AdjustInitiData pAdjData, List<MPoint2D> knPtCoords, List<MKnHeight> leveKns, double yConst, double avgGeoH, double avgAbnamoral, double r, double k, bool isCuveryRefraCorr)
        {
            //1.数据转换
            List<Staadjbaseinfo> StaAdjBases = new List<Staadjbaseinfo>();
            for (int i = 0; i < pAdjData.SurveyData.Count; i++)
            {
                List<Staadjbaseinfo> staAdjData = GetStaNameAdjsut(pAdjData.SurveyData[i], r, k, isCuveryRefraCorr);
                if (staAdjData == null)
                {
                    return null;
                }
                StaAdjBases.AddRange(staAdjData);
            }
            MAdjInitDataInfo adjInitDataInfo = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(StaAdjBases, (List<Point>)null);
            //转换已知点
            if (knPtCoords != null && knPtCoords.Count > 0)
            {
                // The caller's MPoint2D objects go straight into KnownPoints without being rebuilt
                // as in the other overload.
                adjInitDataInfo.KnownPoints = knPtCoords.ToArray();
            }
            adjInitDataInfo.MSError = pAdjData.MSError;
            adjInitDataInfo.ScaledError = pAdjData.ScaleError;
            adjInitDataInfo.FixedError = pAdjData.FixedError;
            if (adjInitDataInfo.MSError < 0.01)
            {
                adjInitDataInfo.MSError = 0.5;
                adjInitDataInfo.FixedError = 1;
                adjInitDataInfo.ScaledError = 1;
            }
            LSEUnCPlaneAdjustment LSEAdj = new LSEUnCPlaneAdjustment(adjInitDataInfo, MSideMSEType.MSideMSEType_Const, MUnitWeightType.MUnitWeightType_Unit, 0.001, leveKns, yConst, avgGeoH, avgAbnamoral, (Coordtransferparamter)null);

            return LSEAdj;
        }

        /// <summary>
        /// 获取测站名平差
        /// </summary>
        /// <param name="staData"></param>
        /// <returns></returns>
        private List<Staadjbaseinfo> GetStaNameAdjsut(CpiiiOriStaDataInfo staData, double r, double k, bool isCuveryRefraCorr)
        {
            //1.准备原始数据
            List<Cpiiioriobsinfo> oriObsData = ConvertToCpiiiOriObsInfo(staData);
            // Per station, the steps are: build observation records, group them into
            // StationRawDataInfo, check them, average the rounds, then derive adjustment
            // observations using r, k and isCuveryRefraCorr.
            StationRawDataInfo staRawData = DataConverter.ConvertRawDataToStationData(oriObsData);

            //2.测站原始数据检查
            RawDataCorrectCheck staDataChecker = new RawDataCorrectCheck(staRawData);
            // A failed raw check drops this station and, through the callers, the whole adjustment
            // input.
            if (!staDataChecker.RawDataCheck())
            {
                return null;
            }
            //3.测段平均值合并为测站平均值
            StationZeroDataProvider zeroDataProvider = new StationZeroDataProvider();
            StationZeroDataInfo staZeroDat = zeroDataProvider.ComputeToAveObs(staRawData);

            //4.测站平差数据生成
            AdjStationObsDataInfo adjStationOriDat = zeroDataProvider.GetAdjustStationObsData(staZeroDat, r, k, isCuveryRefraCorr);
            if (adjStationOriDat == null)
            {
                return null;
            }
            //5.转换为无约束的数据格式
            List<Staadjbaseinfo> staAdjDats = new List<Staadjbaseinfo>();
            // Converts each ObserverData entry except the last. With 5 entries, j runs from 0 to 3
            // and 4 records are produced; with 0 entries the list is empty.
            for (int j = 0; j < adjStationOriDat.ObserverData.Count - 1; j++)
            {
                Staadjbaseinfo staAdjBase = DataConverter.ConvertToAdjBaseEntity(adjStationOriDat.ObserverData[j]);
                staAdjDats.Add(staAdjBase);
            }
            return staAdjDats;
        }
        #endregion

        /// <summary>
        /// Flattens a station's rounds into one observation record per record line, each tagged
        /// with the station name and the StaNumber of its round.
        /// </summary>
        public List<Cpiiioriobsinfo> ConvertToCpiiiOriObsInfo(CpiiiOriStaDataInfo staData)
        {
            List<Cpiiioriobsinfo> oriObsData = new List<Cpiiioriobsinfo>();
            for (int i = 0; i < staData.StaData.Count; i++)
            {
                int chCount = staData.StaData[i].StaNumber;
                for (int j = 0; j < staData.StaData[i].RecordLines.Count; j++)
                {
                    Cpiiioriobsinfo oriObs = new Cpiiioriobsinfo();

                    DataRecordLine dataRecord = staData.StaData[i].RecordLines[j];
                    // Order restarts at 1 in every round, so the nth target of each round gets
                    // order n.
                    oriObs.CP3OOChPointOrder = j + 1;
                    oriObs.CP3OOHV = (decimal)dataRecord.VertAngle;
                    oriObs.CP3OOHZ = (decimal)dataRecord.HoriAngel;
                    oriObs.CP3OOMBHigh = (decimal)dataRecord.PrismHeight;
                    oriObs.CP3OOSD = (decimal)dataRecord.SlopeDist;
                    oriObs.CP3OOStaName = staData.StaName;
                    oriObs.CP3OOObsChCount = chCount;
                    // Face is taken from the vertical angle: 270 gives R, while 90 or exactly 180
                    // gives L.
                    oriObs.CP3OOObsDirect = oriObs.CP3OOHV > 180 ? "R" : "L";
                    oriObs.CP3OOPointName = dataRecord.TargetName;
                    oriObsData.Add(oriObs);
                }
            }
            return oriObsData;
        }
    }
}
