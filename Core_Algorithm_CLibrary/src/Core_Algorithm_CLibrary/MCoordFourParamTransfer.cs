using CoordinateLibrary;
using Core_Algorithm_CLibrary_Adjust;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary
{
    /// <summary>
    /// Four-parameter transformation (shift, scale, rotation), fitted by least squares to the
    /// common points given in the old and the new system.
    /// </summary>
    public class MCoordFourParamTransfer : IDisposable
    {
        private CoordFourParamTransfer m_fourParms;

        /// <summary>
        /// oldPoints[i] and newPoints[i] are the same point in the two systems; two points fix
        /// the parameters, more are fitted by least squares.
        /// </summary>
        public MCoordFourParamTransfer(MPoint2D[] oldPoints, MPoint2D[] newPoints)
        {
            m_fourParms = OperationInterface.ConstructCoordfourparmtransfer(new CoordFourParamTransfer(),
                oldPoints.Select(p => p.GetData()).ToList(), newPoints.Select(p => p.GetData()).ToList());
        }

        /// <summary>
        /// Safe to call more than once.
        /// </summary>
        private void ReleaseData()
        {
            m_fourParms = null;
        }

        unsafe public double DeltX
        {
            get
            {
                return m_fourParms.m_deltX;
            }
        }

        unsafe public double DeltY
        {
            get
            {
                return m_fourParms.m_deltY;
            }
        }

        unsafe public double Scale
        {
            get
            {
                return m_fourParms.m_scale;
            }
        }

        unsafe public double Alfa
        {
            get
            {
                return m_fourParms.m_alfa;
            }
        }

        unsafe public double Sigma
        {
            get
            {
                return m_fourParms.m_sigma;
            }
        }

        unsafe public double PVV
        {
            get
            {
                return m_fourParms.m_pvv;
            }
        }

        /// <summary>
        /// The result is a new point with the name of the input point.
        /// </summary>
        public MPoint2D TransferCoord( MPoint2D oldPoint)
        {
            Point2D newCoord = OperationInterface.CoordinateTransfer(m_fourParms, oldPoint.GetData());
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
