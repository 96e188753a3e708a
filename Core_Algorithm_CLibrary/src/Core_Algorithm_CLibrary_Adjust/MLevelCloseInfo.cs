/*
 * Wraps one closure record from a levelling adjuster so its length and closure error can be read
 * and changed in place. GetData hands the same record on to the file writer, and Dispose only
 * drops the reference.
 */
using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Wraps one loop or line closure record.
	/// </summary>
	public class MLevelCloseInfo : IDisposable
	{
		private LevelClosedInfo m_pData;

		internal MLevelCloseInfo(LevelClosedInfo levelClosedInfo)
		{
			// The record is kept by reference, so the setters change what the adjuster and writer
			// see.
			m_pData = levelClosedInfo;
		}

		private unsafe void ReleaseNative()
		{
			LevelClosedInfo pData = m_pData;
			if (pData != null)
			{
				// After Dispose, GetData returns null.
				m_pData = null;
			}
		}

		/// <summary>
		/// Length of the line or loop, and its closure error.
		/// </summary>
		public unsafe double LineLength
		{
			get
			{
				return m_pData.lineLength;
			}
			set
			{
				m_pData.lineLength = value;
			}
		}

		public unsafe double ClosedError
		{
			get
			{
				return m_pData.closedError;
			}
			set
			{
				m_pData.closedError = value;
			}
		}

		internal LevelClosedInfo GetData()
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
