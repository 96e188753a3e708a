using System;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary
{
	/// <summary>
	/// Conversions between WGS-84, GCJ-02 and BD-09 latitude and longitude, in decimal degrees.
	/// Points outside China are left unchanged by the WGS/GCJ conversions.
	/// </summary>
	public class GeoCoordTransferConverter
	{
		private GeoCoordTransfer m_pData;

		public GeoCoordTransferConverter()
		{
			m_pData = Module1.ConstructGeoCoordTransfer(new GeoCoordTransfer());
		}

		public void WGSToGCJ(double wgsLat, double wgsLng, ref double gcjLat, ref double gcjLng)
		{
			Module1.WgsToGcj(m_pData, wgsLat, wgsLng, ref gcjLat, ref gcjLng);
		}

		/// <summary>
		/// One-step inverse, good to a few metres.
		/// </summary>
		public void GCJToWGS(double gcjLat, double gcjLng, ref double wgsLat, ref double wgsLng)
		{
			Module1.GcjToWgs(m_pData, gcjLat, gcjLng, ref wgsLat, ref wgsLng);
		}

		/// <summary>
		/// Iterated inverse, exact to well below a millimetre.
		/// </summary>
		public void GCJToWGSExact(double gcjLat, double gcjLng, ref double wgsLat, ref double wgsLng)
		{
			Module1.GcjToWgsExact(m_pData, gcjLat, gcjLng, ref wgsLat, ref wgsLng);
		}

		public void GCJToBaidu(double gcjLat, double gcjLng, ref double bdLat, ref double bdLng)
		{
			Module1.GcjToBaidu(m_pData, gcjLat, gcjLng, ref bdLat, ref bdLng);
		}

		public void BaiduToGCJ(double bdLat, double bdLng, ref double gcjLat, ref double gcjLng)
		{
			Module1.BaiduToGcj(m_pData, bdLat, bdLng, ref gcjLat, ref gcjLng);
		}
	}
}
