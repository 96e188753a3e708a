using System;
using System.Linq;
using Core_Algorithm_CLibrary_Native;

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
	public unsafe class MFreeNetPlaneAdjust: MPlaneAdjustBase, IDisposable
	{
        private FreeNetPlaneAdjust m_pData;

		/// <summary>
		/// The adjuster keeps the input record and the approximate coordinate records.
		/// </summary>
		public MFreeNetPlaneAdjust(MAdjInitDataInfo initAdjData, MPoint2D[] approxCoords, MSideMSEType sideMSEType,
			MUnitWeightType unitWeightType, int iterTimes)
		{
			m_pData = new FreeNetPlaneAdjust(initAdjData.GetData(), approxCoords.Select(p => p.GetData()).ToList(),
				(int)sideMSEType, (int)unitWeightType, iterTimes);
		}

		internal override ParamPlaneAdjust Adjuster
		{
			get { return m_pData; }
		}

        /// <summary>
        /// Nulling the field makes a repeated Dispose harmless.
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

	/// <summary>
	/// Helmert平差
	/// </summary>
	public unsafe class MHelmertPlaneVarianceEstimation: MPlaneAdjustBase, IDisposable
    {
        private HelmertPlaneVarianceEstimation m_pData;

		/// <summary>
		/// The adjuster keeps the input record and the approximate coordinate records.
		/// </summary>
		public MHelmertPlaneVarianceEstimation(MAdjInitDataInfo initAdjData, MPoint2D[] approxCoords, MSideMSEType sideMSEType,
			MUnitWeightType unitWeightType, int iterTimes, bool isQuasiStable)
		{
			m_pData = new HelmertPlaneVarianceEstimation(initAdjData.GetData(), approxCoords.Select(p => p.GetData()).ToList(),
				(int)sideMSEType, (int)unitWeightType, iterTimes, isQuasiStable);
		}

		internal override ParamPlaneAdjust Adjuster
		{
			get { return m_pData; }
		}

        private void ReleaseData()
        {
            m_pData = null;
        }

		/// <summary>
		/// 平差
		/// </summary>
		public bool LSAdjust( double iterLim)
		{
            // Returns the success flag. deltaDir, deltaDis and the iteration count are read from
            // this same adjuster after the call.
            return Module1.LSAdjust(m_pData, iterLim);
		}

		/// <summary>
		/// 点位方向改变量
		/// </summary>
		public double GetDeltaDir()
		{
            return m_pData.deltaDir;
		}

		/// <summary>
		/// 点位长度改变量
		/// </summary>
		public double GetDeltaDis()
		{
            return m_pData.deltaDis;
		}

		/// <summary>
		/// 获取平差的迭代次数
		/// </summary>
		public int GetIterTimes()
		{
            return m_pData.m_nIterTimes;
		}

		/// <summary>
		/// Helmert 平差给出的 TS
		/// </summary>
		public double[] GetTS()
		{
            return m_pData.TS;
		}

		/// <summary>
		/// 角度权
		/// </summary>
		public double[] GetWcita()
		{
            return m_pData.Wcita;
		}

		#region IDisposable Members

		/// <summary>
		/// The adjuster is dropped only by an explicit Dispose.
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
