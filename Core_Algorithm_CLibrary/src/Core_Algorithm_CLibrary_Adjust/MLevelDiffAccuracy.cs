/*
 * Exposes the fields of one LevelDiffAccuracy record as properties, with each get and set going
 * straight to the matching lower-case field. The record comes in through the internal constructor
 * and goes back out unchanged through GetData. Values set here are therefore what library code
 * sees, and values filled in by the library show up here at once.
 */
using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    public partial class MLevelDiffAccuracy : IDisposable
    {
        /// <summary>
        /// Shared with the code that passed it in; every property reads and writes it with no null
        /// check.
        /// </summary>
        private LevelDiffAccuracy m_levelDiffAcy;

        /// <summary>
        /// Stores the caller's record without copying it.
        /// </summary>
        internal MLevelDiffAccuracy(LevelDiffAccuracy levelDiffAcy)
        {
            m_levelDiffAcy = levelDiffAcy;
        }

        unsafe public double L
        {
            set
            {
                m_levelDiffAcy.l = value;
            }
            get
            {
                return (m_levelDiffAcy.l);
            }
        }
 
        unsafe public double V
        {
            set
            {
                m_levelDiffAcy.v = value;
            }
            get
            {
                return (m_levelDiffAcy.v);
            }
        }


        unsafe public double Rlt
        {
            set
            {
                m_levelDiffAcy.rlt = value;
            }
            get
            {
                return (m_levelDiffAcy.rlt);
            }
        }

        unsafe public double M
        {
            set
            {
                m_levelDiffAcy.m = value;
            }
            get
            {
                return (m_levelDiffAcy.m);
            }
        }

        /// <summary>
        /// Stored as given; like the other setters it accepts any value, including zero or negative
        /// counts.
        /// </summary>
        unsafe public int StaNum
        {
            set
            {
                m_levelDiffAcy.staNum = value;
            }
            get
            {
                return (m_levelDiffAcy.staNum);
            }
        }

        unsafe public double Dist
        {
            set
            {
                m_levelDiffAcy.dist = value;
            }
            get
            {
                return (m_levelDiffAcy.dist);
            }
        }


        /// <summary>
        /// Read and written with no derivation from the other fields, so P is not recomputed when
        /// L, V, M or Dist change.
        /// </summary>
        unsafe public double P
        {
            set
            {
                m_levelDiffAcy.p = value;
            }
            get
            {
                return (m_levelDiffAcy.p);
            }
        }

        /// <summary>
        /// The caller gets the same record this wrapper uses, so no copy is made.
        /// </summary>
        internal LevelDiffAccuracy GetData() 
        {
            return (m_levelDiffAcy);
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
