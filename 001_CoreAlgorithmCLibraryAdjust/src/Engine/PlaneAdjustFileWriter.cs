using System;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// Writes the plane adjustment reports.
	/// </summary>
	internal class PlaneAdjustFileIO
	{
		/// <summary>
		/// The .ou2 report.
		/// </summary>
		internal bool SaveAdjustResultInfo(PlaneAdjustResultInformation result, string fileName)
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		internal bool SaveAdjustToMapFile(PlaneAdjustResultInformation result, string fileName)
		{
			throw new NotImplementedException("engine: issue [F]");
		}

		/// <summary>
		/// The .over report of the results over their limits.
		/// </summary>
		internal bool SaveLimitOverRunInfo(PlaneAdjustResultInformation result, string fileName, PlaneAdjustLimitErrorInfo limitErrorInfo)
		{
			throw new NotImplementedException("engine: issue [F]");
		}
	}
}
