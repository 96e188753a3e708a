/*
 * Bundles the prior accuracy settings, the known points as MPoint2D and the raw CPIII station
 * records that together form the starting input of a plane adjustment.
 */
using System.Collections.Generic;
using Core_Algorithm_CLibrary_Adjust;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：平差初始数据
    /// </summary>
    public class AdjustInitiData
    {
        //已知先验精度 mm
        public double MSError { get; set; }//测距中误差单位为米
        public double FixedError { get; set; }
        public double ScaleError { get; set; }
        //已知点
        public List<MPoint2D> KnownPoints { get; set; }
        //观测原始数据（非附合路线中心数据）
        public List<CpiiiOriStaDataInfo> SurveyData { get; set; }
    }
}
