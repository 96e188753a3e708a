using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Takes ownership of the passed direction accuracy record. Dispose destroys it and frees it
    /// with FreeHGlobal, so the caller must not free it as well.
    /// </summary>
    public class MDirAccuaracy :IDisposable
    {
        unsafe private DirectAccuaracy* m_pData;
        unsafe private DataTypeConverter* m_dataConverter;

        /// <summary>
        /// dirAcy must be allocated with AllocHGlobal and constructed natively, or the release in
        /// ReleaseData is invalid.
        /// </summary>
        public unsafe MDirAccuaracy( DirectAccuaracy*dirAcy)
        {
            m_pData = dirAcy;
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
        /// The record is released before the converter. The two are independent, and both are
        /// nulled afterwards.
        /// </summary>
        unsafe private void ReleaseData()
        {
            if (m_pData != null)
            {
                OperationInterface.DestroyDirAccuaracy(m_pData);
                Marshal.FreeHGlobal((IntPtr)m_pData);
            }
            m_pData = null;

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
        /// All accessors dereference m_pData directly and fail once it is disposed or if null was
        /// passed in.
        /// </summary>
        unsafe public int NO
        {
            set
            {
                m_pData->no = value;
            }
            get
            {
                return (m_pData->no);
            }
        }

        unsafe public double L
        {
            set
            {
                m_pData->L = value;
            }
            get
            {
                return (m_pData->L);
            }
        }

        unsafe public double V
        {
            set
            {
                m_pData->v = value;
            }
            get
            {
                return (m_pData->v);
            }
        }

        unsafe public double Rlt
        {
            set
            {
                m_pData->rlt = value;
            }
            get
            {
                return (m_pData->rlt);
            }
        }

        unsafe public double M
        {
            set
            {
                m_pData->M = value;
            }
            get
            {
                return (m_pData->M);
            }
        }

        unsafe public double Ri
        {
            set
            {
                m_pData->ri = value;
            }
            get
            {
                return (m_pData->ri);
            }
        }

        /// <summary>
        /// Returns the owned pointer; the caller must not free it.
        /// </summary>
        unsafe public DirectAccuaracy* GetData() 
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
