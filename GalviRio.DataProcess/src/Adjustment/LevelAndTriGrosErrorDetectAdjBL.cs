/*
 * Runs leveling network computations for one line code and chainage range, using
 * LSCPlusLevelAdjustment from Core_Algorithm_CLibrary_Adjust. CombinedTriangleDifference turns
 * station height observations into combined triangle height difference records, gives each a
 * station mid chainage and stores them through the triangle elevation difference service.
 * LevelFreeNetAdjust, LevelConsNetAdjust and LevelLineClousre read those stored records back. The
 * free-network path removes gross errors by repeated adjustment, retrying rejected records with
 * leveling observation values before a second pass. On success the three adjustment entry points
 * return an IVo whose Data holds text read back from the report file they saved.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Service.Interface;
using GalviRio.NDBHelper.Service.Impl;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// Relies on m_adjDataAccessor and the report save and read helpers it inherits from
    /// BaseLevelBusinessLogic.
    /// </summary>
    public class LevelAndTriGrosErrorDetectAdjBL:BaseLevelBusinessLogic
    {
        //三角高差表
        ITriangleElevationDifferenceService m_triangelLevelDiffService;
        //断链表
        ICpiiistabaseinfoService m_cpiiistabaseinfoService;

        /// <summary>
        /// Carries the adjuster's failure text from GetGrossError back to LevelFreeNetAdjust, which
        /// clears it at the start of each call and stops on any message longer than two characters.
        /// </summary>
        string m_errorMsg = "";

        

        /// <summary>
        /// Both services come from the FactoryDao instance, so one object serves every call made on
        /// it.
        /// </summary>
        public LevelAndTriGrosErrorDetectAdjBL()
        {
            m_triangelLevelDiffService = FactoryDao.Instance().GetTriangleElevationDifferenceService();
            m_cpiiistabaseinfoService = FactoryDao.Instance().GetCpiiistabaseinfoService();
        }
        /// <summary>
        /// Rebuilds the stored triangle height differences for the range: station observations are
        /// combined by the adjuster, converted to records, given chainages and written back; the
        /// AddObjects result is returned.
        /// </summary>
        public IVo<object> CombinedTriangleDifference(double startDk, double endDk, String lineCode, int travelType = 0)
        {
            //将复测数据和已提取的三角高差数据进行融合
            List<GalviRio.NDBHelper.Model.Staadjhighbaseinfo> staHightInfos = new List<Staadjhighbaseinfo>();
            staHightInfos =  m_adjDataAccessor.GetStaadjHighBaseInfos(startDk, endDk, lineCode, travelType);
            //根据断链校正里程
            MElevationDifference[] data = DataConverter.ConvertToMDiffData(staHightInfos, null);
            // These CPIII station rows are used only to look up chainages; a failed lookup is
            // returned unchanged before any conversion or write happens.
            IVo<object> cpiiisvo = m_cpiiistabaseinfoService.FindByChainageAndLineCode(startDk, endDk, lineCode, travelType,true);
            if (!cpiiisvo.IsSuccess())
            {
                return cpiiisvo;
            }
            List<GalviRio.NDBHelper.Model.Cpiiistabaseinfo> cpiiiStaBaseInfos =(List<Cpiiistabaseinfo>) cpiiisvo.Data;

            // No known points are passed because only GetCombinedLevelDiffs is used here; no
            // adjustment is run on this object.
            LSCPlusLevelAdjustment levelAdjustObj = new LSCPlusLevelAdjustment(data, null,LevelWeightType.Travel);
            MElevationDifference[] combinedDiffs = levelAdjustObj.GetCombinedLevelDiffs();
            List<Triangleelevationdifference> triLevelDiffs
            = GetTriangleLvelDiff(combinedDiffs.ToList(), lineCode);
            // An empty combination produces an error result and leaves the stored records
            // untouched.
            if (triLevelDiffs == null || triLevelDiffs.Count == 0)
            {
                IVo<object> vo = m_triangelLevelDiffService.CreateGenericVo(Code.CURRENT_ERROR, null);
                vo.Msg = "未查询到数据！";
                return vo;
            }
            for (int i = 0; i < triLevelDiffs.Count; i++)
            {
                // A record whose point pair matches no station observation, or whose station has
                // no CPIII row, gets chainage 0.
                triLevelDiffs[i].Chainage = (decimal)GetChainage(staHightInfos,cpiiiStaBaseInfos, triLevelDiffs[i]);
            }
            // DeleteByObjects receives the same new list before AddObjects; its result is not
            // checked.
            m_triangelLevelDiffService.DeleteByObjects(triLevelDiffs);
            return m_triangelLevelDiffService.AddObjects(triLevelDiffs);
            
        }

        //获取里程
        private double GetChainage(List<GalviRio.NDBHelper.Model.Staadjhighbaseinfo> staHightInfos, List<Cpiiistabaseinfo> cpiiiStaBaseInfos,Triangleelevationdifference data)
        {
            if (staHightInfos == null || cpiiiStaBaseInfos == null || data == null)
            {
                return 0;
            }

            // Point pairs match in either direction, so a record A→B also matches a station row
            // with SAHIPoint1 = B and SAHIPoint2 = A; the first matching row wins.
            for (int i = 0; i < staHightInfos.Count; i++)
            {
                if ((staHightInfos[i].SAHIPoint1 == data.StartPoint && staHightInfos[i].SAHIPoint2 == data.EndPoint)
                    || (staHightInfos[i].SAHIPoint1 == data.EndPoint && staHightInfos[i].SAHIPoint2 == data.StartPoint))
                {
                    return GetStaChainage(staHightInfos[i].SAHIStaName, cpiiiStaBaseInfos);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the mid chainage of the first CPIII row whose station name equals staName
        /// exactly, or 0 when none does.
        /// </summary>
        private double GetStaChainage(String staName, List<Cpiiistabaseinfo> cpiiiStaBaseInfos)
        {
            if (cpiiiStaBaseInfos == null || cpiiiStaBaseInfos.Count == 0)
            {
                return 0;
            }
            for (int i = 0; i < cpiiiStaBaseInfos.Count; i++)
            {
                if (staName == cpiiiStaBaseInfos[i].CP3SBIStaName)
                {
                    return (double)cpiiiStaBaseInfos[i].CP3SBIMidDK;
                }
            }
            return 0;
        }

      




        /// <summary>
        /// Maps each combined difference one to one onto a new record; Id and Chainage are left for
        /// the caller or the database.
        /// </summary>
        private List<Triangleelevationdifference> GetTriangleLvelDiff(List<MElevationDifference> dataLs, String lineCode)
        {
            if (dataLs == null || dataLs.Count == 0)
            {
                return null ;
            }
            List<Triangleelevationdifference> triElevDiffLs = new List<Triangleelevationdifference>();
            for (int i = 0; i < dataLs.Count; i++)
            {
                Triangleelevationdifference data = new Triangleelevationdifference();
                data.LevelDiff = (decimal)dataLs[i].DiffValue;
                data.LevelDist = (decimal)dataLs[i].Dist;
                data.LineCode = lineCode;
                data.StartPoint = dataLs[i].SP;
                data.EndPoint = dataLs[i].EP;
                // Status 0 is also the value LevelFreeNetAdjust restores on re-added records,
                // while 100 marks a rejected one.
                data.Status = 0;
                data.StaNum = dataLs[i].StaNum;
                triElevDiffLs.Add(data);
            }
            return triElevDiffLs;
        }

        /// <summary>
        /// Free-network adjustment with gross error rejection: a first pass rejects records,
        /// rejected records with a matching leveling observation are re-added with that
        /// observation's values, and a second pass runs over the enlarged set.
        /// </summary>
        public IVo<object> LevelFreeNetAdjust(double startDk,double endDk,String lineCode, List<int> knPtIds, int travelType,double limitError=10)
        {

            m_errorMsg = "";
            List<MKnHeight> KnList = GetLevelKnownPoints(knPtIds);
            List<Triangleelevationdifference> levelDiffs = GetTriangleElevationDiff(startDk, endDk, lineCode, travelType);
            if (levelDiffs == null)
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.CURRENT_ERROR;
                vo.Msg = "未查询到数据！！";
                return vo;
            }
            // These leveling observations are used only as replacement values for records rejected
            // in the first pass.
            List<Leveldifferencedata> diffDataLs = m_adjDataAccessor.GetLevelDiffDataInfos(startDk, endDk, lineCode, travelType);
            MElevationDifference[] data=  DataConverter.ConvertToMDiffData(null,diffDataLs);
            //进行粗差剔除
            GrossErrorAdjustInfo result = null;
            // GetGrossError removes rejected records from levelDiffs itself, so after this call
            // the list holds only the accepted ones.
            result = GetGrossError(levelDiffs,KnList, limitError);
            if (m_errorMsg.Length > 2)
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.CURRENT_ERROR;
                vo.Msg = m_errorMsg;
                return vo;
            }
            List<Triangleelevationdifference> levelReadds = new List<Triangleelevationdifference>();
            // Runs backwards because matched items are removed from DeleteItems by index inside
            // the loop.
            for (int i = result.DeleteItems.Count - 1; i >= 0; i--)
            {
                // Items that find no matching observation keep Status 100 and stay in the rejected
                // list.
                result.DeleteItems[i].Status = 100;
                for (int j = 0; j < data.Length; j++)
                {
                    if ((data[j].SP == result.DeleteItems[i].StartPoint && data[j].EP == result.DeleteItems[i].EndPoint)
                        || (data[j].SP == result.DeleteItems[i].EndPoint && data[j].EP == result.DeleteItems[i].StartPoint))
                    {
                        // The sign follows direction: for a record A→B and an observation B→A with
                        // DiffValue 0.0123, LevelDiff becomes -0.0123.
                        if (data[j].SP == result.DeleteItems[i].StartPoint && data[j].EP == result.DeleteItems[i].EndPoint)
                        {
                            result.DeleteItems[i].LevelDiff = (decimal)data[j].DiffValue;
                        }
                        else
                        {
                            result.DeleteItems[i].LevelDiff = (decimal)(-data[j].DiffValue);
                        }
                        result.DeleteItems[i].LevelDist = (decimal)data[j].Dist;
                        result.DeleteItems[i].Status = 0;
                        levelDiffs.Add(result.DeleteItems[i]);
                        levelReadds.Add(result.DeleteItems[i]);
                        result.DeleteItems.RemoveAt(i);
                        break;
                    }
                }
            }
            // This holds the same list object as the first pass's DeleteItems, so the second
            // pass's rejections are appended to it.
            List<Triangleelevationdifference> tempdeleteitems = result.DeleteItems;

            // The second pass runs over the accepted records plus the re-added ones, so a re-added
            // observation can be rejected again.
            result = GetGrossError(levelDiffs, KnList, limitError);
            if (m_errorMsg.Length > 2)
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.CURRENT_ERROR;
                vo.Msg = m_errorMsg;
                return vo;
            }
            tempdeleteitems.AddRange(result.DeleteItems);

            LSCPlusLevelAdjustment levelAdjustObj = result.LevelAdjustObj;
            // Builds a fixed-width table of rejected records, numbered from 1, with point names,
            // distance and height difference to five decimals.
            String temp = " -------------------------剔除的高差观测数据--------------------------------\r\n";
            temp += "序号".PadLeft(4) + "起点".PadLeft(18) + "终点".PadLeft(18) + "距离".PadLeft(13) + "观测高差".PadLeft(11) + "\r\n";
            if (tempdeleteitems.Count > 0)
            {
                List<int> ids = tempdeleteitems.Select(r => r.Id).ToList();
                // Rejected records from both passes are passed to FrozenByIds by their database
                // Id.
                m_triangelLevelDiffService.FrozenByIds(ids);
            }
            for (int i = 0; i < tempdeleteitems.Count; i++)
            {
                temp += (i + 1).ToString().PadLeft(6) + tempdeleteitems[i].StartPoint.PadLeft(20) + tempdeleteitems[i].EndPoint.PadLeft(20)
                + tempdeleteitems[i].LevelDist.ToString("0.00000").PadLeft(15) + tempdeleteitems[i].LevelDiff.ToString("0.00000").PadLeft(15) + "\r\n";
            }
            temp += " ----------------------------------------------------------------------------\r\n";
            //添加结果文件
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.OK_SUCCESS;
            vo1.Data = null;
            vo1.Msg = "水准自由网平差完成！ ";
            // The report comes from the adjuster of the second pass; chainages are truncated, so
            // 12345.8 is passed as 12345.
            String reportFile = SaveConsRltToFile(levelAdjustObj.GetAdjRlt(), levelAdjustObj.GetKNPoint(), lineCode, (int)startDk, (int)endDk, 1);
            if (tempdeleteitems.Count > 0)
            {
                // The rejection table is prepended only when something was rejected.
                vo1.Data = temp + GetLAdjRltFileConent(lineCode, reportFile + AdjReportFileFormat);
            }
            else
            {
                vo1.Data = GetLAdjRltFileConent(lineCode, reportFile + AdjReportFileFormat);
            }

            return vo1;
        }


        /// <summary>
        /// Repeats a free-network adjustment, each time dropping the observation with the largest
        /// absolute residual, until no residual's magnitude exceeds limitError. Example with limit
        /// 10: residuals 3, -12, 8 drop the -12 observation and adjust again; if the next largest
        /// is 9 the loop ends.
        /// </summary>
        private GrossErrorAdjustInfo GetGrossError(List<Triangleelevationdifference> levelDiffs, List<MKnHeight> mKnPts, double limitError)
        {
            GrossErrorAdjustInfo result = new GrossErrorAdjustInfo();
            List<Triangleelevationdifference> deleteItems = new List<Triangleelevationdifference>();
            int maxind = 0;
            double maxValue = 0;
            LSCPlusLevelAdjustment levelAdjustObj = null;
            do
            {
                // Reset each round so a round with all residuals within the limit ends the loop.
                maxValue = 0;
                levelAdjustObj = new LSCPlusLevelAdjustment(DataConverter.ConvertTriangleDiffToMDiffData(levelDiffs),
                                                                    mKnPts.ToArray(), LevelWeightType.Travel);
                // On adjuster failure the records rejected so far are still returned, with
                // m_errorMsg set for the caller.
                if (!levelAdjustObj.FreeNetAdjust())
                {
                    m_errorMsg = levelAdjustObj.AdjErrorMsg;
                    result.DeleteItems = deleteItems;
                    result.LevelAdjustObj = levelAdjustObj;
                    return result;
                }
                CLAdjResultInfo levelDiffAjdRlt = levelAdjustObj.GetAdjRlt();
                for (int i = 0; i < levelDiffAjdRlt.DiffAcys.Length; i++)
                {
                    // Compares magnitudes but keeps the signed value; with equal magnitudes the
                    // earlier residual is kept.
                    if (Math.Abs(levelDiffAjdRlt.DiffAcys[i].V) > Math.Abs(maxValue))
                    {
                        maxValue = levelDiffAjdRlt.DiffAcys[i].V;
                        maxind = i;
                    }
                }
                if (Math.Abs(maxValue) > limitError)
                {
                    for (int i = 0; i < levelDiffs.Count; i++)
                    {
                        // Residuals are tied back to records by point pair in either direction,
                        // and only the first matching record is removed per round.
                        if ((levelDiffs[i].StartPoint == levelDiffAjdRlt.DiffAcys[maxind].SP
                        && levelDiffs[i].EndPoint == levelDiffAjdRlt.DiffAcys[maxind].EP)
                        || (levelDiffs[i].StartPoint == levelDiffAjdRlt.DiffAcys[maxind].EP
                        && levelDiffs[i].EndPoint == levelDiffAjdRlt.DiffAcys[maxind].SP)
                        )
                        {
                            deleteItems.Add(levelDiffs[i]);
                            levelDiffs.RemoveAt(i);
                            break;
                        }
                    }
                }
            } while (Math.Abs(maxValue) > limitError);
            result.DeleteItems = deleteItems;
            result.LevelAdjustObj = levelAdjustObj;
            return result;
        }

        /// <summary>
        /// Converts the selected known benchmarks to adjuster input, skipping rows with an empty
        /// name and rows for which IsContians returns true against the list built so far; an empty
        /// list results when none are found.
        /// </summary>
        private List<MKnHeight> GetLevelKnownPoints(List<int> ptIds)
        {
            List<MKnHeight> knList = new List<MKnHeight>();
            List<Levelnewinfo> levelBaseInfos = m_adjDataAccessor.GetLevelKnownPoints(ptIds);
            if (levelBaseInfos != null)
            {
                for (int i = 0; i < levelBaseInfos.Count; i++)
                {
                    if (!String.IsNullOrEmpty(levelBaseInfos[i].LBPName) && !IsContians(knList, levelBaseInfos[i].LBPName))
                    {
                        MKnHeight temp = new MKnHeight();
                        temp.PName = levelBaseInfos[i].LBPName;
                        temp.H = (double)levelBaseInfos[i].LBPH;
                        knList.Add(temp);
                    }
                }
            }
            return knList;
        }

        //获取平差对象
        private LSCPlusLevelAdjustment GetLevelAdjustObject(double startDk, double endDk, String lineCode, List<int> knPtIds, int travelType)
        {
            // The triangle records are read fresh from storage; a failed read passes null to the
            // converter.
            List<MKnHeight> KnList = GetLevelKnownPoints(knPtIds);

            return new LSCPlusLevelAdjustment(DataConverter.ConvertTriangleDiffToMDiffData(GetTriangleElevationDiff(startDk, endDk, lineCode, travelType)), KnList.ToArray(), LevelWeightType.Travel);
        }

        /// <summary>
        /// Returns null when the service lookup fails, otherwise the stored records for the range
        /// and direction.
        /// </summary>
        private List<Triangleelevationdifference> GetTriangleElevationDiff(double startDk, double endDk, String lineCode, int travelType)
        {
             IVo<object> vo = m_triangelLevelDiffService.FindByChainageAndLineCode(startDk, endDk, lineCode,travelType);
             if (!vo.IsSuccess())
             {
                 return null;
             }
             return (List<Triangleelevationdifference>)vo.Data;
        }


        /// <summary>
        /// 已知高差水准网约束平差 
        /// </summary>
        /// <param name="startDk">起始里程</param>
        /// <param name="endDk">结束里程</param>
        /// <param name="lineCode">线路号</param>
        /// <param name="travelType">行别：0：上行，1：下行</param>
        public IVo<object> LevelConsNetAdjust(double startDk, double endDk, String lineCode, List<int> knPtIds,int travelType=0)
        {
            // Constrained adjustment over the stored triangle records, holding the selected known
            // benchmark heights fixed.
            LSCPlusLevelAdjustment levelAdjustObj = GetLevelAdjustObject(startDk, endDk, lineCode,knPtIds, travelType);
            List<MKnHeight> KnList = GetLevelKnownPoints(knPtIds);
            if (levelAdjustObj == null)
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.CURRENT_ERROR;
                vo.Msg = "未查询到数据！！";
                return vo;
            }
            // Adjuster failures come back as FAIL_INVALID_PARAM with the adjuster's own message.
            if (!levelAdjustObj.ConstraintAdjust())
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.FAIL_INVALID_PARAM;
                vo.Msg = levelAdjustObj.AdjErrorMsg;
                return vo;
            }
            CLAdjResultInfo levelAdjustRlt = levelAdjustObj.GetAdjRlt();
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.OK_SUCCESS;
            vo1.Data = null;
            vo1.Msg = "水准网约束平差完成！ ";
            // The report is written to a file first, and the returned Data is that file's text
            // read back.
            String reportFile = SaveConsRltToFile(levelAdjustObj.GetAdjRlt(), levelAdjustObj.GetKNPoint(), lineCode, (int)startDk, (int)endDk, 1);
            vo1.Data = GetLAdjRltFileConent(lineCode, reportFile + AdjReportFileFormat);
            return vo1;
        }

        /// <summary>
        /// 水准环线闭合差计算
        /// </summary>
        public IVo<object> LevelLineClousre(double startDk, double endDk, String lineCode,List<int> knPtIds, int travelType=0)
        {
            // Computes line and loop closures and opposite-direction differences from the same
            // stored records, without adjusting heights.
            LSCPlusLevelAdjustment levelAdjustObj = GetLevelAdjustObject(startDk, endDk, lineCode, knPtIds, travelType);
            List<MKnHeight> KnList = GetLevelKnownPoints(knPtIds);
            if (levelAdjustObj == null)
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.CURRENT_ERROR;
                vo.Msg = "未查询到数据！！";
                return vo;
            }
            if (!levelAdjustObj.CalculateCloseError())
            {
                IVo<object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.FAIL_INVALID_PARAM;
                vo.Msg = levelAdjustObj.AdjErrorMsg;
                return vo;
            }
            // The line closures, loop closures and paired opposite-direction observations are all
            // read from the adjuster after CalculateCloseError succeeds.
            MLevelCloseInfo[] lineErrorInfos = levelAdjustObj.GetLineClouser();
            MLevelCloseInfo[] loopErrorInfos = levelAdjustObj.GetLoopClouser();
            MOppositeLevelDiff[] oppLevelDiffInfos = levelAdjustObj.GetOppsiteDiffObs();
            IVo<object> vo1 = m_adjDataAccessor.GetObjectVo();
            vo1.Code = Code.OK_SUCCESS;
            vo1.Data = null;
            vo1.Msg = "水准网约束平差完成！ ";
            // Closures are written against Common.LevelClosedErrorLimit and read back using the
            // loop report format.
            String reportFile = SaveCloseErrorToFile(lineErrorInfos,loopErrorInfos, Common.LevelClosedErrorLimit, lineCode, oppLevelDiffInfos, (int)startDk, (int)endDk);
            vo1.Data = GetLAdjRltFileConent(lineCode, reportFile + AdjLoopFileFormat);
            return vo1;
        }

    }
}
