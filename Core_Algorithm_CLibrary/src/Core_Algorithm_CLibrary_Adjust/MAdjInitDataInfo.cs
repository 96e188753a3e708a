using System;
using System.Linq;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Wraps an adjustment input record, made here or passed in by the caller; Dispose drops it.
    /// </summary>
    public class MAdjInitDataInfo : IDisposable
    {
        private AdjustInitDataInfo m_initAdjData;

        public MAdjInitDataInfo()
        {
            m_initAdjData = new AdjustInitDataInfo();
        }

        internal MAdjInitDataInfo( AdjustInitDataInfo initAdjData)
        {
            m_initAdjData = initAdjData;
        }

        /// <summary>
        /// The field is nulled so a second Dispose does nothing.
        /// </summary>
        unsafe private void ReleaseData()
        {
            m_initAdjData = null;
        }

        /// <summary>
        /// Returns null rather than an empty array when the list is empty, so callers must check
        /// for null. Each element wraps the native point that the list stores.
        /// </summary>
        unsafe public MPoint2D[] KnownPoints
        {
            get
            {
                if (m_initAdjData.knownPoints.Count == 0)
                {
                    return null;
                }
                MPoint2D[] allKnPts = new MPoint2D[m_initAdjData.knownPoints.Count];
                for (int i = 0; i < allKnPts.Length; i++)
                {
                    Point2D tmpPt = m_initAdjData.knownPoints[i];
                    allKnPts[i] = new MPoint2D(tmpPt);
                }
                return allKnPts;
            }
            set
            {
                m_initAdjData.knownPoints = value.Select(v => v.GetData()).ToList();
            }
        }

        /// <summary>
        /// Same contract as KnownPoints: null when empty, otherwise one wrapper per native side
        /// record.
        /// </summary>
        unsafe public MSurveySideData[] BaseLines
        {
            get
            {
                if (m_initAdjData.baseLines.Count == 0)
                {
                    return null;
                }
                MSurveySideData[] allBaseLines = new MSurveySideData[m_initAdjData.baseLines.Count];
                for (int i = 0; i < allBaseLines.Length; i++)
                {
                    SurveySideData tmpLine = m_initAdjData.baseLines[i];
                    allBaseLines[i] = new MSurveySideData(tmpLine);
                }
                return allBaseLines;
            }
            set
            {
                m_initAdjData.baseLines = value.Select(v => v.GetData()).ToList();
            }
        }

        /// <summary>
        /// Null when there are no azimuths. The elements wrap the native direction records and are
        /// not copies of them.
        /// </summary>
        unsafe public MSurveyDirectData[] Anzimuths
        {
            get
            {
                if (m_initAdjData.azimuths.Count == 0)
                {
                    return null;
                }
                MSurveyDirectData[] allAzimuths = new MSurveyDirectData[m_initAdjData.azimuths.Count];
                for (int i = 0; i < allAzimuths.Length; i++)
                {
                    SurveyDirectData tmpAzimuth = m_initAdjData.azimuths[i];
                    allAzimuths[i] = new MSurveyDirectData(tmpAzimuth);
                }
                return allAzimuths;
            }
            set
            {
                m_initAdjData.azimuths = value.Select(v => v.GetData()).ToList();
            }
        }

        /// <summary>
        /// Null when the list is empty. Each wrapper refers to the station record held in the
        /// native list.
        /// </summary>
        unsafe public MSurveyStationDataInfo[] ObserverValues
        {
            get
            {
                if (m_initAdjData.observerValues.Count == 0)
                {
                    return null;
                }
                MSurveyStationDataInfo[] allObserverValues = new MSurveyStationDataInfo[m_initAdjData.observerValues.Count];
                for (int i = 0; i < allObserverValues.Length; i++)
                {
                    SurveyStationDataInfo tmpObserverValue = m_initAdjData.observerValues[i];
                    allObserverValues[i] = new MSurveyStationDataInfo(tmpObserverValue);
                }
                return allObserverValues;
            }
            set
            {
                m_initAdjData.observerValues = value.Select(v => v.GetData()).ToList();
            }
        }

        /// <summary>
        /// These accessors read and write the native record directly, so they are valid only before
        /// Dispose; afterwards the record is null.
        /// </summary>
        unsafe public double MSError
        {
            set
            {
                m_initAdjData.MSError = value;
            }
            get
            {
                return (m_initAdjData.MSError);
            }
        }

        unsafe public double FixedError
        {
            get
            {
                return (m_initAdjData.fixedError);
            }
            set
            {
                m_initAdjData.fixedError = value;
            }
        }

        unsafe public double ScaledError
        {
            get
            {
                return (m_initAdjData.scaledError);
            }
            set
            {
                m_initAdjData.scaledError = value;
            }
        }

        /// <summary>
        /// 拟稳点点名
        /// </summary>
        public string[] QuasiStablePoint
        {
            set
            {
                m_initAdjData.quasiStablePoint = value;
            }
        }


        /// <summary>
        /// Returns the held record.
        /// </summary>
        internal AdjustInitDataInfo GetData()
        {
            return m_initAdjData;
        }

        #region IDisposable Memebers
        /// <summary>
        /// There is no finalizer, so the record is dropped only when Dispose is called
        /// explicitly.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool dispose)
        {
            if (dispose)
            {
                ReleaseData();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
