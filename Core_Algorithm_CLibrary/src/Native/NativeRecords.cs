using System.Collections.Generic;

// 13 wrapper files import this namespace; no type lives in it.
namespace CoordinateLibrary
{
}

/// <summary>
/// The native records the M* wrappers wrap, as plain managed classes: a wrapper holds a reference
/// to its record, and the adjustment engines read and write the same records. They stay internal
/// and out of the global namespace, where Point2D and SurveyStationDataInfo would hide the types
/// of the same names that the callers import.
/// </summary>
namespace Core_Algorithm_CLibrary_Native
{
    internal class Point2D
    {
        internal string name;
        internal double x;
        internal double y;
    }

    internal class KnownHeightPoint
    {
        internal string pName;
        internal double h;
    }

    internal class ElevationDifference
    {
        internal string sp;
        internal string ep;
        internal double diffValue;
        internal double dist;
        internal int staNum;
        internal List<int> knownPointIDs = new List<int>();
        internal List<int> unknownPointIDs = new List<int>();
    }

    /// <summary>
    /// A forward and a backward run of the same segment; levelDiffs holds the single runs.
    /// </summary>
    internal class OppositeElevationDifference
    {
        internal string sp;
        internal string ep;
        internal double diffValue;
        internal double dist;
        internal List<ElevationDifference> levelDiffs = new List<ElevationDifference>();
        internal List<int> knownPointIDs = new List<int>();
        internal List<int> unknownPointIDs = new List<int>();
    }

    internal class LevelDiffAccuracy
    {
        internal string sp;
        internal string ep;
        internal double l;
        internal double v;
        internal double rlt;
        internal double m;
        internal double dist;
        internal double p;
        internal int staNum;
    }

    internal class LevelPointAccuracy
    {
        internal string pName;
        internal double h;
        internal double mh;
    }

    internal class LevelParameterAccuracy
    {
        internal double sigma;
        internal int r;
        internal double ri;
        internal double pvv;
        internal int knPNum;
        internal int uknPNum;
        internal int luNumber;
        internal double sumDist;
    }

    internal class LevelAdjustResultInfo
    {
        internal List<LevelDiffAccuracy> levelDiffAcys = new List<LevelDiffAccuracy>();
        internal List<KnownHeightPoint> approxHeight = new List<KnownHeightPoint>();
        internal List<KnownHeightPoint> knPtHeight = new List<KnownHeightPoint>();
        internal LevelParameterAccuracy levelParamAcy;
        internal List<LevelPointAccuracy> levelPointAcys = new List<LevelPointAccuracy>();
        internal int adjustType;
    }

    /// <summary>
    /// One line (between known points) or loop closure: its points in order, length and misclosure.
    /// </summary>
    internal class LevelClosedInfo
    {
        internal List<string> pointNames = new List<string>();
        internal double lineLength;
        internal double closedError;
    }

    internal class PointAccuracy
    {
        internal int no;
        internal string pName;
        internal double x;
        internal double y;
        internal double mx;
        internal double my;
        internal double mp;
        internal double e;
        internal double f;
        internal double t;
    }

    internal class SideAccuracy
    {
        internal int no;
        internal string sp;
        internal string ep;
        internal double s;
        internal double v;
        internal double rlt;
        internal double m;
        internal double ri;
    }

    internal class RelativeAccuracy
    {
        internal int no;
        internal string sp;
        internal string ep;
        internal double a;
        internal double ma;
        internal double s;
        internal double ms;
        internal double m;
        internal int sDivMS;
        internal double e;
        internal double f;
        internal double t;
    }

    internal class DirectAccuaracy
    {
        internal int no;
        internal string sp;
        internal string ep;
        internal double L;
        internal double v;
        internal double rlt;
        internal double M;
        internal double ri;
    }

    internal class PlaneParameterAccuracy
    {
        internal double PrioUW;
        internal double PostUW;
        internal int R;
        internal double Ri;
        internal double Pvv1;
        internal double Pvv2;
        internal int KnPNum;
        internal int UknPNum;
        internal int DirNum;
        internal int SidNum;
        internal int AziNum;
        internal int BslNum;
        internal int StaNum;
        internal double MSErr;
        internal double FixedErr;
        internal double ScaledErr;
    }

    internal class PlaneAdjustResultInformation
    {
        internal List<Point2D> vecAprCoord = new List<Point2D>();
        internal List<Point2D> vecKnown = new List<Point2D>();
        internal List<DirectAccuaracy> vecDir = new List<DirectAccuaracy>();
        internal List<SideAccuracy> vecSside = new List<SideAccuracy>();
        internal List<PointAccuracy> vecPoint = new List<PointAccuracy>();
        internal List<RelativeAccuracy> vecRelative = new List<RelativeAccuracy>();
        internal List<RelativeAccuracy> vecNRelative = new List<RelativeAccuracy>();
        internal PlaneParameterAccuracy ParamAcy;
        internal double deltaDir;
        internal double deltaDis;
        internal int m_nIterTimes;
        internal int adjustType;
        internal double[] TS;
        internal double[] Wcita;
    }

    /// <summary>
    /// Passed to the over-limit report (.over) writer; the callers set nothing in it.
    /// </summary>
    internal class PlaneAdjustLimitErrorInfo
    {
    }

    internal class SurveyDirectData
    {
        internal string stationName;
        internal string targetName;
        /// <summary>
        /// Packed ddd.mmss.
        /// </summary>
        internal double dirValue;
        internal double MSErr;
        internal int pcsNum;
    }

    internal class SurveySideData
    {
        internal string stationName;
        internal string targetName;
        internal double sideValue;
        internal double fixedErr;
        internal double scaledErr;
        internal bool isReciprocalSid;
        internal int pcsNum;
        internal double deltaHVal;
    }

    internal class SurveyStationDataInfo
    {
        internal string stationName;
        internal List<SurveyDirectData> dirValues = new List<SurveyDirectData>();
        internal List<SurveySideData> sideValus = new List<SurveySideData>();
    }

    /// <summary>
    /// Input of the plane adjustments: known points, observations per station, azimuths, base
    /// lines and the a-priori errors of directions and distances.
    /// </summary>
    internal class AdjustInitDataInfo
    {
        internal List<Point2D> knownPoints = new List<Point2D>();
        internal List<SurveySideData> baseLines = new List<SurveySideData>();
        internal List<SurveyDirectData> azimuths = new List<SurveyDirectData>();
        internal List<SurveyStationDataInfo> observerValues = new List<SurveyStationDataInfo>();
        internal double MSError;
        internal double fixedError;
        internal double scaledError;
        internal string[] quasiStablePoint;
    }

    internal class CommonCoord
    {
        internal List<Point2D> oldPoints = new List<Point2D>();
        internal List<Point2D> newPoints = new List<Point2D>();
    }
}
