using CoordinateLibrary;
using Core_Algorithm_CLibrary_Adjust;
using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary
{
    /// <summary>
    /// Four-parameter transformation (shift, scale, rotation). No constructor is shown, so
    /// m_fourParms stays null unless it is set elsewhere, and every getter depends on it being set.
    /// </summary>
    public class MCoordFourParamTransfer : IDisposable
    {
        unsafe private CoordFourParamTransfer* m_fourParms;

        /// <summary>
        /// Safe to call more than once; the null check skips the release once the pointer is
        /// cleared.
        /// </summary>
        unsafe private void ReleaseData()
        {
            if (m_fourParms != null)
            {
                OperationInterface.DestroyCoordfourparmtransfer(m_fourParms);
                Marshal.FreeHGlobal((IntPtr)m_fourParms);
            }
            m_fourParms = null;
        }

        unsafe public double DeltX
        {
            get
            {
                return m_fourParms->m_deltX;
            }
        }

        unsafe public double DeltY
        {
            get
            {
                return m_fourParms->m_deltY;
            }
        }

        unsafe public double Scale
        {
            get
            {
                return m_fourParms->m_scale;
            }
        }

        unsafe public double Alfa
        {
            get
            {
                return m_fourParms->m_alfa;
            }
        }

        unsafe public double Sigma
        {
            get
            {
                return m_fourParms->m_sigma;
            }
        }

        unsafe public double PVV
        {
            get
            {
                return m_fourParms->m_pvv;
            }
        }

        /// <summary>
        /// The result wraps whatever pointer CoordinateTransfer returns for this transformation and
        /// the input point.
        /// </summary>
        unsafe public MPoint2D TransferCoord( MPoint2D oldPoint)
        {
            Point2D* newCoord = OperationInterface.CoordinateTransfer(m_fourParms, oldPoint.GetData());
            MPoint2D newPoint = new MPoint2D(newCoord);
            return newPoint;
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
