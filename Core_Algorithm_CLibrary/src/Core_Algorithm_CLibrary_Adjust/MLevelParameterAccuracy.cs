/*
 * Keeps one LevelParameterAccuracy record and forwards each property to its field, with no checks
 * or derived values. A wrapper made with the parameterless constructor owns a fresh record, while
 * the internal constructor adopts one built elsewhere, so both sides share later edits. Dispose
 * runs ReleaseData, which drops the reference. After that every property throws
 * NullReferenceException and GetData returns null.
 */
using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Holds a levelling parameter accuracy record; ReleaseData drops it.
    /// </summary>
    public class MLevelParameterAccuracy : IDisposable
    {
        /// <summary>
        /// The one field every member uses; it is null only after ReleaseData.
        /// </summary>
        private LevelParameterAccuracy m_levelParaAcy;

        public MLevelParameterAccuracy()
        {
            m_levelParaAcy = new LevelParameterAccuracy();
        }

        /// <summary>
        /// No copy is made: the same record is stored, so a later set here changes what the passer
        /// holds.
        /// </summary>
        internal MLevelParameterAccuracy(LevelParameterAccuracy levelParaAcy)
        {
            m_levelParaAcy = levelParaAcy;
        }

        /// <summary>
        /// The null check does not change the result, since the field ends null either way; calling
        /// this twice is harmless.
        /// </summary>
        unsafe private void ReleaseData()
        {
            if (m_levelParaAcy != null)
            {
                m_levelParaAcy = null;
            }
        }


        unsafe public double Sigma
        {
            set
            {
                m_levelParaAcy.sigma = value;
            }
            get
            {
                return (m_levelParaAcy.sigma);
            }
        }
        
        /// <summary>
        /// The integer properties take any int, so negative or zero counts pass through to the
        /// record unchanged.
        /// </summary>
        unsafe public int R
        {
            set
            {
                m_levelParaAcy.r = value;
            }
            get
            {
                return (m_levelParaAcy.r);
            }
        }

        unsafe public double Ri
        {
            set
            {
                m_levelParaAcy.ri = value;
            }
            get
            {
                return (m_levelParaAcy.ri);
            }
        }

        unsafe public double PVV
        {
            set
            {
                m_levelParaAcy.pvv = value;
            }
            get
            {
                return (m_levelParaAcy.pvv);
            }
        }

        unsafe public int KnPNum
        {
            set
            {
                m_levelParaAcy.knPNum = value;
            }
            get
            {
                return (m_levelParaAcy.knPNum);
            }
        }

        unsafe public int UknPNum
        {
            set
            {
                m_levelParaAcy.uknPNum = value;
            }
            get
            {
                return (m_levelParaAcy.uknPNum);
            }
        }

        unsafe public int LuNumber
        {
            set
            {
                m_levelParaAcy.luNumber = value;
            }
            get
            {
                return (m_levelParaAcy.luNumber);
            }
        }

        /// <summary>
        /// Set independently of the other fields; nothing here sums distances, so the total is
        /// whatever was last stored.
        /// </summary>
        unsafe public double SumDist
        {
            set
            {
                m_levelParaAcy.sumDist = value;
            }
            get
            {
                return (m_levelParaAcy.sumDist);
            }
        }

        /// <summary>
        /// The record is no longer held once this wrapper has been disposed.
        /// </summary>
        internal LevelParameterAccuracy GetData()
        {
            return m_levelParaAcy;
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
