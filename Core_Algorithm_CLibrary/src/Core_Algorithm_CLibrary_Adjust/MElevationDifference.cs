/*
 * Gives read and write access to one ElevationDifference record held by reference. The properties
 * read and write its difference value, distance and station count directly. The wrapper never
 * copies the record, so any list that holds the same record sees each change.
 */
using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    public partial class MElevationDifference:IDisposable
    {
        /// <summary>
        /// Starts as null and is separate from m_LevelDiff, which is the record every property
        /// uses.
        /// </summary>
        private ElevationDifference m_outLevelDiff;
        private ElevationDifference m_LevelDiff;

        /// <summary>
        /// Keeps the caller's record without copying it; m_outLevelDiff starts as null.
        /// </summary>
        internal MElevationDifference( ElevationDifference levelDiff)
        {
            m_LevelDiff = levelDiff;

            m_outLevelDiff = null;
        }

        /// <summary>
        /// Reads and writes go straight to the native record, so changes are seen by every holder
        /// of that record.
        /// </summary>
        unsafe public double DiffValue
        {
            get
            {
                return (m_LevelDiff.diffValue);
            }
            set
            {
                m_LevelDiff.diffValue = value;
            }
        }

        unsafe public double Dist
        {
            get
            {
                return m_LevelDiff.dist;
            }
            set
            {
                m_LevelDiff.dist = value;
            }
        }

        unsafe public int StaNum
        {
            get
            {
                return m_LevelDiff.staNum;
            }
            set
            {
                m_LevelDiff.staNum = value;
            }
        }

        /// <summary>
        /// Copies the three values and the two ID fields from source onto dest, one assignment
        /// each. dest stays a distinct record, but if the ID fields are reference types, both
        /// records then point at the same ID objects.
        /// </summary>
        unsafe private void Copy(ElevationDifference dest, ElevationDifference source)
        {
            dest.diffValue = source.diffValue;
            dest.dist = source.dist;
            dest.staNum = source.staNum;
            dest.knownPointIDs = source.knownPointIDs;
            dest.unknownPointIDs = source.unknownPointIDs;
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
