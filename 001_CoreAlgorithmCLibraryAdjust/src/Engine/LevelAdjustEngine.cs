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
		/// [pvv] of the last adjustment.
		/// </summary>
		internal double pvv;

		/// <summary>
		/// Number of unknowns.
		/// </summary>
		internal int t;

		/// <summary>
		/// Number of observations.
		/// </summary>
		internal int n;

		/// <summary>
		/// Unit-weight error (Module1 avm: sqrt(pvv / (n - t)), 0 when n - t is below 1).
		/// </summary>
		internal double sigma;

		/// <summary>
		/// Per-km error from the forward and backward differences, set by CalMd.
		/// </summary>
		internal double md;

		/// <summary>
		/// CoordinateErrorCode of the last failure, read by GetErrorMsg.
		/// </summary>
		internal int errorCode;

		internal ParamLevelAdjust(List<ElevationDifference> levelDiffs, List<KnownHeightPoint> knHeights, int weightType)
		{
			this.levelDiffs = levelDiffs;
			this.knHeights = knHeights;
			this.weightType = weightType;
		}

		/// <summary>
		/// Least squares of the unknown heights; sets pvv, t, n, sigma, or errorCode and false.
		/// </summary>
		internal virtual bool LeastSquareAdjust()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// sigma, r = n - t, ri = r / n, pvv, known and unknown point counts, luNumber = n and the
		/// total distance. Module1.aft adds the free net's datum defect on top of this.
		/// </summary>
		internal LevelParameterAccuracy CalParaAcy()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// Adjusted heights (pName, h) of the unknown points.
		/// </summary>
		internal List<KnownHeightPoint> CalApproxHeight()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// Adjusted height and its error (pName, h, mh) per point.
		/// </summary>
		internal List<LevelPointAccuracy> CalLevelPointAccuracy()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// Per observation: sp, ep, l, v, rlt, m, dist, p, staNum.
		/// </summary>
		internal List<LevelDiffAccuracy> CalLevelDiffAccuracy()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// Sets md.
		/// </summary>
		internal void CalMd()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// Closures of the lines between known points.
		/// </summary>
		internal List<LevelClosedInfo> LineClosure()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// Closures of the closed loops.
		/// </summary>
		internal List<LevelClosedInfo> LoopClosure()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// The observations combined per segment.
		/// </summary>
		internal List<ElevationDifference> GetLevelDiffObs()
		{
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// The forward / backward pairs; called after CalMd.
		/// </summary>
		internal List<OppositeElevationDifference> GetOppsiteDiffObs()
		{
			throw new NotImplementedException("engine: issue [E]");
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
			throw new NotImplementedException("engine: issue [E]");
		}
	}
}
