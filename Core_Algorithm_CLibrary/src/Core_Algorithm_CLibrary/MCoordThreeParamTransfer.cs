using CoordinateLibrary;
using Core_Algorithm_CLibrary_Adjust;
using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary
{
    /// <summary>
    /// Three-parameter transformation built from a shift and a rotation (radians). Sigma and PVV
    /// are read back from the transformation record.
    /// </summary>
    public class MCoordThreeParamTransfer : IDisposable
    {
        private CoordThreeParamTransfer m_threeParms;

        public MCoordThreeParamTransfer(double deltX, double deltY, double alfa)
        {
            // The shift values and angle are stored as given; no units or range checks happen
            // here.
            m_threeParms = OperationInterface.ConstructCointhreeparmtransfer(new CoordThreeParamTransfer(), deltX, deltY, alfa);
        }

        /// <summary>
        /// The reference is nulled so a second Dispose does nothing.
        /// </summary>
        private void ReleaseData()
        {
            m_threeParms = null;
        }

        unsafe public double DeltX
        {
            get
            {
                return m_threeParms.m_deltX;
            }
        }

        unsafe public double DeltY
        {
            get
            {
                return m_threeParms.m_deltY;
            }
        }


        unsafe public double Alfa
        {
            get
            {
                return m_threeParms.m_alfa;
            }
        }

        unsafe public double Sigma
        {
            get 
            {
                return m_threeParms.m_sigma;
            }
        }

        unsafe public double PVV
        {
            get 
            {
                return m_threeParms.m_pvv;
            }
        }
        /// <summary>
        /// The result is a new point with the name of the input point.
        /// </summary>
        public MPoint2D TransferCoord(MPoint2D oldPoint)
        {
            Point2D newCoord = OperationInterface.CoordinateTransfer(m_threeParms, oldPoint.GetData());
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
