/*
 * Wraps one levelling adjustment result record, either created empty here or shared with the code
 * that passes it in. Each array property builds fresh wrappers around the record's list entries on
 * get. On set, it replaces that list with the records held by the given wrappers, so the record
 * and the wrappers share entries rather than copying them. GetData hands the same record to
 * callers such as the file writer.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
	/// <summary>
	/// Wraps a levelling adjustment result, made here or passed in; Dispose drops it.
	/// </summary>
	public class MLevelAjustResult : IDisposable
	{
		private LevelAdjustResultInfo m_pData;

		public MLevelAjustResult()
		{
			m_pData = new LevelAdjustResultInfo();
		}

		/// <summary>
		/// The record is shared with the caller, so writes through this wrapper change it for both.
		/// </summary>
		internal MLevelAjustResult(LevelAdjustResultInfo lAdjRlt)
		{
			m_pData = lAdjRlt;
		}

		private unsafe void ReleaseNative()
		{
			LevelAdjustResultInfo pData = m_pData;
			if (pData != null)
			{
				// After this, every property access fails on the null field, so Dispose must come
				// last.
				m_pData = null;
			}
		}

		public unsafe MLevelDiffAccuracy[] LevelDiffAcys
		{
			get
			{
				// An empty list gives an empty array.
				MLevelDiffAccuracy[] array = new MLevelDiffAccuracy[m_pData.levelDiffAcys.Count];
				// The if before the do-while makes this a plain counted loop: with Count 3 it
				// fills indices 0, 1 and 2; with Count 0 the body never runs.
				int num = 0;
				if (num < m_pData.levelDiffAcys.Count)
				{
					do
					{
						LevelDiffAccuracy ptr = m_pData.levelDiffAcys[num];
						array[num] = new MLevelDiffAccuracy(ptr);
						num++;
					}
					while (num < m_pData.levelDiffAcys.Count);
				}
				return array;
			}
			set
			{
				// The value must not be null, because Select throws on a null source; the record
				// gets a new list.
				m_pData.levelDiffAcys = value.Select(v => v.GetData()).ToList();
			}
		}

		public unsafe MKnHeight[] ApproxHeight
		{
			get
			{
				MKnHeight[] array = new MKnHeight[m_pData.approxHeight.Count];
				int num = 0;
				if (num < m_pData.approxHeight.Count)
				{
					do
					{
						KnownHeightPoint ptr = m_pData.approxHeight[num];
						array[num] = new MKnHeight(ptr);
						num++;
					}
					while (num < m_pData.approxHeight.Count);
				}
				return array;
			}
			set
			{
				m_pData.approxHeight = value.Select(v => v.GetData()).ToList();
			}
		}

		public unsafe MKnHeight[] KnPtHeight
		{
			get
			{
				MKnHeight[] array = new MKnHeight[m_pData.knPtHeight.Count];
				int num = 0;
				if (num < m_pData.knPtHeight.Count)
				{
					do
					{
						KnownHeightPoint ptr = m_pData.knPtHeight[num];
						array[num] = new MKnHeight(ptr);
						num++;
					}
					while (num < m_pData.knPtHeight.Count);
				}
				return array;
			}
			set
			{
				m_pData.knPtHeight = value.Select(v => v.GetData()).ToList();
			}
		}

		public unsafe MLevelParameterAccuracy LevelParamAcy
		{
			set
			{
				// A null value throws here because GetData is called on it, so the getter's null
				// case can only come from the record itself.
				m_pData.levelParamAcy = value.GetData();
			}
			get
			{
				// No parameter accuracy gives null here rather than a wrapper.
				LevelParameterAccuracy ptr = m_pData.levelParamAcy;
				if (ptr == null)
				{
					return null;
				}
				return new MLevelParameterAccuracy(ptr);
			}
		}

		public unsafe MLevelPointAccuracy[] LevelPointAcys
		{
			get
			{
				MLevelPointAccuracy[] array = new MLevelPointAccuracy[m_pData.levelPointAcys.Count];
				int num = 0;
				if (num < m_pData.levelPointAcys.Count)
				{
					do
					{
						LevelPointAccuracy ptr = m_pData.levelPointAcys[num];
						array[num] = new MLevelPointAccuracy(ptr);
						num++;
					}
					while (num < m_pData.levelPointAcys.Count);
				}
				return array;
			}
			set
			{
				m_pData.levelPointAcys = value.Select(v => v.GetData()).ToList();
			}
		}

		public unsafe int AdjustType
		{
			get
			{
				return m_pData.adjustType;
			}
			set
			{
				m_pData.adjustType = value;
			}
		}

		/// <summary>
		/// Returns the held record.
		/// </summary>
		internal LevelAdjustResultInfo GetData()
		{
			return m_pData;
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
