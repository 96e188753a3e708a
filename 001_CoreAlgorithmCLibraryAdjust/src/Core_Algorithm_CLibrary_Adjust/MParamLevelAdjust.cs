using System;
using System.Runtime.InteropServices;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Wraps a native fixed-point levelling adjuster; the constructor allocates nothing, so both
	/// pointers stay null.
	/// </summary>
	public class MParamLevelAdjust : IDisposable
	{
		private unsafe ParamLevelAdjust* m_paramLAdjust;

		private unsafe DataTypeConverter* m_dataTypeConverter;

		public MParamLevelAdjust()
		{
		}

		private unsafe void ReleaseNative()
		{
			ParamLevelAdjust* paramLAdjust = m_paramLAdjust;
			if (paramLAdjust != null)
			{
				Module1.avd(paramLAdjust);
				Module1.delete(paramLAdjust, 168u);
				m_paramLAdjust = null;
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
			return Module1.ave(m_paramLAdjust);
		}

		public unsafe MLevelParameterAccuracy CalParaAcy()
		{
			return new MLevelParameterAccuracy(Module1.avr(m_paramLAdjust));
		}

		public unsafe string GetErrorMsg()
		{
			// The error code is the int at byte offset 164, mapped to text by the converter.
			return Module1.afc(m_dataTypeConverter, *(int*)((byte*)m_paramLAdjust + 164));
		}

		public unsafe void CalMd()
		{
			Module1.avo(m_paramLAdjust);
		}

		/// <summary>
		/// Returns the double at offset 120 as read; it is the value CalMd stores only if CalMd was
		/// run first.
		/// </summary>
		public unsafe double GetMd()
		{
			return *(double*)((byte*)m_paramLAdjust + 120);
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
