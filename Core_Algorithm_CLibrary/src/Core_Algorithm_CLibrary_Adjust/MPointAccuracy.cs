using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	public partial class MPointAccuracy : IDisposable
	{
		/// <summary>
		/// The wrapped record is taken from the caller; this wrapper reads and writes it in place.
		/// </summary>
		private PointAccuracy m_pData;

		internal MPointAccuracy(PointAccuracy pointAcy)
		{
			m_pData = pointAcy;
		}

		/// <summary>
		/// NO is the point number; X, Y and the values after them are the adjusted coordinates and
		/// their errors.
		/// </summary>
		public unsafe int NO
		{
			set
			{
				m_pData.no = value;
			}
			get
			{
				return m_pData.no;
			}
		}

		public unsafe double X
		{
			set
			{
				m_pData.x = value;
			}
			get
			{
				return m_pData.x;
			}
		}

		public unsafe double Y
		{
			set
			{
				m_pData.y = value;
			}
			get
			{
				return m_pData.y;
			}
		}

		public unsafe double Mx
		{
			set
			{
				m_pData.mx = value;
			}
			get
			{
				return m_pData.mx;
			}
		}

		public unsafe double My
		{
			set
			{
				m_pData.my = value;
			}
			get
			{
				return m_pData.my;
			}
		}

		public unsafe double Mp
		{
			set
			{
				m_pData.mp = value;
			}
			get
			{
				return m_pData.mp;
			}
		}

		public unsafe double E
		{
			set
			{
				m_pData.e = value;
			}
			get
			{
				return m_pData.e;
			}
		}

		public unsafe double F
		{
			set
			{
				m_pData.f = value;
			}
			get
			{
				return m_pData.f;
			}
		}

		public unsafe double T
		{
			set
			{
				m_pData.t = value;
			}
			get
			{
				return m_pData.t;
			}
		}

		internal PointAccuracy GetData()
		{
			return m_pData;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Release is done by a member of this partial class; any change to ownership must
				// stay in step with it.
				ReleaseData();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
