using Core_Algorithm_CLibrary_Native;

namespace Core_Algorithm_CLibrary_Adjust
{
    // The members of the partial level and accuracy wrappers that their other files use or that
    // the callers set: parameterless constructors, point names and the release methods.

    public partial class MKnHeight
    {
        public MKnHeight()
        {
            m_knHeight = new KnownHeightPoint();
        }

        /// <summary>
        /// 点名
        /// </summary>
        public string PName
        {
            set
            {
                m_knHeight.pName = value;
            }
            get
            {
                return (m_knHeight.pName);
            }
        }

        /// <summary>
        /// The record is the caller's; nothing is held here that needs releasing.
        /// </summary>
        private void ReleaseData()
        {
        }
    }

    public partial class MElevationDifference
    {
        public MElevationDifference()
        {
            m_LevelDiff = new ElevationDifference();
        }

        /// <summary>
        /// 起点名
        /// </summary>
        public string SP
        {
            get
            {
                return (m_LevelDiff.sp);
            }
            set
            {
                m_LevelDiff.sp = value;
            }
        }

        /// <summary>
        /// 终点名
        /// </summary>
        public string EP
        {
            get
            {
                return (m_LevelDiff.ep);
            }
            set
            {
                m_LevelDiff.ep = value;
            }
        }

        internal ElevationDifference GetData()
        {
            return m_LevelDiff;
        }

        /// <summary>
        /// The record is the caller's; nothing is held here that needs releasing.
        /// </summary>
        private void ReleaseData()
        {
        }
    }

    public partial class MLevelDiffAccuracy
    {
        public MLevelDiffAccuracy()
        {
            m_levelDiffAcy = new LevelDiffAccuracy();
        }

        /// <summary>
        /// 起点名
        /// </summary>
        public string SP
        {
            set
            {
                m_levelDiffAcy.sp = value;
            }
            get
            {
                return (m_levelDiffAcy.sp);
            }
        }

        /// <summary>
        /// 终点名
        /// </summary>
        public string EP
        {
            set
            {
                m_levelDiffAcy.ep = value;
            }
            get
            {
                return (m_levelDiffAcy.ep);
            }
        }

        /// <summary>
        /// The record is the caller's; nothing is held here that needs releasing.
        /// </summary>
        private void ReleaseData()
        {
        }
    }

    public partial class MLevelPointAccuracy
    {
        public MLevelPointAccuracy()
        {
            m_levelPointAcy = new LevelPointAccuracy();
        }

        /// <summary>
        /// 点名
        /// </summary>
        public string PName
        {
            set
            {
                m_levelPointAcy.pName = value;
            }
            get
            {
                return (m_levelPointAcy.pName);
            }
        }

        /// <summary>
        /// The record is the caller's; nothing is held here that needs releasing.
        /// </summary>
        private void ReleaseData()
        {
        }
    }

    public partial class MPointAccuracy
    {
        public MPointAccuracy()
        {
            m_pData = new PointAccuracy();
        }

        /// <summary>
        /// 点名
        /// </summary>
        public string PName
        {
            set
            {
                m_pData.pName = value;
            }
            get
            {
                return m_pData.pName;
            }
        }

        /// <summary>
        /// The record is the caller's; nothing is held here that needs releasing.
        /// </summary>
        private void ReleaseData()
        {
        }
    }
}
