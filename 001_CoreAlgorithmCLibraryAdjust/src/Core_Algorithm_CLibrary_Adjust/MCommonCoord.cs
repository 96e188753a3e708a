using System;
using CoordinateLibrary;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Owns a native CommonCoord record that is constructed in place in memory from AllocHGlobal.
    /// </summary>
    public class MCommonCoord : IDisposable
    {
        unsafe private CommonCoord* m_pData;

        public unsafe MCommonCoord()
        {
            m_pData = (CommonCoord*)Marshal.AllocHGlobal(sizeof(CommonCoord)).ToPointer();
            if (m_pData != null)
            {
                m_pData = OperationInterface.ConstructCommonCoord(m_pData);
            }
            else
            {
                m_pData = null;
            }
        }

        unsafe private void ReleaseData() 
        {
            if (m_pData !=null)
            {
                OperationInterface.DestroyCommonCoord(m_pData);
                Marshal.FreeHGlobal((IntPtr)m_pData);
            }
            m_pData = null;
        }

        /// <summary>
        /// Unlike the MAdjInitDataInfo lists, an empty list gives an empty array, not null.
        /// </summary>
        unsafe public MPoint2D[] OldPoints
        {
            get
            {
                CommonCoord* tmpData = m_pData;
                MPoint2D[] outPoints = new MPoint2D[tmpData->oldPoints.Count()];
                // Count is read again on every pass, so the array length and the loop bound come
                // from separate reads of the same list.
                for (int i = 0; i < (int)(tmpData->oldPoints.Count()); i++)
                {
                    Point2D** tmpPt = m_pData->oldPoints.At(i);
                    outPoints[i] = new MPoint2D(*tmpPt);
                    tmpData = m_pData;
                }
                return outPoints;
            }
        }

        /// <summary>
        /// Copies each stored new point into its own MPoint2D wrapper, in list order.
        /// </summary>
        unsafe public MPoint2D[] NewPoints
        {
            get
            {
                CommonCoord* tmpData = m_pData;
                MPoint2D[] outPoints = new MPoint2D[tmpData->newPoints.Count()];
                for (int i = 0; i < (int)(tmpData->newPoints.Count()); i++)
                {
                    Point2D** tmpPt = tmpData->newPoints.At(i);
                    outPoints[i] = new MPoint2D(*tmpPt);
                    tmpData = m_pData;
                }
                return outPoints;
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
