using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Holds the passed-in side record; Dispose drops it.
	/// </summary>
	public class MSideAccuracy : IDisposable
	{
		private SideAccuracy m_pData;

		public MSideAccuracy()
		{
			m_pData = new SideAccuracy();
		}

		internal MSideAccuracy(SideAccuracy sideAcy)
		{
			m_pData = sideAcy;
		}

		private unsafe void ReleaseNative()
		{
			// The field is set to null even if it was already null, so a second Dispose does
			// nothing.
			m_pData = null;
		}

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

		/// <summary>
		/// 起点名
		/// </summary>
		public string SP
		{
			set
			{
				m_pData.sp = value;
			}
			get
			{
				return m_pData.sp;
			}
		}

		/// <summary>
		/// 终点名
		/// </summary>
		public string EP
		{
			set
			{
				m_pData.ep = value;
			}
			get
			{
				return m_pData.ep;
			}
		}

		/// <summary>
		/// S, V, Rlt, M and Ri: observed side, correction, adjusted side, its error and the
		/// redundancy share; NO is the side number.
		/// </summary>
		public unsafe double S
		{
			set
			{
				m_pData.s = value;
			}
			get
			{
				return m_pData.s;
			}
		}

		public unsafe double V
		{
			set
			{
				m_pData.v = value;
			}
			get
			{
				return m_pData.v;
			}
		}

		public unsafe double Rlt
		{
			set
			{
				m_pData.rlt = value;
			}
			get
			{
				return m_pData.rlt;
			}
		}

		public unsafe double M
		{
			set
			{
				m_pData.m = value;
			}
			get
			{
				return m_pData.m;
			}
		}

		public unsafe double Ri
		{
			set
			{
				m_pData.ri = value;
			}
			get
			{
				return m_pData.ri;
			}
		}

		internal SideAccuracy GetData()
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
