using System;
using System.Runtime.InteropServices;
using System.Linq;
using Core_Algorithm_CLibrary_Adjust;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Gauss
{
	/// <summary>
	/// Gauss projection corrections of station observations: distances reduced to the projection
	/// surface, to the ellipsoid and to the Gauss plane, directions to the chord.
	/// </summary>
	public class MMeasGaussPrjCorrect : IDisposable
	{
		private MeasGaussPrjCorrect m_pImpData;

		/// <summary>
		/// obs: the station observations; knH: known (normal) heights; approx: approximate
		/// coordinates of every observed point; yConst: the Y of the central meridian (false
		/// easting); avgGeoH: height of the projection surface; abNormally: mean height anomaly;
		/// avgCurveRadius: mean radius of curvature, metres. A null array counts as empty, so
		/// CheckGaussPrjData reports it.
		/// </summary>
		public MMeasGaussPrjCorrect(MSurveyStationDataInfo[] obs, MKnHeight[] knH, MPoint2D[] approx, double yConst, double avgGeoH, double abNormally, double avgCurveRadius)
		{
			m_pImpData = Module1.ConstructMeasGaussPrjCorrect(new MeasGaussPrjCorrect(), (obs ?? new MSurveyStationDataInfo[0]).Select(o => o.GetData()).ToList(),
				(knH ?? new MKnHeight[0]).Select(h => h.GetData()).ToList(), (approx ?? new MPoint2D[0]).Select(p => p.GetData()).ToList(),
				yConst, avgGeoH, abNormally, avgCurveRadius);
		}

		private void ReleaseNative()
		{
			m_pImpData = null;
		}

		/// <summary>
		/// The corrected observations; each wrapper holds the record owned by this object.
		/// </summary>
		public MSurveyStationDataInfo[] SurveyStaDataInfos
		{
			get
			{
				MSurveyStationDataInfo[] array = new MSurveyStationDataInfo[m_pImpData.surveyStaDataInfos.Count];
				for (int num = 0; num < m_pImpData.surveyStaDataInfos.Count; num++)
				{
					array[num] = new MSurveyStationDataInfo(m_pImpData.surveyStaDataInfos[num]);
				}
				return array;
			}
		}

		/// <summary>
		/// Why the last check or height step failed.
		/// </summary>
		public string GetErrorMsg()
		{
			return m_pImpData.errorMsg;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CheckGaussPrjData()
		{
			// Returns false when the check fails; the other steps do not call this check
			// themselves.
			return Module1.CheckGaussPrjData(m_pImpData);
		}

		public unsafe void GetTotalPoint()
		{
			Module1.GetTotalPoint(m_pImpData);
		}

		public unsafe void GetTotalStationPoint()
		{
			Module1.GetTotalStationPoint(m_pImpData);
		}

		public unsafe void CalAveHeightPrj()
		{
			Module1.CalAveHeightPrj(m_pImpData);
		}

		public unsafe void CalGaussHeighPrj()
		{
			Module1.CalGaussHeighPrj(m_pImpData);
		}

		public unsafe void CalGaussLenghtPrj()
		{
			Module1.CalGaussLenghtPrj(m_pImpData);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CalApproHeight()
		{
			// False when a point gets no approximate height; GetErrorMsg names it.
			return Module1.CalApproHeight(m_pImpData);
		}

		public unsafe void CalInstruGeoHeight()
		{
			Module1.CalInstruGeoHeight(m_pImpData);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CalAngularCorrection()
		{
			return Module1.CalAngularCorrection(m_pImpData);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CalAngularPrecisionCorrection()
		{
			return Module1.CalAngularPrecisionCorrection(m_pImpData);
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
