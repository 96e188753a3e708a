/*
 * Wraps the native record for over-limit information from a plane adjustment and lends it,
 * unchanged, to the library code.
 */
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// 平面平差超限信息，传给 MPlaneAdjustFileIO.SaveLimitOverRunInfo
	/// </summary>
	public class MPlaneAdjustLimitErrorInfo
	{
		private PlaneAdjustLimitErrorInfo m_pData;

		public MPlaneAdjustLimitErrorInfo()
		{
			m_pData = new PlaneAdjustLimitErrorInfo();
		}

		internal PlaneAdjustLimitErrorInfo GetData()
		{
			return m_pData;
		}
	}
}
