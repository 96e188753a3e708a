/*
 * Holds one row of warning statistics for a monitoring point. It records the point's line,
 * project, job and section, its identity and mileage, and the survey that produced it. It also
 * holds the limits, the measured rate and acceleration, the warning level and the review status.
 * Compared with the warning record it adds a job code and has no handling text, hundred-metre
 * marker or second mileage. Like the other models it only stores values: string setters reject
 * over-length input, while the full constructor sets eighteen fields directly and bypasses those
 * checks.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 预警统计表
    /// </summary>
    public class Alarmstatistic {
        #region Field

        /// <summary>
        /// Identity, not set by either constructor, so it is 0 until assigned.
        /// </summary>
        protected int _id;

        protected string _aSLineCode;

        protected string _aSProejctNo;

        /// <summary>
        /// The job code is capped at 90 characters, the same as the section number.
        /// </summary>
        protected string _aSJobCode;

        protected string _aSSecNo;

        /// <summary>
        /// The numeric point id and point name sit side by side, and nothing checks that they refer
        /// to the same point.
        /// </summary>
        protected int _aSPointId;

        protected string _aSPointName;

        protected decimal _aSDK;

        protected string _aSPointType;

        protected string _aSSurveyType;

        /// <summary>
        /// Survey time and alarm time are separate, and nothing orders one before the other.
        /// </summary>
        protected DateTime _aSSurveyTime;

        /// <summary>
        /// Per the property comment, levels 0 to 3 mean normal, yellow, orange and red. The short
        /// field accepts any value, so a 4 would be stored unchecked.
        /// </summary>
        protected short _aSAlarmLevel;

        protected decimal _aSRateLimit;

        /// <summary>
        /// The limits are stored in the row next to the measured rate and acceleration, and no
        /// comparison between them happens here.
        /// </summary>
        protected decimal _aSAccLimit;

        protected decimal _aSRateValue;

        protected decimal _aSAccValue;

        /// <summary>
        /// Review state, 0 to 3 per the property comment, kept separately from the alarm level.
        /// </summary>
        protected short _aSCheckStatus;

        protected DateTime _aSAlarmTime;

        protected string _aSRemark;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an empty record with strings null, numbers 0 and both dates at
        /// DateTime.MinValue.
        /// </summary>
        public Alarmstatistic() {}

        /// <summary>
        /// Argument order follows the field order. Several adjacent parameters share a type, such
        /// as the four decimals for limits and values, so a swapped pair compiles and is stored
        /// without any check.
        /// </summary>
        public Alarmstatistic( string aSLineCode, string aSProejctNo, string aSJobCode, string aSSecNo, int aSPointId, string aSPointName, decimal aSDK, string aSPointType, string aSSurveyType, DateTime aSSurveyTime, short aSAlarmLevel, decimal aSRateLimit, decimal aSAccLimit, decimal aSRateValue, decimal aSAccValue, short aSCheckStatus, DateTime aSAlarmTime, string aSRemark )
        {
            this._aSLineCode = aSLineCode;
            this._aSProejctNo = aSProejctNo;
            this._aSJobCode = aSJobCode;
            this._aSSecNo = aSSecNo;
            this._aSPointId = aSPointId;
            this._aSPointName = aSPointName;
            this._aSDK = aSDK;
            this._aSPointType = aSPointType;
            this._aSSurveyType = aSSurveyType;
            this._aSSurveyTime = aSSurveyTime;
            this._aSAlarmLevel = aSAlarmLevel;
            this._aSRateLimit = aSRateLimit;
            this._aSAccLimit = aSAccLimit;
            this._aSRateValue = aSRateValue;
            this._aSAccValue = aSAccValue;
            this._aSCheckStatus = aSCheckStatus;
            this._aSAlarmTime = aSAlarmTime;
            this._aSRemark = aSRemark;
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
        /// 线路编码
        /// </summary>
        public virtual string ASLineCode {
            get { return _aSLineCode; }
            set {
                    // The line code is capped at 30 characters and the project number below at 60,
                    // and null is allowed for both.
                    if( value != null && value.Length > 30)
                        throw new ArgumentOutOfRangeException("Invalid value for ASLineCode", value, value.ToString());
                    _aSLineCode = value; 
            }
        }

        /// <summary>
        /// 项目编号
        /// </summary>
        public virtual string ASProejctNo {
            get { return _aSProejctNo; }
            set {
                    if( value != null && value.Length > 60)
                        throw new ArgumentOutOfRangeException("Invalid value for ASProejctNo", value, value.ToString());
                    _aSProejctNo = value; 
            }
        }

        /// <summary>
        /// 作业编号
        /// </summary>
        public virtual string ASJobCode {
            get { return _aSJobCode; }
            set {
                    // A 91-character job code throws, while 90 characters are accepted and stored.
                    if( value != null && value.Length > 90)
                        throw new ArgumentOutOfRangeException("Invalid value for ASJobCode", value, value.ToString());
                    _aSJobCode = value; 
            }
        }

        /// <summary>
        /// 里程分段
        /// </summary>
        public virtual string ASSecNo {
            get { return _aSSecNo; }
            set {
                    if( value != null && value.Length > 90)
                        throw new ArgumentOutOfRangeException("Invalid value for ASSecNo", value, value.ToString());
                    _aSSecNo = value; 
            }
        }

        /// <summary>
        /// 测点Id
        /// </summary>
        public virtual int ASPointId {
            get { return _aSPointId; }
            set { _aSPointId = value; }
        }

        /// <summary>
        /// 测点名称
        /// </summary>
        public virtual string ASPointName {
            get { return _aSPointName; }
            set {
                    if( value != null && value.Length > 60)
                        throw new ArgumentOutOfRangeException("Invalid value for ASPointName", value, value.ToString());
                    _aSPointName = value; 
            }
        }

        /// <summary>
        /// 里程
        /// </summary>
        public virtual decimal ASDK {
            get { return _aSDK; }
            set { _aSDK = value; }
        }

        /// <summary>
        /// 测点类型
        /// </summary>
        public virtual string ASPointType {
            get { return _aSPointType; }
            set {
                    // Point type is capped at 18 characters and survey type at 15, the same caps
                    // as in the warning record.
                    if( value != null && value.Length > 18)
                        throw new ArgumentOutOfRangeException("Invalid value for ASPointType", value, value.ToString());
                    _aSPointType = value; 
            }
        }

        /// <summary>
        /// 测量类型
        /// </summary>
        public virtual string ASSurveyType {
            get { return _aSSurveyType; }
            set {
                    if( value != null && value.Length > 15)
                        throw new ArgumentOutOfRangeException("Invalid value for ASSurveyType", value, value.ToString());
                    _aSSurveyType = value; 
            }
        }

        /// <summary>
        /// 测量日期
        /// </summary>
        public virtual DateTime ASSurveyTime {
            get { return _aSSurveyTime; }
            set { _aSSurveyTime = value; }
        }

        /// <summary>
        /// 预警等级(0：正 常 1：黄 2：橙 3：红)
        /// </summary>
        public virtual short ASAlarmLevel {
            get { return _aSAlarmLevel; }
            set { _aSAlarmLevel = value; }
        }

        /// <summary>
        /// 变化速率限值
        /// </summary>
        public virtual decimal ASRateLimit {
            get { return _aSRateLimit; }
            set { _aSRateLimit = value; }
        }

        /// <summary>
        /// 沉降加速度限值
        /// </summary>
        public virtual decimal ASAccLimit {
            get { return _aSAccLimit; }
            set { _aSAccLimit = value; }
        }

        /// <summary>
        /// 变化速率值(保留两位小数)
        /// </summary>
        public virtual decimal ASRateValue {
            // The setter stores the value unrounded; the two decimal places in the property
            // comment are not enforced here.
            get { return _aSRateValue; }
            set { _aSRateValue = value; }
        }

        /// <summary>
        /// 沉降加速度值
        /// </summary>
        public virtual decimal ASAccValue {
            get { return _aSAccValue; }
            set { _aSAccValue = value; }
        }

        /// <summary>
        /// 处理状态(0 未处理 1已处理 2 复查通过 3复查不通过)
        /// </summary>
        public virtual short ASCheckStatus {
            get { return _aSCheckStatus; }
            set { _aSCheckStatus = value; }
        }

        /// <summary>
        /// 预警时间
        /// </summary>
        public virtual DateTime ASAlarmTime {
            get { return _aSAlarmTime; }
            set { _aSAlarmTime = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string ASRemark {
            get { return _aSRemark; }
            set {
                    // Remarks are capped at 765 characters, and an over-length one throws before
                    // the field changes.
                    if( value != null && value.Length > 765)
                        throw new ArgumentOutOfRangeException("Invalid value for ASRemark", value, value.ToString());
                    _aSRemark = value; 
            }
        }

        #endregion
    }
}
