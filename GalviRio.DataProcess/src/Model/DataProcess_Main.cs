/*
 * Holds the data models passed between processing steps. They cover raw and averaged observations
 * grouped by station, round and position, per-round check results, adjustment network inputs and
 * classes for GeoJSON output. Most list and array fields start null, so the code that fills a
 * model must assign them. The GeoJSON classes nest: a collection holds features, and each feature
 * holds a geometry and a Property. Their constructors preset the type strings "FeatureCollection",
 * "Feature", "Point" and "MultiLineString", so serialized objects carry the GeoJSON type member.
 */
using System.Collections.Generic;
using GalviRio.DataProcess.LineCalCulate;
using GalviRio.NDBHelper;
using Core_Algorithm_CLibrary_Adjust;
using Survey.Core.Alignment;
using GalviRio.NDBHelper.Model;

namespace  GalviRio.DataProcess.Model
{
    /// <summary>
    /// Groups the averaged observations for one position number.
    /// </summary>
    public class RoundZeroDataInfo
    {
        public int PositionNumber;
        public List<AverageObsData> ObsData;
    }

    /// <summary>
    /// Each checked value is followed by an ExceedLimStatus field recording its limit check. AveHZ,
    /// AveHV and AveSD have no status field.
    /// </summary>
    public class RoundInterCheckResult
    {
        public int SetID;
        public string SP;
        public string EP;
        public double RoundMisclosL;
        public ExceedLimStatus RoundMisclosLStatus;//圆弧闭合差（左线）
        public double  RoundMisclosR;
        public ExceedLimStatus RoundMisclosRStatus;//圆弧闭合差（右线）
        public double TwoC;
        public ExceedLimStatus TwoCStatus;//2C互差
        public double MaxDeltaTwoC;
        public ExceedLimStatus MaxDeltaTwoCStatus;//最大偏角互差
        public double VX;
        public ExceedLimStatus VXStatus;//半测回归零差
        public double MaxDeltaVX;
        public ExceedLimStatus MaxDeltaVXStatus;//一测回最大归零差
        public double DeltaSidLR;
        public ExceedLimStatus DeltaSidLRStatus;//边长左右照准误差差限值
        public double AveHZ;
        public double AveHV;
        public double AveSD;
    }

    /// <summary>
    /// Holds one raw reading from StartPoint to EndPoint with prism height and constant.
    /// SurveyOrder is the only property here; every other member is a plain field.
    /// </summary>
    public class RawObsRecordLine
    {
        public string StartPoint;
        public string EndPoint;
        public double L;
        public double Z;
        public double S;
        public double PrismHeight;
        public double PrismConst;
        public int SurveyOrder { get; set; }

    }
    /// <summary>
    /// Keeps the left-circle and right-circle readings for one position in separate lists.
    /// </summary>
    public class RoundRawDataInfo
    {
        public int PositionNumber;
        public List<RawObsRecordLine> LeftCircleDir;
        public List<RawObsRecordLine> RightCircleDir;
    }

    public class SingleSpilteCurveInfo
    {
        public string SubLineCode { get; set; } //分区  工区：3位两段
        public int SpliteId { get; set; } //范围  一段拉通不断开
        public List<Curvedesignjdinfo> CurveInfos { get; set; }
    }

    public class StaPosition
    {
        public int StaNumber { get; set; }
        public List<DataRecordLine> RecordLines { get; set; }
    }

    /// /////////执行平差计算模型/////////
    public class StationNetTypeRlt
    {


        /// <summary>
        /// Points, Dirs and Sides are the arrays handed to the adjustment types. SurveyLine only
        /// carries start and end points for drawing lines.
        /// </summary>
        public MPoint2D[] Points;
        public MSurveyDirectData[] Dirs;
        public MSurveySideData[] Sides;

        /// <summary>
        /// 第三边边长(仅用于RV平差的第一种网型)
        /// </summary>
        public List<ThirdSideData> ThirdS;
        /// /////////生成GeoJson对象///////////
        public List<SurveyLineInfo> SurveyLine;
    }

    public class SurveyLineInfo
    {
        public MPoint2D StartPoint;
        public MPoint2D EndPoint;
    }

    /// <summary>
    /// 第三边边长信息，仅用于RV平差的第一种网型
    /// </summary>
    public class ThirdSideData
    {
        /// <summary>
        /// Stores two readings from station StaP toward EP1 and EP2, as HZ1/HD1 and HZ2/HD2,
        /// together with the side value and its accuracy terms.
        /// </summary>
        public string StaP;
        public string EP1;
        public string EP2;
        public double HZ1;
        public double HZ2;
        public double HD1;
        public double HD2;

        public double Md;
        public double Mfix;
        public double Mscale;


        //要求的第三边数值
        public double ThirdSidVal;
        public double M;
    }

