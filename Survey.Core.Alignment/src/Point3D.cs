/*
 * Two plain data classes: each holds a name and X/Y coordinates, and Point3D adds PH.
 */
namespace Survey.Core.Alignment
{
    public class Point3D
    {
        public string PName;
        public double PX;
        public double PY;
        public double PH;
    }
    public class Point2D
    {
        public string PName;
        public double PX;
        public double PY; 
    }
}
