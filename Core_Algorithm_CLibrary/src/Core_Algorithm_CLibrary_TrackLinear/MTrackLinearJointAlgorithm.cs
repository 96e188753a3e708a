using System;

namespace Core_Algorithm_CLibrary_TrackLinear
{
	/// <summary>
	/// 轨距轨向数据搭接：把一段新测数据接到两端已确定的搭接点(小里程、大里程)上。
	/// The run is cut at the joint points, and the lateral, vertical, gauge and superelevation
	/// offsets are corrected so that a held end takes the joint point's value; between the ends the
	/// correction changes linearly with chainage.
	/// </summary>
	public class MTrackLinearJointAlgorithm
	{
		/// <summary>
		/// A joint point more than this far (m) outside the run's chainage range has no record to
		/// join to; the same 0.3 m is the match distance used when the results are saved.
		/// </summary>
		private const double JointChainageTolerance = 0.3;

		private MTrackLDataInfo[] m_data;

		private MTrackLDataInfo m_minData;

		private MTrackLDataInfo m_maxData;

		private MJPMethod m_method;

		private MJPStatus m_status;

		private MTrackLDataInfo[] m_jointData;

		private string m_errorMsg = "";

		// Indices in the run of the records at the two joint points; -1 until found.
		private int m_minIndex = -1;

		private int m_maxIndex = -1;

		// Weights of the new run's reading against the joint point (weight 1). At 0 a held end
		// takes the joint point's value exactly.
		private double m_lateralP;

		private double m_verticalP;

		private double m_gaugeP;

		private double m_superEleP;

		// Default limits in mm.
		private double m_lateralOfsLimit = 50.0;

		private double m_verticalOfsLimit = 70.0;

		private double m_gaugeOfsLimit = 5.0;

		private double m_superElevationOfsLimit = 7.0;

		/// <summary>
		/// data: 按里程升序的搭接数据; minMileage, maxMileage: 小、大里程搭接点, null or a chainage
		/// of 0 means that end has none.
		/// </summary>
		public MTrackLinearJointAlgorithm(MTrackLDataInfo[] data, MTrackLDataInfo minMileage, MTrackLDataInfo maxMileage, MJPMethod method)
		{
			m_data = data ?? new MTrackLDataInfo[0];
			m_minData = minMileage;
			m_maxData = maxMileage;
			m_method = method;
			UpdateJointStatus();
		}

		public void SetLateralOfsLimit(double lateralOfsLimit)
		{
			m_lateralOfsLimit = lateralOfsLimit;
		}

		public void SetVerticalOfsLimit(double verticalOfsLimit)
		{
			m_verticalOfsLimit = verticalOfsLimit;
		}

		public void SetGaugeOfsLimit(double gaugeOfsLimit)
		{
			m_gaugeOfsLimit = gaugeOfsLimit;
		}

		public void SetSuperElevationOfsLimit(double superElevationOfsLimit)
		{
			m_superElevationOfsLimit = superElevationOfsLimit;
		}

		public void SetLateralP(double laterP)
		{
			m_lateralP = laterP;
		}

		public void SetVerticalP(double verticalP)
		{
			m_verticalP = verticalP;
		}

		public void SetGaugeP(double gaugeP)
		{
			m_gaugeP = gaugeP;
		}

		public void SetSuperElevationP(double superEleP)
		{
			m_superEleP = superEleP;
		}

		public string GetErrorMsg()
		{
			return m_errorMsg;
		}

		/// <summary>
		/// 搭接后的数据，从小里程搭接点到大里程搭接点；null before CalJoint succeeds.
		/// </summary>
		public MTrackLDataInfo[] GetJonitData()
		{
			return m_jointData;
		}

		public MJPStatus GetJointStatus()
		{
			return UpdateJointStatus();
		}

