namespace Survey.Core.Alignment
{
    //线路上的点
    public class RoadPoint
    {
        public string PName;     //点名
        public double PX;        //X
        public double PY;        //Y
        public double PH;        //H
        public double DK;        //里程
        public double PJ;        //偏角
    }
}
