using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
    public partial class MLevelPointAccuracy : IDisposable
    {
        unsafe private LevelPointAccuracy* m_levelPointAcy;
        unsafe private DataTypeConverter* m_dataConverter;

        /// <summary>
        /// The converter is allocated before the record pointer is stored; the order has no effect
        /// because the two are independent.
        /// </summary>
        public unsafe MLevelPointAccuracy( LevelPointAccuracy* lpointAcy)
        {
            m_dataConverter = (DataTypeConverter*)Marshal.AllocHGlobal(sizeof(DataTypeConverter)).ToPointer();
            if (m_dataConverter != null)
            {
                m_dataConverter = OperationInterface.ConstructDataTypeConverter(m_dataConverter);
            }
            else
            {
                m_dataConverter = null;
            }
            m_levelPointAcy = lpointAcy;
        }

        /// <summary>
        /// Reads and writes the native record directly, with no validation.
        /// </summary>
        unsafe public double H
        {
            set
            {
                m_levelPointAcy->h = value;
            }
            get
            {
                return (m_levelPointAcy->h);
            }
        }

        unsafe public double Mh
        {
            set
            {
                m_levelPointAcy->mh = value;
            }
            get
            {
                return (m_levelPointAcy->mh);
            }
        }

        /// <summary>
        /// Returns the wrapped pointer without transferring ownership.
        /// </summary>
        unsafe public LevelPointAccuracy* GetData()
        {
            return m_levelPointAcy;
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
