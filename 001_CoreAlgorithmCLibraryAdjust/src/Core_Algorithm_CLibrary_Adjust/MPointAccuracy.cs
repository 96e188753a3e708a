using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	public partial class MPointAccuracy : IDisposable
	{
		/// <summary>
		/// The wrapped record is taken from the caller; this wrapper reads and writes it in place
		/// by fixed byte offsets.
		/// </summary>
		private unsafe PointAccuracy* m_pData;

		private unsafe DataTypeConverter* m_dataConverter;

		public unsafe MPointAccuracy(PointAccuracy* pointAcy)
		{
			m_pData = pointAcy;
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

		/// <summary>
		/// NO is the int at offset 0; X, Y and the values after them are doubles at offsets 32 to
		/// 88 in 8-byte steps.
		/// </summary>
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

		public unsafe double X
		{
			set
			{
				*(double*)((byte*)m_pData + 32) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 32);
			}
		}

		public unsafe double Y
		{
			set
			{
				*(double*)((byte*)m_pData + 40) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 40);
			}
		}

		public unsafe double Mx
		{
			set
			{
				*(double*)((byte*)m_pData + 48) = value;
			}
			get
			{
				return *(double*)((byte*)m_pData + 48);
			}
		}

		public unsafe double My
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

		public unsafe double Mp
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

		public unsafe double E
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

		public unsafe double F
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

		public unsafe double T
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

		public unsafe PointAccuracy* GetData()
		{
			return m_pData;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Release is done by a member of this partial class; any change to ownership must
				// stay in step with it.
				bib();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
