/*
 * Keeps one levelling file writer, made in the constructor, and hands it to each save call
 * together with the wrapped records and a file name. Each save reports success as a bool from the
 * writer. Dispose only clears the writer field, so every save must come before Dispose.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Saves adjustment results to a file through the writer it owns.
	/// </summary>
	public class MLevelAdjustFileIO : IDisposable
	{
		private LevelAdjustFileIO m_fileIO;

		public unsafe MLevelAdjustFileIO()
		{
			m_fileIO = new LevelAdjustFileIO();
		}

		/// <summary>
		/// Clearing the field is the whole release; a second call does nothing because the null
		/// check skips it.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			LevelAdjustFileIO fileIO = m_fileIO;
			if (fileIO != null)
			{
				m_fileIO = null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SaveAdjustResultInfo(MLevelAjustResult lAdiRlt, string fileName)
		{
			// The result's own record goes to the writer, not a copy of it.
			return Module1.LevelSaveAdjustResultInfo(m_fileIO, lAdiRlt.GetData(), fileName);
		}

		/// <summary>
		/// 保存附合路线、闭合环闭合差及对向观测高差(.gco)，闭合差与限差 limit 比较
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SaveLoopAndLineCloseInfo(MLevelCloseInfo[] lineCloseInfos, MLevelCloseInfo[] loopCloseInfos, string fileName, double limit, MOppositeLevelDiff[] oppositeDiffs)
		{
			// Arrays that were never computed reach the writer as null.
			return m_fileIO.SaveLoopAndLineCloseInfo(lineCloseInfos?.Select(c => c.GetData()).ToList(), loopCloseInfos?.Select(c => c.GetData()).ToList(),
				fileName, limit, oppositeDiffs?.Select(d => d.GetData()).ToList());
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
