/*
 * Wraps one KnownHeightPoint record held by reference and exposes its height through H; GetData
 * returns the same record, so library code reads the value set here.
 */
using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    public partial class MKnHeight : IDisposable
    {
        private KnownHeightPoint m_knHeight;

        /// <summary>
        /// Stores the caller's height point record without copying it.
        /// </summary>
        internal MKnHeight(KnownHeightPoint knHeight)
        {     
            m_knHeight = knHeight;
        }

        /// <summary>
        /// No conversion or check is done: the value goes straight into the record's h field, so a
        /// height set here is at once what any other holder of the record reads.
        /// </summary>
        unsafe public double H
        {
            set
            {
                m_knHeight.h = value;
            }
            get
            {
                return (m_knHeight.h);
            }
        }

        /// <summary>
        /// Exposes the stored record.
        /// </summary>
        internal KnownHeightPoint GetData()
        {
            return m_knHeight;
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
