using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Saves adjustment results to a file; owns a native writer and a string converter, and builds
	/// the writer first.
	/// </summary>
	public class MLevelAdjustFileIO : IDisposable
	{
		private unsafe DataTypeConverter* m_dataConverter;

		private unsafe LevelAdjustFileIO* m_fileIO;

		public unsafe MLevelAdjustFileIO()
		{
			LevelAdjustFileIO* ptr2 = (LevelAdjustFileIO*)Module1.@new(1u);
			bool flag2 = false;
			LevelAdjustFileIO* result;
			try
			{
				if (ptr2 != null)
				{
					result = Module1.aki(ptr2);
					flag2 = true;
				}
				else
				{
					result = null;
					flag2 = true;
				}
			}
			finally
			{
				if (!flag2)
				{
					Module1.delete(ptr2, 1u);
				}
			}
			m_fileIO = result;
			DataTypeConverter* ptr = (DataTypeConverter*)Module1.@new(1u);
			bool flag = false;
			DataTypeConverter* result2;
			try
			{
				if (ptr != null)
				{
					result2 = Module1.afa(ptr);
					flag = true;
				}
				else
				{
					result2 = null;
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
			m_dataConverter = result2;
		}

		private unsafe void ReleaseNative()
		{
			LevelAdjustFileIO* fileIO = m_fileIO;
			if (fileIO != null)
			{
				// The writer is deleted without a separate cleanup call.
				Module1.delete(fileIO, 1u);
				m_fileIO = null;
			}
			DataTypeConverter* dataConverter = m_dataConverter;
			if (dataConverter != null)
			{
				Module1.afb(dataConverter);
				Module1.delete(dataConverter, 1u);
				m_dataConverter = null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SaveAdjustResultInfo(MLevelAjustResult lAdiRlt, string fileName)
		{
			// The path is converted to a native narrow string by the converter before the native
			// save call.
			sbyte* fileName2 = Module1.afg(m_dataConverter, fileName);
			// Returns the native success flag; the result object stays owned by its wrapper.
			return Module1.akj(m_fileIO, lAdiRlt.GetData(), fileName2);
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
