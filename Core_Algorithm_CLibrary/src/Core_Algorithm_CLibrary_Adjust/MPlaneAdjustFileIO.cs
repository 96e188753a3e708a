using System;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	public unsafe class MPlaneAdjustFileIO: IDisposable
	{
        private PlaneAdjustFileIO m_fileIO;

		public MPlaneAdjustFileIO()
		{
			m_fileIO = new PlaneAdjustFileIO();
		}

        private void ReleaseData()
        {
            m_fileIO = null;
        }

		public bool SaveAdjustResultInfo( MPlaneAjustResult pAdiRlt, string fileName)
		{
			// The result is the native success flag, and pAdiRlt must not be disposed yet.
			return Module1.PlaneSaveAdjustResultInfo(m_fileIO, pAdiRlt.GetData(), fileName);
		}

		public bool SaveAdjustToMapFile(MPlaneAjustResult pAdiRlt, string fileName)
		{
			return Module1.SaveAdjustToMapFile(m_fileIO, pAdiRlt.GetData(), fileName);
		}

		public bool SaveLimitOverRunInfo(MPlaneAjustResult pAdiRlt, string fileName, MPlaneAdjustLimitErrorInfo planeAdjLtErr)
		{
			// planeAdjLtErr must be non-null, since its record is passed straight to the writer.
			return Module1.SaveLimitOverRunInfo(m_fileIO, pAdiRlt.GetData(), fileName, planeAdjLtErr.GetData());
		}

		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseData();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
