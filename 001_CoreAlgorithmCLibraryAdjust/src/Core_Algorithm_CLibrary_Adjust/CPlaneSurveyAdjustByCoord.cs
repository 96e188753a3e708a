using System;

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
	public unsafe class MParamPlaneAdjust: IDisposable
	{
        private ParamPlaneAdjust* m_pData;
        private DataTypeConverter* m_dataConverter;

        /// <summary>
        /// The converter is released first, then the adjustment object through its teardown. The
        /// sizes match the native allocations, and nulling the fields makes a repeated Dispose do
        /// nothing.
        /// </summary>
        private void ReleaseData()
        {
            if (m_dataConverter != null)
            {
                Module1.afb(m_dataConverter);
                Module1.delete(m_dataConverter, 1u);
            }
            m_dataConverter = null;
            if (m_pData != null)
            {
                Module1.awm(m_pData);
                Module1.delete(m_pData, 368u);
            }
            m_pData = null;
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
