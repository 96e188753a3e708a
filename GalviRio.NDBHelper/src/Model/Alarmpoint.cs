/*
 * Represents one warning raised for a monitoring point. It records where the point lies (line,
 * project, section, mileage, hundred-metre marker), what was measured and when, the limits in
 * force and the measured rate and acceleration. It also holds the warning level and how the
 * warning was handled. It is a data holder only: no member compares values against limits or
 * derives the level. Each string setter checks its own maximum length, while the full constructor
 * writes all twenty fields except Id directly and so skips those checks.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 预警表
    /// </summary>
    public class Alarmpoint {
        #region Field

        /// <summary>
        /// Identity of the warning record, left at 0 by both constructors.
        /// </summary>
        protected int _id;

        protected string _aPLineCode;

        protected string _aPProejctNo;

        protected string _aPSecNo;

        /// <summary>
        /// The numeric point id is kept alongside the point name, and nothing checks one against
        /// the other.
        /// </summary>
        protected int _aPPointId;

        protected string _aPPointName;

        /// <summary>
        /// APDK and APPL both carry a mileage per the property comments, but they are separate
        /// fields and nothing keeps them equal.
        /// </summary>
        protected decimal _aPDK;

        protected string _aPPointType;

        protected string _aPSurveyType;

        protected DateTime _aPSurveyTime;

        /// <summary>
        /// Stored as short, and the values a level may take are not limited here.
        /// </summary>
        protected short _aPAlarmLevel;

        protected decimal _aPRateLimit;

        /// <summary>
        /// The limits are separate decimal fields of this record, so later changes to a limit
        /// record do not alter a warning already built.
        /// </summary>
        protected decimal _aPAccLimit;

        /// <summary>
        /// The property comment asks for two decimal places, but values are stored unrounded.
        /// </summary>
        protected decimal _aPRateValue;

        protected decimal _aPAccValue;

        /// <summary>
        /// The property comment lists status codes 0 to 3, but any short is accepted.
        /// </summary>
        protected short _aPStatus;

        protected string _aPAlarmHandle;

        /// <summary>
        /// APSurveyTime and APAlarmTime are independent, and with the parameterless constructor
        /// both start at DateTime.MinValue.
        /// </summary>
        protected DateTime _aPAlarmTime;

        protected decimal _aPPL;

        protected decimal _aPPB;

        protected string _aPRemark;

        #endregion

        #region Constructor

        /// <summary>
        /// Produces an empty record with strings null, numbers 0 and dates at DateTime.MinValue, to
        /// be filled later through the validated setters.
        /// </summary>
        public Alarmpoint() {}

        /// <summary>
        /// Parameter order matches the field declarations. Swapping two decimal or string arguments
        /// still compiles and puts values in the wrong fields, and no setter runs to catch length
        /// overruns either.
        /// </summary>
        public Alarmpoint( string aPLineCode, string aPProejctNo, string aPSecNo, int aPPointId, string aPPointName, decimal aPDK, string aPPointType, string aPSurveyType, DateTime aPSurveyTime, short aPAlarmLevel, decimal aPRateLimit, decimal aPAccLimit, decimal aPRateValue, decimal aPAccValue, short aPStatus, string aPAlarmHandle, DateTime aPAlarmTime, decimal aPPL, decimal aPPB, string aPRemark )
        {
            this._aPLineCode = aPLineCode;
            this._aPProejctNo = aPProejctNo;
            this._aPSecNo = aPSecNo;
            this._aPPointId = aPPointId;
            this._aPPointName = aPPointName;
            this._aPDK = aPDK;
            this._aPPointType = aPPointType;
            this._aPSurveyType = aPSurveyType;
            this._aPSurveyTime = aPSurveyTime;
            this._aPAlarmLevel = aPAlarmLevel;
            this._aPRateLimit = aPRateLimit;
            this._aPAccLimit = aPAccLimit;
            this._aPRateValue = aPRateValue;
            this._aPAccValue = aPAccValue;
            this._aPStatus = aPStatus;
            this._aPAlarmHandle = aPAlarmHandle;
            this._aPAlarmTime = aPAlarmTime;
            this._aPPL = aPPL;
            this._aPPB = aPPB;
            this._aPRemark = aPRemark;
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
        public virtual string APLineCode {
            get { return _aPLineCode; }
            set {
                    // The line code is capped at 30 characters, half the 60 used here for the
                    // point name and project number.
                    if( value != null && value.Length > 30)
                        throw new ArgumentOutOfRangeException("Invalid value for APLineCode", value, value.ToString());
                    _aPLineCode = value; 
            }
        }

        /// <summary>
        /// 项目编号
        /// </summary>
        public virtual string APProejctNo {
            get { return _aPProejctNo; }
            set {
                    if( value != null && value.Length > 60)
                        throw new ArgumentOutOfRangeException("Invalid value for APProejctNo", value, value.ToString());
                    _aPProejctNo = value; 
            }
        }

        /// <summary>
        /// 里程分段
        /// </summary>
        public virtual string APSecNo {
            get { return _aPSecNo; }
            set {
                    // The section number allows up to 90 characters, and null is kept.
                    if( value != null && value.Length > 90)
                        throw new ArgumentOutOfRangeException("Invalid value for APSecNo", value, value.ToString());
                    _aPSecNo = value; 
            }
        }

        /// <summary>
        /// 测点ID
        /// </summary>
        public virtual int APPointId {
            get { return _aPPointId; }
            set { _aPPointId = value; }
        }

        /// <summary>
        /// 测点名称
        /// </summary>
        public virtual string APPointName {
            get { return _aPPointName; }
            set {
                    if( value != null && value.Length > 60)
                        throw new ArgumentOutOfRangeException("Invalid value for APPointName", value, value.ToString());
                    _aPPointName = value; 
            }
        }

        /// <summary>
        /// 里程
        /// </summary>
        public virtual decimal APDK {
            get { return _aPDK; }
            set { _aPDK = value; }
        }

        /// <summary>
        /// 测点类型
        /// </summary>
        public virtual string APPointType {
            get { return _aPPointType; }
            set {
                    // The point type is limited to 18 characters and the survey type below to 15.
                    // A 19-character type throws before the field changes.
                    if( value != null && value.Length > 18)
                        throw new ArgumentOutOfRangeException("Invalid value for APPointType", value, value.ToString());
                    _aPPointType = value; 
            }
        }

        /// <summary>
        /// 测量类型
        /// </summary>
        public virtual string APSurveyType {
            get { return _aPSurveyType; }
            set {
                    if( value != null && value.Length > 15)
                        throw new ArgumentOutOfRangeException("Invalid value for APSurveyType", value, value.ToString());
                    _aPSurveyType = value; 
            }
        }

        /// <summary>
        /// 测量日期
        /// </summary>
        public virtual DateTime APSurveyTime {
            get { return _aPSurveyTime; }
            set { _aPSurveyTime = value; }
        }

        /// <summary>
        /// 预警等级
        /// </summary>
        public virtual short APAlarmLevel {
            get { return _aPAlarmLevel; }
            set { _aPAlarmLevel = value; }
        }

        /// <summary>
        /// 变化速率限值
        /// </summary>
        public virtual decimal APRateLimit {
            get { return _aPRateLimit; }
            set { _aPRateLimit = value; }
        }

        /// <summary>
        /// 沉降加速度限值
        /// </summary>
        public virtual decimal APAccLimit {
            get { return _aPAccLimit; }
            set { _aPAccLimit = value; }
        }

        /// <summary>
        /// 变化速率值(保留两位小数)
        /// </summary>
        public virtual decimal APRateValue {
            get { return _aPRateValue; }
            set { _aPRateValue = value; }
        }

        /// <summary>
        /// 沉降加速度值
        /// </summary>
        public virtual decimal APAccValue {
            get { return _aPAccValue; }
            set { _aPAccValue = value; }
        }

        /// <summary>
        /// 处理状态(0 未处理 1已处理 2 复查通过 3复查不通过)
        /// </summary>
        public virtual short APStatus {
            get { return _aPStatus; }
            set { _aPStatus = value; }
        }

        /// <summary>
        /// 预警处置
        /// </summary>
        public virtual string APAlarmHandle {
            get { return _aPAlarmHandle; }
            set {
                    // The handling text has the largest cap in these models, 65535 characters. An
                    // over-length string throws ArgumentOutOfRangeException carrying the rejected
                    // string as its value.
                    if( value != null && value.Length > 65535)
                        throw new ArgumentOutOfRangeException("Invalid value for APAlarmHandle", value, value.ToString());
                    _aPAlarmHandle = value; 
            }
        }

        /// <summary>
        /// 预警时间
        /// </summary>
        public virtual DateTime APAlarmTime {
            get { return _aPAlarmTime; }
            set { _aPAlarmTime = value; }
        }

        /// <summary>
        /// 里程
        /// </summary>
        public virtual decimal APPL {
            get { return _aPPL; }
            set { _aPPL = value; }
        }

        /// <summary>
        /// 百米标
        /// </summary>
        public virtual decimal APPB {
            get { return _aPPB; }
            set { _aPPB = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string APRemark {
            get { return _aPRemark; }
            set {
                    // The remark limit is 765 characters.
                    if( value != null && value.Length > 765)
                        throw new ArgumentOutOfRangeException("Invalid value for APRemark", value, value.ToString());
                    _aPRemark = value; 
            }
        }

        #endregion
    }
}
