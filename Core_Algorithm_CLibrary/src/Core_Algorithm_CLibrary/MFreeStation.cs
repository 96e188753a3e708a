using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Adjust;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary
{
	/// <summary>
	/// Wraps a free-station object built from one station's survey data: the station and its
	/// targets in the station's own frame.
	/// </summary>
	public class MFreeStation : System.IDisposable
	{
		private FreeStation m_pData;

		public MFreeStation(MSurveyStationDataInfo surveySatation)
		{
			m_pData = Module1.ConstructFreeStation(new FreeStation(), surveySatation.GetData());
		}

		private void ReleaseNative()
		{
			m_pData = null;
		}

		/// <summary>
		/// The station at (0, 0) and its targets, x along direction zero and y clockwise from it.
		/// </summary>
		public MPoint2D[] GetPoints()
		{
			MPoint2D[] array = new MPoint2D[m_pData.points.Count];
			for (int num = 0; num < m_pData.points.Count; num++)
			{
				array[num] = new MPoint2D(m_pData.points[num]);
			}
			return array;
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
