/*
 * Builds level-network adjustments from known benchmark heights and measured height-difference
 * records, runs them, and wraps every outcome in an IVo envelope from m_adjDataAccessor with a
 * Code, a message and optional Data. Three private builders gather the inputs: by mileage range
 * and line code (optionally adding a second set of difference records), by range with triangle
 * station records, or by a list of job codes. Public methods pick a builder, store the result in
 * m_levelAdj and run one of FreeNetAdjust, ConstraintAdjust or CalculateCloseError. Only after
 * that call succeeds do they read GetAdjRlt, GetKNPoint or the closure lists, write a report
 * through SaveConsRltToFile or SaveCloseErrorToFile, and return its text via GetLAdjRltFileConent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using GalviRio.NDBHelper.Model;
using GalviRio.DataProcess.Model;
using GalviRio.DataProcess.Adjustment;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.TripodBusiness.Base;
using GalviRio.NDBHelper.Tool;

namespace GalviRio.DataProcess.Adjustment
{
    /// <summary>
    /// Public methods return failures as envelopes with Code.Failture or Code.NoData, except where
    /// noted below, and do not throw.
    /// </summary>
    public class LevelAdjBusinessLogic : BaseLevelBusinessLogic
    {
        /// <summary>
        /// Holds the adjustment built by the most recent public call that stores one; each such
        /// call replaces it before running anything, so results never carry over between calls.
        /// </summary>
        private LSCPlusLevelAdjustment m_levelAdj;

        /// <summary>
        /// The accessor created here serves every query, save and result envelope in this class, so
        /// it must exist before any public method runs.
        /// </summary>
        public LevelAdjBusinessLogic()
        {
            m_adjDataAccessor = new LevelAdjDataAccessor();
        }

        /// <summary>
        /// Returns plain text with one "name,height" line per distinct known point, then one
        /// "SP,EP,DiffValue,Dist,StaNum" line per measured difference, each ending in CRLF.
        /// Example: known point A at 12.5 and one record A to B with 0.3, 100 and 2 give
        /// "A,12.5\r\nA,B,0.3,100,2\r\n". Numbers use double.ToString() with the thread's current
        /// culture, so the decimal separator follows that culture.
        /// </summary>
        public IVo<Object> GetAdjustFileContent(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType)
        {
            List<MKnHeight> lstMknHeight = new List<MKnHeight>();
            List<Levelnewinfo> lstKnPts = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> lstAdjKnPtName = new List<string>();

            // A null list from the accessor is treated as no known points, so the output still
            // lists the difference records.
            if (lstKnPts != null)
            {
                for (int iKnPointIndex = 0; iKnPointIndex < lstKnPts.Count; iKnPointIndex++)
                {
                    // Records with an empty or null name are skipped, so no line without a point
                    // name enters the height list.
                    if (string.IsNullOrEmpty(lstKnPts[iKnPointIndex].LBPName)) continue;
                    // A name that IsContians already finds in lstMknHeight is skipped, so the
                    // first record carrying a given name supplies its height and later duplicates
                    // are dropped.
                    if (!IsContians(lstMknHeight, lstKnPts[iKnPointIndex].LBPName))
                    {
                        MKnHeight mKnHeight = new MKnHeight();
                        mKnHeight.PName = lstKnPts[iKnPointIndex].LBPName;
                        mKnHeight.H = (Double)lstKnPts[iKnPointIndex].LBPH;
                        lstMknHeight.Add(mKnHeight);
                        lstAdjKnPtName.Add(lstKnPts[iKnPointIndex].LBPName);
                    }

                }
            }
            List<Staadjhighbaseinfo> lstDifferenceDatas = new List<Staadjhighbaseinfo>();
            //测量高差数据
            lstDifferenceDatas = m_adjDataAccessor.GetStaadjHighBaseInfos(startDK, endDK, lineCode, travelType);

            //高差文件内容 
            String adjReportFileContent = "";
            // Known-point lines are written before any difference lines, so readers can take the
            // leading two-field lines as the fixed heights.
            for (int iKnPointIndex = 0; iKnPointIndex < lstMknHeight.Count; iKnPointIndex++)
            {
                adjReportFileContent += lstMknHeight[iKnPointIndex].PName + "," + lstMknHeight[iKnPointIndex].H.ToString() + "" + "\r\n";
            }

            // Passing null as the second argument converts only the station records, with no extra
            // difference set merged in.
            MElevationDifference[] mDifferenceDatas = DataConverter.ConvertToMDiffData(lstDifferenceDatas, null);
            // Only a null conversion result gives NoData; the known-point text built above is then
            // discarded. An empty array still counts as success and returns just the known-point
            // lines.
            if (mDifferenceDatas != null)
            {
                for (int iDifferenceDataIndex = 0; iDifferenceDataIndex < mDifferenceDatas.Length; iDifferenceDataIndex++)
                {
                    adjReportFileContent += mDifferenceDatas[iDifferenceDataIndex].SP + "," +
                                            mDifferenceDatas[iDifferenceDataIndex].EP + "," +
                                            mDifferenceDatas[iDifferenceDataIndex].DiffValue.ToString() + "," +
                                            mDifferenceDatas[iDifferenceDataIndex].Dist.ToString() + "," +
                                            mDifferenceDatas[iDifferenceDataIndex].StaNum.ToString() +
                                            "\r\n";
                }
                IVo<Object> ivo = m_adjDataAccessor.GetObjectVo();
                ivo.Code = Code.Success;
                ivo.Msg = "数据查询成功！！！";
                ivo.Data = adjReportFileContent;

                return ivo;
            }
            else
            {
                IVo<Object> ivo = m_adjDataAccessor.GetObjectVo();
                ivo.Code = Code.NoData;
                ivo.Msg = "数据查询失败！！！";

                return ivo;
            }

        }

        /// <summary>
        /// Builds the adjustment for a mileage range on one line; with isCombined true it also
        /// loads the Leveldifferencedata records for the same range and hands them to
        /// ConvertToMDiffData with the station records. With false, that argument stays null.
        /// </summary>
        public LSCPlusLevelAdjustment GetLevelAdjustObject(double startDK, double endDK, string lineCode, List<int> knPtIds, 
            int travelType, bool isCombined)
        {
            // Collects the fixed heights with the same rules as GetAdjustFileContent: null list
            // ignored, blank names skipped, first record per name kept.
            List<MKnHeight> lstMknHeight = new List<MKnHeight>();
            //已知高差
            List<Levelnewinfo> lstKnPts = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> lstAdjKnPtName = new List<string>();

            if (lstKnPts != null)
            {
                for (int iKnPointIndex = 0; iKnPointIndex < lstKnPts.Count; iKnPointIndex++)
                {
                    if (string.IsNullOrEmpty(lstKnPts[iKnPointIndex].LBPName)) continue;
                    if (!IsContians(lstMknHeight, lstKnPts[iKnPointIndex].LBPName))
                    {
                        MKnHeight mKnHeight = new MKnHeight();
                        mKnHeight.PName = lstKnPts[iKnPointIndex].LBPName;
                        mKnHeight.H = (Double)lstKnPts[iKnPointIndex].LBPH;
                        lstMknHeight.Add(mKnHeight);
                        lstAdjKnPtName.Add(lstKnPts[iKnPointIndex].LBPName);
                    }
                }
            }
            List<Staadjhighbaseinfo> lstDifferenceDatas = new List<Staadjhighbaseinfo>();

            // Stays null unless isCombined is set, which is how the range-only callers get station
            // records alone.
            List<Leveldifferencedata> combinedHighDiffrenceData = null;
            lstDifferenceDatas = m_adjDataAccessor.GetStaadjHighBaseInfos(startDK, endDK, lineCode, travelType);
            if (isCombined)
            {
                combinedHighDiffrenceData = this.m_adjDataAccessor.GetLevelDiffDataInfos(startDK, endDK, lineCode, travelType);
            }

            // Built with Common.LevelWeightType, so every range-based adjustment uses the
            // configured weighting.
            return new LSCPlusLevelAdjustment(DataConverter.ConvertToMDiffData(lstDifferenceDatas, combinedHighDiffrenceData), lstMknHeight.ToArray(), Common.LevelWeightType);
        }

        //阻塞大地网高程平差计算
        private LSCPlusLevelAdjustment GetLevelingAdjustObject(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType)
        {
            // Unlike GetLevelAdjustObject, triangle station records are loaded only when at least
            // one known height was found, while Leveldifferencedata records are always loaded and
            // merged. With no known points the adjustment therefore sees only the second set.
            List<MKnHeight> lstMknHeight = new List<MKnHeight>();
            //已知高差
            List<Levelnewinfo> lstKnPts = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> lstAdjKnPtName = new List<string>();

            if (lstKnPts != null)
            {
                for (int iKnPointIndex = 0; iKnPointIndex < lstKnPts.Count; iKnPointIndex++)
                {
                    if (string.IsNullOrEmpty(lstKnPts[iKnPointIndex].LBPName)) continue;
                    if (!IsContians(lstMknHeight, lstKnPts[iKnPointIndex].LBPName))
                    {
                        MKnHeight mKnHeight = new MKnHeight();
                        mKnHeight.PName = lstKnPts[iKnPointIndex].LBPName;
                        mKnHeight.H = (Double)lstKnPts[iKnPointIndex].LBPH;
                        lstMknHeight.Add(mKnHeight);
                        lstAdjKnPtName.Add(lstKnPts[iKnPointIndex].LBPName);
                    }
                }
            }
            List<Staadjhighbaseinfo> lstLeveldiffData = new List<Staadjhighbaseinfo>();
            List<Leveldifferencedata> lstDifferenceDatas = null;

            // With an empty known-point list lstLeveldiffData stays the empty list created above,
            // not null, before conversion.
            if (lstMknHeight.Count > 0)
            {
                lstLeveldiffData = m_adjDataAccessor.GetTriangleStaadjHighBaseInfos(startDK, endDK, lineCode, travelType);
            }

            //设置边权
            lstDifferenceDatas = m_adjDataAccessor.GetLevelDiffDataInfos(startDK, endDK, lineCode, travelType);

            // Both record sets go through one conversion, with the configured
            // Common.LevelWeightType.
            return new LSCPlusLevelAdjustment(DataConverter.ConvertToMDiffData(lstLeveldiffData, lstDifferenceDatas), lstMknHeight.ToArray(), Common.LevelWeightType);
        }

        /// <summary>
        /// Builds the adjustment from job codes instead of a mileage range; the same known-point
        /// rules apply and every listed job's records are concatenated in list order.
        /// </summary>
        private LSCPlusLevelAdjustment GetLevelAdjustObject(List<string> jobCodes, List<int> knPtIds)
        {
            List<MKnHeight> lstMknHeight = new List<MKnHeight>();
            //已知高差
            List<Levelnewinfo> lstKnPts = m_adjDataAccessor.GetLevelKnownPoints(knPtIds);
            List<string> lstAdjKnPtName = new List<string>();

            if (lstKnPts != null)
            {
                for (int iKnPointIndex = 0; iKnPointIndex < lstKnPts.Count; iKnPointIndex++)
                {
                    if (string.IsNullOrEmpty(lstKnPts[iKnPointIndex].LBPName)) continue;
                    if (!IsContians(lstMknHeight, lstKnPts[iKnPointIndex].LBPName))
                    {
                        MKnHeight mKnHeight = new MKnHeight();
                        mKnHeight.PName = lstKnPts[iKnPointIndex].LBPName;
                        mKnHeight.H = (Double)lstKnPts[iKnPointIndex].LBPH;
                        lstMknHeight.Add(mKnHeight);
                        lstAdjKnPtName.Add(lstKnPts[iKnPointIndex].LBPName);
                    }
                }
            }
            List<Staadjhighbaseinfo> lstDifferenceDatas = new List<Staadjhighbaseinfo>();

            // A null result for a job is skipped, so one missing job does not stop the others; an
            // empty jobCodes list yields an empty record list.
            for (int i = 0; i < jobCodes.Count; i++)
            {
                List<Staadjhighbaseinfo> jobData = this.m_adjDataAccessor.GetFreeNetLAdjustDataByJobCode(jobCodes[i]);
                if (jobData != null)
                    lstDifferenceDatas.AddRange(jobData);
            }

            // Uses default(LevelWeightType), the enum's zero value, rather than
            // Common.LevelWeightType, so job-code adjustments do not follow the configured
            // weighting.
            return new LSCPlusLevelAdjustment(DataConverter.ConvertToMDiffData(lstDifferenceDatas, null), lstMknHeight.ToArray(), default(LevelWeightType));
        }

        /// <summary>
        /// Free-net adjustment of one job's records, with the result saved to the database under
        /// that job code; the envelope from the save becomes the reply.
        /// </summary>
        public IVo<Object> FreeNetLAdjustByStaAdjbaseInfo(string jobCode)
        {
            List<Staadjhighbaseinfo> jobData = this.m_adjDataAccessor.GetFreeNetLAdjustDataByJobCode(jobCode);

            // Null and empty are both reported as NoData, with the job code named in the message,
            // before any adjustment object is made.
            if (jobData == null || jobData.Count == 0)
            {
                IVo<Object> ivo3 = m_adjDataAccessor.GetObjectVo();
                ivo3.Code = Code.NoData;
                ivo3.Msg = "未查询到作业编码为" + jobCode + "的高差数据！";
                return ivo3;
            }

            //平差
            LSCPlusLevelAdjustment levelAdjustObj = new LSCPlusLevelAdjustment(DataConverter.ConvertToMDiffData(jobData, null), null, Common.LevelWeightType);
            // The object here is local and null is given for known heights, so m_levelAdj is
            // untouched and the free net runs without fixed points.
            if (!levelAdjustObj.FreeNetAdjust())
            {
                IVo<Object> ivo2 = m_adjDataAccessor.GetObjectVo();
                ivo2.Code = Code.Failture;
                ivo2.Data = null;
                ivo2.Msg = "水准网自由网平差失败！ " + levelAdjustObj.AdjErrorMsg;
                return ivo2;
            }

            // The result is read only after FreeNetAdjust returned true; the save call's envelope,
            // success or failure, is returned directly.
            CLAdjResultInfo info = levelAdjustObj.GetAdjRlt();
            return m_adjDataAccessor.SaveFreeNetLAdjustRlt(info, jobCode);
        }

        /// <summary>
        /// (自由网平差)对一个或多个标段进行三等水准自由平差计算。
        /// </summary>
        /// <param name="jobCode">需要进行自由平差的标段编号。</param>
        /// <returns></returns>
        public IVo<Object> FreeNetLAdjustment(string jobCode)
        {
            // Runs the same steps as FreeNetLAdjustByStaAdjbaseInfo: NoData for no records,
            // Failure with AdjErrorMsg if the free net fails, otherwise the save's envelope.
            List<Staadjhighbaseinfo> jobData = this.m_adjDataAccessor.GetFreeNetLAdjustDataByJobCode(jobCode);

            if (jobData == null || jobData.Count == 0)
            {
                IVo<Object> vo = m_adjDataAccessor.GetObjectVo();
                vo.Code = Code.NoData;
                vo.Msg = "未查询到作业编码为" + jobCode + "的高差数据！";
                return vo;
            }

            //平差
            LSCPlusLevelAdjustment levelAdjustObj = new LSCPlusLevelAdjustment(DataConverter.ConvertToMDiffData(jobData, null), null, Common.LevelWeightType);
            if (!levelAdjustObj.FreeNetAdjust())
            {
                IVo<Object> adjFreeFailed = m_adjDataAccessor.GetObjectVo();
                adjFreeFailed.Code = Code.Failture;
                adjFreeFailed.Data = null;
                adjFreeFailed.Msg = "水准网自由网平差失败！ " + levelAdjustObj.AdjErrorMsg;
                return adjFreeFailed;
            }

            CLAdjResultInfo info = levelAdjustObj.GetAdjRlt();
            return m_adjDataAccessor.SaveFreeNetLAdjustRlt(info, jobCode);
        }

        /// <summary>
        /// (自由网平差)对一个或多个标段进行三等水准自由平差计算。
        /// </summary>
        /// <param name="jobCodes">需要进行自由平差的标段编号列表。</param>
        /// <returns></returns>
        public IVo<Object> FreeNetLAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Known points are loaded but FreeNetAdjust is used, and the job-code builder means
            // the zero-value weight type applies.
            this.m_levelAdj = this.GetLevelAdjustObject(jobCodes, knPtIds);
            if (!this.m_levelAdj.FreeNetAdjust())
            {
                IVo<Object> jobAdjustFailedFreeNetAdjust = m_adjDataAccessor.GetObjectVo();
                jobAdjustFailedFreeNetAdjust.Code = Code.Failture;
                jobAdjustFailedFreeNetAdjust.Data = null;
                jobAdjustFailedFreeNetAdjust.Msg = "水准网自由网平差失败！ " + this.m_levelAdj.AdjErrorMsg;
                return jobAdjustFailedFreeNetAdjust;
            }

            // The success envelope is prepared before the save but is returned only when the save
            // reports success.
            IVo<Object> freeNetAdjsutSuccess = m_adjDataAccessor.GetObjectVo();
            freeNetAdjsutSuccess.Code = Code.Success;
            freeNetAdjsutSuccess.Data = null;
            freeNetAdjsutSuccess.Msg = "水准网自由网平差完成！ ";

            CLAdjResultInfo info = this.m_levelAdj.GetAdjRlt(); //保存平差结果

            // The net is stored under the first job code; a failed save is returned instead of success.
            IVo<Object> saveVo = this.m_adjDataAccessor.SaveFreeNetLAdjustRlt(info, jobCodes[0]);
            if (!saveVo.IsSuccess())
            {
                return saveVo;
            }

            return freeNetAdjsutSuccess;
        }

        /// <summary>
        /// 三等高程网约束平差计算
        /// </summary>
        /// <param name="jobCodes">约束平差的作业编码列表，多个标段之间用逗号,分割</param>
        /// <param name="knPtIds">约束平差的操作点的id号集合，多个id之间用逗号进行分割</param>
        /// <returns></returns>
        public IVo<Object> ConstraintLAdjustment(List<string> jobCodes, List<int> knPtIds)
        {
            // Constraint adjustment over job codes: builds with the job-code builder, holds the
            // net to the known heights, then writes a report.
            this.m_levelAdj = GetLevelAdjustObject(jobCodes, knPtIds);

            if (!m_levelAdj.ConstraintAdjust())
            {
                IVo<Object> jobAdjustFailedConstraint = m_adjDataAccessor.GetObjectVo();
                jobAdjustFailedConstraint.Code = Code.Failture;
                jobAdjustFailedConstraint.Data = null;
                jobAdjustFailedConstraint.Msg = "水准网约束平差失败！ " + this.m_levelAdj.AdjErrorMsg;

                return jobAdjustFailedConstraint;
            }

            //生成报告文件
            string startJobCode = "t1";
            // The report base name comes from the first job's project number; when no job record
            // is found it stays at the literal assigned above. This call passes the fixed range 0
            // to 1000 and flag 0 where range callers pass truncated mileages and their own flag.
            Jobbaseinfo jobInfo = this.m_adjDataAccessor.GetJobBase(jobCodes[0]);
            if (jobInfo != null)
            {
                startJobCode = jobInfo.JBProjectNo;
            }
            // Data receives the text read back from the report file, base name plus
            // AdjReportFileFormat; this overload leaves Href unset.
            String constraintAdjustLevelFile = this.SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), startJobCode, 0, 1000, 0);


            IVo<Object> jobAdjustSuccess = m_adjDataAccessor.GetObjectVo();
            jobAdjustSuccess.Code = Code.Success;
            jobAdjustSuccess.Data = this.GetLAdjRltFileConent(startJobCode, constraintAdjustLevelFile + BaseLevelBusinessLogic.AdjReportFileFormat);
            jobAdjustSuccess.Msg = "水准网约束平差完成！ ";

            return jobAdjustSuccess;
        }


        /// <summary>
        /// 三等高程网约束平差计算
        /// </summary>
        /// <param name="knPtIds">约束平差的操作点的id号集合，多个id之间用逗号进行分割</param>
        /// <returns></returns>
        public IVo<Object> ConstraintLAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Range-based constraint adjustment using station records only (isCombined false).
            this.m_levelAdj = this.GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType, false);

            if (!m_levelAdj.ConstraintAdjust())
            {
                IVo<Object> jobAdjustFailedConstraint = m_adjDataAccessor.GetObjectVo();
                jobAdjustFailedConstraint.Code = Code.Failture;
                jobAdjustFailedConstraint.Data = null;
                jobAdjustFailedConstraint.Msg = "水准网约束平差失败！ " + this.m_levelAdj.AdjErrorMsg;

                return jobAdjustFailedConstraint;
            }

            //生成报告文件
            String constraintAdjustLevelFile = this.SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 0);

            // The report above was named from lineCode and mileages truncated by the (int) casts,
            // so 12345.8 and 12399.6 become 12345 and 12399; Href returns that base file name
            // alongside the report text.
            IVo<Object> jobAdjustSuccess = m_adjDataAccessor.GetObjectVo();
            jobAdjustSuccess.Code = Code.Success;
            jobAdjustSuccess.Data = this.GetLAdjRltFileConent(lineCode, constraintAdjustLevelFile + BaseLevelBusinessLogic.AdjReportFileFormat);
            jobAdjustSuccess.Msg = "水准网约束平差完成！ ";
            jobAdjustSuccess.Href = constraintAdjustLevelFile;
            return jobAdjustSuccess;
        }

        /// <summary>
        /// (自由网平差)对一个或多个标段进行三等水准自由平差计算。
        /// </summary>
        /// <returns></returns>
        public IVo<Object> FreeNetLAdjustment(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Range-based free net with station records only; it writes a report but, unlike the
            // combined and leveling free-net methods, saves nothing to the database.
            this.m_levelAdj = this.GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType, false);

            if (!m_levelAdj.FreeNetAdjust())
            {
                IVo<Object> freeNetAdjustFailed = m_adjDataAccessor.GetObjectVo();
                freeNetAdjustFailed.Code = Code.Failture;
                freeNetAdjustFailed.Data = null;
                freeNetAdjustFailed.Msg = "水准网自由网平差失败！ " + this.m_levelAdj.AdjErrorMsg;
                return freeNetAdjustFailed;
            }

            IVo<Object> freeNetAdjusted = m_adjDataAccessor.GetObjectVo();
            freeNetAdjusted.Code = Code.Success;
            freeNetAdjusted.Data = null;
            freeNetAdjusted.Msg = "水准网自由网平差完成！ ";
            var result = m_levelAdj.GetAdjRlt();

            // Free-net reports pass 1 as the last argument, where every constraint report passes
            // 0.
            String freeNetAdjustLevelFile = this.SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 1);
            // Data, left null above, now holds the report text, so a successful reply always
            // carries the file contents.
            freeNetAdjusted.Data=this.GetLAdjRltFileConent(lineCode, freeNetAdjustLevelFile + BaseLevelBusinessLogic.AdjReportFileFormat);
            return freeNetAdjusted;
        }

        /// <summary>
        /// 拟稳平差计算水准网平差
        /// </summary>
        /// <param name="jobCodes">拟稳平差的作业编码列表，多个标段之间用逗号,分割.</param>
        /// <param name="knPtIds">拟稳平差的操作点的id号集合，多个id之间用逗号进行分割</param>
        /// <returns></returns>
        public IVo<Object> QuasiStableLAdjustment(List<string> jobCodes, List<int> knPtIds)
        { 
            // Every call returns a Failure envelope; neither argument is read and m_levelAdj is
            // not touched.
            IVo<Object> notImplemented = this.m_adjDataAccessor.GetObjectVo();
            notImplemented.Code = Code.Failture;
            notImplemented.Msg = "未实现该平差方法，请等待后期实现！";
            return notImplemented;
        }

        /// <summary>
        /// 计算闭合差
        /// </summary>
        /// <param name="knPtIds">控制点id列表</param>
        /// <returns></returns>
        public IVo<Object> CalculateCloseError(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Building the object sits outside the try block, so exceptions from loading data
            // reach the caller; only those from the closure step onward become a Failure envelope.
            this.m_levelAdj = GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType, false);
            try
            {
                IVo<Object> envelopeErr = m_adjDataAccessor.GetObjectVo();
                // The closure lists, Common.LevelClosedErrorLimit and the opposite-direction
                // observations are read only after CalculateCloseError returns true.
                if (m_levelAdj.CalculateCloseError())
                {
                    String espFileName = this.SaveCloseErrorToFile(m_levelAdj.GetLineClouser(), m_levelAdj.GetLoopClouser(),
                        Common.LevelClosedErrorLimit, lineCode, this.m_levelAdj.GetOppsiteDiffObs(), (int)startDK, (int)endDK);
                    envelopeErr.Code = Code.Success;
                    // The closure report is read back with AdjLoopFileFormat, not the adjustment
                    // report suffix.
                    envelopeErr.Data = this.GetLAdjRltFileConent(lineCode, espFileName + BaseLevelBusinessLogic.AdjLoopFileFormat);
                    envelopeErr.Msg = "闭合环计算成功！";
                }
                else
                {
                    // On a false result the message is AdjErrorMsg alone, without the prefix used
                    // by the adjustment failures.
                    envelopeErr.Code = Code.Failture;
                    envelopeErr.Data = null;
                    envelopeErr.Msg = this.m_levelAdj.AdjErrorMsg;
                }
                return envelopeErr;
            }
            catch (Exception ex)
            {
                IVo<Object> envelopeErrFailed = m_adjDataAccessor.GetObjectVo();
                envelopeErrFailed.Code = Code.Failture;
                envelopeErrFailed.Data = null;
                envelopeErrFailed.Msg = "闭合环计算失败！" + ex.Message;
                return envelopeErrFailed;
            }
        }

        /// <summary>
        /// 水准自由网平差
        /// </summary>
        /// <param name="knPtIds">平差的操作点的Id号列表</param>
        /// <returns></returns>
        public IVo<Object> GetLevelFreeNetAdjustRlt(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Returns the raw CLAdjResultInfo object in Data instead of report text; no file is
            // written and nothing is saved.
            this.m_levelAdj = this.GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType, false);
            if (!this.m_levelAdj.FreeNetAdjust())
            {
                IVo<Object> jobAdjustFailedFreeNetAdjust = m_adjDataAccessor.GetObjectVo();
                jobAdjustFailedFreeNetAdjust.Code = Code.Failture;
                jobAdjustFailedFreeNetAdjust.Data = null;
                jobAdjustFailedFreeNetAdjust.Msg = "水准网自由网平差失败！ " + this.m_levelAdj.AdjErrorMsg;
                return jobAdjustFailedFreeNetAdjust;
            }

            IVo<Object> freeNetAdjsutSuccess = m_adjDataAccessor.GetObjectVo();
            freeNetAdjsutSuccess.Code = Code.Success;
            freeNetAdjsutSuccess.Data = m_levelAdj.GetAdjRlt();
            freeNetAdjsutSuccess.Msg = "水准网自由网平差完成！ ";

            return freeNetAdjsutSuccess;
        }

        /// <summary>
        /// 三等高程网约束综合平差计算
        /// </summary>组合平差 高程网和导线网。
        /// <param name="knPtIds">操作点IdLsit.</param>
        public IVo<Object> ConsCombinedAdjustLevelAndTriangel(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {

            // Combined constraint adjustment: isCombined true merges the Leveldifferencedata
            // records with the station records before adjusting.
            this.m_levelAdj = GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType, true);

            if (!m_levelAdj.ConstraintAdjust())
            {
                IVo<Object> jobAdjustFailedConstraint = m_adjDataAccessor.GetObjectVo();
                jobAdjustFailedConstraint.Code = Code.Failture;
                jobAdjustFailedConstraint.Data = null;
                jobAdjustFailedConstraint.Msg = "水准网约束平差失败！ " + this.m_levelAdj.AdjErrorMsg;

                return jobAdjustFailedConstraint;
            }

            //生成报告文件
            String constraintAdjustLevelFile = this.SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 0);


            IVo<Object> jobAdjustSuccess = m_adjDataAccessor.GetObjectVo();
            jobAdjustSuccess.Code = Code.Success;
            jobAdjustSuccess.Data = this.GetLAdjRltFileConent(lineCode, constraintAdjustLevelFile + BaseLevelBusinessLogic.AdjReportFileFormat);
            jobAdjustSuccess.Msg = "水准网约束平差完成！ ";
            jobAdjustSuccess.Href = constraintAdjustLevelFile;

            return jobAdjustSuccess;
        }

        /// <summary>
        /// 自由平差
        /// </summary>组合平差 高程网和导线网。
        /// <param name="knPtIds">操作点IdLsit.</param>
        /// <returns></returns>
        public IVo<Object> FreeNetCombinedAdjustLevelAndTriangle(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Combined free net: merged records, free adjustment, a report written with flag 1,
            // then the result saved to the database under lineCode.
            this.m_levelAdj = GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType, true);

            if (!m_levelAdj.FreeNetAdjust())
            {
                IVo<Object> freeNetAdjustFailed = m_adjDataAccessor.GetObjectVo();
                freeNetAdjustFailed.Code = Code.Failture;
                freeNetAdjustFailed.Data = null;
                freeNetAdjustFailed.Msg = "水准网自由网平差失败！ " + this.m_levelAdj.AdjErrorMsg;
                return freeNetAdjustFailed;
            }

            IVo<Object> freeNetAdjusted = m_adjDataAccessor.GetObjectVo();
            freeNetAdjusted.Code = Code.Success;
            freeNetAdjusted.Data = null;
            freeNetAdjusted.Msg = "水准网自由网平差完成！ ";

            CLAdjResultInfo info = this.m_levelAdj.GetAdjRlt(); //保存平差结果
            string adjFileName = this.SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 1);

            freeNetAdjusted.Data = this.GetLAdjRltFileConent(lineCode, adjFileName + BaseLevelBusinessLogic.AdjReportFileFormat);
            // The save runs after the report text is read; its returned envelope is not examined,
            // so the reply carries the report outcome.
            this.m_adjDataAccessor.SaveFreeNetLAdjustRlt(info, lineCode);

            return freeNetAdjusted;
        }

        /// <summary>
        /// 计算合并环
        /// </summary>
        /// <param name="knPtIds">控制点id列表</param>
        /// <returns></returns>
        public IVo<Object> CalCloseErrorCombinedLevelAndTriangle(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Closure computation on the merged record sets; error handling matches
            // CalculateCloseError, with building outside the try block.
            this.m_levelAdj = GetLevelAdjustObject(startDK, endDK, lineCode, knPtIds, travelType, true);
            try
            {
                IVo<Object> envelopeErr = m_adjDataAccessor.GetObjectVo();
                if (m_levelAdj.CalculateCloseError())
                {
                    String espFileName = this.SaveCloseErrorToFile(m_levelAdj.GetLineClouser(), m_levelAdj.GetLoopClouser(),
                        Common.LevelClosedErrorLimit, lineCode, this.m_levelAdj.GetOppsiteDiffObs(), (int)startDK, (int)endDK);

                    envelopeErr.Code = Code.Success;
                    envelopeErr.Data = this.GetLAdjRltFileConent(lineCode, espFileName + BaseLevelBusinessLogic.AdjLoopFileFormat);
                    envelopeErr.Msg = "闭合环计算成功！";
                }
                else
                {
                    envelopeErr.Code = Code.Failture;
                    envelopeErr.Data = null;
                    envelopeErr.Msg = this.m_levelAdj.AdjErrorMsg;
                }
                return envelopeErr;
            }
            catch (Exception ex)
            {
                IVo<Object> envelopeErrFailed = m_adjDataAccessor.GetObjectVo();
                envelopeErrFailed.Code = Code.Failture;
                envelopeErrFailed.Data = null;
                envelopeErrFailed.Msg = "闭合环计算失败！" + ex.Message;
                return envelopeErrFailed;
            }
        }

        /// <summary>
        /// 约束平差
        /// </summary>组合平差 单三等水准高程网
        /// <param name="knPtIds">操作点IdLsit.</param>
        public IVo<Object> LevelingConsAdjust(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Constraint adjustment through GetLevelingAdjustObject, so triangle station records
            // are included only when known heights exist.
            this.m_levelAdj = GetLevelingAdjustObject(startDK, endDK, lineCode, knPtIds, travelType);

            if (!m_levelAdj.ConstraintAdjust())
            {
                IVo<Object> jobAdjustFailedConstraint = m_adjDataAccessor.GetObjectVo();
                jobAdjustFailedConstraint.Code = Code.Failture;
                jobAdjustFailedConstraint.Data = null;
                jobAdjustFailedConstraint.Msg = "水准网约束平差失败！ " + this.m_levelAdj.AdjErrorMsg;

                return jobAdjustFailedConstraint;
            }

            //生成报告文件
            String constraintAdjustLevelFile = this.SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 0);

            IVo<Object> jobAdjustSuccess = m_adjDataAccessor.GetObjectVo();
            jobAdjustSuccess.Code = Code.Success;
            jobAdjustSuccess.Data = this.GetLAdjRltFileConent(lineCode, constraintAdjustLevelFile + BaseLevelBusinessLogic.AdjReportFileFormat);
            jobAdjustSuccess.Msg = "水准网约束平差完成！ ";
            jobAdjustSuccess.Href = constraintAdjustLevelFile;
            return jobAdjustSuccess;
        }

        /// <summary>
        /// 自由平差
        /// </summary>组合平差 单三等水准高程网
        /// <param name="knPtIds">操作点IdLsit.</param>
        /// <returns></returns>
        public IVo<Object> LevelingFreeNetAdjust(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        { 
            // Free net through GetLevelingAdjustObject; writes the report with flag 1 and then
            // saves the result under lineCode, as the combined free-net method does.
            this.m_levelAdj = GetLevelingAdjustObject(startDK, endDK, lineCode, knPtIds, travelType);

            if (!m_levelAdj.FreeNetAdjust())
            {
                IVo<Object> freeNetAdjustFailed = m_adjDataAccessor.GetObjectVo();
                freeNetAdjustFailed.Code = Code.Failture;
                freeNetAdjustFailed.Data = null;
                freeNetAdjustFailed.Msg = "水准网自由网平差失败！ " + this.m_levelAdj.AdjErrorMsg;
                return freeNetAdjustFailed;
            }

            IVo<Object> freeNetAdjusted = m_adjDataAccessor.GetObjectVo();
            freeNetAdjusted.Code = Code.Success;
            freeNetAdjusted.Data = null;
            freeNetAdjusted.Msg = "水准网自由网平差完成！ ";

            CLAdjResultInfo info = this.m_levelAdj.GetAdjRlt(); //保存平差结果

            String freeNetAdjustLevelFile = this.SaveConsRltToFile(m_levelAdj.GetAdjRlt(), m_levelAdj.GetKNPoint(), lineCode, (int)startDK, (int)endDK, 1);
            freeNetAdjusted.Data = this.GetLAdjRltFileConent(lineCode, freeNetAdjustLevelFile + BaseLevelBusinessLogic.AdjReportFileFormat);
            this.m_adjDataAccessor.SaveFreeNetLAdjustRlt(info, lineCode);
            return freeNetAdjusted;
        }

        /// <summary>
        /// 计算合并环
        /// </summary>
        /// <param name="knPtIds">控制点id列表</param>
        /// <returns></returns>
        public IVo<Object> LevelingCalCloseError(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType = 0)
        {
            // Closure computation through GetLevelingAdjustObject; only the data source differs
            // from the other two closure methods, and failures inside the try block return
            // AdjErrorMsg or the exception text.
            this.m_levelAdj = GetLevelingAdjustObject(startDK, endDK, lineCode, knPtIds, travelType);
            try
            {
                IVo<Object> envelopeErr = m_adjDataAccessor.GetObjectVo();
                if (m_levelAdj.CalculateCloseError())
                {
                    String espFileName = this.SaveCloseErrorToFile(m_levelAdj.GetLineClouser(), m_levelAdj.GetLoopClouser(),
                        Common.LevelClosedErrorLimit, lineCode, this.m_levelAdj.GetOppsiteDiffObs(), (int)startDK, (int)endDK);

                    envelopeErr.Code = Code.Success;
                    envelopeErr.Data = this.GetLAdjRltFileConent(lineCode, espFileName + BaseLevelBusinessLogic.AdjLoopFileFormat);
                    envelopeErr.Msg = "闭合环计算成功！";
                }
                else
                {
                    envelopeErr.Code = Code.Failture;
                    envelopeErr.Data = null;
                    envelopeErr.Msg = this.m_levelAdj.AdjErrorMsg;
                }
                return envelopeErr;
            }
            catch (Exception ex)
            {
                IVo<Object> envelopeErrFailed = m_adjDataAccessor.GetObjectVo();
                envelopeErrFailed.Code = Code.Failture;
                envelopeErrFailed.Data = null;
                envelopeErrFailed.Msg = "闭合环计算失败！" + ex.Message;
                return envelopeErrFailed;
            }
        }
    }
}
