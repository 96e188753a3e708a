using CoordinateLibrary;
using Core_Algorithm_CLibrary_Adjust;
using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary
{
    /// <summary>
    /// Owns a native three-parameter transformation built from a shift and a rotation. Sigma and
    /// PVV are read back from the native object.
    /// </summary>
    public class MCoordThreeParamTransfer : IDisposable
    {
        unsafe private CoordThreeParamTransfer* m_threeParms;

        unsafe public MCoordThreeParamTransfer(double deltX, double deltY, double alfa)
        {
            m_threeParms = (CoordThreeParamTransfer*)Marshal.AllocHGlobal(sizeof(CoordThreeParamTransfer)).ToPointer();
            if (m_threeParms != null)
            {
                // The shift values and angle are passed to the native constructor as given; no
                // units or range checks happen here.
                m_threeParms = OperationInterface.ConstructCointhreeparmtransfer(m_threeParms ,deltX, deltY, alfa);
            }
            else
            {
                m_threeParms = null;
            }
        }

        /// <summary>
        /// Destroys before freeing; the pointer is nulled so a second Dispose does nothing.
        /// </summary>
        unsafe private void ReleaseData()
        {
            if (m_threeParms != null)
            {
                OperationInterface.DestroyCointhreeparmtransfer(m_threeParms);
                Marshal.FreeHGlobal((IntPtr)m_threeParms);
            }
            m_threeParms = null;
        }

        unsafe public double DeltX
        {
            get
            {
                return m_threeParms->m_deltX;
            }
        }

        unsafe public double DeltY
        {
            get
            {
                return m_threeParms->m_deltY;
            }
        }


        unsafe public double Alfa
        {
            get
            {
                return m_threeParms->m_alfa;
            }
        }

        unsafe public double Sigma
        {
            get 
            {
                return m_threeParms->m_sigma;
            }
        }

        unsafe public double PVV
        {
            get 
            {
                return m_threeParms->m_pvv;
            }
        }
        /// <summary>
        /// Wraps the native point pointer returned by the transfer call; this method does not free
        /// it.
        /// </summary>
        unsafe public MPoint2D TransferCoord(MPoint2D oldPoint)
        {
            Point2D* newCoord = OperationInterface.CoordinateTransfer(m_threeParms, oldPoint.GetData());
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
