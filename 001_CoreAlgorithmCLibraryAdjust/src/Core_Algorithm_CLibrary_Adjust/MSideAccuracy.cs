using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Takes ownership of the passed-in side record: Dispose runs its native cleanup and frees 120
	/// bytes, so callers must not free it again.
	/// </summary>
	public class MSideAccuracy : IDisposable
	{
		private unsafe SideAccuracy* m_pData;

		private unsafe DataTypeConverter* m_dataConverter;

		public unsafe MSideAccuracy(SideAccuracy* sideAcy)
		{
			m_pData = sideAcy;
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
			m_dataConverter = result;
		}

		private unsafe void ReleaseNative()
		{
			// Both pointers are read first, and each field is set to null even if it was already
			// null, so a second Dispose does nothing.
			DataTypeConverter* dataConverter = m_dataConverter;
			SideAccuracy* pData = m_pData;
			if (m_pData != null)
			{
				Module1.auu(m_pData);
				Module1.delete(pData, 120u);
			}
			m_pData = null;
			if (dataConverter != null)
			{
				DataTypeConverter* ptr = dataConverter;
				Module1.afb(dataConverter);
				Module1.delete(ptr, 1u);
			}
			m_dataConverter = null;
		}

		public unsafe int NO
		{
			set
			{
				*(int*)m_pData = value;
			}
			get
			{
				return *(int*)m_pData;
			}
		}

		/// <summary>
		/// S, V, Rlt, M and Ri are consecutive doubles from offset 80 to 112; NO is the int at
		/// offset 0.
		/// </summary>
		public unsafe double S
		{
			set
			{
				*(double*)((byte*)m_pData + 80) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 80);
			}
		}

		public unsafe double V
		{
			set
			{
				*(double*)((byte*)m_pData + 88) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 88);
			}
		}

		public unsafe double Rlt
		{
			set
			{
				*(double*)((byte*)m_pData + 96) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 96);
			}
		}

		public unsafe double M
		{
			set
			{
				*(double*)((byte*)m_pData + 104) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 104);
			}
		}

		public unsafe double Ri
		{
			set
			{
				*(double*)((byte*)m_pData + 112) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 112);
			}
		}

		public unsafe SideAccuracy* GetData()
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
