using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Owns a native free-network levelling adjuster and a string converter; both are released only
	/// through Dispose, since there is no finalizer.
	/// </summary>
	public class MFreeNetLevelAdjust : IDisposable
	{
		private unsafe FreeNetLevelAdjust* m_freeNetLAdjust;

		private unsafe DataTypeConverter* m_dataTypeConverter;

		private unsafe void ReleaseNative()
		{
			FreeNetLevelAdjust* freeNetLAdjust = m_freeNetLAdjust;
			if (freeNetLAdjust != null)
			{
				Module1.afp(freeNetLAdjust);
				Module1.delete(freeNetLAdjust, 176u);
				m_freeNetLAdjust = null;
			}
			DataTypeConverter* dataTypeConverter = m_dataTypeConverter;
			if (dataTypeConverter != null)
			{
				Module1.afb(dataTypeConverter);
				Module1.delete(dataTypeConverter, 1u);
				m_dataTypeConverter = null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LeastSquareAdjust()
		{
			// The free-network object is passed as the parameter adjuster, so the same native
			// routine runs on it.
			return Module1.ave((ParamLevelAdjust*)m_freeNetLAdjust);
		}

		public unsafe MLevelParameterAccuracy CalParaAcy()
		{
			return new MLevelParameterAccuracy(Module1.aft(m_freeNetLAdjust));
		}

		public unsafe string GetErrorMsg()
		{
			// The error code is the int at byte offset 164 of the native object, turned into text
			// by the converter.
			return Module1.afc(m_dataTypeConverter, *(int*)((byte*)m_freeNetLAdjust + 164));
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
