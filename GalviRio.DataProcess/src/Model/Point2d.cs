/*
 * Name and plane X/Y of one point, used to pass many coordinates in bulk.
 */
using Core_Algorithm_CLibrary_Adjust;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 点的平面位置参数，用于批量传输点的XY坐标值
    /// </summary>
    public class Point2d
    {
        public string PName { get; set; }
        public double PX { get; set; }
        public double PY { get; set; }
        
    }
}
