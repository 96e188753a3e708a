using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Wraps a native adjustment input record passed in by the caller and takes ownership of it:
    /// Dispose destroys the record and frees it with FreeHGlobal.
    /// </summary>
    public class MAdjInitDataInfo : IDisposable
    {
        unsafe private AdjustInitDataInfo* m_initAdjData;
        unsafe private DataTypeConverter* m_dataConverter;

        /// <summary>
        /// The record must come from AllocHGlobal and be constructed, because ReleaseData frees it
        /// that way. A separate data type converter is allocated here as well.
        /// </summary>
        public unsafe MAdjInitDataInfo( AdjustInitDataInfo* initAdjData)
        {
            m_initAdjData = initAdjData;
            // AllocHGlobal throws on failure rather than returning zero, so the null branch below
            // is reached only if the constructor call itself returns null.
            m_dataConverter = (DataTypeConverter*)Marshal.AllocHGlobal(sizeof(DataTypeConverter)).ToPointer();
            if (m_dataConverter != null)
            {
                m_dataConverter = OperationInterface.ConstructDataTypeConverter(m_dataConverter);
            }
            else
            {
                m_dataConverter = null;
            }
        }

        /// <summary>
        /// The native destructor runs before the memory is freed; reversing the order would run it
        /// on freed memory. Fields are nulled so a second Dispose does nothing.
        /// </summary>
        unsafe private void ReleaseData()
        {
            if (m_initAdjData != null)
            {
                OperationInterface.DestroyAdjustmentInitData(m_initAdjData);
                Marshal.FreeHGlobal((IntPtr)m_initAdjData);
            }
            m_initAdjData = null;

            DataTypeConverter* tmpDataTypeConverter;
            tmpDataTypeConverter = m_dataConverter;
            if (tmpDataTypeConverter != null)
            {
                OperationInterface.DestroyDataTypeConverter(tmpDataTypeConverter);
                Marshal.FreeHGlobal((IntPtr)tmpDataTypeConverter);
            }
            m_dataConverter = null;
        }

        /// <summary>
        /// Returns null rather than an empty array when the list is empty, so callers must check
        /// for null. Each element wraps the native point that the list stores by pointer.
        /// </summary>
        unsafe public MPoint2D[] KnownPoints
        {
            get
            {
                if (m_initAdjData->knownPoints.Count() == 0)
                {
                    return null;
                }
                MPoint2D[] allKnPts = new MPoint2D[m_initAdjData->knownPoints.Count()];
                for (int i = 0; i < allKnPts.Length; i++)
                {
                    Point2D** tmpPt = m_initAdjData->knownPoints.At(i);
                    allKnPts[i] = new MPoint2D(*tmpPt);
                }
                return allKnPts;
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
                if (m_initAdjData->baseLines.Count() == 0)
                {
                    return null;
                }
                MSurveySideData[] allBaseLines = new MSurveySideData[m_initAdjData->baseLines.Count()];
                for (int i = 0; i < allBaseLines.Length; i++)
                {
                    SurveySideData** tmpLine = m_initAdjData->baseLines.At(i);
                    allBaseLines[i] = new MSurveySideData(*tmpLine);
                }
                return allBaseLines;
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
                if (m_initAdjData->azimuths.Count() == 0)
                {
                    return null;
                }
                MSurveyDirectData[] allAzimuths = new MSurveyDirectData[m_initAdjData->azimuths.Count()];
                for (int i = 0; i < allAzimuths.Length; i++)
                {
                    SurveyDirectData** tmpAzimuth = m_initAdjData->azimuths.At(i);
                    allAzimuths[i] = new MSurveyDirectData(*tmpAzimuth);
                }
                return allAzimuths;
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
                if (m_initAdjData->observerValues.Count() == 0)
                {
                    return null;
                }
                MSurveyStationDataInfo[] allObserverValues = new MSurveyStationDataInfo[m_initAdjData->observerValues.Count()];
                for (int i = 0; i < allObserverValues.Length; i++)
                {
                    SurveyStationDataInfo** tmpObserverValue = m_initAdjData->observerValues.At(i);
                    allObserverValues[i] = new MSurveyStationDataInfo(*tmpObserverValue);
                }
                return allObserverValues;
            }
        }

        /// <summary>
        /// These accessors read and write the native record directly, so they are valid only before
        /// Dispose; afterwards the pointer is null.
        /// </summary>
        unsafe public double MSError
        {
            set
            {
                m_initAdjData->MSError = value;
            }
            get
            {
                return (m_initAdjData->MSError);
            }
        }

        unsafe public double FixedError
        {
            get
            {
                return (m_initAdjData->fixedError);
            }
            set
            {
                m_initAdjData->fixedError = value;
            }
        }

        unsafe public double ScaledError
        {
            get
            {
                return (m_initAdjData->scaledError);
            }
            set
            {
                m_initAdjData->scaledError = value;
            }
        }


        /// <summary>
        /// Returns the owned pointer. It stays valid only while this wrapper is not disposed.
        /// </summary>
        unsafe public AdjustInitDataInfo* GetData()
        {
            return m_initAdjData;
        }

        #region IDisposable Memebers
        /// <summary>
        /// There is no finalizer, so native memory is released only when Dispose is called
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
