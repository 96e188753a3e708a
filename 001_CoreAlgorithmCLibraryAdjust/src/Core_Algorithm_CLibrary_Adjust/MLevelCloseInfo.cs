using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Wraps one loop or line closure record and takes ownership of the native object passed in.
	/// </summary>
	public class MLevelCloseInfo : IDisposable
	{
		private unsafe LevelClosedInfo* m_pData;

		private unsafe DataTypeConverter* m_dataTypeConverter;

		public unsafe MLevelCloseInfo(LevelClosedInfo* levelClosedInfo)
		{
			m_pData = levelClosedInfo;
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
			LevelClosedInfo* pData = m_pData;
			if (pData != null)
			{
				// The first two words bound an array of 24-byte elements, and the first native
				// cleanup runs only if it holds at least one.
				if ((*(int*)((byte*)pData + 4) - *(int*)pData) / 24 > 0)
				{
					Module1.amf((std.ba*)pData);
				}
				LevelClosedInfo* current = m_pData;
				if (current != null)
				{
					Module1.zp((std.ba*)current);
					Module1.delete(current, 32u);
				}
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

		/// <summary>
		/// Line length is the double at offset 16, and the closure error the double at offset 24.
		/// </summary>
		public unsafe double LineLength
		{
			get
			{
				return *(double*)((byte*)m_pData + 16);
			}
			set
			{
				*(double*)((byte*)m_pData + 16) = value;
			}
		}

		public unsafe double ClosedError
		{
			get
			{
				return *(double*)((byte*)m_pData + 24);
			}
			set
			{
				*(double*)((byte*)m_pData + 24) = value;
			}
		}

		public unsafe LevelClosedInfo* GetData()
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
