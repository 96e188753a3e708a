using System;
using System.Collections.Generic;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// 近似坐标推算 from the known points, directions and distances of the input record.
	/// </summary>
	internal class ApproxCoordinateCal
	{
		internal AdjustInitDataInfo initData;

		/// <summary>
		/// CoordinateErrorCode of the last failure, read by GetErrorMsg.
		/// </summary>
		internal int error;

		/// <summary>
		/// Result of CalApproxCoords: the known and the computed points.
		/// </summary>
		internal List<Point2D> approxCoords = new List<Point2D>();

		internal ApproxCoordinateCal(AdjustInitDataInfo initData)
		{
			this.initData = initData;
		}

		internal bool CalApproxCoords()
		{
			throw new NotImplementedException("engine: issue [F]");
		}
	}

	/// <summary>
	/// 平面网约束平差 (directions and distances, known points fixed).
	/// </summary>
	internal class ParamPlaneAdjust
	{
		internal AdjustInitDataInfo initData;

		internal List<Point2D> approxCoords;

		/// <summary>
		/// MSideMSEType: 0 A + B·D, 1 sqrt(A² + (B·D)²) (Module1 axo).
		/// </summary>
		internal int sideMSEType;

		/// <summary>
		/// MUnitWeightType: 0 keeps the a-priori unit-weight error, 1 the a-posteriori one (Module1 awo).
		/// </summary>
		internal int unitWeightType;

		internal int iterTimes;

		/// <summary>
		/// CoordinateErrorCode of the last failure, read by GetErrorMsg.
		/// </summary>
		internal int errorCode;

		internal ParamPlaneAdjust(AdjustInitDataInfo initData, List<Point2D> approxCoords, int sideMSEType, int unitWeightType, int iterTimes)
		{
			this.initData = initData;
			this.approxCoords = approxCoords;
			this.sideMSEType = sideMSEType;
			this.unitWeightType = unitWeightType;
			this.iterTimes = iterTimes;
		}

		/// <summary>
		/// Iterates until the coordinate corrections fall under limit or iterTimes is reached;
		/// false with errorCode set on failure.
		/// </summary>
		internal virtual bool LSAdjust(double limit)
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		internal List<PointAccuracy> CalPointAccuracy()
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		internal List<DirectAccuaracy> CalDirAcy()
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		internal List<SideAccuracy> CalSidAcy()
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		internal List<RelativeAccuracy> CalRelAcyByObs()
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		internal List<RelativeAccuracy> CalRelAcyBySrchDist(double searchDist)
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		internal PlaneParameterAccuracy CalParaAcy()
		{
			throw new NotImplementedException("engine: issue [F]");
		}
	}
}
