using Core_Algorithm_CLibrary_Native;

/// <summary>
/// The Module1 members the wrappers call, on the managed records. Module1.cs, left out of the
/// build, holds the decompiled originals; bodies it has are ported here, the others hand the work
/// to the engine classes under Engine/.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Text of an engine error code; null when there is no error.
	/// </summary>
	internal static string ToManagedString(int errorCode)
	{
		return OperationInterface.ERROR_CODE_TO_STR((CoordinateErrorCode)errorCode);
	}

	/// <summary>
	/// ParamLevelAdjust::LeastSquareAdjust; virtual, so a free net runs its own adjustment.
	/// </summary>
	internal static bool LeastSquareAdjust(ParamLevelAdjust a)
	{
		return a.LeastSquareAdjust();
	}

	/// <summary>
	/// ParamLevelAdjust::CalParaAcy: redundancy r = n - t, ri = r / n.
	/// </summary>
	internal static LevelParameterAccuracy ParamLevelCalParaAcy(ParamLevelAdjust a)
	{
		return a.CalParaAcy();
	}

	/// <summary>
	/// FreeNetLevelAdjust::CalParaAcy: the datum defect of 1 adds one to the redundancy, and the
	/// ratio is taken again over the observation count.
	/// </summary>
	internal static LevelParameterAccuracy FreeNetLevelCalParaAcy(FreeNetLevelAdjust a)
	{
		LevelParameterAccuracy ptr = ParamLevelCalParaAcy(a);
		ptr.r = ptr.r + 1;
		int num = ptr.r;
		ptr.ri = (double)num / (double)ptr.luNumber;
		return ptr;
	}

	/// <summary>
	/// ParamLevelAdjust::CalMd
	/// </summary>
	internal static void CalMd(ParamLevelAdjust a)
	{
		a.CalMd();
	}

	/// <summary>
	/// HelmertPlaneVarianceEstimation::LSAdjust; virtual, so the free net runs its own.
	/// </summary>
	internal static bool LSAdjust(HelmertPlaneVarianceEstimation a, double limit)
	{
		return a.LSAdjust(limit);
	}

	/// <summary>
	/// LevelAdjustFileIO::SaveAdjustResultInfo (.ou1)
	/// </summary>
	internal static bool LevelSaveAdjustResultInfo(LevelAdjustFileIO a, LevelAdjustResultInfo result, string fileName)
	{
		return a.SaveAdjustResultInfo(result, fileName);
	}

	/// <summary>
	/// PlaneAdjustFileIO::SaveAdjustResultInfo (.ou2)
	/// </summary>
	internal static bool PlaneSaveAdjustResultInfo(PlaneAdjustFileIO a, PlaneAdjustResultInformation result, string fileName)
	{
		return a.SaveAdjustResultInfo(result, fileName);
	}

	/// <summary>
	/// PlaneAdjustFileIO::SaveAdjustToMapFile
	/// </summary>
	internal static bool SaveAdjustToMapFile(PlaneAdjustFileIO a, PlaneAdjustResultInformation result, string fileName)
	{
		return a.SaveAdjustToMapFile(result, fileName);
	}

	/// <summary>
	/// PlaneAdjustFileIO::SaveLimitOverRunInfo (.over)
	/// </summary>
	internal static bool SaveLimitOverRunInfo(PlaneAdjustFileIO a, PlaneAdjustResultInformation result, string fileName, PlaneAdjustLimitErrorInfo limitErrorInfo)
	{
		return a.SaveLimitOverRunInfo(result, fileName, limitErrorInfo);
	}
}
