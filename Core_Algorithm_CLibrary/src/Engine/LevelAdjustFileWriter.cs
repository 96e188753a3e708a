using System.Collections.Generic;

namespace Core_Algorithm_CLibrary_Native
{
	/// <summary>
	/// Writes the levelling reports.
	/// </summary>
	internal class LevelAdjustFileIO
	{
		/// <summary>
		/// The .ou1 report of a levelling adjustment.
		/// </summary>
		internal bool SaveAdjustResultInfo(LevelAdjustResultInfo result, string fileName)
		{
			return LevelReportWriter.WriteAdjustReport(result, fileName);
		}

		/// <summary>
		/// The .gco report: line and loop closures against limit, and the opposite differences. Any
		/// of the lists may be null.
		/// </summary>
		internal bool SaveLoopAndLineCloseInfo(List<LevelClosedInfo> lineCloseInfos, List<LevelClosedInfo> loopCloseInfos, string fileName, double limit,
			List<OppositeElevationDifference> oppositeDiffs)
		{
			return LevelReportWriter.WriteCloseReport(lineCloseInfos, loopCloseInfos, fileName, limit, oppositeDiffs);
		}
	}
}
