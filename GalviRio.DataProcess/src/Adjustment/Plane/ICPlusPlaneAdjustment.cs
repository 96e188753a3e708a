/*
 * Declares the contract for a plane-network adjustment engine: parameterless operations such as
 * the Gauss projection correction, approximate coordinates, free-network, constraint and
 * quasi-stable adjustments, each reporting success as a bool; settable correction inputs such as
 * heights, curvature radius, transfer parameters, y constant, projection switches and leveling
 * known heights; and getters for approximate coordinates, initial data, the result and a read-only
 * ErrorMsg.
 */
using Core.Algorithm.CLibrary;
using Core_Algorithm_CLibrary_Adjust;
using System.Collections.Generic;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.Adjustment.Plane
{
  public interface  ICPlusPlaneAdjustment
    {
        bool CalGaussPrjCorrect();
        bool QuasiStableLSPAdjust();
        bool HelmertQuasiStableLSPAdjust();
        bool FreeNetHelmertLSAdjust();
        bool CalculateApproxCoords();
        MPoint2D[] GetApproxCoords();
        bool FreeNetAdjust();
        bool ConstraintAdjustment();
        bool HelmertConstraintAdjustment();
        /// <summary>
        /// 大地高
        /// </summary>
        double AvgGeodeticH { get; set; }
        /// <summary>
        /// 平均曲率半径
        /// </summary>
        double AvgeCuveRadius { get; set; }
        /// <summary>
        /// 转换参数
        /// </summary>
        Coordtransferparamter Transfer { get; set; }
        double AvgHeightAnomaly { get; set; }
        double YCoordConst { get; set; }
        bool IsGuassPrJjCorr { get; set; }
        bool IsGuassPrjHeightCorr { get; set; }
        List<MKnHeight> LevelKnPts { get; set; }
        MAdjInitDataInfo GetMAdjInitDataInfo();

        CPAdjustResultInfo GetAdjustRlt();
        string ErrorMsg { get;}

    }
}
