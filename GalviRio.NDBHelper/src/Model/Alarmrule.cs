/*
 * Describes one warning-grade rule for a project: whether it applies to rate or to acceleration, a
 * value, a display colour, the grade it assigns and how many consecutive periods it covers.
 * Nothing here evaluates the rule; the class only carries its settings. The name, project number
 * and colour are length-checked in their setters.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 预警等级规则
    /// </summary>
    public class Alarmrule {
        #region Field

        protected int _id;

        protected string _aRProjectNo;

        protected string _aRName;

        /// <summary>
        /// Per the property comment, 0 means rate and 1 means acceleration, but other short values
        /// are stored without complaint.
        /// </summary>
        protected short _aRType;

        /// <summary>
        /// The decimal value of the rule; how it combines with a limit is not decided in this
        /// class.
        /// </summary>
        protected decimal _aRTimes;

        protected string _aRColor;

        protected short _aRGrade;

        /// <summary>
        /// The number of consecutive periods, held as a short; 0 or negative values are not
        /// rejected.
        /// </summary>
        protected short _aRdays;

        protected DateTime _aRUpdateTime;

        #endregion

        #region Constructor

        public Alarmrule() {}

        /// <summary>
        /// Writes fields directly, so the 75-, 120- and 45-character caps are not applied to these
        /// arguments. ARUpdateTime is taken as given rather than set to the current time.
        /// </summary>
        public Alarmrule( string aRProjectNo, string aRName, short aRType, decimal aRTimes, string aRColor, short aRGrade, short aRdays, DateTime aRUpdateTime )
        {
            this._aRProjectNo = aRProjectNo;
            this._aRName = aRName;
            this._aRType = aRType;
            this._aRTimes = aRTimes;
            this._aRColor = aRColor;
            this._aRGrade = aRGrade;
            this._aRdays = aRdays;
            this._aRUpdateTime = aRUpdateTime;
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
        public virtual string ARProjectNo {
            get { return _aRProjectNo; }
            set {
                    if( value != null && value.Length > 75)
                        throw new ArgumentOutOfRangeException("Invalid value for ARProjectNo", value, value.ToString());
                    _aRProjectNo = value; 
            }
        }

        /// <summary>
        /// 规则名称
        /// </summary>
        public virtual string ARName {
            get { return _aRName; }
            set {
                    // Rule names may be up to 120 characters, and null passes.
                    if( value != null && value.Length > 120)
                        throw new ArgumentOutOfRangeException("Invalid value for ARName", value, value.ToString());
                    _aRName = value; 
            }
        }

        /// <summary>
        /// 规则类型(0 速率 1 加速度)
        /// </summary>
        public virtual short ARType {
            get { return _aRType; }
            set { _aRType = value; }
        }

        /// <summary>
        /// 值
        /// </summary>
        public virtual decimal ARTimes {
            get { return _aRTimes; }
            set { _aRTimes = value; }
        }

        /// <summary>
        /// 赋色
        /// </summary>
        public virtual string ARColor {
            get { return _aRColor; }
            set {
                    // Colour text is capped at 45 characters, and its format is not checked.
                    if( value != null && value.Length > 45)
                        throw new ArgumentOutOfRangeException("Invalid value for ARColor", value, value.ToString());
                    _aRColor = value; 
            }
        }

        /// <summary>
        /// 预警等级
        /// </summary>
        public virtual short ARGrade {
            get { return _aRGrade; }
            set { _aRGrade = value; }
        }

        /// <summary>
        /// 观察期(几个连续周期的数据)
        /// </summary>
        public virtual short ARdays {
            get { return _aRdays; }
            set { _aRdays = value; }
        }

        /// <summary>
        /// UPDATE_TIME
        /// </summary>
        public virtual DateTime ARUpdateTime {
            get { return _aRUpdateTime; }
            set { _aRUpdateTime = value; }
        }

        #endregion
    }
}
