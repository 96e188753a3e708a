namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// Error codes the adjustment engines set (errorCode / error fields); 0 is no error.
	/// </summary>
	internal enum CoordinateErrorCode
	{
		NoError = 0,
		NoObservation,
		NoKnownPoint,
		KnownPointNotEnough,
		PointNotConnected,
		ApproxCoordFailed,
		SingularMatrix,
		NotConverged
	}

	internal static partial class OperationInterface
	{
		/// <summary>
		/// The message of an error code; null for NoError.
		/// </summary>
		internal static string ERROR_CODE_TO_STR(CoordinateErrorCode errorCode)
		{
			switch (errorCode)
			{
				case CoordinateErrorCode.NoObservation:
					return "没有观测数据！";
				case CoordinateErrorCode.NoKnownPoint:
					return "没有已知点数据！";
				case CoordinateErrorCode.KnownPointNotEnough:
					return "已知点数不足！";
				case CoordinateErrorCode.PointNotConnected:
					return "存在与已知点不连通的点！";
				case CoordinateErrorCode.ApproxCoordFailed:
					return "无法推算全部点的近似坐标！";
				case CoordinateErrorCode.SingularMatrix:
					return "法方程系数阵奇异，无法求解！";
				case CoordinateErrorCode.NotConverged:
					return "平差迭代不收敛！";
				default:
					return null;
			}
		}
	}
}
