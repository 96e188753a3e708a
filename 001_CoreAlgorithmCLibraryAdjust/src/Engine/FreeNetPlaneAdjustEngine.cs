using System;
using System.Collections.Generic;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// 平面网自由网平差; the accuracy statistics are those of ParamPlaneAdjust.
	/// </summary>
	internal class FreeNetPlaneAdjust : ParamPlaneAdjust
	{
		internal FreeNetPlaneAdjust(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes)
			: base(initData, approxCoords, sideMSEType, unitWeightType, iterTimes)
		{
		}

		internal override bool LSAdjust(double limit)
		{
			throw new NotImplementedException("engine: issue [F2]");
		}
	}

	/// <summary>
	/// Helmert 方差分量估计平差 of the direction and distance groups.
	/// </summary>
	internal class HelmertPlaneVarianceEstimation : ParamPlaneAdjust
	{
		/// <summary>
		/// The last constructor argument; the callers pass false.
		/// </summary>
		internal bool isQuasiStable;

		internal double deltaDir;

		internal double deltaDis;

		internal int m_nIterTimes;

		internal double[] TS;

		/// <summary>
		/// 角度权
		/// </summary>
		internal double[] Wcita;

		internal HelmertPlaneVarianceEstimation(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes,
			bool isQuasiStable)
			: base(initData, approxCoords, sideMSEType, unitWeightType, iterTimes)
		{
			this.isQuasiStable = isQuasiStable;
		}

		/// <summary>
		/// Sets deltaDir, deltaDis, m_nIterTimes, TS and Wcita.
		/// </summary>
		internal override bool LSAdjust(double limit)
		{
			throw new NotImplementedException("engine: issue [F2]");
		}
	}

	/// <summary>
	/// Helmert 方差分量估计的自由网平差.
	/// </summary>
	internal class HelmertFreeNetPlaneAdjust : HelmertPlaneVarianceEstimation
	{
		internal HelmertFreeNetPlaneAdjust(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes,
			bool isQuasiStable)
			: base(initData, approxCoords, sideMSEType, unitWeightType, iterTimes, isQuasiStable)
		{
		}

		internal override bool LSAdjust(double limit)
		{
			throw new NotImplementedException("engine: issue [F2]");
		}
	}
}
