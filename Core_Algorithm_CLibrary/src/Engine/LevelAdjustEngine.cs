using System;
using System.Collections.Generic;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// 水准网参数平差（已知点高程固定）。Works on the records the wrappers hand in: levelDiffs and
	/// knHeights are the records of the callers' MElevationDifference / MKnHeight objects.
	/// </summary>
	internal class ParamLevelAdjust
	{
		internal List<ElevationDifference> levelDiffs;

		internal List<KnownHeightPoint> knHeights;

		/// <summary>
		/// LevelWeightType: 0 weights by 1 / distance (Dist), 1 by 1 / station count (Travel).
		/// </summary>
		internal int weightType;

		/// <summary>
		/// Per-km error from the forward and backward differences, set by CalMd.
		/// </summary>
		internal double md;

		/// <summary>
		/// CoordinateErrorCode of the last failure, read by GetErrorMsg.
		/// </summary>
		internal int errorCode;

		private LevelNetworkAdjustment m_adjust;

		private LevelObservationAnalysis m_analysis;

		private List<OppositeElevationDifference> m_opposites;

		internal ParamLevelAdjust(List<ElevationDifference> levelDiffs, List<KnownHeightPoint> knHeights, int weightType)
		{
			this.levelDiffs = levelDiffs;
			this.knHeights = knHeights;
			this.weightType = weightType;
		}

		/// <summary>
		/// Least squares of the unknown heights; sets errorCode and false when it fails.
		/// </summary>
		internal virtual bool LeastSquareAdjust()
		{
			return Adjust(false);
		}

		/// <summary>
		/// Runs the adjustment (LevelNetworkAdjustment) and takes over its error code.
		/// </summary>
		protected bool Adjust(bool freeNet)
		{
			m_adjust = new LevelNetworkAdjustment(levelDiffs, knHeights, weightType, freeNet);
			bool done = m_adjust.LeastSquareAdjust();
			errorCode = m_adjust.errorCode;
			return done;
		}

		private LevelObservationAnalysis Analysis()
		{
			if (m_analysis == null)
			{
				m_analysis = new LevelObservationAnalysis(levelDiffs, knHeights);
			}
			return m_analysis;
		}

		/// <summary>
		/// sigma, r = n - t, ri = r / n, pvv, known and unknown point counts, luNumber = n and the
		/// total distance. Module1.FreeNetLevelCalParaAcy adds the free net's datum defect on top
		/// of this.
		/// </summary>
		internal LevelParameterAccuracy CalParaAcy()
		{
			return m_adjust.CalParaAcy();
		}

		/// <summary>
		/// Approximate heights (pName, h) of all points, the known points first.
		/// </summary>
		internal List<KnownHeightPoint> CalApproxHeight()
		{
			return m_adjust.CalApproxHeight();
		}

		/// <summary>
		/// Adjusted height and its error (pName, h, mh) per unknown point (free net: every point).
		/// </summary>
		internal List<LevelPointAccuracy> CalLevelPointAccuracy()
		{
			return m_adjust.CalLevelPointAccuracy();
		}

		/// <summary>
		/// Per observation: sp, ep, l, v, rlt, m, dist, p, staNum.
		/// </summary>
		internal List<LevelDiffAccuracy> CalLevelDiffAccuracy()
		{
			return m_adjust.CalLevelDiffAccuracy();
		}

		/// <summary>
		/// Sets md from the forward / backward pairs, which GetOppsiteDiffObs then returns.
		/// </summary>
		internal void CalMd()
		{
			m_opposites = Analysis().GetOppsiteDiffObs();
			md = LevelObservationAnalysis.CalMd(m_opposites);
		}

		/// <summary>
		/// Closures of the lines between known points.
		/// </summary>
		internal List<LevelClosedInfo> LineClosure()
		{
			return Analysis().LineClosure();
		}

		/// <summary>
		/// Closures of the closed loops.
		/// </summary>
		internal List<LevelClosedInfo> LoopClosure()
		{
			return Analysis().LoopClosure();
		}

		/// <summary>
		/// The observations combined per segment.
		/// </summary>
		internal List<ElevationDifference> GetLevelDiffObs()
		{
			return Analysis().GetLevelDiffObs();
		}

		/// <summary>
		/// The forward / backward pairs; called after CalMd.
		/// </summary>
		internal List<OppositeElevationDifference> GetOppsiteDiffObs()
		{
			return m_opposites ?? Analysis().GetOppsiteDiffObs();
		}
	}

	/// <summary>
	/// 水准网秩亏（自由网）平差，datum defect 1.
	/// </summary>
	internal class FreeNetLevelAdjust : ParamLevelAdjust
	{
		internal FreeNetLevelAdjust(List<ElevationDifference> levelDiffs, List<KnownHeightPoint> knHeights, int weightType)
			: base(levelDiffs, knHeights, weightType)
		{
		}

		internal override bool LeastSquareAdjust()
		{
			return Adjust(true);
		}
	}
}
