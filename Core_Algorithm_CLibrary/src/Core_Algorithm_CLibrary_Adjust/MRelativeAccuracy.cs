using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Holds the passed-in relative accuracy record and drops it on Dispose.
	/// </summary>
	public class MRelativeAccuracy : IDisposable
	{
		private RelativeAccuracy m_pData;

		public MRelativeAccuracy()
		{
			m_pData = new RelativeAccuracy();
		}

		internal MRelativeAccuracy(RelativeAccuracy relAcy)
		{
			m_pData = relAcy;
		}

		private unsafe void ReleaseNative()
		{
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
		/// A, MA, S, MS and M: azimuth, its error, distance, its error and the relative point
		/// error; SDivMS is an int, then E, F and T give the relative error ellipse.
		/// </summary>
		public unsafe double A
		{
			set
			{
				m_pData.a = value;
			}
			get
			{
				return m_pData.a;
			}
		}

		public unsafe double MA
		{
			set
			{
				m_pData.ma = value;
			}
			get
			{
				return m_pData.ma;
			}
		}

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

		public unsafe double MS
		{
			set
			{
				m_pData.ms = value;
			}
			get
			{
				return m_pData.ms;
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

		/// <summary>
		/// Stored as an int, so the ratio it holds is a whole number.
		/// </summary>
		public unsafe int SDivMS
		{
			set
			{
				m_pData.sDivMS = value;
			}
			get
			{
				return m_pData.sDivMS;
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

		internal RelativeAccuracy GetData()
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
