/*
 * Plain data holder with only public fields describing one curve: names, start and end mileages
 * and radii, start tangent azimuth, start coordinates, turn direction and a maximum rate value.
 */
namespace Survey.Core.Alignment
{
    public class CurveMetadata
    {
        public string JiaoDianName;     //交点名称
        public string StartPName;       //曲线起点名称
        public double StartPMile;       //曲线起点里程
        public double NextPMile;        //曲线终点里程
        public double StartPRadius;     //曲线起点半径
        public double NextPRadius;      //曲线终点半径
        public double StartPTangentAzimuth;//曲线起点切线方位角
        public double StartPX;          //曲线起点X坐标
        public double StartPY;          //曲线起点Y坐标
        public string JiaoDianPX;       //交点转向
        public double MaxGapH;          //最大渐变率
    }
}
