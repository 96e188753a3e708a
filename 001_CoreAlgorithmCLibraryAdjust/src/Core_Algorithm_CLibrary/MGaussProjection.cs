using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary
{
	/// <summary>
	/// Wraps a native Gauss projection built from an ellipsoid type and a central meridian; the
	/// managed enum is cast straight to the native enum, so their values must match.
	/// </summary>
	public class MGaussProjection : IDisposable
	{
		private unsafe GeoGaussProjection* m_pmData;

		public unsafe MGaussProjection(MEllipsoidType type, double centerMeridian)
		{
			GeoGaussProjection* ptr = (GeoGaussProjection*)Module1.@new(48u);
			bool flag = false;
			GeoGaussProjection* result;
			try
			{
				if (ptr != null)
				{
					result = Module1.ajj(ptr, (EllipsoidType)(int)type, centerMeridian);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(ptr, 48u);
				}
			}
			m_pmData = result;
		}

		private unsafe void ReleaseNative()
		{
			GeoGaussProjection* pmData = m_pmData;
			if (m_pmData != null)
			{
				Module1.ajk(m_pmData);
				Module1.delete(pmData, 48u);
			}
			m_pmData = null;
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
