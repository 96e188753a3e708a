namespace Survey.Core.Alignment
{
    /// <summary>
    /// 逐桩坐标表用到的设计点
    /// </summary>
    public class PointInfo
    {
        public string PName;       //点名
        public double DK;          //里程
        public double PX;          //X坐标
        public double PY;          //Y坐标
        public double PH;          //设计标高
        public double PTangentAzimuth;//切线方位角
    }
}
