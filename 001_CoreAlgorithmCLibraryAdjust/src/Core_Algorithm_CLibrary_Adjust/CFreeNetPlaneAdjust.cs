using System;

namespace Core_Algorithm_CLibrary_Adjust
{
	// 边长单位运算
	/// <summary>
	/// 边长单位类型
	/// </summary>
	[Serializable]
	[FlagsAttribute]
    public enum MSideMSEType { MSMLinear, MSMSQRT,
        // The names the business layer uses. 0 is the linear form A+B·D, 1 the root of
        // A²+(B·D)²; the database stores these two numbers ("0" field measured, "1" weight estimate).
        MSE_A_BD = MSMLinear, MSE_A_BDPOWER2 = MSMSQRT,
        MSE_Linear = MSMLinear, M_FieldMeasured = MSMLinear, MSideMSEType_Const = MSMLinear,
        M_WeightEstimate = MSMSQRT, RayleighType = MSMSQRT, MSE_France = MSMSQRT };

	/// <summary>
	/// 自由网平差
	/// </summary>
	public unsafe class MFreeNetPlaneAdjust: IDisposable
	{
        private FreeNetPlaneAdjust* m_pData;
        private DataTypeConverter* m_dataConverter;

        /// <summary>
        /// The converter is released first, then the adjustment object. Each goes through its
        /// native teardown before delete with its allocation size, and nulling the fields makes a
        /// repeated Dispose harmless.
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
                Module1.agm(m_pData);
                Module1.delete(m_pData, 392u);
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

	/// <summary>
	/// Helmert平差
	/// </summary>
	public unsafe class MHelmertPlaneVarianceEstimation: IDisposable
    {
        private HelmertPlaneVarianceEstimation* m_pData;
        private DataTypeConverter* m_dataConverter;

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
                Module1.aka(m_pData);
                Module1.delete(m_pData, 424u);
            }
            m_pData = null;
        }

		/// <summary>
		/// 平差
		/// </summary>
		public bool LSAdjust( double iterLim)
		{
            // Returns the native success flag. deltaDir, deltaDis and the iteration count are read
            // from this same native object after the call.
            return Module1.akb(m_pData, iterLim);
		}

		/// <summary>
		/// 点位方向改变量
		/// </summary>
		public double GetDeltaDir()
		{
            return (*m_pData).deltaDir;
		}

		/// <summary>
		/// 点位长度改变量
		/// </summary>
		public double GetDeltaDis()
		{
            return (*m_pData).deltaDis;
		}

		/// <summary>
		/// 获取平差的迭代次数
		/// </summary>
		public int GetIterTimes()
		{
            return (*m_pData).m_nIterTimes;
		}

		#region IDisposable Members

		/// <summary>
		/// Native memory is freed only by an explicit Dispose. No finalizer exists to catch a
		/// missed call.
		/// </summary>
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
