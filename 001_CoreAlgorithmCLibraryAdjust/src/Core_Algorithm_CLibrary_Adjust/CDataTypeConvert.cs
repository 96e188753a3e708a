using System;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	///  平面点的精度
	/// </summary>
	public unsafe class MPlaneParameterAccuracy: IDisposable
	{
        /// <summary>
        /// Native record owned by this wrapper. Dispose frees it, so the properties below are valid
        /// only until Dispose is called.
        /// </summary>
        private PlaneParameterAccuracy* m_pPData;
		public MPlaneParameterAccuracy(PlaneParameterAccuracy* paramAcy)
		{
            // The wrapper takes ownership of the pointer passed in, so the caller must not free it
            // separately. If the pointer is null, every property access dereferences null.
            m_pPData = paramAcy;
		}

        private void ReleaseData()
        {
            if (m_pPData != null)
            {
                // Frees the 104-byte native record. The size given here must match the native
                // allocation.
                Module1.delete(m_pPData, 104u);
            }
            // Cleared after freeing so that a second Dispose call does nothing.
            m_pPData = null;
        }

		#region IDisposable 成员
		protected virtual void Dispose(bool disposing)
		{
			// Native memory is freed only by an explicit Dispose. There is no finalizer, so an
			// undisposed wrapper keeps the record alive.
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
            get { return (*m_pPData).PrioUW; }
			set { (*m_pPData).PrioUW = value; }
		}

		/// <summary>
		/// 验后单位权中误差
		/// </summary>
		public double PostUW
		{
			get { return (*m_pPData).PostUW; }
			set { (*m_pPData).PostUW = value; }
		}


		/// <summary>
		/// 平差参数
		/// </summary>
		public int R
		{
            get { return (*m_pPData).R; }
			set { (*m_pPData).R = value; }
		}

		/// <summary>
		/// 多余观测数
		/// </summary>
		public double Ri
		{
            get { return (*m_pPData).Ri; }
			set { (*m_pPData).Ri = value; }
		}

		/// <summary>
		/// 观测先验权中误差
		/// </summary>
		public double Pvv1
		{
            get { return (*m_pPData).Pvv1; }
			set { (*m_pPData).Pvv1 = value; }
		}

		/// <summary>
		/// 验后中误差
		/// </summary>
		public double Pvv2
		{
            get { return (*m_pPData).Pvv2; }
			set { (*m_pPData).Pvv2 = value; }
		}


		/// <summary>
		/// 已知点数
		/// </summary>
		public int KnPNum
		{
            get { return (*m_pPData).KnPNum; }
			set { (*m_pPData).KnPNum = value; }
		}

		/// <summary>
		/// 未知点数
		/// </summary>
		public int UknPNum
		{
            get { return (*m_pPData).UknPNum; }
			set { (*m_pPData).UknPNum = value; }
		}

		/// <summary>
		/// 方向观测数
		/// </summary>
		public int DirNum
		{
            get { return (*m_pPData).DirNum; }
			set { (*m_pPData).DirNum = value; }
		}

		/// <summary>
		/// 边长观测数
		/// </summary>
		public int SidNum
		{
            get { return (*m_pPData).SidNum; }
			set { (*m_pPData).SidNum = value; }
		}

		/// <summary>
		/// 方位角观测数
		/// </summary>
		public int AziNum
		{
            get { return (*m_pPData).AziNum; }
			set { (*m_pPData).AziNum = value; }
		}

		/// <summary>
		/// 基线向量数
		/// </summary>
		public int BslNum
		{
            get { return (*m_pPData).BslNum; }
			set { (*m_pPData).BslNum = value; }
		}

		/// <summary>
		/// 测站数
		/// </summary>
		public int StaNum
		{
			get { return (*m_pPData).StaNum; }
			set { (*m_pPData).StaNum = value; }
		}

		/// <summary>
		/// 方向中误差
		/// </summary>
		public double MSErr
		{
            get { return (*m_pPData).MSErr; }
			set { (*m_pPData).MSErr = value; }
		}

		/// <summary>
		/// 边长比例中误差
		/// </summary>
		public double FixedErr
		{
            get { return (*m_pPData).FixedErr; }
			set { (*m_pPData).FixedErr = value; }
		}

		/// <summary>
		/// 比例误差
		/// </summary>
		public double ScaledErr
		{
            get { return (*m_pPData).ScaledErr; }
			set { (*m_pPData).ScaledErr = value; }
		}

		/// <summary>
		/// Returns the raw pointer without giving up ownership. It stays valid only while this
		/// wrapper is undisposed.
		/// </summary>
		public PlaneParameterAccuracy* GetData()
		{
            return m_pPData;
		}
	};

	public unsafe class MHelmertFreeNetPlaneAdjust: IDisposable
	{
        private HelmertFreeNetPlaneAdjust* m_pData;
        private DataTypeConverter* m_dataConverter;

        /// <summary>
        /// The converter is released before the adjustment object. Each one runs its native
        /// teardown and is then deleted with its allocation size, and each field is nulled so
        /// repeated Dispose is a no-op.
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
                Module1.ajs(m_pData);
                Module1.delete(m_pData, 440u);
            }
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
            // The pointer is passed as HelmertPlaneVarianceEstimation* to the same native routine
            // that MHelmertPlaneVarianceEstimation.LSAdjust calls. The result is the native
            // success flag.
            return Module1.akb((HelmertPlaneVarianceEstimation*)m_pData, iterLim);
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
            // Read after LSAdjust. It reports the count from the most recent run.
            return (*m_pData).m_nIterTimes;
		}
	};
}
