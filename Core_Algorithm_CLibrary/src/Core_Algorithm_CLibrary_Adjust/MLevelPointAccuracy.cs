/*
 * Wraps one LevelPointAccuracy record passed in by library code and exposes its two values. Reads
 * and writes go straight to the record, which GetData hands back unchanged.
 */
using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    public partial class MLevelPointAccuracy : IDisposable
    {
        private LevelPointAccuracy m_levelPointAcy;

        internal MLevelPointAccuracy( LevelPointAccuracy lpointAcy)
        {
            m_levelPointAcy = lpointAcy;
        }

        /// <summary>
        /// No local copy is kept: a height set here lands in the shared record and is read by any
        /// other wrapper or list holding it.
        /// </summary>
        unsafe public double H
        {
            set
            {
                m_levelPointAcy.h = value;
            }
            get
            {
                return (m_levelPointAcy.h);
            }
        }

        unsafe public double Mh
        {
            set
            {
                m_levelPointAcy.mh = value;
            }
            get
            {
                return (m_levelPointAcy.mh);
            }
        }

        /// <summary>
        /// Returns the wrapped record.
        /// </summary>
        internal LevelPointAccuracy GetData()
        {
            return m_levelPointAcy;
        }

        #region IDisposable Memebers
        /// <summary>
        /// Runs ReleaseData only when dispose is true; the public Dispose always passes true.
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
