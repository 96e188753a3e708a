using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Owns a native approximate coordinate calculator built over the input data of an
    /// MAdjInitDataInfo. That wrapper must stay undisposed while this one is in use.
    /// </summary>
    public class MApproxCoordinateCal : IDisposable
    {
        unsafe private ApproxCoordinateCal* m_pData;
        unsafe private DataTypeConverter* m_dataConverter;

        public unsafe MApproxCoordinateCal(MAdjInitDataInfo initAdjData)
        {
            m_pData = (ApproxCoordinateCal*)Marshal.AllocHGlobal(sizeof(ApproxCoordinateCal)).ToPointer();
            if (m_pData != null)
            {
                // The native object keeps the input pointer, so disposing initAdjData first leaves
                // this calculator pointing at freed memory.
                m_pData = OperationInterface.ConstructApproxCoordinateCal(m_pData ,initAdjData.GetData());
            }
            else
            {
                m_pData = null;
            }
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
        /// Destroys and then frees the calculator and the converter. Nulling both fields makes
        /// repeated calls harmless.
        /// </summary>
        unsafe private void ReleaseData()
        {
            if (m_pData != null)
            {
                OperationInterface.DestroyApproxCoordinateCal(m_pData);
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
        /// Returns the native success flag. On false, GetErrorMsg reports the reason.
        /// </summary>
        unsafe public bool CalApproxCoords()
        {
            return (OperationInterface.CalApproxCoords(m_pData));
        }

        /// <summary>
        /// Returns null when the native error code is zero, otherwise the converter's text for that
        /// code.
        /// </summary>
        unsafe public string  GetErrorMsg()
        {
            CoordinateErrorCode errCode = (CoordinateErrorCode)m_pData->error;
            if (errCode != 0)
            {
                return OperationInterface.ERROR_CODE_TO_STR(m_dataConverter, errCode);
            }
            else
            {
                return null;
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
