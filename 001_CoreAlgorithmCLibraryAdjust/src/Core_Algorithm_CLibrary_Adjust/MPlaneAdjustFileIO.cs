using System;

namespace Core_Algorithm_CLibrary_Adjust
{
	public unsafe class MPlaneAdjustFileIO: IDisposable
	{
        private DataTypeConverter* m_dateConvertor;
        private PlaneAdjustFileIO* m_fileIO;

		/// <summary>
		/// Each native object is allocated first and then constructed. The flag stays false only if
		/// the constructor throws, and in that case finally frees the raw block so it is not
		/// leaked. A null allocation leaves the field null.
		/// </summary>
		public MPlaneAdjustFileIO()
		{
			DataTypeConverter* converterMemory = (DataTypeConverter*)Module1.@new(1u);
			DataTypeConverter* converter;
			bool flag = false;
			try
			{
			  if (converterMemory != null)
			  {
                converter = Module1.afa(converterMemory);
			    flag = true;
			  }
			  else
			  {
			    converter = null;
			    flag = true;
			  }
			}
			finally
			{
			  if (!flag)
              {
                  Module1.delete(converterMemory, 1u);
              }
            }
			m_dateConvertor = converter;

			PlaneAdjustFileIO* fileIOMemory = (PlaneAdjustFileIO*)Module1.@new(8u);
			PlaneAdjustFileIO* fileIO;
			flag = false;
			try
			{
			  if (fileIOMemory != null)
			  {
                fileIO = Module1.azb(fileIOMemory);
			    flag = true;
			  }
			  else
			  {
			    fileIO = null;
			    flag = true;
			  }
			}
			finally
			{
			  if (!flag)
              {
                  Module1.delete(fileIOMemory, 8u);
              }
            }
			m_fileIO = fileIO;
		}

        private void ReleaseData()
        {
            // The converter is torn down before the file writer. The sizes passed to delete match
            // the 1- and 8-byte allocations in the constructor.
            if (m_dateConvertor != null)
            {
                Module1.afb(m_dateConvertor);
                Module1.delete(m_dateConvertor, 1u);
            }
            m_dateConvertor = null;
            if (m_fileIO != null)
            {
                Module1.azc(m_fileIO);
                Module1.delete(m_fileIO, 8u);
            }
            m_fileIO = null;
        }

		public bool SaveAdjustResultInfo( MPlaneAjustResult pAdiRlt, string fileName)
		{
			// The file name goes through the native converter before the call. The result is the
			// native success flag, and pAdiRlt must not be disposed yet.
			return Module1.azd(m_fileIO, pAdiRlt.GetData(), Module1.afg(m_dateConvertor, fileName));
		}

		public bool SaveAdjustToMapFile(MPlaneAjustResult pAdiRlt, string fileName)
		{
			return Module1.azf(m_fileIO, pAdiRlt.GetData(), Module1.afg(m_dateConvertor, fileName));
		}

		public bool SaveLimitOverRunInfo(MPlaneAjustResult pAdiRlt, string fileName, MPlaneAdjustLimitErrorInfo planeAdjLtErr)
		{
			// planeAdjLtErr must be non-null and undisposed, since its pointer is passed straight
			// to the native writer.
			return Module1.azg(m_fileIO, pAdiRlt.GetData(), Module1.afg(m_dateConvertor, fileName), planeAdjLtErr.GetData());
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
