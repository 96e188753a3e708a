using System;
using System.Linq;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	///  平面点的精度
	/// </summary>
	public unsafe class MPlaneParameterAccuracy: IDisposable
	{
        /// <summary>
        /// Record held by this wrapper. Dispose drops it, so the properties below are valid only
        /// until Dispose is called.
        /// </summary>
        private PlaneParameterAccuracy m_pPData;
		public MPlaneParameterAccuracy()
		{
            m_pPData = new PlaneParameterAccuracy();
		}

		internal MPlaneParameterAccuracy(PlaneParameterAccuracy paramAcy)
		{
            // If the record is null, every property access dereferences null.
            m_pPData = paramAcy;
		}

        private void ReleaseData()
        {
            // Cleared so that a second Dispose call does nothing.
            m_pPData = null;
        }

		#region IDisposable 成员
		protected virtual void Dispose(bool disposing)
		{
			// The record is dropped only by an explicit Dispose.
			if (disposing)
			{
				ReleaseData();
			}
		}

		public void Dispose()
		{
            Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion

		/// <summary>
		/// 验前单位权中误差
		/// </summary>
		public double PrioUW
		{
            get { return m_pPData.PrioUW; }
			set { m_pPData.PrioUW = value; }
		}

		/// <summary>
		/// 验后单位权中误差
		/// </summary>
		public double PostUW
		{
			get { return m_pPData.PostUW; }
			set { m_pPData.PostUW = value; }
		}


		/// <summary>
		/// 平差参数
		/// </summary>
		public int R
		{
            get { return m_pPData.R; }
			set { m_pPData.R = value; }
		}

		/// <summary>
		/// 多余观测数
		/// </summary>
		public double Ri
		{
            get { return m_pPData.Ri; }
			set { m_pPData.Ri = value; }
		}

		/// <summary>
		/// 观测先验权中误差
		/// </summary>
		public double Pvv1
		{
            get { return m_pPData.Pvv1; }
			set { m_pPData.Pvv1 = value; }
		}

		/// <summary>
		/// 验后中误差
		/// </summary>
		public double Pvv2
		{
            get { return m_pPData.Pvv2; }
			set { m_pPData.Pvv2 = value; }
		}


		/// <summary>
		/// 已知点数
		/// </summary>
		public int KnPNum
		{
            get { return m_pPData.KnPNum; }
			set { m_pPData.KnPNum = value; }
		}

		/// <summary>
		/// 未知点数
		/// </summary>
		public int UknPNum
		{
            get { return m_pPData.UknPNum; }
			set { m_pPData.UknPNum = value; }
		}

		/// <summary>
		/// 方向观测数
		/// </summary>
		public int DirNum
		{
            get { return m_pPData.DirNum; }
			set { m_pPData.DirNum = value; }
		}

		/// <summary>
		/// 边长观测数
		/// </summary>
		public int SidNum
		{
            get { return m_pPData.SidNum; }
			set { m_pPData.SidNum = value; }
		}

		/// <summary>
		/// 方位角观测数
		/// </summary>
		public int AziNum
		{
            get { return m_pPData.AziNum; }
			set { m_pPData.AziNum = value; }
		}

		/// <summary>
		/// 基线向量数
		/// </summary>
		public int BslNum
		{
            get { return m_pPData.BslNum; }
			set { m_pPData.BslNum = value; }
		}

		/// <summary>
		/// 测站数
		/// </summary>
		public int StaNum
		{
			get { return m_pPData.StaNum; }
			set { m_pPData.StaNum = value; }
		}

		/// <summary>
		/// 方向中误差
		/// </summary>
		public double MSErr
		{
            get { return m_pPData.MSErr; }
			set { m_pPData.MSErr = value; }
		}

		/// <summary>
		/// 边长比例中误差
		/// </summary>
		public double FixedErr
		{
            get { return m_pPData.FixedErr; }
			set { m_pPData.FixedErr = value; }
		}

		/// <summary>
		/// 比例误差
		/// </summary>
		public double ScaledErr
		{
            get { return m_pPData.ScaledErr; }
			set { m_pPData.ScaledErr = value; }
		}

		/// <summary>
		/// Returns the held record.
		/// </summary>
		internal PlaneParameterAccuracy GetData()
		{
            return m_pPData;
		}
	};

	public unsafe class MHelmertFreeNetPlaneAdjust: MPlaneAdjustBase, IDisposable
	{
        private HelmertFreeNetPlaneAdjust m_pData;

		/// <summary>
		/// The adjuster keeps the input record and the approximate coordinate records.
		/// </summary>
		public MHelmertFreeNetPlaneAdjust(MAdjInitDataInfo initAdjData, MPoint2D[] approxCoords, MSideMSEType sideMSEType,
			MUnitWeightType unitWeightType, int iterTimes, bool isQuasiStable)
		{
			m_pData = new HelmertFreeNetPlaneAdjust(initAdjData.GetData(), approxCoords.Select(p => p.GetData()).ToList(),
				(int)sideMSEType, (int)unitWeightType, iterTimes, isQuasiStable);
		}

		internal override ParamPlaneAdjust Adjuster
		{
			get { return m_pData; }
		}

        /// <summary>
        /// The field is nulled so repeated Dispose is a no-op.
        /// </summary>
        private void ReleaseData()
        {
            m_pData = null;
        }

		#region IDisposable 成员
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
			System.GC.SuppressFinalize(this);
		}
		#endregion


		/// <summary>
		/// 平差
		/// </summary>
		public bool LSAdjust( double iterLim)
		{
            // The adjuster is passed as HelmertPlaneVarianceEstimation to the same routine that
            // MHelmertPlaneVarianceEstimation.LSAdjust calls. The result is the success flag.
            return Module1.LSAdjust((HelmertPlaneVarianceEstimation)m_pData, iterLim);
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
            // Read after LSAdjust. It reports the count from the most recent run.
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
	};
}
