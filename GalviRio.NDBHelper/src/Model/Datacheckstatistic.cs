/*
 * Records the outcome of one check on a surveyed point. It holds where the point lies (line,
 * project, job, section, point id and name, chainage), what was measured and when, and the limits
 * that applied. It also holds the measured XY deviation and spacing values, a status code, the
 * check time and text notes. Properties are virtual wrappers over protected fields: string setters
 * throw ArgumentOutOfRangeException past their length limits, while numeric and date setters
 * accept anything. The class neither compares the measured values with the limits nor sets
 * DcsCheckStatus itself; those fields hold whatever was assigned. The full constructor writes
 * fields directly without the length checks.
 */
using System;
using Iesi.Collections;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 自动化采集/数据检核统计表
    /// </summary>
    public class Datacheckstatistic
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Datacheckstatistic() { }
		
        /// <summary>
        /// Constructor for required fields.
        /// </summary>
        public Datacheckstatistic(
			System.String dcsLineCode,
			System.String dcsProjectNo,
			System.String dcsJobCode,
			System.String dcsSecNo,
			System.Int32 dcsPointId,
			System.String dcsPointName,
			System.Decimal dcsDK,
			System.String dcsPointType,
			System.String dcsSurveyType,
			System.DateTime dcsSurveyTime,
			System.Int16 dcsCheckLevel,
			System.Decimal dcsDeltMaxLimit,
			System.Decimal dcsAccMaxLimit,
			System.Decimal dcsAccMinLimit,
			System.Decimal dcsDeltMinLimit,
			System.String dcsContent,
			System.Decimal dcsDeltValue,
			System.Decimal dcsAccValue,
			System.Int16 dcsCheckStatus,
			System.DateTime dcsCheckTime,
			System.String dcsRemark)
        {
			// The constructor takes the limits in the order DeltMax, AccMax, AccMin, DeltMin,
			// which differs from the DeltMax, DeltMin, AccMax, AccMin order of Datachecklimit's
			// constructor. All four are decimals, so passing them positionally in the other order
			// silently swaps limits.
			this._dcsLineCode = dcsLineCode;
			this._dcsProjectNo = dcsProjectNo;
			this._dcsJobCode = dcsJobCode;
			this._dcsSecNo = dcsSecNo;
			this._dcsPointId = dcsPointId;
			this._dcsPointName = dcsPointName;
			this._dcsDK = dcsDK;
			this._dcsPointType = dcsPointType;
			this._dcsSurveyType = dcsSurveyType;
			this._dcsSurveyTime = dcsSurveyTime;
			this._dcsCheckLevel = dcsCheckLevel;
			this._dcsDeltMaxLimit = dcsDeltMaxLimit;
			this._dcsAccMaxLimit = dcsAccMaxLimit;
			this._dcsAccMinLimit = dcsAccMinLimit;
			this._dcsDeltMinLimit = dcsDeltMinLimit;
			this._dcsContent = dcsContent;
			this._dcsDeltValue = dcsDeltValue;
			this._dcsAccValue = dcsAccValue;
			this._dcsCheckStatus = dcsCheckStatus;
			this._dcsCheckTime = dcsCheckTime;
			this._dcsRemark = dcsRemark;
        }
        #endregion
    
        #region Public Properties

        /// <summary>
        /// </summary>
        public virtual System.Int32 Id
        {
            // Id is not a constructor parameter and stays 0 until assigned here.
            get { return _id; }
            set { _id = value; }
        }
		
        /// <summary>
        /// </summary>
        public virtual System.String DcsLineCode
        {
            get { return _dcsLineCode; }
            set
            {
                // Line codes are capped at 30 characters, the same as in Cpiiirepairfact but half
                // the 60 allowed by Cpiiiresultreplace.
                if( value != null && value.Length > 30)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsLineCode", value, value.ToString());		                
				}
                
                _dcsLineCode = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.String DcsProjectNo
        {
            get { return _dcsProjectNo; }
            set
            {
                // Project numbers are capped at 60 here against 75 in Datachecklimit, so a
                // 70-character project number accepted there throws here.
                if( value != null && value.Length > 60)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsProjectNo", value, value.ToString());		                
				}
                
                _dcsProjectNo = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.String DcsJobCode
        {
            get { return _dcsJobCode; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsJobCode", value, value.ToString());		                
				}
                
                _dcsJobCode = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.String DcsSecNo
        {
            get { return _dcsSecNo; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsSecNo", value, value.ToString());		                
				}
                
                _dcsSecNo = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.Int32 DcsPointId
        {
            // DcsPointId is a plain integer; nothing here checks that it matches DcsPointName.
            get { return _dcsPointId; }
            set { _dcsPointId = value; }
        }

        /// <summary>
        /// </summary>
        public virtual System.String DcsPointName
        {
            get { return _dcsPointName; }
            set
            {
                if( value != null && value.Length > 60)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsPointName", value, value.ToString());		                
				}
                
                _dcsPointName = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.Decimal DcsDK
        {
            // The chainage is a decimal with no range check; any value, including negatives, is
            // stored.
            get { return _dcsDK; }
            set { _dcsDK = value; }
        }

        /// <summary>
        /// 里程/坐标
        /// </summary>
        public virtual System.String DcsPointType
        {
            get { return _dcsPointType; }
            set
            {
                // Point type text is capped at 18 characters and survey type below at 15, the
                // shortest limits in the class.
                if( value != null && value.Length > 18)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsPointType", value, value.ToString());		                
				}
                
                _dcsPointType = value;			            
            }
        }

        /// <summary>
        /// XY要素/间距要素
        /// </summary>
        public virtual System.String DcsSurveyType
        {
            get { return _dcsSurveyType; }
            set
            {
                if( value != null && value.Length > 15)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsSurveyType", value, value.ToString());		                
				}
                
                _dcsSurveyType = value;			            
            }
        }

        /// <summary>
        /// 测量时间
        /// </summary>
        public virtual System.DateTime DcsSurveyTime
        {
            // With the default constructor, both this and DcsCheckTime stay DateTime.MinValue
            // until set, and the class does not require one to precede the other.
            get { return _dcsSurveyTime; }
            set { _dcsSurveyTime = value; }
        }

        /// <summary>
        /// 检核等级
        /// </summary>
        public virtual System.Int16 DcsCheckLevel
        {
            // Any Int16 is stored as the check level; there is no range validation.
            get { return _dcsCheckLevel; }
            set { _dcsCheckLevel = value; }
        }

        /// <summary>
        /// XY偏差要素上限差
        /// </summary>
        public virtual System.Decimal DcsDeltMaxLimit
        {
            // This record keeps its own limit values and holds no reference to a Datachecklimit,
            // so changing that record does not change what is stored here.
            get { return _dcsDeltMaxLimit; }
            set { _dcsDeltMaxLimit = value; }
        }

        /// <summary>
        /// 间距要素上限差
        /// </summary>
        public virtual System.Decimal DcsAccMaxLimit
        {
            get { return _dcsAccMaxLimit; }
            set { _dcsAccMaxLimit = value; }
        }

        /// <summary>
        /// 间距要素下限差
        /// </summary>
        public virtual System.Decimal DcsAccMinLimit
        {
            get { return _dcsAccMinLimit; }
            set { _dcsAccMinLimit = value; }
        }

        /// <summary>
        /// XY偏差要素下限差
        /// </summary>
        public virtual System.Decimal DcsDeltMinLimit
        {
            get { return _dcsDeltMinLimit; }
            set { _dcsDeltMinLimit = value; }
        }

        /// <summary>
        /// 指标预警内容
        /// </summary>
        public virtual System.String DcsContent
        {
            get { return _dcsContent; }
            set
            {
                // The warning content allows 765 characters; longer text throws.
                if( value != null && value.Length > 765)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsContent", value, value.ToString());		                
				}
                
                _dcsContent = value;			            
            }
        }

        /// <summary>
        /// XY偏差要素偏差值xyd等
        /// </summary>
        public virtual System.Decimal DcsDeltValue
        {
            // Measured values are not checked against the limits on assignment. For example, a
            // DcsDeltValue of 0.008 against a DcsDeltMaxLimit of 0.005 is stored without changing
            // DcsCheckStatus.
            get { return _dcsDeltValue; }
            set { _dcsDeltValue = value; }
        }

        /// <summary>
        /// 间距要素偏差值lengthd
        /// </summary>
        public virtual System.Decimal DcsAccValue
        {
            get { return _dcsAccValue; }
            set { _dcsAccValue = value; }
        }

        /// <summary>
        /// 检核不通过为2/检核通过为0
        /// </summary>
        public virtual System.Int16 DcsCheckStatus
        {
            // Any Int16 is accepted; per the summary 2 marks a failure and 0 a pass, and other
            // values are not rejected.
            get { return _dcsCheckStatus; }
            set { _dcsCheckStatus = value; }
        }

        /// <summary>
        /// 检测时间
        /// </summary>
        public virtual System.DateTime DcsCheckTime
        {
            get { return _dcsCheckTime; }
            set { _dcsCheckTime = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual System.String DcsRemark
        {
            get { return _dcsRemark; }
            set
            {
                // Remarks share the 765-character limit of DcsContent; a longer value throws and
                // the previous remark stays.
                if( value != null && value.Length > 765)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DcsRemark", value, value.ToString());		                
				}
                
                _dcsRemark = value;			            
            }
        }
        #endregion
      

        #region Private Members
        /// <summary>
        /// </summary>
        protected System.Int32 _id;
        /// <summary>
        /// </summary>
        protected System.String _dcsLineCode;
        /// <summary>
        /// </summary>
        protected System.String _dcsProjectNo;
        /// <summary>
        /// </summary>
        protected System.String _dcsJobCode;
        /// <summary>
        /// </summary>
        protected System.String _dcsSecNo;
        /// <summary>
        /// </summary>
        protected System.Int32 _dcsPointId;
        /// <summary>
        /// </summary>
        protected System.String _dcsPointName;
        /// <summary>
        /// </summary>
        protected System.Decimal _dcsDK;
        /// <summary>
        /// 里程/坐标
        /// </summary>
        protected System.String _dcsPointType;
        /// <summary>
        /// XY要素/间距要素
        /// </summary>
        protected System.String _dcsSurveyType;
        /// <summary>
        /// 测量时间
        /// </summary>
        protected System.DateTime _dcsSurveyTime;
        /// <summary>
        /// 检核等级
        /// </summary>
        protected System.Int16 _dcsCheckLevel;
        /// <summary>
        /// XY偏差要素上限差
        /// </summary>
        protected System.Decimal _dcsDeltMaxLimit;
        /// <summary>
        /// 间距要素上限差
        /// </summary>
        protected System.Decimal _dcsAccMaxLimit;
        /// <summary>
        /// 间距要素下限差
        /// </summary>
        protected System.Decimal _dcsAccMinLimit;
        /// <summary>
        /// XY偏差要素下限差
        /// </summary>
        protected System.Decimal _dcsDeltMinLimit;
        /// <summary>
        /// 指标预警内容
        /// </summary>
        protected System.String _dcsContent;
        /// <summary>
        /// XY偏差要素偏差值xyd等
        /// </summary>
        protected System.Decimal _dcsDeltValue;
        /// <summary>
        /// 间距要素偏差值lengthd
        /// </summary>
        protected System.Decimal _dcsAccValue;
        /// <summary>
        /// 检核不通过为2/检核通过为0
        /// </summary>
        protected System.Int16 _dcsCheckStatus;
        /// <summary>
        /// 检测时间
        /// </summary>
        protected System.DateTime _dcsCheckTime;
        /// <summary>
        /// 备注
        /// </summary>
        protected System.String _dcsRemark;
        #endregion
    }
}
