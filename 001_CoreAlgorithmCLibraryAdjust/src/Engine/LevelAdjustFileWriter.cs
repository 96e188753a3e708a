using System;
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
			throw new NotImplementedException("engine: issue [E]");
		}

		/// <summary>
		/// The .gco report: line and loop closures against limit, and the opposite differences. Any
		/// of the lists may be null.
		/// </summary>
		internal bool SaveLoopAndLineCloseInfo(List<LevelClosedInfo> lineCloseInfos, List<LevelClosedInfo> loopCloseInfos, string fileName, double limit,
			List<OppositeElevationDifference> oppositeDiffs)
		{
			throw new NotImplementedException("engine: issue [E]");
		}
	}
}
