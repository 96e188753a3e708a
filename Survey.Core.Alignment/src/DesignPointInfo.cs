using System.Windows.Forms;

namespace Survey.Core.Alignment
{
    /// <summary>
    /// 设计数据交点信息
    /// </summary>
    public class DesignPointInfo
    {
        public int OrderID;       //序号
        public string PointStyle; //点类型
        public string PName;      //点名
        public double PX;         //X坐标
        public double PY;         //Y坐标
        public double PRadius;    //半径
        public double PCurveL1;   //第一缓和曲线长
        public double PCurveL2;   //第二缓和曲线长
        public string PianXiang;  //转向
        public double PMile;      //交点里程
        public double PianJiao;   //偏角
        public double T;          //切线长
        public double L;          //圆曲线长
        public double E;          //外矢距
        public double MaxGapH;    //最大渐变率
    }
}
