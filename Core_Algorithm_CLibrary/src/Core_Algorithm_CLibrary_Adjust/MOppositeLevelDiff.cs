/*
 * Wraps one OppositeElevationDifference record. It exposes the record's value and distance for
 * read and write, its two point names read-only, and its list of single differences as
 * MElevationDifference wrappers. Each wrapper in that list keeps the list's record itself, so
 * edits through an element reach this record's list. Dispose drops the record through ReleaseData,
 * after which the properties throw NullReferenceException.
 */
using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Wraps an opposite elevation difference record and drops it on Dispose.
    /// </summary>
    public class MOppositeLevelDiff : IDisposable
    {
        private OppositeElevationDifference m_outLevelDiff;
        /// <summary>
        /// The record every property uses; GetData returns it as is.
        /// </summary>
        private OppositeElevationDifference m_oppositeLevelDiff;

        internal MOppositeLevelDiff(OppositeElevationDifference levelDiff)
        {
            m_oppositeLevelDiff = levelDiff;

            m_outLevelDiff = null;
        }

        unsafe private void ReleaseData()
        {
            m_oppositeLevelDiff = null;

            // Also drops m_outLevelDiff. Nothing assigns it, so that step does nothing.
            ClearData();
        }


        unsafe public double DiffValue
        {
            get
            {
                return (m_oppositeLevelDiff.diffValue);
            }
            set
            {
                m_oppositeLevelDiff.diffValue = value;
            }
        }

        unsafe public double Dist
        {
            get
            {
                return (m_oppositeLevelDiff.dist);
            }
            set
            {
                m_oppositeLevelDiff.dist = value;
            }
        }

        /// <summary>
        /// 起点名
        /// </summary>
        public string SP
        {
            // Read-only, since there is no setter; the names come only from the record passed in.
            get
            {
                return (m_oppositeLevelDiff.sp);
            }
        }

        /// <summary>
        /// 终点名
        /// </summary>
        public string EP
        {
            get
            {
                return (m_oppositeLevelDiff.ep);
            }
        }

        /// <summary>
        /// Each element wraps a native difference stored in the list.
        /// </summary>
        unsafe public MElevationDifference[] OppositeLevelDiffs
        {
            get
            {
                OppositeElevationDifference tmpOppositeDiff;
                tmpOppositeDiff = m_oppositeLevelDiff;
                // Builds a new array of new wrappers on each call, and an empty list gives a
                // zero-length array, not null. Each wrapper stores the list's record without
                // copying, so setting DiffValue on an element writes into this record's list.
                MElevationDifference[] outLeveldiffs = new MElevationDifference[tmpOppositeDiff.levelDiffs.Count];
                for (int i = 0; i < (int)tmpOppositeDiff.levelDiffs.Count; i++)
                {
                    ElevationDifference tmpLevelDiffs = tmpOppositeDiff.levelDiffs[i];
                    outLeveldiffs[i] = new MElevationDifference(tmpLevelDiffs);
                    tmpOppositeDiff = m_oppositeLevelDiff;
                }
                return outLeveldiffs;
            }
        }

        /// <summary>
        /// Copies the value, the distance and the three list or ID fields by assignment. If those
        /// fields are reference types, dest then shares the objects with source instead of getting
        /// its own.
        /// </summary>
        unsafe private void Copy(OppositeElevationDifference dest, OppositeElevationDifference source)
        {
            dest.diffValue = source.diffValue;
            dest.dist = source.dist;
            dest.levelDiffs = source.levelDiffs;
            dest.knownPointIDs = source.knownPointIDs;
            dest.unknownPointIDs = source.unknownPointIDs;
        }

        internal OppositeElevationDifference GetData()
        {
            return m_oppositeLevelDiff;
        }

        /// <summary>
        /// Leaves m_outLevelDiff null whether or not it was set, so repeated calls are harmless.
        /// </summary>
        unsafe private void ClearData()
        {
            if (m_outLevelDiff != null)
            {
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
