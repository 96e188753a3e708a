using System;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	///  平面检验结果- 坐标
	/// </summary>
	public unsafe class MPlaneAjustResult: IDisposable
	{
        /// <summary>
        /// Native result owned by this wrapper. ReleaseData runs its teardown and then deletes the
        /// 120-byte block.
        /// </summary>
        private PlaneAdjustResultInformation* m_pData;

        /// <summary>
        /// Takes ownership of pAdjRlt, which is freed when this wrapper is disposed.
        /// </summary>
        public MPlaneAjustResult(PlaneAdjustResultInformation* pAdjRlt)
        {
            m_pData = pAdjRlt;
        }
        private void ReleaseData(){
          if (m_pData != null)
          {
            Module1.asy(m_pData);
            Module1.delete(m_pData, 120u);
          }
          m_pData = null;
        }
		/// <summary>
		/// 概略坐标
		/// </summary>
		public MPoint2D[] ApproxCoords
		{
			get 
			{
                // Every access builds a new array, and an empty native vector gives an empty
                // array. Each element wraps a pointer into the native vector, so it is valid only
                // while this result is undisposed and the vector is unchanged.
                var nLen = (*m_pData).vecAprCoord.size();
                MPoint2D[] vecAprCoord = new MPoint2D[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  Point2D* pPoint = (*m_pData).vecAprCoord.at(i);
                  vecAprCoord[i] = new MPoint2D(pPoint);
                }
                return vecAprCoord;
			}
		}

		/// <summary>
		/// 已知点
		/// </summary>
		public MPoint2D[] KnownPoints
		{
			get
			{
                var nLen = (*m_pData).vecKnown.size();
                MPoint2D[] vecAprCoord = new MPoint2D[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  Point2D* pPoint = (*m_pData).vecKnown.at(i);
                  vecAprCoord[i] = new MPoint2D(pPoint);
                }
                return vecAprCoord;
			}
		}

		/// <summary>
		/// 方向观测量精度指标
		/// </summary>
		public MDirAccuaracy[] DirAcys
		{
			get 
			{
                var nLen = (*m_pData).vecDir.size();
                MDirAccuaracy[] vecDirAcys = new MDirAccuaracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  DirectAccuaracy* pDA = (*m_pData).vecDir.at(i);
                  vecDirAcys[i] = new MDirAccuaracy(pDA);
                }
                return vecDirAcys;
            }
		}

		/// <summary>
		/// 边长观测量精度指标
		/// </summary>
		public MSideAccuracy[] SidAcys
		{
			get
			{
                var nLen = (*m_pData).vecSside.size();
                MSideAccuracy[] vecSideAcys = new MSideAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  SideAccuracy* pSA = (*m_pData).vecSside.at(i);
                  vecSideAcys[i] = new MSideAccuracy(pSA);
                }
                return vecSideAcys;
			}
		}

		/// <summary>
		/// 点位精度指标
		/// </summary>
		public MPointAccuracy[] PointAcys
		{
			get
            {
                var nLen=(*m_pData).vecPoint.size();
                MPointAccuracy[] vecPointAcys = new MPointAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  PointAccuracy* pPA = (*m_pData).vecPoint.at(i);
                  vecPointAcys[i] = new MPointAccuracy(pPA);
                }
                return vecPointAcys;
             }
		}

		/// <summary>
		/// 点间相对精度指标
		/// </summary>
		public MRelativeAccuracy[] RelativeAcys
		{
			get
			{
                var nLen = (*m_pData).vecRelative.size();
                MRelativeAccuracy[] vecRelativeAcys = new MRelativeAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  RelativeAccuracy* pRA = (*m_pData).vecRelative.at(i);
                  vecRelativeAcys[i] = new MRelativeAccuracy(pRA);
                }
                return vecRelativeAcys;
            }
		}

		/// <summary>
		/// 相邻点间的相对点位精度指标
		/// </summary>
		public MRelativeAccuracy[] NeighborRelAcys
		{
			get
			{
                var nLen = (*m_pData).vecNRelative.size();
                MRelativeAccuracy[] vecNRelativeAcys = new MRelativeAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  RelativeAccuracy* pRA = (*m_pData).vecNRelative.at(i);
                  vecNRelativeAcys[i] = new MRelativeAccuracy(pRA);
                }
                return vecNRelativeAcys;
             }
		}

		/// <summary>
		/// 参数精度
		/// </summary>
        public MPlaneParameterAccuracy ParamAcy
		{
			// Each get makes a new wrapper over the same native record. Disposing that wrapper
			// deletes the record this result still points to.
			get { return new MPlaneParameterAccuracy((*m_pData).ParamAcy); }
			// Stores only the other wrapper's pointer. The previous record is not freed here, and
			// disposing value later frees the stored one. A null value throws
			// NullReferenceException.
			set { (*m_pData).ParamAcy = value.GetData(); }
		}

		/// <summary>
		/// 平差改正数
		/// </summary>
		public double DeltaDir
		{
			get { return (*m_pData).deltaDir ; }
			set { (*m_pData).deltaDir = value; }
		}

		/// <summary>
		/// 距离平差
		/// </summary>
		public double DeltaDis
		{
			get { return (*m_pData).deltaDis; }
			set {  (*m_pData).deltaDis = value;}
		}

		/// <summary>
		/// 迭代次数
		/// </summary>
		public int Itertimes
		{
			get { return (*m_pData).m_nIterTimes; }
			set { (*m_pData).m_nIterTimes = value; }
		}

		/// <summary>
		/// 	平差类型
		/// </summary>
		public int AdjustType
		{
			get { return (*m_pData).adjustType; }

			set { (*m_pData).adjustType = value; }
		}

		/// <summary>
		/// Raw pointer for the native save routines. Ownership stays with this wrapper.
		/// </summary>
		public PlaneAdjustResultInformation* GetData()
		{
			return m_pData; 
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
