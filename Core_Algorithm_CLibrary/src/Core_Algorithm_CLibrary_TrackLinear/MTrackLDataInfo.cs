using System;

namespace Core_Algorithm_CLibrary_TrackLinear
{
	/// <summary>
	/// 轨枕轨距轨向数据：两个名称和19个数值。Requests carry it as JSON, so it stays a plain
	/// object with public get/set properties. Offsets are in mm.
	/// </summary>
	[Serializable]
	public class MTrackLDataInfo
	{
		/// <summary>
		/// 轨道中线横向偏差
		/// </summary>
		public double CenterHorzOfs { get; set; }

		/// <summary>
		/// 轨道中线垂向偏差
		/// </summary>
		public double CenterVertOfs { get; set; }

		/// <summary>
		/// 轨枕中线里程
		/// </summary>
		public double Chainage { get; set; }

		public double DesignCenterH { get; set; }

		public double DesignCenterX { get; set; }

		public double DesignCenterY { get; set; }

		public double DesignGauge { get; set; }

		public double DesignSuperElevation { get; set; }

		/// <summary>
		/// 轨距偏差
		/// </summary>
		public double GaugeOFs { get; set; }

		public double LeftHoriOfs { get; set; }

		public double LeftVertOfs { get; set; }

		public double MeasCenterH { get; set; }

		public double MeasCenterX { get; set; }

		public double MeasCenterY { get; set; }

		public double MeasGauge { get; set; }

		public double MeasSuperElevation { get; set; }

		public double RightHoriOfs { get; set; }

		public double RightVertOfs { get; set; }

		public string SlabName { get; set; }

		public string SleeperName { get; set; }

		/// <summary>
		/// 超高偏差
		/// </summary>
		public double SuperElevationOfs { get; set; }
	}
}
