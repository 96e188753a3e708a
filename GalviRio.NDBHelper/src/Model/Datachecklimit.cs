/*
 * Holds one project's tolerance limits for data checking, with an update time and a remark. There
 * are upper and lower limits for the XY deviation element and for the spacing element. The four
 * limits are plain decimals, with no check that a lower limit stays below its upper one. Only the
 * project number and remark setters validate length, and the all-fields constructor stores its
 * arguments directly, bypassing even those checks.
 */
using System;
using Iesi.Collections;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 自动化采集/数据检核限差表
    /// </summary>
    public class Datachecklimit
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Datachecklimit() { }
		
        /// <summary>
        /// Constructor for required fields.
        /// </summary>
        public Datachecklimit(
			System.String dclProjectNo,
			System.Decimal dclDeltMaxLimit,
			System.Decimal dclDeltMinLimit,
			System.Decimal dclAccMaxLimit,
			System.Decimal dclAccMinLimit,
			System.DateTime dclUpdateTime,
			System.String dclRemark)
        {
			// If the default constructor is used instead, DclUpdateTime stays DateTime.MinValue
			// and the four limits stay 0 until set.
			this._dclProjectNo = dclProjectNo;
			this._dclDeltMaxLimit = dclDeltMaxLimit;
			this._dclDeltMinLimit = dclDeltMinLimit;
			this._dclAccMaxLimit = dclAccMaxLimit;
			this._dclAccMinLimit = dclAccMinLimit;
			this._dclUpdateTime = dclUpdateTime;
			this._dclRemark = dclRemark;
        }
        #endregion
    
        #region Public Properties

        /// <summary>
        /// </summary>
        public virtual System.Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
		
        /// <summary>
        /// 工程编码
        /// </summary>
        public virtual System.String DclProjectNo
        {
            get { return _dclProjectNo; }
            set
            {
                // Project numbers up to 75 characters are accepted; 76 throw and the old value is
                // kept.
                if( value != null && value.Length > 75)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DclProjectNo", value, value.ToString());		                
				}
                
                _dclProjectNo = value;			            
            }
        }

        /// <summary>
        /// XY偏差要素上限差
        /// </summary>
        public virtual System.Decimal DclDeltMaxLimit
        {
            // Setting a maximum below its minimum, for example 0.002 against 0.005, is accepted as
            // is; the class enforces no ordering within either pair.
            get { return _dclDeltMaxLimit; }
            set { _dclDeltMaxLimit = value; }
        }

        /// <summary>
        /// XY偏差要素下限差
        /// </summary>
        public virtual System.Decimal DclDeltMinLimit
        {
            get { return _dclDeltMinLimit; }
            set { _dclDeltMinLimit = value; }
        }

        /// <summary>
        /// 间距要素上限差
        /// </summary>
        public virtual System.Decimal DclAccMaxLimit
        {
            get { return _dclAccMaxLimit; }
            set { _dclAccMaxLimit = value; }
        }

        /// <summary>
        /// 间距要素下限差
        /// </summary>
        public virtual System.Decimal DclAccMinLimit
        {
            get { return _dclAccMinLimit; }
            set { _dclAccMinLimit = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public virtual System.DateTime DclUpdateTime
        {
            get { return _dclUpdateTime; }
            set { _dclUpdateTime = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual System.String DclRemark
        {
            get { return _dclRemark; }
            set
            {
                // Remarks allow 765 characters; longer text throws instead of being truncated.
                if( value != null && value.Length > 765)
                {
					throw new ArgumentOutOfRangeException("Invalid value for DclRemark", value, value.ToString());		                
				}
                
                _dclRemark = value;			            
            }
        }
        #endregion
      

        #region Private Members
        /// <summary>
        /// </summary>
        protected System.Int32 _id;
        /// <summary>
        /// 工程编码
        /// </summary>
        protected System.String _dclProjectNo;
        /// <summary>
        /// XY偏差要素上限差
        /// </summary>
        protected System.Decimal _dclDeltMaxLimit;
        /// <summary>
        /// XY偏差要素下限差
        /// </summary>
        protected System.Decimal _dclDeltMinLimit;
        /// <summary>
        /// 间距要素上限差
        /// </summary>
        protected System.Decimal _dclAccMaxLimit;
        /// <summary>
        /// 间距要素下限差
        /// </summary>
        protected System.Decimal _dclAccMinLimit;
        /// <summary>
        /// 更新时间
        /// </summary>
        protected System.DateTime _dclUpdateTime;
        /// <summary>
        /// 备注
        /// </summary>
        protected System.String _dclRemark;
        #endregion
    }
}
