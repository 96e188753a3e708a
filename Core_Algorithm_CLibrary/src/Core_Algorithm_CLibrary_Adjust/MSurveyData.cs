/*
 * Wraps the native records for direction observations, distance observations and station
 * observations. Each wrapper's properties read and write its record directly. Each wrapper holds
 * one record by reference. The parameterless constructor creates that record, or the internal
 * constructor receives it, and GetData hands that same record back to library code. A station's
 * DirValues and SideValus convert between wrapper arrays and the record lists the station holds,
 * so the wrappers and the records share state in both directions.
 */
using System;
using System.Linq;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// 方向观测值
    /// </summary>
    public class MSurveyDirectData
    {
        /// <summary>
        /// The record that every property reads and writes; library code reaches it through
        /// GetData.
        /// </summary>
        private SurveyDirectData m_pData;

        public MSurveyDirectData()
        {
            m_pData = new SurveyDirectData();
        }

        /// <summary>
        /// Keeps the given record without copying it, so property writes here change it for every
        /// other holder too.
        /// </summary>
        internal MSurveyDirectData(SurveyDirectData dirData)
        {
            m_pData = dirData;
        }

        /// <summary>
        /// 测站名
        /// </summary>
        public string StationName
        {
            get { return m_pData.stationName; }
            set { m_pData.stationName = value; }
        }

        /// <summary>
        /// 照准点名
        /// </summary>
        public string TargetName
        {
            get { return m_pData.targetName; }
            set { m_pData.targetName = value; }
        }

        /// <summary>
        /// 方向值（ddd.mmss）
        /// </summary>
        public double DirValue
        {
            get { return m_pData.dirValue; }
            set { m_pData.dirValue = value; }
        }

        /// <summary>
        /// 方向中误差
        /// </summary>
        public double MSErr
        {
            get { return m_pData.MSErr; }
            set { m_pData.MSErr = value; }
        }

        /// <summary>
        /// 测回数
        /// </summary>
        public int PcsNum
        {
            get { return m_pData.pcsNum; }
            set { m_pData.pcsNum = value; }
        }

        /// <summary>
        /// Returns the wrapped record itself, not a copy, so changes the receiver makes show
        /// through this wrapper.
        /// </summary>
        internal SurveyDirectData GetData()
        {
            return m_pData;
        }
    }

    /// <summary>
    /// 边长观测值
    /// </summary>
    public class MSurveySideData
    {
        private SurveySideData m_pData;

        public MSurveySideData()
        {
            m_pData = new SurveySideData();
        }

        /// <summary>
        /// Shares the given record, like the direction wrapper does: writes through either holder
        /// are seen by both.
        /// </summary>
        internal MSurveySideData(SurveySideData sideData)
        {
            m_pData = sideData;
        }

        /// <summary>
        /// 测站名
        /// </summary>
        public string StationName
        {
            get { return m_pData.stationName; }
            set { m_pData.stationName = value; }
        }

        /// <summary>
        /// 照准点名
        /// </summary>
        public string TargetName
        {
            get { return m_pData.targetName; }
            set { m_pData.targetName = value; }
        }

        /// <summary>
        /// 边长值
        /// </summary>
        public double SideValue
        {
            get { return m_pData.sideValue; }
            set { m_pData.sideValue = value; }
        }

        /// <summary>
        /// 固定误差
        /// </summary>
        public double FixedErr
        {
            get { return m_pData.fixedErr; }
            set { m_pData.fixedErr = value; }
        }

        /// <summary>
        /// 比例误差
        /// </summary>
        public double ScaledErr
        {
            get { return m_pData.scaledErr; }
            set { m_pData.scaledErr = value; }
        }

        /// <summary>
        /// 是否对向观测边
        /// </summary>
        public bool IsReciprocalSid
        {
            get { return m_pData.isReciprocalSid; }
            set { m_pData.isReciprocalSid = value; }
        }

        /// <summary>
        /// 测回数
        /// </summary>
        public int PcsNum
        {
            get { return m_pData.pcsNum; }
            set { m_pData.pcsNum = value; }
        }

        /// <summary>
        /// 高差
        /// </summary>
        public double DeltaHVal
        {
            get { return m_pData.deltaHVal; }
            set { m_pData.deltaHVal = value; }
        }

        /// <summary>
        /// Returns the wrapped record itself; the station setter stores this reference in its list.
        /// </summary>
        internal SurveySideData GetData()
        {
            return m_pData;
        }
    }

    /// <summary>
    /// 测站观测数据
    /// </summary>
    public class MSurveyStationDataInfo
    {
        private SurveyStationDataInfo m_pData;

        public MSurveyStationDataInfo()
        {
            m_pData = new SurveyStationDataInfo();
        }

        /// <summary>
        /// Shares the given record, so the arrays built by DirValues and SideValus wrap that
        /// record's own lists.
        /// </summary>
        internal MSurveyStationDataInfo(SurveyStationDataInfo stationData)
        {
            m_pData = stationData;
        }

        /// <summary>
        /// 测站名
        /// </summary>
        public string StationName
        {
            get { return m_pData.stationName; }
            set { m_pData.stationName = value; }
        }

        /// <summary>
        /// 方向观测值; each element wraps the record held in this station.
        /// </summary>
        public MSurveyDirectData[] DirValues
        {
            // Each get builds a new array of new wrappers around the station's own records.
            // Editing an element's properties changes the station, but replacing an array slot
            // does not; assign the property to change which records it holds.
            get { return m_pData.dirValues.Select(d => new MSurveyDirectData(d)).ToArray(); }
            // Replaces the station's list with a new list of the given wrappers' records, so later
            // edits through those wrappers still reach the station. A null array throws in Select,
            // and a null element throws at GetData.
            set { m_pData.dirValues = value.Select(d => d.GetData()).ToList(); }
        }

        /// <summary>
        /// 边长观测值
        /// </summary>
        public MSurveySideData[] SideValus
        {
            // Behaves like DirValues: new wrappers each time, sharing the station's distance
            // records.
            get { return m_pData.sideValus.Select(s => new MSurveySideData(s)).ToArray(); }
            set { m_pData.sideValus = value.Select(s => s.GetData()).ToList(); }
        }

        /// <summary>
        /// Returns the station record, whose lists hold the same observation records the wrappers
        /// share.
        /// </summary>
        internal SurveyStationDataInfo GetData()
        {
            return m_pData;
        }
    }
}
