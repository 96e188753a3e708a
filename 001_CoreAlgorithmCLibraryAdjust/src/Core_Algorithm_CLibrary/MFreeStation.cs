using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Adjust;

namespace Core_Algorithm_CLibrary
{
	/// <summary>
	/// Wraps a native free-station object built from one station's survey data; it owns that object
	/// and frees it on Dispose.
	/// </summary>
	public class MFreeStation : System.IDisposable
	{
		private unsafe FreeStation* m_pData;

		public unsafe MFreeStation(MSurveyStationDataInfo surveySatation)
		{
			// Each fallible native allocation here goes through the flag and finally steps, so a
			// throwing native constructor frees the raw block and the field is never set.
			FreeStation* ptr = (FreeStation*)Module1.@new(12u);
			bool flag = false;
			FreeStation* result;
			try
			{
				if (ptr != null)
				{
					result = Module1.agu(ptr, surveySatation.GetData());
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
					Module1.delete(ptr, 12u);
				}
			}
			m_pData = result;
		}

		private unsafe void ReleaseNative()
		{
			FreeStation* pData = m_pData;
			if (m_pData != null)
			{
				Module1.agv(m_pData);
				Module1.delete(pData, 12u);
			}
			m_pData = null;
		}

		public unsafe MPoint2D[] GetPoints()
		{
			// The first two words hold begin and end of a native array of 4-byte pointers, so (end
			// - begin) >> 2 is the count; for example 0x1010 - 0x1000 gives 4 points.
			MPoint2D[] array = new MPoint2D[*(int*)((byte*)m_pData + 4) - *(int*)m_pData >> 2];
			int num = 0;
			if (num < *(int*)((byte*)m_pData + 4) - *(int*)m_pData >> 2)
			{
				do
				{
					Point2D** ptr = *(Point2D***)m_pData + num;
					array[num] = new MPoint2D(*ptr);
					num++;
				}
				while (num < *(int*)((byte*)m_pData + 4) - *(int*)m_pData >> 2);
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
