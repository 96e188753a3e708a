using System;
using System.Linq;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	// 控制网平差
	// 先验单位权中误差驶入类型
	/// <summary>
	/// 单位权中误差类型
	/// </summary>
	[Serializable]
	[FlagsAttribute]
    public enum MUnitWeightType { Priori, Posterior,
        // The names the business layer uses: 0 keeps the a-priori unit weight error, 1 takes the
        // a-posteriori one; the database stores these two numbers.
        MV_UNDEFINE = Priori, M_Inspriction = Priori, MUnitWeightType_Unit = Priori, A_B = Priori,
        MV_DETERMINE = Posterior, M_ErrBelieveNet = Posterior, W_TY = Posterior };

	/// <summary>
	/// 水准定权类型
	/// </summary>
	[Serializable]
	[FlagsAttribute]
    public enum LevelWeightType { LWTDistance, LWTStationNumber,
        // 按距离定权 / 按测站数定权
        Dist = LWTDistance, Travel = LWTStationNumber };

	/// <summary>
	/// 概略坐标平面平差
	/// </summary>
	public unsafe class MParamPlaneAdjust: MPlaneAdjustBase, IDisposable
	{
        private ParamPlaneAdjust m_pData;

		/// <summary>
		/// The adjuster keeps the input record and the approximate coordinate records.
		/// </summary>
		public MParamPlaneAdjust(MAdjInitDataInfo initAdjData, MPoint2D[] approxCoords, MSideMSEType sideMSEType,
			MUnitWeightType unitWeightType, int iterTimes)
		{
			m_pData = new ParamPlaneAdjust(initAdjData.GetData(), approxCoords.Select(p => p.GetData()).ToList(),
				(int)sideMSEType, (int)unitWeightType, iterTimes);
		}

		internal override ParamPlaneAdjust Adjuster
		{
			get { return m_pData; }
		}

        /// <summary>
        /// Nulling the field makes a repeated Dispose do nothing.
        /// </summary>
        private void ReleaseData()
        {
            m_pData = null;
        }

		/// <summary>
		/// 平差
		/// </summary>
		public bool LSAdjust( double iterLim)
		{
            return m_pData.LSAdjust(iterLim);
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
	};

}
