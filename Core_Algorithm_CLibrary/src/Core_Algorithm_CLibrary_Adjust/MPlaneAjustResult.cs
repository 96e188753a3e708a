/*
 * Wraps a plane adjustment result record and exposes its lists and scalar values as properties.
 * Each array getter walks one list of the record and wraps every element in a new managed wrapper
 * without copying it, so edits made through those wrappers change the record itself. Each list
 * setter replaces the whole list with the records taken from the given wrappers, in array order.
 * GetData hands the same record to MPlaneAdjustFileIO for saving. After Dispose the field is null,
 * and any property access throws NullReferenceException.
 */
using System;
using System.Linq;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	///  平面检验结果- 坐标
	/// </summary>
	public unsafe class MPlaneAjustResult: IDisposable
	{
        /// <summary>
        /// Result record held by this wrapper; ReleaseData drops it.
        /// </summary>
        private PlaneAdjustResultInformation m_pData;

        /// <summary>
        /// Starts with a fresh, empty record that belongs to this wrapper.
        /// </summary>
        public MPlaneAjustResult()
        {
            m_pData = new PlaneAdjustResultInformation();
        }

        /// <summary>
        /// Keeps a record built elsewhere without copying it, so this wrapper and its creator share
        /// the same data.
        /// </summary>
        internal MPlaneAjustResult(PlaneAdjustResultInformation pAdjRlt)
        {
            m_pData = pAdjRlt;
        }
        /// <summary>
        /// Only drops the reference. Calling it a second time does nothing.
        /// </summary>
        private void ReleaseData(){
          m_pData = null;
        }
		/// <summary>
		/// 概略坐标
		/// </summary>
		public MPoint2D[] ApproxCoords
		{
			get 
			{
                // Every access builds a new array, and an empty list gives an empty array. Each
                // element wraps the record held in the list.
                var nLen = m_pData.vecAprCoord.Count;
                MPoint2D[] vecAprCoord = new MPoint2D[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  Point2D pPoint = m_pData.vecAprCoord[i];
                  vecAprCoord[i] = new MPoint2D(pPoint);
                }
                return vecAprCoord;
			}
			set
			{
				// The stored list holds the records of the given points, so later edits to those
				// MPoint2D objects show up in the result. The array must be non-null.
				m_pData.vecAprCoord = value.Select(v => v.GetData()).ToList();
			}
		}

		/// <summary>
		/// 已知点
		/// </summary>
		public MPoint2D[] KnownPoints
		{
			get
			{
                // Works the same way as ApproxCoords. For example, three known points give a
                // 3-element array whose wrappers refer to the three list entries.
                var nLen = m_pData.vecKnown.Count;
                MPoint2D[] vecAprCoord = new MPoint2D[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  Point2D pPoint = m_pData.vecKnown[i];
                  vecAprCoord[i] = new MPoint2D(pPoint);
                }
                return vecAprCoord;
			}
			set
			{
				// A null array is stored as an empty list, so the getter then returns a
				// zero-length array instead of failing.
				m_pData.vecKnown = (value ?? new MPoint2D[0]).Select(v => v.GetData()).ToList();
			}
		}

		/// <summary>
		/// 方向观测量精度指标
		/// </summary>
		public MDirAccuaracy[] DirAcys
		{
			get 
			{
                var nLen = m_pData.vecDir.Count;
                MDirAccuaracy[] vecDirAcys = new MDirAccuaracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  DirectAccuaracy pDA = m_pData.vecDir[i];
                  vecDirAcys[i] = new MDirAccuaracy(pDA);
                }
                return vecDirAcys;
            }
			set
			{
				// Stores references to the wrappers' records rather than copies. As with
				// ApproxCoords, a null array is not accepted here.
				m_pData.vecDir = value.Select(v => v.GetData()).ToList();
			}
		}

		/// <summary>
		/// 边长观测量精度指标
		/// </summary>
		public MSideAccuracy[] SidAcys
		{
			get
			{
                var nLen = m_pData.vecSside.Count;
                MSideAccuracy[] vecSideAcys = new MSideAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  SideAccuracy pSA = m_pData.vecSside[i];
                  vecSideAcys[i] = new MSideAccuracy(pSA);
                }
                return vecSideAcys;
			}
			set
			{
				m_pData.vecSside = value.Select(v => v.GetData()).ToList();
			}
		}

		/// <summary>
		/// 点位精度指标
		/// </summary>
		public MPointAccuracy[] PointAcys
		{
			get
            {
                var nLen=m_pData.vecPoint.Count;
                // Builds a new array on each access, so a caller that loops over PointAcys should
                // read it once and keep the result.
                MPointAccuracy[] vecPointAcys = new MPointAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  PointAccuracy pPA = m_pData.vecPoint[i];
                  vecPointAcys[i] = new MPointAccuracy(pPA);
                }
                return vecPointAcys;
             }
			set
			{
				m_pData.vecPoint = value.Select(v => v.GetData()).ToList();
			}
		}

		/// <summary>
		/// 点间相对精度指标
		/// </summary>
		public MRelativeAccuracy[] RelativeAcys
		{
			get
			{
                var nLen = m_pData.vecRelative.Count;
                MRelativeAccuracy[] vecRelativeAcys = new MRelativeAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  RelativeAccuracy pRA = m_pData.vecRelative[i];
                  vecRelativeAcys[i] = new MRelativeAccuracy(pRA);
                }
                return vecRelativeAcys;
            }
			set
			{
				m_pData.vecRelative = value.Select(v => v.GetData()).ToList();
			}
		}

		/// <summary>
		/// 相邻点间的相对点位精度指标
		/// </summary>
		public MRelativeAccuracy[] NeighborRelAcys
		{
			get
			{
                var nLen = m_pData.vecNRelative.Count;
                MRelativeAccuracy[] vecNRelativeAcys = new MRelativeAccuracy[nLen];
                for (int i=0; i<nLen; ++i)
                {
                  RelativeAccuracy pRA = m_pData.vecNRelative[i];
                  vecNRelativeAcys[i] = new MRelativeAccuracy(pRA);
                }
                return vecNRelativeAcys;
             }
			set
			{
				// As with KnownPoints, a null value becomes an empty list.
				m_pData.vecNRelative = (value ?? new MRelativeAccuracy[0]).Select(v => v.GetData()).ToList();
			}
		}

		/// <summary>
		/// 参数精度
		/// </summary>
        public MPlaneParameterAccuracy ParamAcy
		{
			// Each get makes a new wrapper over the same record.
			get { return new MPlaneParameterAccuracy(m_pData.ParamAcy); }
			// Stores the other wrapper's record. A null value throws NullReferenceException.
			set { m_pData.ParamAcy = value.GetData(); }
		}

		/// <summary>
		/// 平差改正数
		/// </summary>
		public double DeltaDir
		{
			get { return m_pData.deltaDir ; }
			set { m_pData.deltaDir = value; }
		}

		/// <summary>
		/// 距离平差
		/// </summary>
		public double DeltaDis
		{
			get { return m_pData.deltaDis; }
			set {  m_pData.deltaDis = value;}
		}

		/// <summary>
		/// 迭代次数
		/// </summary>
		public int Itertimes
		{
			// The value is stored as given, with no range check, so a zero or negative count is
			// kept unchanged.
			get { return m_pData.m_nIterTimes; }
			set { m_pData.m_nIterTimes = value; }
		}

		/// <summary>
		/// 	平差类型
		/// </summary>
		public int AdjustType
		{
			get { return m_pData.adjustType; }

			set { m_pData.adjustType = value; }
		}

		/// <summary>
		/// Helmert 平差给出的 TS
		/// </summary>
		public double[] TS
		{
			// This property is write-only. Values set here cannot be read back through this
			// wrapper.
			set { m_pData.TS = value; }
		}

		/// <summary>
		/// 角度权
		/// </summary>
		public double[] Wcita
		{
			set { m_pData.Wcita = value; }
		}

		/// <summary>
		/// The record for the save routines. Ownership stays with this wrapper.
		/// </summary>
		internal PlaneAdjustResultInformation GetData()
		{
			// Returns the record itself, so any writes made by the caller change this result.
			return m_pData; 
		}

		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Reached only from the public Dispose. The class has no finalizer, so
				// Dispose(false) is never called.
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
