using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary
{
	/// <summary>
	/// Wraps a Gauss projection built from an ellipsoid type and a central meridian; the managed
	/// enum is cast straight to the native enum, whose members are declared in the same order.
	/// </summary>
	public class MGaussProjection : IDisposable
	{
		private GeoGaussProjection m_pmData;

		public MGaussProjection(MEllipsoidType type, double centerMeridian)
		{
			m_pmData = Module1.ConstructGeoGaussProjection(new GeoGaussProjection(), (EllipsoidType)(int)type, centerMeridian);
		}

		private void ReleaseNative()
		{
			m_pmData = null;
		}

		/// <summary>
		/// Gauss plane x and y (y from the central meridian, without the false easting) in metres
		/// to latitude and longitude in decimal degrees.
		/// </summary>
		public void XYToBL(double x, double y, ref double lat, ref double lng)
		{
			Module1.XYToBL(m_pmData, x, y, ref lat, ref lng);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
