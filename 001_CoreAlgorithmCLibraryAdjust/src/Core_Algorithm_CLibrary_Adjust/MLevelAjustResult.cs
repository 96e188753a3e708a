using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Wraps an adjustment result it takes ownership of: Dispose frees the passed-in native object,
	/// so the caller must not free it too.
	/// </summary>
	public class MLevelAjustResult : IDisposable
	{
		private unsafe LevelAdjustResultInfo* m_pData;

		private unsafe DataTypeConverter* m_dataTypeConverter;

		public unsafe MLevelAjustResult(LevelAdjustResultInfo* lAdjRlt)
		{
			m_pData = lAdjRlt;
			DataTypeConverter* ptr = (DataTypeConverter*)Module1.@new(1u);
			bool flag = false;
			DataTypeConverter* result;
			try
			{
				if (ptr != null)
				{
					result = Module1.afa(ptr);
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
					Module1.delete(ptr, 1u);
				}
			}
			m_dataTypeConverter = result;
		}

		private unsafe void ReleaseNative()
		{
			LevelAdjustResultInfo* pData = m_pData;
			if (pData != null)
			{
				Module1.ara(pData);
				Module1.delete(pData, 56u);
				m_pData = null;
			}
			DataTypeConverter* dataTypeConverter = m_dataTypeConverter;
			if (dataTypeConverter != null)
			{
				Module1.afb(dataTypeConverter);
				Module1.delete(dataTypeConverter, 1u);
				m_dataTypeConverter = null;
			}
		}

		public unsafe MLevelDiffAccuracy[] LevelDiffAcys
		{
			get
			{
				// Offsets 0 and 4 are begin and end of a pointer array; the count is the byte
				// difference shifted right by 2, so an empty array gives length 0.
				MLevelDiffAccuracy[] array = new MLevelDiffAccuracy[*(int*)((byte*)m_pData + 4) - *(int*)m_pData >> 2];
				int num = 0;
				if (num < *(int*)((byte*)m_pData + 4) - *(int*)m_pData >> 2)
				{
					do
					{
						LevelDiffAccuracy** ptr = *(LevelDiffAccuracy***)m_pData + num;
						array[num] = new MLevelDiffAccuracy(*ptr);
						num++;
					}
					while (num < *(int*)((byte*)m_pData + 4) - *(int*)m_pData >> 2);
				}
				return array;
			}
		}

		public unsafe MKnHeight[] ApproxHeight
		{
			get
			{
				// Same begin/end layout at offsets 12 and 16.
				MKnHeight[] array = new MKnHeight[*(int*)((byte*)m_pData + 16) - *(int*)((byte*)m_pData + 12) >> 2];
				int num = 0;
				if (num < *(int*)((byte*)m_pData + 16) - *(int*)((byte*)m_pData + 12) >> 2)
				{
					do
					{
						KnownHeightPoint** ptr = *(KnownHeightPoint***)((byte*)m_pData + 12) + num;
						array[num] = new MKnHeight(*ptr);
						num++;
					}
					while (num < *(int*)((byte*)m_pData + 16) - *(int*)((byte*)m_pData + 12) >> 2);
				}
				return array;
			}
		}

		public unsafe MKnHeight[] KnPtHeight
		{
			get
			{
				// Same begin/end layout at offsets 24 and 28.
				MKnHeight[] array = new MKnHeight[*(int*)((byte*)m_pData + 28) - *(int*)((byte*)m_pData + 24) >> 2];
				int num = 0;
				if (num < *(int*)((byte*)m_pData + 28) - *(int*)((byte*)m_pData + 24) >> 2)
				{
					do
					{
						KnownHeightPoint** ptr = *(KnownHeightPoint***)((byte*)m_pData + 24) + num;
						array[num] = new MKnHeight(*ptr);
						num++;
					}
					while (num < *(int*)((byte*)m_pData + 28) - *(int*)((byte*)m_pData + 24) >> 2);
				}
				return array;
			}
		}

		public unsafe MLevelParameterAccuracy LevelParamAcy
		{
			set
			{
				*(LevelParameterAccuracy**)((byte*)m_pData + 36) = value.GetData();
			}
			get
			{
				// A null pointer at offset 36 gives null here rather than a wrapper.
				LevelParameterAccuracy* ptr = *(LevelParameterAccuracy**)((byte*)m_pData + 36);
				if (ptr == null)
				{
					return null;
				}
				return new MLevelParameterAccuracy(ptr);
			}
		}

		public unsafe MLevelPointAccuracy[] LevelPointAcys
		{
			get
			{
				// Same begin/end layout at offsets 40 and 44.
				MLevelPointAccuracy[] array = new MLevelPointAccuracy[*(int*)((byte*)m_pData + 44) - *(int*)((byte*)m_pData + 40) >> 2];
				int num = 0;
				if (num < *(int*)((byte*)m_pData + 44) - *(int*)((byte*)m_pData + 40) >> 2)
				{
					do
					{
						LevelPointAccuracy** ptr = *(LevelPointAccuracy***)((byte*)m_pData + 40) + num;
						array[num] = new MLevelPointAccuracy(*ptr);
						num++;
					}
					while (num < *(int*)((byte*)m_pData + 44) - *(int*)((byte*)m_pData + 40) >> 2);
				}
				return array;
			}
		}

		public unsafe int AdjustType
		{
			get
			{
				// The adjustment type is the int at byte offset 52.
				return *(int*)((byte*)m_pData + 52);
			}
			set
			{
				*(int*)((byte*)m_pData + 52) = value;
			}
		}

		/// <summary>
		/// Returns the owned pointer without passing on ownership; it is invalid after Dispose.
		/// </summary>
		public unsafe LevelAdjustResultInfo* GetData()
		{
			return m_pData;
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
