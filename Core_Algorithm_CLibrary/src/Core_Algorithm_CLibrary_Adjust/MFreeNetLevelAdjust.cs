using System;
using System.Linq;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Owns a free-network levelling adjuster; it is dropped only through Dispose, since there is
	/// no finalizer.
	/// </summary>
	public class MFreeNetLevelAdjust : IDisposable
	{
		private FreeNetLevelAdjust m_freeNetLAdjust;

		/// <summary>
		/// The adjuster keeps the records of the passed wrappers, not copies of them.
		/// </summary>
		public MFreeNetLevelAdjust(MElevationDifference[] levelDiffs, MKnHeight[] knHeights, LevelWeightType weightType)
		{
			m_freeNetLAdjust = new FreeNetLevelAdjust(levelDiffs.Select(d => d.GetData()).ToList(), knHeights.Select(h => h.GetData()).ToList(), (int)weightType);
		}

		private unsafe void ReleaseNative()
		{
			FreeNetLevelAdjust freeNetLAdjust = m_freeNetLAdjust;
			if (freeNetLAdjust != null)
			{
				m_freeNetLAdjust = null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LeastSquareAdjust()
		{
			// The free-network object is passed as the parameter adjuster; LeastSquareAdjust
			// dispatches to the free-network adjustment.
			return Module1.LeastSquareAdjust((ParamLevelAdjust)m_freeNetLAdjust);
		}

		public unsafe MLevelParameterAccuracy CalParaAcy()
		{
			return new MLevelParameterAccuracy(Module1.FreeNetLevelCalParaAcy(m_freeNetLAdjust));
		}

		public unsafe string GetErrorMsg()
		{
			// The adjuster's error code, turned into text.
			return Module1.ToManagedString(m_freeNetLAdjust.errorCode);
		}

		/// <summary>
		/// 平差后的高程
		/// </summary>
		public MKnHeight[] CalApproxHeight()
		{
			return m_freeNetLAdjust.CalApproxHeight().Select(h => new MKnHeight(h)).ToArray();
		}

		/// <summary>
		/// 点位精度
		/// </summary>
		public MLevelPointAccuracy[] CalLevelPointAccuracy()
		{
			return m_freeNetLAdjust.CalLevelPointAccuracy().Select(p => new MLevelPointAccuracy(p)).ToArray();
		}

		/// <summary>
		/// 高差精度
		/// </summary>
		public MLevelDiffAccuracy[] CalLevelDiffAccuracy()
		{
			return m_freeNetLAdjust.CalLevelDiffAccuracy().Select(d => new MLevelDiffAccuracy(d)).ToArray();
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
