/*
 * Holds one CommonCoord record and exposes its two point lists as MPoint2D arrays. Each getter
 * builds a fresh array by wrapping the stored points one by one. Each setter replaces the whole
 * list with the records taken from the given wrappers. Dispose drops the record, after which
 * either property throws NullReferenceException.
 */
using System;
using System.Linq;
using CoordinateLibrary;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// Owns a CommonCoord record: the common points in the old and the new coordinate system.
    /// </summary>
    public class MCommonCoord : IDisposable
    {
        private CommonCoord m_pData;

        public unsafe MCommonCoord()
        {
            m_pData = new CommonCoord();
        }

        unsafe private void ReleaseData() 
        {
            m_pData = null;
        }

        /// <summary>
        /// An empty list gives a zero-length array, not null. Setting null makes the Select call
        /// throw ArgumentNullException.
        /// </summary>
        unsafe public MPoint2D[] OldPoints
        {
            get
            {
                CommonCoord tmpData = m_pData;
                MPoint2D[] outPoints = new MPoint2D[tmpData.oldPoints.Count];
                for (int i = 0; i < (int)(tmpData.oldPoints.Count); i++)
                {
                    Point2D tmpPt = m_pData.oldPoints[i];
                    outPoints[i] = new MPoint2D(tmpPt);
                    tmpData = m_pData;
                }
                return outPoints;
            }
            // Replaces the list instead of adding to it: passing two points leaves a list of two,
            // whatever it held before.
            set
            {
                m_pData.oldPoints = value.Select(p => p.GetData()).ToList();
            }
        }

        unsafe public MPoint2D[] NewPoints
        {
            get
            {
                CommonCoord tmpData = m_pData;
                MPoint2D[] outPoints = new MPoint2D[tmpData.newPoints.Count];
                for (int i = 0; i < (int)(tmpData.newPoints.Count); i++)
                {
                    Point2D tmpPt = tmpData.newPoints[i];
                    outPoints[i] = new MPoint2D(tmpPt);
                    tmpData = m_pData;
                }
                return outPoints;
            }
            set
            {
                m_pData.newPoints = value.Select(p => p.GetData()).ToList();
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
