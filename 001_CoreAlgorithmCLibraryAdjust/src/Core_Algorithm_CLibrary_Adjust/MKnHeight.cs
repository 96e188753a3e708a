using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
    public partial class MKnHeight : IDisposable
    {
        unsafe private KnownHeightPoint* m_knHeight;
        unsafe private DataTypeConverter* m_dataTypeConverter;

        /// <summary>
        /// Stores the caller's height point pointer; only the converter is allocated here.
        /// </summary>
        public unsafe MKnHeight(KnownHeightPoint* knHeight)
        {     
            m_knHeight = knHeight;

            m_dataTypeConverter = (DataTypeConverter*)Marshal.AllocHGlobal(sizeof(DataTypeConverter)).ToPointer();
            if (m_dataTypeConverter != null)
            {
                m_dataTypeConverter = OperationInterface.ConstructDataTypeConverter(m_dataTypeConverter);
            }
            else
            {
                m_dataTypeConverter = null;
            }
        }

        /// <summary>
        /// Writes the height straight into the native record.
        /// </summary>
        unsafe public double H
        {
            set
            {
                m_knHeight->h = value;
            }
            get
            {
                return (m_knHeight->h);
            }
        }

        /// <summary>
        /// Exposes the stored pointer; its lifetime follows the caller's allocation.
        /// </summary>
        unsafe public KnownHeightPoint* GetData()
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
