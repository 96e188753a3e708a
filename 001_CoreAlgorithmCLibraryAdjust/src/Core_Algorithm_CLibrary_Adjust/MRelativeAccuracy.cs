using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Takes ownership of the passed-in relative accuracy record and releases it on Dispose through
	/// a single native call.
	/// </summary>
	public class MRelativeAccuracy : IDisposable
	{
		private unsafe RelativeAccuracy* m_pData;

		private unsafe DataTypeConverter* m_dataConverter;

		public unsafe MRelativeAccuracy(RelativeAccuracy* relAcy)
		{
			m_pData = relAcy;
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
			DataTypeConverter* dataConverter = m_dataConverter;
			RelativeAccuracy* pData = m_pData;
			if (pData != null)
			{
				// One native call with the flag 1 does the cleanup, with no separate delete of the
				// block.
				Module1.aur(pData, 1u);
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
		/// A, MA, S, MS and M are doubles at offsets 56 to 88 in 8-byte steps; SDivMS is an int at
		/// 96, then E, F and T are doubles at 104, 112 and 120.
		/// </summary>
		public unsafe double A
		{
			set
			{
				*(double*)((byte*)m_pData + 56) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 56);
			}
		}

		public unsafe double MA
		{
			set
			{
				*(double*)((byte*)m_pData + 64) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 64);
			}
		}

		public unsafe double S
		{
			set
			{
				*(double*)((byte*)m_pData + 72) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 72);
			}
		}

		public unsafe double MS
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

		public unsafe double M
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

		/// <summary>
		/// Stored as an int, so the ratio it holds is a whole number.
		/// </summary>
		public unsafe int SDivMS
		{
			set
			{
				*(int*)((byte*)m_pData + 96) = value;
			}
			get
			{
				return *(int*)((byte*)m_pData + 96);
			}
		}

		public unsafe double E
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

		public unsafe double F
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

		public unsafe double T
		{
			set
			{
				*(double*)((byte*)m_pData + 120) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 120);
			}
		}

		public unsafe RelativeAccuracy* GetData()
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
