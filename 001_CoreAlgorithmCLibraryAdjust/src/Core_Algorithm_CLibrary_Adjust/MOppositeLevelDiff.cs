using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Wraps an opposite elevation difference record and destroys it natively on Dispose, passing
    /// the flag 1.
    /// </summary>
    public class MOppositeLevelDiff : IDisposable
    {
        unsafe private DataTypeConverter* m_dataConverter;
        unsafe private OppositeElevationDifference* m_outLevelDiff;
        unsafe private OppositeElevationDifference* m_oppositeLevelDiff;

        public unsafe MOppositeLevelDiff(OppositeElevationDifference* levelDiff)
        {
            m_oppositeLevelDiff = levelDiff;

            m_outLevelDiff = null;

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

        unsafe private void ReleaseData()
        {
            DataTypeConverter* tmpDataTypeConverter;
            tmpDataTypeConverter = m_dataConverter;
            if (tmpDataTypeConverter != null)
            {
                OperationInterface.DestroyDataTypeConverter(tmpDataTypeConverter);
                Marshal.FreeHGlobal((IntPtr)tmpDataTypeConverter);
            }
            m_dataConverter = null;

            // The record is destroyed but never passed to FreeHGlobal, unlike the other wrappers
            // in this set.
            if (m_oppositeLevelDiff != null)
            {
                OperationInterface.DestroyOppositeElevationDifference(m_oppositeLevelDiff, 1);
            }
            m_oppositeLevelDiff = null;

            // Also destroys m_outLevelDiff. Nothing shown assigns it, so that step runs only if it
            // is set elsewhere.
            ClearData();
        }


        unsafe public double DiffValue
        {
            get
            {
                return (m_oppositeLevelDiff->diffValue);
            }
            set
            {
                m_oppositeLevelDiff->diffValue = value;
            }
        }

        unsafe public double Dist
        {
            get
            {
                return (m_oppositeLevelDiff->dist);
            }
            set
            {
                m_oppositeLevelDiff->dist = value;
            }
        }

        /// <summary>
        /// Each element wraps a native difference stored in the list. Those wrappers become invalid
        /// once this object is disposed.
        /// </summary>
        unsafe public MElevationDifference[] OppositeLevelDiffs
        {
            get
            {
                OppositeElevationDifference* tmpOppositeDiff;
                tmpOppositeDiff = m_oppositeLevelDiff;
                MElevationDifference[] outLeveldiffs = new MElevationDifference[tmpOppositeDiff->levelDiffs.Count()];
                for (int i = 0; i < (int)tmpOppositeDiff->levelDiffs.Count(); i++)
                {
                    ElevationDifference** tmpLevelDiffs = tmpOppositeDiff->levelDiffs.At(i);
                    outLeveldiffs[i] = new MElevationDifference(*tmpLevelDiffs);
                    tmpOppositeDiff = m_oppositeLevelDiff;
                }
                return outLeveldiffs;
            }
        }

        /// <summary>
        /// Assigns levelDiffs and the ID containers by value, so dest shares the native contents
        /// with source.
        /// </summary>
        unsafe private void Copy(OppositeElevationDifference* dest, OppositeElevationDifference* source)
        {
            dest->diffValue = source->diffValue;
            dest->dist = source->dist;
            dest->levelDiffs = source->levelDiffs;
            dest->knownPointIDs = source->knownPointIDs;
            dest->unknownPointIDs = source->unknownPointIDs;
        }

        unsafe private void ClearData()
        {
            if (m_outLevelDiff != null)
            {
                OperationInterface.DestroyOppositeElevationDifference(m_outLevelDiff, 1);
                m_outLevelDiff = null;
            }
        }


        #region IDisposable Memebers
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
