namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 数字水准仪水准线路闭合环、附合线路外业检核超限信息类
    /// </summary>
    public class CompareLevelDiffInfo
    {
        //起始点
        public string StartPoint { get; set; }
        //终止点
        public string EndPoint { get; set; }
        //水准测量距离
        public double LevelDistance { get; set; }
        //水准测量高差
        public double LevelDiffValue { get; set; }
        //三角高程测量距离
        public double TriangleDistance { get; set; }
        //三角高程测量高差
        public double TriangleDiffValue { get; set; }
        //三角高程仪器测回数
        public  int TriangleTimes { get; set; }
        //水准路线高差差值
        public double DiffLevelDiff { get; set; }
        //允许误差限差值
        public double LimitValue { get; set; }
    }
}
