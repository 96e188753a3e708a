using System;
using System.Linq;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Owns an approximate coordinate calculator built over the input record of an
    /// MAdjInitDataInfo; later changes made through that wrapper are seen by the calculator.
    /// </summary>
    public class MApproxCoordinateCal : IDisposable
    {
        private ApproxCoordinateCal m_pData;

        public unsafe MApproxCoordinateCal(MAdjInitDataInfo initAdjData)
        {
            m_pData = new ApproxCoordinateCal(initAdjData.GetData());
        }

        unsafe private void ReleaseData()
        {
            m_pData = null;
        }

        /// <summary>
        /// Returns the native success flag. On false, GetErrorMsg reports the reason.
        /// </summary>
        unsafe public bool CalApproxCoords()
        {
            return (m_pData.CalApproxCoords());
        }

        /// <summary>
        /// 获取近似坐标; each element wraps the calculator's point record.
        /// </summary>
        public MPoint2D[] GetApproxCoords()
        {
            return m_pData.approxCoords.Select(p => new MPoint2D(p)).ToArray();
        }

        /// <summary>
        /// Returns null when the native error code is zero, otherwise the text for that code.
        /// </summary>
        unsafe public string  GetErrorMsg()
        {
            CoordinateErrorCode errCode = (CoordinateErrorCode)m_pData.error;
            if (errCode != 0)
            {
                return OperationInterface.ERROR_CODE_TO_STR(errCode);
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
