using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    /// <summary>
    /// 平面点（点名、X、Y）
    /// </summary>
    public class MPoint2D
    {
        private Point2D m_pData;

        public MPoint2D()
        {
            m_pData = new Point2D();
        }

        /// <summary>
        /// Wraps the record without copying it, so changes are seen by every holder of it.
        /// </summary>
        internal MPoint2D(Point2D point)
        {
            m_pData = point;
        }

        /// <summary>
        /// 点名
        /// </summary>
        public string PointName
        {
            get { return m_pData.name; }
            set { m_pData.name = value; }
        }

        public double X
        {
            get { return m_pData.x; }
            set { m_pData.x = value; }
        }

        public double Y
        {
            get { return m_pData.y; }
            set { m_pData.y = value; }
        }

        internal Point2D GetData()
        {
            return m_pData;
        }
    }
}
