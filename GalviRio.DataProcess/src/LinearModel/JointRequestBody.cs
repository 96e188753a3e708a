/*
 * Request and record shapes for joint processing that use the plain TrackDataModel.
 * JointRequestBody mirrors RequestJointModel field for field, except that its records are
 * TrackDataModel and its limit property is spelled JointLimt, which is the name any name-based
 * binding will see. TrackDataModel is filled from the same entity columns as MTrackLDataInfo.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GalviRio.DataProcess.LinearModel
{
    public class JointRequestBody
    {
        public List<TrackDataModel> Data { get; set; }

        public TrackDataModel MinMileageData { get; set; }

        public TrackDataModel MaxMileageData { get; set; }

        public JointLimit JointLimt { get; set; }

        public int JPMethod { get; set; }
    }

    internal class JointResponseBody
    {
    }

    /// <summary>
    /// Measured, design and offset values for one sleeper, positioned by Chainage and named by
    /// SlabName and SleeperName. TrackLinearDataConverter maps all 21 of these properties to and
    /// from the stored entities.
    /// </summary>
    public class TrackDataModel
    {
        /// <summary>
        /// 衡上轨道中线偏差
        /// </summary>
        public double CenterHorzOfs { get; set; }

        public double CenterVertOfs { get; set; }

        /// <summary>
        /// 轨枕中线里程
        /// </summary>
        public double Chainage { get; set; }

        /// <summary>
        /// 设计水平
        /// </summary>
        public double DesignCenterH { get; set; }

        public double DesignCenterX { get; set; }

        public double DesignCenterY { get; set; }

        public double DesignGauge { get; set; }

        public double DesignSuperElevation { get; set; }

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

        public double SuperElevationOfs { get; set; }
    }
}