		/// <summary>
		/// 检查搭接数据：数据不为空，搭接点在数据里程范围内，保持的搭接点上偏差之差不超限。
		/// </summary>
		public bool IsValidData()
		{
			m_errorMsg = "";
			m_minIndex = -1;
			m_maxIndex = -1;
			if (m_data.Length == 0)
			{
				m_errorMsg = "没有需要搭接的数据！";
				return false;
			}
			UpdateJointStatus();
			bool result = true;
			if (IsMinDefined())
			{
				m_minIndex = FindJointIndex(m_minData.Chainage);
				if (m_minIndex < 0)
				{
					m_errorMsg += String.Format("小里程搭接点里程{0}不在搭接数据里程范围内！", m_minData.Chainage.ToString("0.00000"));
					result = false;
				}
			}
			if (IsMaxDefined())
			{
				m_maxIndex = FindJointIndex(m_maxData.Chainage);
				if (m_maxIndex < 0)
				{
					m_errorMsg += String.Format("大里程搭接点里程{0}不在搭接数据里程范围内！", m_maxData.Chainage.ToString("0.00000"));
					result = false;
				}
			}
			if (!result)
			{
				return false;
			}
			if (m_minIndex >= 0 && m_maxIndex >= 0 && m_minIndex > m_maxIndex)
			{
				m_errorMsg = "小里程搭接点里程大于大里程搭接点里程！";
				return false;
			}
			if (IsMinHeld() && !IsInLimit(m_minData, m_data[m_minIndex], "小"))
			{
				result = false;
			}
			if (IsMaxHeld() && !IsInLimit(m_maxData, m_data[m_maxIndex], "大"))
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// 数据搭接。With no joint point the run is returned unchanged. Otherwise the run is cut at
		/// the joint points, and each offset gets a correction that is the held end's difference
		/// (joint point minus run) at each end, linear in chainage between them.
		/// </summary>
		public bool CalJoint()
		{
			if (MJPStatus.MNONE == UpdateJointStatus())
			{
				m_jointData = new MTrackLDataInfo[m_data.Length];
				for (int i = 0; i < m_data.Length; i++)
				{
					m_jointData[i] = CopyData(m_data[i]);
				}
				return true;
			}
			if (!IsValidData())
			{
				return false;
			}
			int start = m_minIndex >= 0 ? m_minIndex : 0;
			int end = m_maxIndex >= 0 ? m_maxIndex : m_data.Length - 1;

			// Corrections at the two ends, in the order lateral, vertical, gauge, superelevation.
			// An end that is not held takes the other end's correction, so with one held end the
			// whole run moves by the same amount.
			double[] minCorr = IsMinHeld() ? GetCorrection(m_minData, m_data[start]) : null;
			double[] maxCorr = IsMaxHeld() ? GetCorrection(m_maxData, m_data[end]) : null;
			if (null == minCorr)
			{
				minCorr = maxCorr;
			}
			if (null == maxCorr)
			{
				maxCorr = minCorr;
			}

			double startChainage = m_data[start].Chainage;
			double length = m_data[end].Chainage - startChainage;
			m_jointData = new MTrackLDataInfo[end - start + 1];
			for (int i = start; i <= end; i++)
			{
				double t = length > 0.0 ? (m_data[i].Chainage - startChainage) / length : 0.0;
				MTrackLDataInfo item = CopyData(m_data[i]);
				item.CenterHorzOfs += minCorr[0] + (maxCorr[0] - minCorr[0]) * t;
				item.CenterVertOfs += minCorr[1] + (maxCorr[1] - minCorr[1]) * t;
				item.GaugeOFs += minCorr[2] + (maxCorr[2] - minCorr[2]) * t;
				item.SuperElevationOfs += minCorr[3] + (maxCorr[3] - minCorr[3]) * t;
				m_jointData[i - start] = item;
			}
			return true;
		}

		/// <summary>
		/// 1 = 小里程搭接点已定义, 2 = 大里程搭接点已定义, 3 = 两端都已定义; a joint point is defined
		/// when its chainage is above 0.
		/// </summary>
		private MJPStatus UpdateJointStatus()
		{
			if (IsMinDefined() && IsMaxDefined())
			{
				m_status = MJPStatus.MMIN＿AND_MAX;
			}
			else if (IsMaxDefined())
			{
				m_status = MJPStatus.MMAX;
			}
			else if (IsMinDefined())
			{
				m_status = MJPStatus.MMIN;
			}
			else
			{
				m_status = MJPStatus.MNONE;
			}
			return m_status;
		}

		private bool IsMinDefined()
		{
			return null != m_minData && m_minData.Chainage > 0.0;
		}

		private bool IsMaxDefined()
		{
			return null != m_maxData && m_maxData.Chainage > 0.0;
		}

		/// <summary>
		/// The REPLACE methods adjust an end instead of keeping it: MREPLACE and the
		/// MMIN_*_MAX_REPLACE methods the large end, MMIN_REPLACE_MAX_* the small end. That end
		/// then takes the other end's definition; when the other end has none it is kept after all.
		/// </summary>
		private bool IsMinHeld()
		{
			bool replaced = MJPMethod.MMIN_REPLACE_MAX_BEFORE == m_method || MJPMethod.MMIN_REPLACE_MAX_AFTER == m_method;
			return IsMinDefined() && !(replaced && IsMaxDefined());
		}

		private bool IsMaxHeld()
		{
			bool replaced = MJPMethod.MREPLACE == m_method || MJPMethod.MMIN_BEFORE_MAX_REPLACE == m_method
				|| MJPMethod.MMIN_AFTER_MAX_REPLACE == m_method;
			return IsMaxDefined() && !(replaced && IsMinDefined());
		}

		/// <summary>
		/// Index of the record nearest the chainage, or -1 when the chainage lies outside the run
		/// (ascending by chainage) by more than the tolerance.
		/// </summary>
		private int FindJointIndex(double chainage)
		{
			if (chainage < m_data[0].Chainage - JointChainageTolerance
				|| chainage > m_data[m_data.Length - 1].Chainage + JointChainageTolerance)
			{
				return -1;
			}
			int index = 0;
			for (int i = 1; i < m_data.Length; i++)
			{
				if (Math.Abs(m_data[i].Chainage - chainage) < Math.Abs(m_data[index].Chainage - chainage))
				{
					index = i;
				}
			}
			return index;
		}

		private bool IsInLimit(MTrackLDataInfo jointPoint, MTrackLDataInfo item, string mileagePoint)
		{
			bool result = true;
			double lateralOfs = jointPoint.CenterHorzOfs - item.CenterHorzOfs;
			if (Math.Abs(lateralOfs) > m_lateralOfsLimit)
			{
				m_errorMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点横向偏差之差超限，差值为：{1}mm,限差为：{2}mm",
					item.Chainage.ToString("0.00000"), lateralOfs, m_lateralOfsLimit);
				result = false;
			}
			double verticalOfs = jointPoint.CenterVertOfs - item.CenterVertOfs;
			if (Math.Abs(verticalOfs) > m_verticalOfsLimit)
			{
				m_errorMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点垂向偏差之差超限，差值为：{1}mm,限差为：{2}mm",
					item.Chainage.ToString("0.00000"), verticalOfs, m_verticalOfsLimit);
				result = false;
			}
			double superOfs = jointPoint.SuperElevationOfs - item.SuperElevationOfs;
			if (Math.Abs(superOfs) > m_superElevationOfsLimit)
			{
				m_errorMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点超高之差超限，差值为：{1}mm,限差为：{2}mm",
					item.Chainage.ToString("0.00000"), superOfs, m_superElevationOfsLimit);
				result = false;
			}
			double gaugeOfs = jointPoint.GaugeOFs - item.GaugeOFs;
			if (Math.Abs(gaugeOfs) > m_gaugeOfsLimit)
			{
				m_errorMsg += String.Format(mileagePoint + "里程端里程为{0}搭接点轨距之差超限，差值为：{1}mm,限差为：{2}mm",
					item.Chainage.ToString("0.00000"), gaugeOfs, m_gaugeOfsLimit);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Correction at a held end: (joint point - run) / (1 + P), so the weighted mean of the
		/// joint point (weight 1) and the run's reading (weight P).
		/// </summary>
		private double[] GetCorrection(MTrackLDataInfo jointPoint, MTrackLDataInfo item)
		{
			return new double[]
			{
				(jointPoint.CenterHorzOfs - item.CenterHorzOfs) / (1.0 + m_lateralP),
				(jointPoint.CenterVertOfs - item.CenterVertOfs) / (1.0 + m_verticalP),
				(jointPoint.GaugeOFs - item.GaugeOFs) / (1.0 + m_gaugeP),
				(jointPoint.SuperElevationOfs - item.SuperElevationOfs) / (1.0 + m_superEleP)
			};
		}

		private static MTrackLDataInfo CopyData(MTrackLDataInfo item)
		{
			return new MTrackLDataInfo()
			{
				CenterHorzOfs = item.CenterHorzOfs,
				CenterVertOfs = item.CenterVertOfs,
				Chainage = item.Chainage,
				DesignCenterH = item.DesignCenterH,
				DesignCenterX = item.DesignCenterX,
				DesignCenterY = item.DesignCenterY,
				DesignGauge = item.DesignGauge,
				DesignSuperElevation = item.DesignSuperElevation,
				GaugeOFs = item.GaugeOFs,
				LeftHoriOfs = item.LeftHoriOfs,
				LeftVertOfs = item.LeftVertOfs,
				MeasCenterH = item.MeasCenterH,
				MeasCenterX = item.MeasCenterX,
				MeasCenterY = item.MeasCenterY,
				MeasGauge = item.MeasGauge,
				MeasSuperElevation = item.MeasSuperElevation,
				RightHoriOfs = item.RightHoriOfs,
				RightVertOfs = item.RightVertOfs,
				SlabName = item.SlabName,
				SleeperName = item.SleeperName,
				SuperElevationOfs = item.SuperElevationOfs
			};
		}
	}
}
