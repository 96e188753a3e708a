/*
 * Stores a project's warning limits, a rate-of-change limit and a settlement acceleration limit,
 * together with the last update time and a remark. Values arrive through the full constructor,
 * which writes fields directly, or through virtual properties, of which only the two string
 * setters validate length.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 预警等级
    /// </summary>
    public class Alarmlimit {
        #region Field

        protected int _id;

        protected string _aLProjectNo;

        /// <summary>
        /// The property comment speaks of one decimal place, but the setter stores whatever
        /// precision it is given.
        /// </summary>
        protected decimal _aLRateLimit;

        protected decimal _aLAccLimit;

        /// <summary>
        /// Defaults to DateTime.MinValue with the parameterless constructor, and nothing here sets
        /// it to the current time.
        /// </summary>
        protected DateTime _aLUpdateTime;

        protected string _aLRemark;

        #endregion

        #region Constructor

        public Alarmlimit() {}

        public Alarmlimit( string aLProjectNo, decimal aLRateLimit, decimal aLAccLimit, DateTime aLUpdateTime, string aLRemark )
        {
            // These are direct field writes, so the setters' 75- and 765-character limits are not
            // applied to constructor arguments.
            this._aLProjectNo = aLProjectNo;
            this._aLRateLimit = aLRateLimit;
            this._aLAccLimit = aLAccLimit;
            this._aLUpdateTime = aLUpdateTime;
            this._aLRemark = aLRemark;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public virtual int Id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 项目编号
        /// </summary>
        public virtual string ALProjectNo {
            get { return _aLProjectNo; }
            set {
                    // Null is stored. A non-null project number longer than 75 characters throws
                    // and leaves the old value in place.
                    if( value != null && value.Length > 75)
                        throw new ArgumentOutOfRangeException("Invalid value for ALProjectNo", value, value.ToString());
                    _aLProjectNo = value; 
            }
        }

        /// <summary>
        /// 变化速率限值(保留一位小数)
        /// </summary>
        public virtual decimal ALRateLimit {
            get { return _aLRateLimit; }
            set { _aLRateLimit = value; }
        }

        /// <summary>
        /// 沉降加速度限值
        /// </summary>
        public virtual decimal ALAccLimit {
            get { return _aLAccLimit; }
            set { _aLAccLimit = value; }
        }

        /// <summary>
        /// 最后一次更新时间
        /// </summary>
        public virtual DateTime ALUpdateTime {
            get { return _aLUpdateTime; }
            set { _aLUpdateTime = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string ALRemark {
            get { return _aLRemark; }
            set {
                    // The remark limit is 765 characters, checked the same way.
                    if( value != null && value.Length > 765)
                        throw new ArgumentOutOfRangeException("Invalid value for ALRemark", value, value.ToString());
                    _aLRemark = value; 
            }
        }

        #endregion
    }
}
