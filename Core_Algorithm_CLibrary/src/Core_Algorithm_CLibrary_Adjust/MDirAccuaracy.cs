/*
 * Wraps one DirectAccuaracy record and passes every property read and write straight to its
 * matching field. The parameterless constructor makes a fresh record, while the internal one
 * adopts a record built elsewhere, so writes through this wrapper change that shared record.
 * GetData hands the same record back to library code. After Dispose the field is null, so any
 * property access throws NullReferenceException.
 */
using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Holds the passed direction accuracy record; Dispose drops it.
    /// </summary>
    public class MDirAccuaracy :IDisposable
    {
        /// <summary>
        /// Null only after Dispose; no property checks for that.
        /// </summary>
        private DirectAccuaracy m_pData;

        public MDirAccuaracy()
        {
            m_pData = new DirectAccuaracy();
        }

        /// <summary>
        /// No copy is made, so the wrapper and whoever passed dirAcy see each other's changes.
        /// </summary>
        internal MDirAccuaracy( DirectAccuaracy dirAcy)
        {
            m_pData = dirAcy;
        }

        /// <summary>
        /// Only drops the reference; a repeat call sets null again and has no further effect.
        /// </summary>
        unsafe private void ReleaseData()
        {
            m_pData = null;
        }
        
        /// <summary>
        /// Stored and returned as given, with no range check.
        /// </summary>
        unsafe public int NO
        {
            set
            {
                m_pData.no = value;
            }
            get
            {
                return (m_pData.no);
            }
        }

        /// <summary>
        /// 测站点名
        /// </summary>
        public string SP
        {
            set
            {
                m_pData.sp = value;
            }
            get
            {
                return (m_pData.sp);
            }
        }

        /// <summary>
        /// 照准点名
        /// </summary>
        public string EP
        {
            set
            {
                m_pData.ep = value;
            }
            get
            {
                return (m_pData.ep);
            }
        }

        /// <summary>
        /// The properties from here down map one to one onto the record's fields and keep no local
        /// copy, so a value set here is what GetData's caller reads.
        /// </summary>
        unsafe public double L
        {
            set
            {
                m_pData.L = value;
            }
            get
            {
                return (m_pData.L);
            }
        }

        unsafe public double V
        {
            set
            {
                m_pData.v = value;
            }
            get
            {
                return (m_pData.v);
            }
        }

        unsafe public double Rlt
        {
            set
            {
                m_pData.rlt = value;
            }
            get
            {
                return (m_pData.rlt);
            }
        }

        unsafe public double M
        {
            set
            {
                m_pData.M = value;
            }
            get
            {
                return (m_pData.M);
            }
        }

        unsafe public double Ri
        {
            set
            {
                m_pData.ri = value;
            }
            get
            {
                return (m_pData.ri);
            }
        }

        /// <summary>
        /// Returns the held record.
        /// </summary>
        internal DirectAccuaracy GetData() 
        {
            return m_pData;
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
