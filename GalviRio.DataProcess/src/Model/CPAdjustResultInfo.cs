/*
 * Collects the outputs of a plane adjustment: accuracy arrays for points, directions, sides and
 * relative sides, the parameter accuracy, the approximate and known coordinates, and the iteration
 * count and weight arrays. It has no behaviour of its own.
 */
using Core_Algorithm_CLibrary_Adjust;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：平差结果信息
    /// </summary>
    public class CPAdjustResultInfo
    {
        //绝对点精度
        public MPointAccuracy[] PointAccays;
        //绝对方向视线精度
        public MDirAccuaracy[] DirAccays;
        //绝对边长精度
        public MSideAccuracy[] SideAccays;
        //相对边长精度片
        public MRelativeAccuracy[] RelativeAccays;
        //相邻相对边长精度片
        public MRelativeAccuracy[] NerborRelccays;
        //参数精度
        public MPlaneParameterAccuracy ParamAcy;
        //近似坐标
        public MPoint2D[] ApproxCoords;
        //已知点
        public MPoint2D[] KnownPoints;
        public double DeltaDir;
        public double DeltaDis;
        /// <summary>
        /// 角度权
        /// </summary>
        public double[] Wcita;
        public int Itertimes;
        public double[] TS;
    }
}
