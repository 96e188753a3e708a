/*
 * Holds one railway unit record: a railway number, a unit number, a remark, and start and end DK
 * values as decimals. Both constructors leave Id at 0. The five-argument constructor writes the
 * fields directly, so the string length limits in the setters apply only to later property
 * assignments.
 */
namespace GalviRio.NDBHelper.Model
{
    using System; 
 
    public class Railwayunitinfo 
    {
        #region Fields
        protected int _id;
        protected string _rURailWayNo;
        protected decimal _rUStartDK;
        protected decimal _rUEndDK;
        protected string _rUUnitNo;
        protected string _rURemark; 
        #endregion
        #region Constructors

        public Railwayunitinfo() { }

        /// <summary>
        /// Each argument goes straight to its field. For example, a 20-character rURailWayNo is
        /// kept here, although the RURailWayNo setter throws above 15.
        /// </summary>
        public Railwayunitinfo( string rURailWayNo, decimal rUStartDK, decimal rUEndDK, string rUUnitNo, string rURemark ) {
         this._rURailWayNo = rURailWayNo;
         this._rUStartDK = rUStartDK;
         this._rUEndDK = rUEndDK;
         this._rUUnitNo = rUUnitNo;
         this._rURemark = rURemark;
        }
        #endregion
        #region Public Properties

        public virtual int Id {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string RURailWayNo {
            get { return _rURailWayNo; }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RURailWayNo", value, value.ToString());
                _rURailWayNo = value;
            }
        }

        /// <summary>
        /// Start and end are independent decimals, and nothing here requires RUStartDK to be less
        /// than or equal to RUEndDK.
        /// </summary>
        public virtual decimal RUStartDK {
            get { return _rUStartDK; }
            set { _rUStartDK = value; }
        }

        public virtual decimal RUEndDK {
            get { return _rUEndDK; }
            set { _rUEndDK = value; }
        }

        public virtual string RUUnitNo {
            get { return _rUUnitNo; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for RUUnitNo", value, value.ToString());
                _rUUnitNo = value;
            }
        }

        public virtual string RURemark {
            get { return _rURemark; }
            set
            {
                // The remark limit here is 600 characters, unlike the 765 used by the remark
                // fields of the other model classes shown.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for RURemark", value, value.ToString());
                _rURemark = value;
            }
        }
        #endregion
    }
}
