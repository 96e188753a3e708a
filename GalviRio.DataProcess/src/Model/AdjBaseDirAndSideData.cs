namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：测量方向和边长数据记录
    /// </summary>
    public class AdjBaseDirAndSideData
    {
        /// <summary>
        /// 测站Code代码
        /// </summary>
        public string SP;
        /// <summary>
        /// 到达点Code代码
        /// </summary>
        public string EP;
        /// <summary>
        /// 方向值
        /// </summary>
        public double DirVal;
        /// <summary>
        /// 边长值
        /// </summary>
        public double SidVal;
        /// <summary>
        /// 高差值
        /// </summary>
        public double DeltH;
        /// <summary>
        /// 里程
        /// </summary>
        public double Chainage;
        /// <summary>
        /// 近侧点Code代码
        /// </summary>
        public string NearSide;
    }
}
