/*
 * Converts survey data between the raw observation records, the quality-check and adjustment
 * models and the stored entity types, using only stateless static methods. Raw total-station
 * records are split into a station, then into rounds by position number, then into left- and
 * right-circle lines sorted by survey order. Check results are compared against optional limit
 * records to set per-item overrun flags and an overall quality flag. Stored adjustment base
 * records are grouped by station into direction and side observations for the plane adjustment, or
 * turned into elevation differences for levelling. Error precisions come from the shared Common
 * settings, and some failures are reported by adding a message to Common.ErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;
using GalviRio.DataProcess.Tools;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess
{
    /// <summary>
    /// 数据转换类
    /// </summary>
    public class DataConverter
    {
        /// <summary>
        /// 原始数据转换成StationRawDataInfo
        /// </summary>
        /// <param name="rawData">原始数据</param>
        /// <returns></returns>
        public static StationRawDataInfo ConvertRawDataToStationData(List<Cpiiioriobsinfo> rawData)
        {
            // A null or empty input yields null rather than an empty station.
            if (rawData == null || rawData.Count < 1) { return null; }
            StationRawDataInfo data = new StationRawDataInfo();
            // The station name is taken from the first record only; all records are assumed to
            // belong to one station.
            data.StationName = rawData[0].CP3OOStaName;
            // Rounds are numbered 1 to the largest CP3OOObsChCount; for counts {1,2,2,3} this is 3
            // and three rounds are built.
            data.TotalPosititonNumber = GetMaxPositionNumber(rawData);
            List<RoundRawDataInfo> surveyData = new List<RoundRawDataInfo>();
            for (int i = 1; i <= data.TotalPosititonNumber; i++)
            {
                List<Cpiiioriobsinfo> roundRawData = new List<Cpiiioriobsinfo>();
                // The caller's list is consumed: each record is moved out of rawData into its
                // round. Walking backwards keeps RemoveAt from shifting unvisited items. Records
                // whose count is outside 1..max, such as 0, stay in rawData.
                for (int j = rawData.Count - 1; j >= 0; j--)
                {
                    if (rawData[j].CP3OOObsChCount == i)
                    { roundRawData.Add(rawData[j]); rawData.RemoveAt(j); }
                }
                // If no record has position number i, the round conversion returns null and that
                // null is still added, so SurveyData can hold null entries.
                surveyData.Add(ConvertRawDataToRoundData(roundRawData));
            }
            data.SurveyData = surveyData;
            // MidChainage is always set to 0 here.
            data.MidChainage = 0;
            return data;
        }
        /// <summary>
        /// 获取原始数据中最大本站中点数
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        private static int GetMaxPositionNumber(List<Cpiiioriobsinfo> rawData)
        {
            // Returns 0 for null or empty input, so the caller's round loop then runs zero times.
            if (rawData == null || rawData.Count < 1) { return 0; }
            else
            {
                // Linear scan for the largest position number, starting from the first record so
                // negative values are handled too.
                int number = rawData[0].CP3OOObsChCount;
                for (int i = 1; i < rawData.Count; i++)
                {
                    if (number < rawData[i].CP3OOObsChCount) { number = rawData[i].CP3OOObsChCount; }
                }
                return number;
            }
        }
        /// <summary> 
        /// 将当个测回的数据源转换成实体类对象
        /// </summary>
        /// <param name="roundRawData"></param>
        /// <returns></returns>
        private static RoundRawDataInfo ConvertRawDataToRoundData(List<Cpiiioriobsinfo> roundRawData)
        {
            // Returns null for an empty round; the station conversion relies on this for missing
            // position numbers.
            if (roundRawData == null || roundRawData.Count < 1) { return null; }
            RoundRawDataInfo roundData = new RoundRawDataInfo();
            // All records in the list share one position number, so the first record's value
            // stands for the round.
            roundData.PositionNumber = roundRawData[0].CP3OOObsChCount;

            List<RawObsRecordLine> leftCircleDir = new List<RawObsRecordLine>();
            List<RawObsRecordLine> rightCircleDir = new List<RawObsRecordLine>();
            for (int i = 0; i < roundRawData.Count; i++)
            {
                Cpiiioriobsinfo temp = roundRawData[i];
                // A direction containing "L" in any case is a left-circle reading; every other
                // value goes to the right circle.
                if (temp.CP3OOObsDirect.ToUpper().Contains("L"))
                {
                    leftCircleDir.Add(ConvertToRawObsRecordLine(temp));
                }
                else
                {
                    rightCircleDir.Add(ConvertToRawObsRecordLine(temp));
                }
                // Both lists are re-sorted after each record is added, so after the last pass each
                // is in ascending SurveyOrder, regardless of the reversed order the station
                // conversion collected them in.
                leftCircleDir = RawLinesOrderBySurveryOrder(leftCircleDir);
                rightCircleDir = RawLinesOrderBySurveryOrder(rightCircleDir);
            }
            roundData.LeftCircleDir = leftCircleDir;
            roundData.RightCircleDir = rightCircleDir;
            return roundData;
        }
        /// <summary>
        /// 转换为观测结果类
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static RawObsRecordLine ConvertToRawObsRecordLine(Cpiiioriobsinfo data)
        {
            return new RawObsRecordLine
            {
                EndPoint = data.CP3OOPointName,
                L = Convert.ToDouble(data.CP3OOHZ),
                PrismConst = 0,
                PrismHeight = Convert.ToDouble(data.CP3OOMBHigh),
                S = Convert.ToDouble(data.CP3OOSD),
                StartPoint = data.CP3OOStaName,
                SurveyOrder = data.CP3OOChPointOrder,
                Z = Convert.ToDouble(data.CP3OOHV)
            };
        }
        /// <summary>
        /// 通过观测顺序排序
        /// </summary>
        /// <param name="rawLines"></param>
        /// <returns></returns>
        private static List<RawObsRecordLine> RawLinesOrderBySurveryOrder(List<RawObsRecordLine> rawLines)
        {
            // In-place exchange sort by ascending SurveyOrder: each position i takes the smallest
            // remaining order by swapping with any later line that has a smaller order. It costs
            // O(n²) comparisons, mutates the passed list and returns the same instance.
            for (int i = 0; i < rawLines.Count - 1; i++)
            {
                for (int j = i + 1; j < rawLines.Count; j++)
                {
                    if (rawLines[i].SurveyOrder > rawLines[j].SurveyOrder)
                    {
                        RawObsRecordLine temp = rawLines[i];
                        rawLines[i] = rawLines[j];
                        rawLines[j] = temp;
                    }
                }
            }
            return rawLines;
        }
        /// <summary>
        /// 将RoundInterCheckResult转换成Staindataqualityinfo
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Staindataqualityinfo ConvertCheckResultToEntity(RoundInterCheckResult data, Staindataqualityref limitData)
        {
            // Copies one round's within-set check values onto a storage entity. Convert.ToDecimal
            // throws OverflowException for NaN, infinity or values beyond the decimal range.
            Staindataqualityinfo Entity = new Staindataqualityinfo();
            Entity.SIQI2C = Convert.ToDecimal(data.TwoC);
            Entity.SIQILeftNum = Convert.ToDecimal(data.RoundMisclosL);
            Entity.SIQIMaxDelta2C = Convert.ToDecimal(data.MaxDeltaTwoC);
            Entity.SIQIMaxDeltaVX = Convert.ToDecimal(data.MaxDeltaVX);
            Entity.SIQIPointName = data.EP;
            Entity.SIQIRightNum = Convert.ToDecimal(data.RoundMisclosR);
            Entity.SIQISlopeDis = Convert.ToDecimal(data.DeltaSidLR);
            Entity.SIQIStaName = data.SP;
            Entity.SIQISurveyNum = data.SetID;
            Entity.SIQIVerDishVal = Convert.ToDecimal(data.VX);
            // Overrun flags are set only when limits are supplied; otherwise they keep the
            // entity's default values.
            if (limitData != null)
            {
                // Each test compares absolute values after rounding both sides to 2 decimals with
                // the default round-half-to-even rule, and only a strictly larger value is an
                // overrun. Example: TwoC -9.004 rounds to -9.00, so against a limit of 9 the flag
                // is 0; 0.125 rounds to 0.12.
                Entity.SIQI2COverrun = Math.Abs(Math.Round(data.TwoC, 2)) > Math.Abs(Math.Round((double)limitData.SIDR2C, 2)) ? 1 : 0;
                // The left and right round misclosures are both tested against the same
                // SIDRToZeroNum limit.
                Entity.SIQILeftNumOverrun = Math.Abs(Math.Round(data.RoundMisclosL, 2)) > Math.Abs(Math.Round((double)limitData.SIDRToZeroNum, 2)) ? 1 : 0;
                Entity.SIQIMaxDelta2COverrun = Math.Abs(Math.Round(data.MaxDeltaTwoC, 2)) > Math.Abs(Math.Round((double)limitData.SIDRDifDir2C, 2)) ? 1 : 0;
                Entity.SIQIMaxDeltaVXOverrun = Math.Abs(Math.Round(data.MaxDeltaVX, 2)) > Math.Abs(Math.Round((double)limitData.SIDRDifDirX, 2)) ? 1 : 0;
                Entity.SIQIRightNumOverrun = Math.Abs(Math.Round(data.RoundMisclosR, 2)) > Math.Abs(Math.Round((double)limitData.SIDRToZeroNum, 2)) ? 1 : 0;
                Entity.SIQISlopeDisOverrun = Math.Abs(Math.Round(data.DeltaSidLR, 2)) > Math.Abs(Math.Round((double)limitData.SIDRSlopeDis, 2)) ? 1 : 0;
                Entity.SIQIVerDishValOverrun = Math.Abs(Math.Round(data.VX, 2)) > Math.Abs(Math.Round((double)limitData.SIDRVerDishValX, 2)) ? 1 : 0;
            }
            Entity.SIQIQuality = 0;
           
            // Quality becomes 1 if any one of the seven overrun flags is 1, and otherwise stays 0.
            if (Entity.SIQI2COverrun == 1 ||
                Entity.SIQILeftNumOverrun == 1 ||
                Entity.SIQIMaxDelta2COverrun == 1 ||
                Entity.SIQIMaxDeltaVXOverrun == 1 ||
                Entity.SIQIRightNumOverrun == 1 ||
                Entity.SIQISlopeDisOverrun == 1 ||
                Entity.SIQIVerDishValOverrun == 1)
            {
                Entity.SIQIQuality = 1;
            }
            return Entity;
        }
        /// <summary>
        /// 转换站间限差
        /// </summary>
        /// <param name="data"></param>
        /// <param name="limitData"></param>
        /// <returns></returns>
        public static Staoutdataqualityinfo ConvertBtwCheckResultToEntity(PositionNumberCheckResult data, Staoutdataqualityref limitData)
        {
            // Copies the between-set differences for one target point and the two compared set IDs
            // onto a storage entity.
            Staoutdataqualityinfo Entity = new Staoutdataqualityinfo();
            Entity.SOQIStaName = data.SP;
            Entity.SOQISurveyNum1 = data.SetID1;
            Entity.SOQISurveyNum2 = data.SetID2;
            Entity.SOQIPointName = data.EP;
            Entity.SOQI2C = Convert.ToDecimal(data.Delta2CBtwSets);
            Entity.SOQIVerDishVal = Convert.ToDecimal(data.DeltaVXBtwSets);
            Entity.SOQIHorDirVal = Convert.ToDecimal(data.DeltaHzBtwSets);
            Entity.SOQIVerDirVal = Convert.ToDecimal(data.DeltaHvBtwSets);
            Entity.SOQISlopeDis = Convert.ToDecimal(data.DeltaSidBtwSets);
            // Uses the same rounded absolute comparison as the within-set check: 2 decimals on
            // both sides, strictly greater means overrun. The flags are left unassigned when
            // limitData is null.
            if (limitData != null)
            {
                Entity.SOQI2COverrun = Math.Abs(Math.Round(data.Delta2CBtwSets, 2)) > Math.Abs(Math.Round((double)limitData.SODR2C, 2)) ? 1 : 0;
                Entity.SOQIVerDishValOverrun = Math.Abs(Math.Round(data.DeltaVXBtwSets, 2)) > Math.Abs(Math.Round((double)limitData.SODRDirectionX, 2)) ? 1 : 0;
                Entity.SOQIHorDirValOverrun = Math.Abs(Math.Round(data.DeltaHzBtwSets, 2)) > Math.Abs(Math.Round((double)limitData.SODRDirectionsL, 2)) ? 1 : 0;
                Entity.SOQIVerDirValOverrun = Math.Abs(Math.Round(data.DeltaHvBtwSets, 2)) > Math.Abs(Math.Round((double)limitData.SODRVerDirVal, 2)) ? 1 : 0;
                Entity.SOQISlopeDisOverrun = Math.Abs(Math.Round(data.DeltaSidBtwSets, 2)) > Math.Abs(Math.Round((double)limitData.SODRSlopeDis, 2)) ? 1 : 0;
            }
            
            Entity.SOQIQuality = 0;
           
            // Quality is 1 when any of the five between-set overrun flags is 1.
            if (Entity.SOQI2COverrun == 1 || Entity.SOQIVerDishValOverrun == 1 || Entity.SOQIHorDirValOverrun == 1 ||
                Entity.SOQIVerDirValOverrun == 1 || Entity.SOQISlopeDisOverrun == 1)
            {
                Entity.SOQIQuality = 1;
            }
            return Entity;
        }

        /// <summary>
        /// Builds a stored base record from averaged line values; a null input returns null. The
        /// explicit double-to-decimal casts throw OverflowException for NaN or infinity.
        /// </summary>
        public static Staadjbaseinfo ConvertToAdjBaseEntity(AdjustmentObsLineData adjObsLinedata)
        {
            if (adjObsLinedata == null)
            {
                return null;
            }
            return new Staadjbaseinfo()
            {
                SABIStaName = adjObsLinedata.SP,
                SABIPointName = adjObsLinedata.EP,
                SABIDistance =(decimal)adjObsLinedata.AveHD,
                SABIHZVal = (decimal)adjObsLinedata.AveHZ,
                SABIHVVal = (decimal)adjObsLinedata.AveHV,
                SABIH = (decimal)adjObsLinedata.AveDeltaH,

            };
        }
        /// <summary>
        /// Staadjbaseinfo 转换成AdjBaseStaDataInfo
        /// </summary>
        /// <param name="adjBaseData"></param>
        /// <returns></returns>
        public static AdjBaseStaDataInfo ConvertToAdjBaseStaDataInfo(
            List<Staadjbaseinfo> adjBaseData,
            List<Cpiiiordermatchinfo> matchData, 
            bool isTriangulatedHeight)
        {
            // Both lists are required; on null a message is queued in Common.ErrorMsg and null is
            // returned. An empty adjBaseData would still fail at the next index, so at least one
            // record is expected.
            if (adjBaseData == null || matchData == null)
            {
                Common.ErrorMsg.Add("未发现平差基础数据或匹配点信息！");
                return null;
            }
            AdjBaseStaDataInfo AdjStaData = new AdjBaseStaDataInfo();            
            AdjStaData.StName = adjBaseData[0].SABIStaName;
            List<AdjBaseDirAndSideData> leftAdjDataLst = new List<AdjBaseDirAndSideData>();
            List<AdjBaseDirAndSideData> rightAdjDataLst = new List<AdjBaseDirAndSideData>();
            AdjStaData.TotalData = new List<AdjBaseDirAndSideData>();
            // Each base record becomes one direction-and-side item, and every item goes into
            // TotalData whether or not it matches a point in matchData.
            for (int i = adjBaseData.Count - 1; i >= 0; i--)
            {
                AdjBaseDirAndSideData adjbaseData = new AdjBaseDirAndSideData();
                adjbaseData.DeltH = (double)adjBaseData[i].SABIH;
                adjbaseData.DirVal = (double)adjBaseData[i].SABIHZVal;
                adjbaseData.EP = adjBaseData[i].SABIPointName;
                adjbaseData.SP = adjBaseData[i].SABIStaName;
                // The first match entry with the same point name supplies chainage and side;
                // distance, chainage and near side are set only on a match.
                for (int j = 0; j < matchData.Count; j++)
                {
                    if (adjBaseData[i].SABIPointName == matchData[j].COMPointName) 
                    { 
                        adjbaseData.SidVal = (double)adjBaseData[i].SABIDistance;
                        //加入累计量
                        adjbaseData.Chainage = (double)matchData[j].COMDK;
                        adjbaseData.NearSide = matchData[j].COMPointTravel;
                        // Side "L" in any case puts the item in the left list, and any other value
                        // puts it in the right list.
                        if (adjbaseData.NearSide.ToUpper() == "L")
                        {
                            leftAdjDataLst.Add(adjbaseData);
                        }
                        else
                        {
                            rightAdjDataLst.Add(adjbaseData);
                        }
                        break;
                    }
                }
                AdjStaData.TotalData.Add(adjbaseData);
            }
            // Without triangulated height, every base point must appear in the match list; any
            // unmatched point fails the whole station with a message and null. With triangulated
            // height, unmatched points stay only in TotalData.
            if (!isTriangulatedHeight && //满足水准点为纯三角高程点但平差时独立成网要求
                adjBaseData.Count > (leftAdjDataLst.Count + rightAdjDataLst.Count))
            {
                Common.ErrorMsg.Add("测站" + adjBaseData[0].SABIStaName + "存在与点号匹配列表不符合的点！");
                return null;
            }
            AdjStaData.LeftAdjData = leftAdjDataLst;
            AdjStaData.RightAdjData = rightAdjDataLst;
            // The left and right lists are ordered by the chainage comparer, while the full list
            // is ordered by the horizontal direction comparer.
            Comparison<AdjBaseDirAndSideData> compLRBySide = new Comparison<AdjBaseDirAndSideData>(AdjBaseDirAndSideDataDelegates.CompareByChainagge);
            AdjStaData.LeftAdjData.Sort(compLRBySide);
            AdjStaData.RightAdjData.Sort(compLRBySide);
            Comparison<AdjBaseDirAndSideData> compTBYHz = new Comparison<AdjBaseDirAndSideData>(AdjBaseDirAndSideDataDelegates.CompareByHZ);
            AdjStaData.TotalData.Sort(compTBYHz);

            return AdjStaData;
        }
        /// <summary>
        /// LevelCloseLoopDataInfo 转换成Stahighcloseinfo类
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Stahighcloseinfo ConvertToStaHightCloseInfoEntity(LevelCloseLoopDataInfo data)
        {
            // Maps one levelling loop closure onto its storage entity; a null input returns null.
            if (data == null)
            {
                return null;
            }
            // SHCIQuality is 1 only when the closure status is Exceed, and 0 for every other
            // status.
            return new Stahighcloseinfo()
            {
                SHCIClosure = (decimal)data.CloseError,
                SHCIDK = (decimal)data.CenterChainage,
                SHCIStaName = data.stationName,
                SHCINum = data.PointCount,
                SHCIPointOrder = data.PointSequence,
                SHCITolerance = (decimal)data.LimitError,
                SHCIOverVal = (decimal)data.DeltOverError,
                SHCIQuality = data.CloseErrorStaus == ExceedLimStatus.Exceed ? 1 : 0
            };
        }
        /// <summary>
        /// AdjLevelBaseInfo转换成Staadjhighbaseinfo
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Staadjhighbaseinfo ConvetToStaadjhighbaseinfoEntity(AdjLevelBaseInfo data)
        {
            // Distance is divided by 1000 before storage, so 2500 becomes 2.5. The
            // elevation-difference conversion of Staadjhighbaseinfo reads SAHIDistance back
            // without rescaling, and quality is initialised to 0.
            return new Staadjhighbaseinfo()
                {
                    SAHIH = (decimal)data.deltH,
                    SAHIPoint1 =data.StartPoint,
                    SAHIPoint2 = data.EndPoint,
                    SAHIQuality = 0,
                    SAHIDistance = (decimal)(data.Distance / 1000d),
                    SAHIStaNumber = data.StaNumber
                };
        }
        /// <summary>
        /// ThirdSideData转换为Thirdsidinfo
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Thirdsidinfo ConvertThirdSideDataToThirdsidinfo(ThirdSideData data)
        {
            // Field-by-field copy of a third-side chord result onto its storage entity, with
            // double values cast to decimal.
            return new Thirdsidinfo()
            {
                TSIChordLength = (decimal)data.ThirdSidVal,
                TSIPointName1 = data.EP1,
                TSIPointName2 = data.EP2,
                TSIStaName = data.StaP,
                TSIM = (decimal)data.M
            };
        }
        /// <summary>
        /// Groups base records by station name into direction and side observations for the
        /// adjustment library, keeping stations in first-seen order. Example: records for stations
        /// A, B, A give two stations, A with two observations and B with one. dataLS must hold at
        /// least one record.
        /// </summary>
        public static MAdjInitDataInfo ConvertStaAdjBaseToAdjustInitDataInfo(List<Staadjbaseinfo> dataLS)
        {
            MAdjInitDataInfo data = new MAdjInitDataInfo();
            //赋值平差参数
            data.MSError = Common.Md;
            data.ScaledError = Common.MScale;
            data.FixedError = Common.MFix;
            //赋值默认值
            data.Anzimuths = new MSurveyDirectData[0];
            data.BaseLines =new MSurveySideData[0];        
            data.KnownPoints = new MPoint2D[0];
            //下面的代码进行测量数据的转换
            List<SurveyStationDataInfo> surveyStationDataInfoLS = new List<SurveyStationDataInfo>();
            // The first record seeds the first station, so the loop below starts at index 1.
            SurveyStationDataInfo stationTempData = new SurveyStationDataInfo();
            stationTempData.DirValues = new List<MSurveyDirectData>();
            stationTempData.DirValues.Add(GetSurveyDirectData(dataLS[0]));
            stationTempData.StationName =dataLS[0].SABIStaName;
            stationTempData.SideValus = new List<MSurveySideData>();
            stationTempData.SideValus.Add(GetSurveySideData(dataLS[0]));
            surveyStationDataInfoLS.Add(stationTempData);
            for (int i = 1; i < dataLS.Count; i++)
            {
                // Each record is appended to the station with an equal name. When the last
                // existing station is reached without a match, a new station is created; break is
                // required because that new entry extends the list the loop is walking.
                for (int j = 0; j < surveyStationDataInfoLS.Count; j++)
                {
                    if (dataLS[i].SABIStaName == surveyStationDataInfoLS[j].StationName)
                    {
                        surveyStationDataInfoLS[j].DirValues.Add(GetSurveyDirectData(dataLS[i]));
                        surveyStationDataInfoLS[j].SideValus.Add(GetSurveySideData(dataLS[i]));
                        break ;
                    }
                    else if (j == surveyStationDataInfoLS.Count - 1)
                    {
                        SurveyStationDataInfo temSurveyStationDataInfo = new SurveyStationDataInfo();
                        temSurveyStationDataInfo.DirValues = new List<MSurveyDirectData>();
                        temSurveyStationDataInfo.DirValues.Add(GetSurveyDirectData(dataLS[i]));
                        temSurveyStationDataInfo.StationName = dataLS[i].SABIStaName;
                        temSurveyStationDataInfo.SideValus = new List<MSurveySideData>();
                        temSurveyStationDataInfo.SideValus.Add(GetSurveySideData(dataLS[i]));
                        surveyStationDataInfoLS.Add(temSurveyStationDataInfo);
                        break;
                    }
                }
            }
            // The list-based station groups are copied into the array-based type the adjustment
            // input expects.
            List<MSurveyStationDataInfo> stationDataArr = new List<MSurveyStationDataInfo>();
            for (int i = 0; i < surveyStationDataInfoLS.Count; i++)
            {
                MSurveyStationDataInfo temp = new MSurveyStationDataInfo();
                temp.SideValus = surveyStationDataInfoLS[i].SideValus.ToArray();
                temp.StationName = surveyStationDataInfoLS[i].StationName;
                temp.DirValues = surveyStationDataInfoLS[i].DirValues.ToArray();
                stationDataArr.Add(temp);
            }
            data.ObserverValues = stationDataArr.ToArray();
            return data;
        }

        /// <summary>
        /// Returns a new direction observation with the same five fields, so the result shares no
        /// instance with the source.
        /// </summary>
        private static MSurveyDirectData ConvertToMDirData(MSurveyDirectData data)
        {
            return new MSurveyDirectData 
            {
                DirValue = data.DirValue,
                MSErr = data.MSErr,
                PcsNum = data.PcsNum,
                StationName = data.StationName,
                TargetName = data.TargetName
            };
        }
        /// <summary>
        /// Returns a new side observation with all eight fields copied, including the reciprocal
        /// flag and height difference.
        /// </summary>
        private static MSurveySideData ConvertToMSideData(MSurveySideData data)
        {
            return new MSurveySideData 
            {
                SideValue = data.SideValue,
                ScaledErr = data.ScaledErr,
                FixedErr = data.FixedErr,
                IsReciprocalSid = data.IsReciprocalSid,
                PcsNum = data.PcsNum,
                StationName = data.StationName,
                TargetName = data.TargetName,
                DeltaHVal = data.DeltaHVal
            };
        }
        /// <summary>
        /// Staadjbaseinfo转换为MAdjInitDataInfo
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public static MAdjInitDataInfo ConvertStaAdjBaseToMAdjInitDataInfo(List<Staadjbaseinfo> dataLS, List<Jobgpsdatainfo> knGPSPoints)
        {
            // For an empty record list this returns a new object with none of the default arrays
            // or precisions set below. A null list is not checked and would throw.
            MAdjInitDataInfo adjInitData = new MAdjInitDataInfo();
            if (dataLS.Count == 0)
            {
                return adjInitData;
            }
            // The grouped observations and precisions are built first, then copied into a fresh
            // object with GPS points as known coordinates.
            MAdjInitDataInfo data = ConvertStaAdjBaseToAdjustInitDataInfo(dataLS);
            //赋值默认值
            adjInitData.Anzimuths = new MSurveyDirectData[0];
            adjInitData.BaseLines = new MSurveySideData[0];
            adjInitData.KnownPoints = new MPoint2D[0];
            adjInitData.ObserverValues = new MSurveyStationDataInfo[0];
            adjInitData.QuasiStablePoint = new string[0];
            adjInitData.FixedError = data.FixedError;
            adjInitData.MSError = data.MSError;
            adjInitData.ScaledError = data.ScaledError;
            List<MPoint2D> knownGPSPointsLS = new List<MPoint2D>();
            // Every GPS point becomes a known point with a trimmed name; with null or no GPS
            // points the known point array is empty.
            if (knGPSPoints != null && knGPSPoints.Count > 0)
            {
                for (int i = 0; i < knGPSPoints.Count; i++)
                {
                    MPoint2D knGPSPoint = new MPoint2D();
                    knGPSPoint.PointName = knGPSPoints[i].JDGPSName.Trim();
                    knGPSPoint.X = (double)knGPSPoints[i].JDGPSX;
                    knGPSPoint.Y = (double)knGPSPoints[i].JDGPSY;
                    knownGPSPointsLS.Add(knGPSPoint);
                }
            }
            adjInitData.KnownPoints = knownGPSPointsLS.ToArray();
            if (data.Anzimuths != null && data.Anzimuths.Length != 0)
            {
                List<MSurveyDirectData> dirDataLst = new List<MSurveyDirectData>();
                for (int i = 0; i < data.Anzimuths.Length; i++)
                {
                    dirDataLst.Add(ConvertToMDirData(data.Anzimuths[i]));
                }
                adjInitData.Anzimuths = dirDataLst.ToArray();
            }
            if (data.BaseLines != null && data.BaseLines.Length != 0)
            {
                List<MSurveySideData> sideDataLst = new List<MSurveySideData>();
                for (int i = 0; i < data.BaseLines.Length; i++)
                {
                    sideDataLst.Add(ConvertToMSideData(data.BaseLines[i]));
                }
                adjInitData.BaseLines = sideDataLst.ToArray();
            }
            if (data.KnownPoints != null && data.KnownPoints.Length != 0)
            {
                List<MPoint2D> knownPonitsLst = new List<MPoint2D>();
                for (int i = 0; i < data.KnownPoints.Length; i++)
                {
                    knownPonitsLst.Add(data.KnownPoints[i]);
                }
                adjInitData.KnownPoints = knownPonitsLst.ToArray();
            }
            // Each station is rebuilt with copied direction and side arrays. If a station has none
            // of one kind, that array is left unassigned rather than empty.
            if (data.ObserverValues != null && data.ObserverValues.Length != 0)
            {
                List<MSurveyStationDataInfo> stationDataArr = new List<MSurveyStationDataInfo>();
                for (int i = 0; i < data.ObserverValues.Length; i++)
                {
                    MSurveyStationDataInfo temp = new MSurveyStationDataInfo();
                    temp.StationName = data.ObserverValues[i].StationName;
                    if (data.ObserverValues[i].DirValues != null && data.ObserverValues[i].DirValues.Length != 0)
                    {
                        List<MSurveyDirectData> dirDataLst = new List<MSurveyDirectData>();
                        for (int j = 0; j < data.ObserverValues[i].DirValues.Length; j++)
                        {
                            dirDataLst.Add(ConvertToMDirData(data.ObserverValues[i].DirValues[j]));
                        }
                        temp.DirValues = dirDataLst.ToArray();
                    }
                    if (data.ObserverValues[i].SideValus != null && data.ObserverValues[i].SideValus.Length != 0)
                    {
                        List<MSurveySideData> sideDataLst = new List<MSurveySideData>();
                        for (int j = 0; j < data.ObserverValues[i].SideValus.Length; j++)
                        {
                            sideDataLst.Add(ConvertToMSideData(data.ObserverValues[i].SideValus[j]));
                        }
                        temp.SideValus = sideDataLst.ToArray();
                    }
                    stationDataArr.Add(temp);
                }
                adjInitData.ObserverValues = stationDataArr.ToArray();
            }
            return adjInitData;
        }

        /// <summary>
        /// Staadjbaseinfo转换为MAdjInitDataInfo
        /// </summary>
        /// <param name="dataLS"></param>
        /// <returns></returns>
        public static MAdjInitDataInfo ConvertStaAdjBaseToMAdjInitDataInfo(List<Staadjbaseinfo> dataLS, List<Point> knPoints)
        {
            // Same flow as the GPS overload, but known points come from Point objects. An empty
            // list returns a bare object and a null list throws.
            MAdjInitDataInfo adjInitData = new MAdjInitDataInfo();
            if (dataLS.Count == 0)
            {
                return adjInitData;
            }
            MAdjInitDataInfo data = ConvertStaAdjBaseToAdjustInitDataInfo(dataLS);
            //赋值默认值
            adjInitData.Anzimuths = new MSurveyDirectData[0];
            adjInitData.BaseLines = new MSurveySideData[0];
            adjInitData.KnownPoints = new MPoint2D[0];
            adjInitData.ObserverValues = new MSurveyStationDataInfo[0];
            adjInitData.QuasiStablePoint = new string[0];
            adjInitData.FixedError = data.FixedError;
            adjInitData.MSError = data.MSError;
            adjInitData.ScaledError = data.ScaledError;
            List<MPoint2D> knownGPSPointsLS = new List<MPoint2D>();
            // Point names are trimmed and X, Y converted to double; without points the known point
            // array is empty.
            if (knPoints != null && knPoints.Count > 0)
            {
                for (int i = 0; i < knPoints.Count; i++)
                {
                    MPoint2D knGPSPoint = new MPoint2D();
                    knGPSPoint.PointName = knPoints[i].PointName.Trim();
                    knGPSPoint.X = (double)knPoints[i].X;
                    knGPSPoint.Y = (double)knPoints[i].Y;
                    knownGPSPointsLS.Add(knGPSPoint);
                }
            }
            adjInitData.KnownPoints = knownGPSPointsLS.ToArray();
            if (data.Anzimuths != null && data.Anzimuths.Length != 0)
            {
                List<MSurveyDirectData> dirDataLst = new List<MSurveyDirectData>();
                for (int i = 0; i < data.Anzimuths.Length; i++)
                {
                    dirDataLst.Add(ConvertToMDirData(data.Anzimuths[i]));
                }
                adjInitData.Anzimuths = dirDataLst.ToArray();
            }
            if (data.BaseLines != null && data.BaseLines.Length != 0)
            {
                List<MSurveySideData> sideDataLst = new List<MSurveySideData>();
                for (int i = 0; i < data.BaseLines.Length; i++)
                {
                    sideDataLst.Add(ConvertToMSideData(data.BaseLines[i]));
                }
                adjInitData.BaseLines = sideDataLst.ToArray();
            }
            if (data.KnownPoints != null && data.KnownPoints.Length != 0)
            {
                List<MPoint2D> knownPonitsLst = new List<MPoint2D>();
                for (int i = 0; i < data.KnownPoints.Length; i++)
                {
                    knownPonitsLst.Add(data.KnownPoints[i]);
                }
                adjInitData.KnownPoints = knownPonitsLst.ToArray();
            }
            // Observations are copied station by station through the same copy helpers, so each
            // output holds new direction and side objects.
            if (data.ObserverValues != null && data.ObserverValues.Length != 0)
            {
                List<MSurveyStationDataInfo> stationDataArr = new List<MSurveyStationDataInfo>();
                for (int i = 0; i < data.ObserverValues.Length; i++)
                {
                    MSurveyStationDataInfo temp = new MSurveyStationDataInfo();
                    temp.StationName = data.ObserverValues[i].StationName;
                    if (data.ObserverValues[i].DirValues != null && data.ObserverValues[i].DirValues.Length != 0)
                    {
                        List<MSurveyDirectData> dirDataLst = new List<MSurveyDirectData>();
                        for (int j = 0; j < data.ObserverValues[i].DirValues.Length; j++)
                        {
                            dirDataLst.Add(ConvertToMDirData(data.ObserverValues[i].DirValues[j]));
                        }
                        temp.DirValues = dirDataLst.ToArray();
                    }
                    if (data.ObserverValues[i].SideValus != null && data.ObserverValues[i].SideValus.Length != 0)
                    {
                        List<MSurveySideData> sideDataLst = new List<MSurveySideData>();
                        for (int j = 0; j < data.ObserverValues[i].SideValus.Length; j++)
                        {
                            sideDataLst.Add(ConvertToMSideData(data.ObserverValues[i].SideValus[j]));
                        }
                        temp.SideValus = sideDataLst.ToArray();
                    }
                    stationDataArr.Add(temp);
                }
                adjInitData.ObserverValues = stationDataArr.ToArray();
            }
            return adjInitData;
        }
        /// <summary>
        /// Staadjbaseinfo转换为MSurveyDirectData
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static MSurveyDirectData GetSurveyDirectData(Staadjbaseinfo data)
        {
            // One direction observation per base record, using the station's horizontal value, the
            // shared precision Common.Md and a piece count of 1.
            return new MSurveyDirectData 
            {
                DirValue = (double)data.SABIHZVal,
                MSErr = Common.Md,
                PcsNum = 1,
                StationName = data.SABIStaName,
                TargetName = data.SABIPointName,
            };
        }
        /// <summary>
        /// Staadjbaseinfo转换为MSurveySideData
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static MSurveySideData GetSurveySideData(Staadjbaseinfo data)
        {
            // One side observation per base record, carrying the distance, the shared fixed and
            // scaled errors, a piece count of 1 and the height difference.
            return new MSurveySideData 
            { 
                FixedErr = Common.MFix,
                PcsNum = 1,
                ScaledErr = Common.MScale,
                SideValue = (double)data.SABIDistance,
                StationName = data.SABIStaName,
                TargetName = data.SABIPointName,
                DeltaHVal = (double)data.SABIH
            };
        }
        /// <summary>
        /// 基础平差数据转换成高程数据
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static MElevationDifference[] ConvertToMDiffData(List<Staadjbaseinfo> items)
        {
            // A null list returns null, while an empty list returns an empty array.
            if (items == null) { return null; } 
            List<MElevationDifference> list = new List<MElevationDifference>();
            for(int i = 0 ; i < items.Count; i ++)
            {
                // The distance is divided by 1000, matching the scale used for Staadjhighbaseinfo,
                // so 1500 becomes 1.5. Each difference counts as one station.
                MElevationDifference diff = new MElevationDifference
                {
                    DiffValue = (double)items[i].SABIH,
                    Dist = (double)items[i].SABIDistance / 1000d,
                    EP = items[i].SABIPointName,
                    SP = items[i].SABIStaName,
                    StaNum = 1
                };
                list.Add(diff);
            }
            return list.ToArray();
        }
        /// <summary>
        /// 三角高程数据转换成Mdiff数据
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static MElevationDifference[] ConvertTriangleDiffToMDiffData(List<Triangleelevationdifference> items)
        {
            // Copies triangulated height differences with distance and station count as stored,
            // without rescaling. A null list returns null.
            if (items == null) { return null; }
            List<MElevationDifference> list = new List<MElevationDifference>();
            for (int i = 0; i < items.Count; i++)
            {
                MElevationDifference diff = new MElevationDifference
                {
                    DiffValue = (double)items[i].LevelDiff,
                    Dist = (double)items[i].LevelDist,
                    SP = items[i].StartPoint,
                    EP = items[i].EndPoint,
                    StaNum = items[i].StaNum
                };
                list.Add(diff);
            }
            return list.ToArray();
        }
        /// <summary>
        /// 已有高程数据转换成Mdiff数据
        /// </summary>
        /// <param name="levelDiffs"></param>
        /// <param name="levelDiffItems"></param>
        /// <returns></returns>
        public static MElevationDifference[] ConvertToMDiffData(List<Staadjhighbaseinfo> levelDiffs, List<Leveldifferencedata> levelDiffItems)
        {
            // Concatenates stored adjustment height differences and then levelling differences
            // into one array. Either list may be null or empty, and the result is never null.
            List<MElevationDifference> list = new List<MElevationDifference>();
            if (levelDiffs != null && levelDiffs.Count > 0)
            {
                for (int i = 0; i < levelDiffs.Count; i++)
                {
                    // SAHIDistance is used as stored, since it was divided by 1000 when saved.
                    MElevationDifference diff = new MElevationDifference
                    {
                        DiffValue = (double)levelDiffs[i].SAHIH,
                        Dist = (double)levelDiffs[i].SAHIDistance,
                        EP = levelDiffs[i].SAHIPoint2,
                        SP = levelDiffs[i].SAHIPoint1,
                        StaNum = levelDiffs[i].SAHIStaNumber
                    };
                    list.Add(diff);
                }
            }
            if (levelDiffItems != null && levelDiffItems.Count > 0)
            {
                for (int i = 0; i < levelDiffItems.Count; i++)
                {
                    MElevationDifference diff = new MElevationDifference
                    {
                        DiffValue = (double)levelDiffItems[i].HDDLevelDiff,
                        Dist = (double)levelDiffItems[i].HDDLevelDistance,
                        EP = levelDiffItems[i].HDDEndPoint,
                        SP = levelDiffItems[i].HDDStartPoint,
                        StaNum = levelDiffItems[i].HDDStationNum
                    };
                    list.Add(diff);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 转换为MEleveationDifference类型数据
        /// </summary>
        /// <param name="originDiffs"></param>
        /// <returns></returns>
        public static List<MElevationDifference> ConvertToMDiffData(List<Levelorigindata> originDiffs, double corrValue = 0)
        {
            // Null input returns null; otherwise the levelling utility derives the differences,
            // passing along the single correction value, which defaults to 0.
            if (originDiffs == null)
            {
                return null;
            }
            return LevelSurvyeUtils.GetLevelDiff(originDiffs, corrValue);
        }
        /// <summary>
        /// 转换为MEleveationDifference类型数据
        /// </summary>
        /// <param name="originDiffs"></param>
        /// <returns></returns>
        public static List<MElevationDifference> ConvertToMDiffData(List<Levelorigindata> originDiffs, Levelsurveybaseinfo levelSurvyeBase)
        {
            // A null origin list returns null. The survey base record only selects which
            // corrections to apply.
            if (originDiffs == null)
            {
                return null;
            }
            bool corrInstall = false;
            bool corrNormal= false;
            if (levelSurvyeBase != null)
            {
                // Point type 1 enables the installation correction, 2 the normal correction and 3
                // both; any other type, or a null base record, applies neither.
                switch (levelSurvyeBase.LSPTempPointType)
                {
                    case 1:
                        corrInstall = true;
                        break;
                    case 2:
                        corrNormal = true;
                        break;
                    case 3:
                        corrNormal = true;
                        corrInstall = true;
                        break;
                    default:
                        corrNormal = false;
                        corrInstall = false;
                        break;
                }
            }
            return LevelSurvyeUtils.GetLevelDiff(originDiffs, corrInstall, corrNormal);
        }
        /// <summary>
        /// 转换为LevelDifferenceData类型数据
        /// </summary>
        /// <param name="MElevationDiff"></param>
        /// <returns></returns>
        public static List<Leveldifferencedata> ConvertToLevelDifferenceData(List<MElevationDifference> MElevationDiff, string jobCode, string lineCode, string prjNo)
        {
            // Null or empty input yields an empty list, never null.
            List<Leveldifferencedata> returnValue = new List<Leveldifferencedata>();
            if (MElevationDiff == null || MElevationDiff.Count == 0)
            {
                return returnValue;
            }
            for (int i = 0; i < MElevationDiff.Count; i++)
            {
                // The result value starts equal to the measured difference, with residual and
                // relative error 0. The weight is 1 / distance, so distance 2 gives 0.5; distance
                // 0 gives infinity, and the decimal cast then throws OverflowException.
                Leveldifferencedata levelDiffData = new Leveldifferencedata
                {
                    HDDJobCode = jobCode,
                    HDDEndPoint = MElevationDiff[i].EP,
                    HDDLevelDiff = (decimal)MElevationDiff[i].DiffValue,
                    HDDLevelDistance = (decimal)MElevationDiff[i].Dist,
                    HDDLevelRelError = 0.0m,
                    HDDLevelRlt = (decimal)MElevationDiff[i].DiffValue,
                    HDDLevelV = 0.0m,
                    HDDLevelWeight = (decimal)(1 / MElevationDiff[i].Dist),
                    HDDStartPoint = MElevationDiff[i].SP,
                    HDDStationNum = MElevationDiff[i].StaNum,
                    HDDLineCode = lineCode,
                    HDDProjectNo = prjNo,
                    HDDStatus = 0
                };
                returnValue.Add(levelDiffData);
            }
            return returnValue;
        }
    }
}
