/*
 * Stores one CPIII point result together with its original coordinates, a repair indicator and
 * free-form base-info and remark text. Properties are virtual wrappers over protected fields. The
 * string setters throw ArgumentOutOfRangeException when a value exceeds its length limit, while
 * the short and decimal setters take any value. The field-by-field constructor writes the backing
 * fields directly, bypassing those length checks. A default-constructed instance starts with null
 * strings and zero numbers.
 */
using System;
using Iesi.Collections;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// cp3测量数据实体
    /// </summary>
    public class Cpiiiresultreplace
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Cpiiiresultreplace() { }
		
        /// <summary>
        /// Constructor for required fields.
        /// </summary>
        public Cpiiiresultreplace(
			System.String cRRLineName,
			System.String cRRLineCode,
			System.String cRRProjectNo,
			System.String cRRPointName,
			System.Int16 cRRType,
			System.Int16 cRRISRepair,
			System.Decimal cRRX,
			System.Decimal cRRY,
			System.Decimal cRRZ,
			System.Decimal cRROriginalX,
			System.Decimal cRROriginalY,
			System.Decimal cRROriginalZ,
			System.String cRRBaseInfo,
			System.String cRRRemark)
        {
			// Direct field writes mean a line name over 765 characters or a base-info string over
			// 65535 is accepted here. The same value would be rejected if assigned through the
			// property afterwards.
			this._cRRLineName = cRRLineName;
			this._cRRLineCode = cRRLineCode;
			this._cRRProjectNo = cRRProjectNo;
			this._cRRPointName = cRRPointName;
			this._cRRType = cRRType;
			this._cRRISRepair = cRRISRepair;
			this._cRRX = cRRX;
			this._cRRY = cRRY;
			this._cRRZ = cRRZ;
			this._cRROriginalX = cRROriginalX;
			this._cRROriginalY = cRROriginalY;
			this._cRROriginalZ = cRROriginalZ;
			this._cRRBaseInfo = cRRBaseInfo;
			this._cRRRemark = cRRRemark;
        }
        #endregion
    
        #region Public Properties
        /// <summary>
        /// </summary>
        public virtual System.Int32 Id
        {
            // Id is not a constructor parameter, so it stays 0 until set through this property.
            get { return _id; }
            set { _id = value; }
        }
		
        /// <summary>
        /// </summary>
        public virtual System.String CRRLineName
        {
            get { return _cRRLineName; }
            set
            {
                // Line names allow 765 characters, far more than the 60 allowed for line codes
                // below.
                if( value != null && value.Length > 765)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CRRLineName", value, value.ToString());		                
				}
                
                _cRRLineName = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.String CRRLineCode
        {
            get { return _cRRLineCode; }
            set
            {
                // Line codes are capped at 60 characters here, while Cpiiirepairfact caps its line
                // code at 30. A 45-character code therefore fits this record but throws in a
                // repair record.
                if( value != null && value.Length > 60)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CRRLineCode", value, value.ToString());		                
				}
                
                _cRRLineCode = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.String CRRProjectNo
        {
            get { return _cRRProjectNo; }
            set
            {
                // 75 characters, the same ceiling as the project number in the repair and limit
                // records; 76 throw.
                if( value != null && value.Length > 75)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CRRProjectNo", value, value.ToString());		                
				}
                
                _cRRProjectNo = value;			            
            }
        }

        /// <summary>
        /// </summary>
        public virtual System.String CRRPointName
        {
            get { return _cRRPointName; }
            set
            {
                // Point names allow 90 characters; null passes and a longer value throws without
                // changing the field.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CRRPointName", value, value.ToString());		                
				}
                
                _cRRPointName = value;			            
            }
        }

        /// <summary>
        /// 点类型
        /// </summary>
        public virtual System.Int16 CRRType
        {
            get { return _cRRType; }
            set { _cRRType = value; }
        }

        /// <summary>
        /// </summary>
        public virtual System.Int16 CRRISRepair
        {
            // Stored as given with no range check; the class does not compare CRRX/CRRY/CRRZ with
            // the original coordinates to set it.
            get { return _cRRISRepair; }
            set { _cRRISRepair = value; }
        }

        /// <summary>
        /// X
        /// </summary>
        public virtual System.Decimal CRRX
        {
            // The current coordinates and the CRROriginal values are separate fields, so
            // overwriting CRRX leaves CRROriginalX unchanged.
            get { return _cRRX; }
            set { _cRRX = value; }
        }

        /// <summary>
        /// Y
        /// </summary>
        public virtual System.Decimal CRRY
        {
            get { return _cRRY; }
            set { _cRRY = value; }
        }

        /// <summary>
        /// Z
        /// </summary>
        public virtual System.Decimal CRRZ
        {
            get { return _cRRZ; }
            set { _cRRZ = value; }
        }

        /// <summary>
        /// 原始X
        /// </summary>
        public virtual System.Decimal CRROriginalX
        {
            get { return _cRROriginalX; }
            set { _cRROriginalX = value; }
        }

        /// <summary>
        /// 原始Y
        /// </summary>
        public virtual System.Decimal CRROriginalY
        {
            get { return _cRROriginalY; }
            set { _cRROriginalY = value; }
        }

        /// <summary>
        /// 原始Z
        /// </summary>
        public virtual System.Decimal CRROriginalZ
        {
            get { return _cRROriginalZ; }
            set { _cRROriginalZ = value; }
        }

        /// <summary>
        /// 固定信息
        /// </summary>
        public virtual System.String CRRBaseInfo
        {
            get { return _cRRBaseInfo; }
            set
            {
                // The base-info ceiling is 65535 characters, the highest limit in these records;
                // one character more throws.
                if( value != null && value.Length > 65535)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CRRBaseInfo", value, value.ToString());		                
				}
                
                _cRRBaseInfo = value;			            
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual System.String CRRRemark
        {
            get { return _cRRRemark; }
            set
            {
                // Remarks share the 765-character limit of line names; longer text throws rather
                // than being cut.
                if( value != null && value.Length > 765)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CRRRemark", value, value.ToString());		                
				}
                
                _cRRRemark = value;			            
            }
        }
        #endregion
      

        #region Private Members
        /// <summary>
        /// </summary>
        protected System.Int32 _id;
        /// <summary>
        /// </summary>
        protected System.String _cRRLineName;
        /// <summary>
        /// </summary>
        protected System.String _cRRLineCode;
        /// <summary>
        /// </summary>
        protected System.String _cRRProjectNo;
        /// <summary>
        /// </summary>
        protected System.String _cRRPointName;
        /// <summary>
        /// 点类型
        /// </summary>
        protected System.Int16 _cRRType;
        /// <summary>
        /// </summary>
        protected System.Int16 _cRRISRepair;
        /// <summary>
        /// X
        /// </summary>
        protected System.Decimal _cRRX;
        /// <summary>
        /// Y
        /// </summary>
        protected System.Decimal _cRRY;
        /// <summary>
        /// Z
        /// </summary>
        protected System.Decimal _cRRZ;
        /// <summary>
        /// 原始X
        /// </summary>
        protected System.Decimal _cRROriginalX;
        /// <summary>
        /// 原始Y
        /// </summary>
        protected System.Decimal _cRROriginalY;
        /// <summary>
        /// 原始Z
        /// </summary>
        protected System.Decimal _cRROriginalZ;
        /// <summary>
        /// 固定信息
        /// </summary>
        protected System.String _cRRBaseInfo;
        /// <summary>
        /// 备注
        /// </summary>
        protected System.String _cRRRemark;
        #endregion
    }
}
