using System;
using System.Linq;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Wraps a fixed-point levelling adjuster; the parameterless constructor makes none, so the
	/// adjuster field stays null.
	/// </summary>
	public class MParamLevelAdjust : IDisposable
	{
		private ParamLevelAdjust m_paramLAdjust;

		public MParamLevelAdjust()
		{
		}

		/// <summary>
		/// The adjuster keeps the records of the passed wrappers, not copies of them.
		/// </summary>
		public MParamLevelAdjust(MElevationDifference[] levelDiffs, MKnHeight[] knHeights, LevelWeightType weightType)
		{
			m_paramLAdjust = new ParamLevelAdjust(levelDiffs.Select(d => d.GetData()).ToList(), knHeights.Select(h => h.GetData()).ToList(), (int)weightType);
		}

		private unsafe void ReleaseNative()
		{
			ParamLevelAdjust paramLAdjust = m_paramLAdjust;
			if (paramLAdjust != null)
			{
				m_paramLAdjust = null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LeastSquareAdjust()
		{
			return Module1.LeastSquareAdjust(m_paramLAdjust);
		}

		public unsafe MLevelParameterAccuracy CalParaAcy()
		{
			return new MLevelParameterAccuracy(Module1.ParamLevelCalParaAcy(m_paramLAdjust));
		}

		public unsafe string GetErrorMsg()
		{
			// The adjuster's error code, mapped to text.
			return Module1.ToManagedString(m_paramLAdjust.errorCode);
		}

		public unsafe void CalMd()
		{
			Module1.CalMd(m_paramLAdjust);
		}

		/// <summary>
		/// Returns the value CalMd stores, so CalMd must run first.
		/// </summary>
		public unsafe double GetMd()
		{
			return m_paramLAdjust.md;
		}

		/// <summary>
		/// 平差后的高程
		/// </summary>
		public MKnHeight[] CalApproxHeight()
		{
			return m_paramLAdjust.CalApproxHeight().Select(h => new MKnHeight(h)).ToArray();
		}

		/// <summary>
		/// 点位精度
		/// </summary>
		public MLevelPointAccuracy[] CalLevelPointAccuracy()
		{
			return m_paramLAdjust.CalLevelPointAccuracy().Select(p => new MLevelPointAccuracy(p)).ToArray();
		}

		/// <summary>
		/// 高差精度
		/// </summary>
		public MLevelDiffAccuracy[] CalLevelDiffAccuracy()
		{
			return m_paramLAdjust.CalLevelDiffAccuracy().Select(d => new MLevelDiffAccuracy(d)).ToArray();
		}

		/// <summary>
		/// 附合路线闭合差
		/// </summary>
		public MLevelCloseInfo[] LineClosure()
		{
			return m_paramLAdjust.LineClosure().Select(c => new MLevelCloseInfo(c)).ToArray();
		}

		/// <summary>
		/// 闭合环闭合差
		/// </summary>
		public MLevelCloseInfo[] LoopClosure()
		{
			return m_paramLAdjust.LoopClosure().Select(c => new MLevelCloseInfo(c)).ToArray();
		}

		/// <summary>
		/// 按测段合并的高差观测值
		/// </summary>
		public MElevationDifference[] GetLevelDiffObs()
		{
			return m_paramLAdjust.GetLevelDiffObs().Select(d => new MElevationDifference(d)).ToArray();
		}

		/// <summary>
		/// 对向观测高差; CalMd must run first.
		/// </summary>
		public MOppositeLevelDiff[] GetOppsiteDiffObs()
		{
			return m_paramLAdjust.GetOppsiteDiffObs().Select(d => new MOppositeLevelDiff(d)).ToArray();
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
