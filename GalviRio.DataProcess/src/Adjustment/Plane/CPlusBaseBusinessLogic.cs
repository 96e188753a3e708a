/*
 * Base logic for plane-network adjustment that loads adjustment input through m_adjDataAccessor
 * and writes results to files. The GetMAdjInitDataInfo overloads fetch station base data into the
 * shared m_initAdjData field and convert it, together with known points, into an MAdjInitDataInfo.
 * Only the knPtIds overload also sets the shared spliteId. After an adjustment,
 * SaveAdjResultToFile writes two files under one timestamped name and uses whatever spliteId holds
 * at that moment.
 */
using Core.Algorithm.CLibrary;
using Core_Algorithm_CLibrary_Adjust;
using System;
using System.Collections.Generic;
using System.IO;
using GalviRio.NDBHelper.BLL;
using GalviRio.NDBHelper.DAL;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.Adjustment.Plane
{
    public class CPlusBaseBusinessLogic : BaseBusinessLogic
    {
        /// <summary>
        /// Copies the result into an MPlaneAjustResult, writes it as a report file, then writes the
        /// raw result in the CPlus format next to it. Returns the shared base name, or null if the
        /// report write fails, in which case the CPlus file is not written. For example, adjType 3,
        /// StartDK 0 and endDK 1000 give PAdjRlt_3_0_1000_ followed by a yyyyMMddHHmmss stamp, so
        /// two saves with equal arguments in the same second get the same name.
        /// </summary>
        protected string SaveAdjResultToFile(CPAdjustResultInfo adjResult, string projectCode,int adjType, int StartDK, int endDK)
        {
            MPlaneAjustResult rlt =new MPlaneAjustResult();
            rlt.AdjustType=adjType;
            rlt.ApproxCoords = adjResult.ApproxCoords;
            rlt.DirAcys = adjResult.DirAccays;
            rlt.KnownPoints = adjResult.KnownPoints;
            rlt.ParamAcy = adjResult.ParamAcy;
            rlt.PointAcys = adjResult.PointAccays;
            rlt.RelativeAcys = adjResult.RelativeAccays;
            rlt.NeighborRelAcys = adjResult.NerborRelccays;
            rlt.SidAcys = adjResult.SideAccays;
            rlt.Itertimes = adjResult.Itertimes;
            rlt.TS = adjResult.TS;
            rlt.Wcita = adjResult.Wcita;
            rlt.DeltaDir = adjResult.DeltaDir;
            rlt.DeltaDis = adjResult.DeltaDis;
            MPlaneAdjustFileIO io = new MPlaneAdjustFileIO();
            string adjFilePath = GetAdjFilePath( projectCode);
            // Creates the project folder on first use so both writes below have a target.
            if (!Directory.Exists(adjFilePath))
            {
                Directory.CreateDirectory(adjFilePath);
            }
            //获取或生成平面网平差参考记录
            Consnetadjustref cpnAdjRef = m_adjDataAccessor.SelectConsNetAdjustRef(projectCode);
            string fileName = "PAdjRlt_" + adjType.ToString() + "_" + StartDK.ToString() + "_" + endDK.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (!io.SaveAdjustResultInfo(rlt, adjFilePath + "\\" + fileName + AdjReportFileFormat))
            {
                return null;
            }
            //保存平差结果到CPlus的自定义文件格式
            CPlusPlaneAdjResultFileIO io1 = new CPlusPlaneAdjResultFileIO();
            // spliteId is the inherited field that the knPtIds overload of GetMAdjInitDataInfo
            // sets.
            io1.SaveAdjRltToFile(adjResult, adjFilePath + "\\" + fileName + AdjRltFileForamt, spliteId);
            return fileName;
        }

        /// <summary>
        ///根据里程和线路获取无约束平差数据
        /// </summary>
        /// <param name="startDK"></param>
        /// <param name="endDK"></param>
        /// <param name="lineCode"></param>
        /// <param name="knPtIds"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        protected MAdjInitDataInfo GetMAdjInitDataInfo(double startDK, double endDK, string lineCode, List<int> knPtIds, int travelType, bool isContainLeving)
        {
            m_initAdjData = m_adjDataAccessor.GetAdjustBaseData(startDK, endDK, lineCode, travelType, isContainLeving);
            List<MKnHeight> levelKnPts = m_adjDataAccessor.GetAdjustLevelingKnPoints(startDK, endDK, lineCode, travelType);

            //获取已知点数据
            List<Jobgpsdatainfo> knPts = m_adjDataAccessor.GetGPSKnownPoints(knPtIds);
            // Reset first so a call that finds no known points does not keep an earlier call's
            // split id; otherwise the first known point's id is used.
            spliteId = 0;
            if (knPts != null && knPts.Count > 0)
                spliteId = knPts[0].JDGPSSpliteID;
            CoordTransfer(knPts);
            // Null or empty base data yields null, and callers must check for it; m_initAdjData
            // keeps the fetched value either way.
            if (m_initAdjData == null || m_initAdjData.Count == 0)
            {
                return null;
            }
            MAdjInitDataInfo adjDatInfo = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(m_initAdjData, knPts);

            return adjDatInfo;
        }


        /// <summary>
        /// Same flow as the id-based overload, but known coordinates arrive as Point objects, so
        /// there is no known-point lookup, no CoordTransfer and no spliteId update.
        /// </summary>
        protected MAdjInitDataInfo GetMAdjInitDataInfo(double startDK, double endDK, string lineCode, List<Point> knPts, int travelType, bool isContainLeving)
        {
            m_initAdjData = m_adjDataAccessor.GetAdjustBaseData(startDK, endDK, lineCode, travelType, isContainLeving);
            List<MKnHeight> levelKnPts = m_adjDataAccessor.GetAdjustLevelingKnPoints(startDK, endDK, lineCode, travelType);
            if (m_initAdjData == null || m_initAdjData.Count == 0)
            {
                return null;
            }
            MAdjInitDataInfo adjDatInfo = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(m_initAdjData, knPts);

                return adjDatInfo;
            }
    }
}
