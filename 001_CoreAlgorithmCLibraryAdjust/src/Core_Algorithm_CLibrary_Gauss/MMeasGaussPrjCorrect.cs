using System;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Adjust;

namespace Core_Algorithm_CLibrary_Gauss
{
	/// <summary>
	/// Wraps the native Gauss projection correction of station observations.
	/// </summary>
	public class MMeasGaussPrjCorrect : IDisposable
	{
		private unsafe MeasGaussPrjCorrect* m_pImpData;

		private unsafe DataTypeConverter* m_dataConverter;

		private unsafe void ReleaseNative()
		{
			DataTypeConverter* dataConverter = m_dataConverter;
			if (m_pImpData != null)
			{
				Module1.ahw(m_pImpData);
				Module1.delete(m_pImpData, 144u);
			}
			m_pImpData = null;
			if (dataConverter != null)
			{
				DataTypeConverter* ptr = dataConverter;
				Module1.afb(dataConverter);
				Module1.delete(ptr, 1u);
			}
			m_dataConverter = null;
		}

		public unsafe MSurveyStationDataInfo[] SurveyStaDataInfos
		{
			get
			{
				// Offsets 0 and 4 are begin and end of an array of 4-byte station pointers; the
				// count is their difference shifted right by 2.
				MSurveyStationDataInfo[] array = new MSurveyStationDataInfo[*(int*)((byte*)m_pImpData + 4) - *(int*)m_pImpData >> 2];
				int num = 0;
				if (num < *(int*)((byte*)m_pImpData + 4) - *(int*)m_pImpData >> 2)
				{
					do
					{
						SurveyStationDataInfo** ptr = *(SurveyStationDataInfo***)m_pImpData + num;
						// Each wrapper takes the native pointer still owned by this object, so it
						// must not be used after Dispose.
						array[num] = new MSurveyStationDataInfo(*ptr);
						num++;
					}
					while (num < *(int*)((byte*)m_pImpData + 4) - *(int*)m_pImpData >> 2);
				}
				return array;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CheckGaussPrjData()
		{
			// Returns false when the native check fails; the other steps do not call this check
			// themselves.
			return Module1.ahx(m_pImpData);
		}

		public unsafe void GetTotalPoint()
		{
			Module1.ahy(m_pImpData);
		}

		public unsafe void GetTotalStationPoint()
		{
			Module1.ahz(m_pImpData);
		}

		public unsafe void CalAveHeightPrj()
		{
			Module1.aic(m_pImpData);
		}

		public unsafe void CalGaussHeighPrj()
		{
			Module1.aid(m_pImpData);
		}

		public unsafe void CalGaussLenghtPrj()
		{
			Module1.aie(m_pImpData);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CalApproHeight()
		{
			// Returns the native success flag for approximate heights.
			return Module1.aia(m_pImpData);
		}

		public unsafe void CalInstruGeoHeight()
		{
			Module1.aib(m_pImpData);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CalAngularCorrection()
		{
			return Module1.aii(m_pImpData);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CalAngularPrecisionCorrection()
		{
			return Module1.aij(m_pImpData);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