    public class StationRawDataInfo
    {
        public string StationName;
        public double MidChainage;
        public int TotalPosititonNumber;//总的测量边数

        public List<RoundRawDataInfo> SurveyData;
    }

    public class StationZeroDataInfo
    {
        public string StationName;
        public int PositionNumber;
        public double MidChainage;
        public List<RoundZeroDataInfo> SurveyData;
    }

    /// <summary>
    /// 工点净空平差原始数据信息
    /// </summary>
    public class SurveyStationDataInfo
    {
        public List<MSurveyDirectData> DirValues;
        public List<MSurveySideData> SideValus;
        public string StationName;
    }

    /// <summary>
    /// Holds the adjustment input for one station, split into left, right and combined lists of
    /// direction and side data.
    /// </summary>
    public class AdjBaseStaDataInfo
    {
        public string StName;
        public List<AdjBaseDirAndSideData> LeftAdjData;
        public List<AdjBaseDirAndSideData> RightAdjData;
        public List<AdjBaseDirAndSideData> TotalData;
    }
    ////-------生成GeoJson模型-------///
    /// <summary>
    /// 生成单个测站的GeoJson类
    /// </summary>
    public class SurveyStationGeoJson
    {
        public FeaturesPoint Points { get; set; }

        public FeaturesMultiLineString MultiLine { get; set; }
    }

    ///MultiLineString
    public class FeaturesMultiLineString
    {
        /// <summary>
        /// The parameterless constructor fixes the type to FeatureCollection but leaves features
        /// null until assigned.
        /// </summary>
        public FeaturesMultiLineString()
        {
            this.type = "FeatureCollection";
        }

        public FeaturesMultiLineString(List<JsonMultiLineString> features)
        {
            this.type = "FeatureCollection";
            this.features = features;
        }
        public string type { get; set; }
        public List<JsonMultiLineString> features { get; set; }
    }
    public class MultiLineStringGeometry
    {
        public MultiLineStringGeometry()
        {
            this.type = "MultiLineString";
        }

        /// <summary>
        /// The coordinates nest as lines, then points in a line, then one coordinate pair, for
        /// example [[[x1,y1],[x2,y2]],[[x3,y3],[x4,y4]]] for two segments.
        /// </summary>
        public MultiLineStringGeometry(List<List<List<double>>> coordinates)
        {
            this.coordinates = coordinates;
            this.type = "MultiLineString";
        }

        public string type { get; set; }
        public List<List<List<double>>> coordinates { get; set; }
    }

    ///点
    public class FeaturesPoint
    {
        public FeaturesPoint()
        {
            this.type = "FeatureCollection";
        }
        /// <summary>
        /// Unlike the default constructor, this one takes type from the caller, so the serialized
        /// type is whatever string is passed. Neither constructor sets totalFeatures.
        /// </summary>
        public FeaturesPoint(List<JsonPoint> features, string type)
        { 
            this.type = type;
            this.features = features;
        }
        public string type { get; set; }
        public string totalFeatures { get; set; }
        public List<JsonPoint> features { get; set; }
    }


    //"geometry": 
    public class PointGeometry
    {
        public PointGeometry()
        {
            this.type = "Point";
        }

        /// <summary>
        /// Holds a single position, for example [x, y].
        /// </summary>
        public PointGeometry(List<double> coordinates)
        {
            this.type = "Point";
            this.coordinates = coordinates;
        }
        public string type { get; set; }
        public List<double> coordinates { get; set; }
    }

    public class Property
    {
        public Property()
        {
        }
        /// <summary>
        /// Carries one string in member a. The default constructor leaves it null.
        /// </summary>
        public Property(string a)
        {
            this.a = a;
        }

        public string a { get; set; }
    }

    /// <summary>
    /// 点要素（Feature）
    /// </summary>
    public class JsonPoint
    {
        /// <summary>
        /// There is no parameterless constructor, so geometry and properties must be supplied; type
        /// is always "Feature".
        /// </summary>
        public JsonPoint(PointGeometry geometry, Property properties)
        {
            this.type = "Feature";
            this.geometry = geometry;
            this.properties = properties;
        }
        public string type { get; set; }
        public PointGeometry geometry { get; set; }
        public Property properties { get; set; }
    }

    /// <summary>
    /// 多线要素（Feature）
    /// </summary>
    public class JsonMultiLineString
    {
        /// <summary>
        /// Mirrors JsonPoint for line features: the geometry holds a MultiLineStringGeometry and
        /// type is always "Feature".
        /// </summary>
        public JsonMultiLineString(MultiLineStringGeometry geometry, Property properties)
        {
            this.type = "Feature";
            this.geometry = geometry;
            this.properties = properties;
        }
        public string type { get; set; }
        public MultiLineStringGeometry geometry { get; set; }
        public Property properties { get; set; }
    }
}
