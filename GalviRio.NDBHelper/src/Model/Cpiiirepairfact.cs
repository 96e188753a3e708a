/*
 * Holds one CPIII point's repair record as a plain data object. It carries the identifying codes
 * (line, project, job, point name, split id, point type), the coordinates and chainage/offset
 * before and after repair, and the stored corrections between them. Every property is a virtual
 * get/set over a protected backing field, so a subclass can read the fields directly and override
 * any accessor. String setters reject values longer than a fixed length by throwing
 * ArgumentOutOfRangeException, while the numeric setters accept any value. Neither constructor
 * goes through those setters, so the length limits apply only to later property assignments.
 */
using System;
using Iesi.Collections;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// cpiii修复数据实体
    /// </summary>
    public class Cpiiirepairfact
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Cpiiirepairfact()
        {
			// The default constructor starts the point type and all fifteen decimal measurements
			// at zero; the string fields, Id, CriSpliteId and CriPointTravel keep their field
			// defaults of null or 0.
			this._criType = (Int16)0;
			this._criOriCoordX = 0.0M;
			this._criOriCoordY = 0.0M;
			this._criOriCoordZ = 0.0M;
			this._criCurCoordX = 0.0M;
			this._criCurCoordY = 0.0M;
			this._criCurCoordZ = 0.0M;
			this._criOriChainage = 0.0M;
			this._criOriOffset = 0.0M;
			this._criCurChainage = 0.0M;
			this._criCurOffset = 0.0M;
			this._criDeltChainage = 0.0M;
			this._criDeletOffset = 0.0M;
			this._criDeltCoordX = 0.0M;
			this._criDeltCoordY = 0.0M;
			this._criDeltCoordZ = 0.0M;
        }
		
        /// <summary>
        /// Constructor for required fields.
        /// </summary>
        public Cpiiirepairfact(
			System.String crilineCode,
			System.String criProjectNo,
			System.String criJobCode,
			System.String criPointName,
			System.Int32 criSpliteId,
			System.Int16 criType,
			System.Decimal criOriCoordX,
			System.Decimal criOriCoordY,
			System.Decimal criOriCoordZ,
			System.Decimal criCurCoordX,
			System.Decimal criCurCoordY,
			System.Decimal criCurCoordZ,
			System.Decimal criOriChainage,
			System.Decimal criOriOffset,
			System.Decimal criCurChainage,
			System.Decimal criCurOffset,
			System.Decimal criDeltChainage,
			System.Decimal criDeletOffset,
			System.Decimal criDeltCoordX,
			System.Decimal criDeltCoordY,
			System.Decimal criDeltCoordZ,
			System.String criRemark)
        {
			// Assigns straight to the backing fields, so none of the setter length checks run
			// here. A line code over 30 characters, a project number over 75, a job code or point
			// name over 90, or a remark over 765 is stored without error. CriPointTravel and Id
			// are not parameters, so they stay null and 0.
			this._crilineCode = crilineCode;
			this._criProjectNo = criProjectNo;
			this._criJobCode = criJobCode;
			this._criPointName = criPointName;
			this._criSpliteId = criSpliteId;
			this._criType = criType;
			this._criOriCoordX = criOriCoordX;
			this._criOriCoordY = criOriCoordY;
			this._criOriCoordZ = criOriCoordZ;
			this._criCurCoordX = criCurCoordX;
			this._criCurCoordY = criCurCoordY;
			this._criCurCoordZ = criCurCoordZ;
			this._criOriChainage = criOriChainage;
			this._criOriOffset = criOriOffset;
			this._criCurChainage = criCurChainage;
			this._criCurOffset = criCurOffset;
			// The correction values are stored exactly as passed, and this class never derives
			// them from the before and after values. For example, an original X of 100.000 and a
			// current X of 100.012 do not by themselves set CriDeltCoordX to 0.012.
			this._criDeltChainage = criDeltChainage;
			this._criDeletOffset = criDeletOffset;
			this._criDeltCoordX = criDeltCoordX;
			this._criDeltCoordY = criDeltCoordY;
			this._criDeltCoordZ = criDeltCoordZ;
			this._criRemark = criRemark;
        }
        #endregion
    
        #region Public Properties

        /// <summary>
        /// </summary>
        public virtual System.Int32 Id
        {
            // Plain read/write key with no validation; neither constructor sets it, so it stays 0
            // until assigned.
            get { return _id; }
            set { _id = value; }
        }
		
        /// <summary>
        /// 线路编码
        /// </summary>
        public virtual System.String CrilineCode
        {
            get { return _crilineCode; }
            set
            {
                // A null value passes, and an empty or 30-character code is stored. A 31-character
                // code throws before the field changes, so the previous value stays in place.
                if( value != null && value.Length > 30)
                {
					// The exception carries the rejected string as its actual value; the setter
					// never truncates the input to fit.
					throw new ArgumentOutOfRangeException("Invalid value for CrilineCode", value, value.ToString());		                
				}
                
                _crilineCode = value;			            
            }
        }

        /// <summary>
        /// 工程编码
        /// </summary>
        public virtual System.String CriProjectNo
        {
            get { return _criProjectNo; }
            set
            {
                // Same rule with a 75-character ceiling: 75 characters are accepted and 76 throw.
                if( value != null && value.Length > 75)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CriProjectNo", value, value.ToString());		                
				}
                
                _criProjectNo = value;			            
            }
        }

        /// <summary>
        /// 主点行进方向
        /// </summary>
        public virtual System.String CriPointTravel
        {
            // Unlike the other string properties, this one has no length check, and neither
            // constructor fills it.
            get { return _criPointTravel; }
            set { _criPointTravel = value; }
        }

        /// <summary>
        /// CPIII工点编码
        /// </summary>
        public virtual System.String CriJobCode
        {
            get { return _criJobCode; }
            set
            {
                // Job codes may be up to 90 characters; 91 or more throws and the old value is
                // kept.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CriJobCode", value, value.ToString());		                
				}
                
                _criJobCode = value;			            
            }
        }

        /// <summary>
        /// 点名
        /// </summary>
        public virtual System.String CriPointName
        {
            get { return _criPointName; }
            set
            {
                // Point names share the 90-character ceiling of job codes, with the same
                // null-passes, overflow-throws behaviour.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CriPointName", value, value.ToString());		                
				}
                
                _criPointName = value;			            
            }
        }

        /// <summary>
        /// 分段ID
        /// </summary>
        public virtual System.Int32 CriSpliteId
        {
            get { return _criSpliteId; }
            set { _criSpliteId = value; }
        }

        /// <summary>
        /// CPIII点类型，缺省为0，0-CPIII，1-测站检核点，2-地形，3-其它点
        /// </summary>
        public virtual System.Int16 CriType
        {
            // Any Int16 is accepted; the setter does not limit the value to the 0–3 codes listed
            // in the summary.
            get { return _criType; }
            set { _criType = value; }
        }

        /// <summary>
        /// 修复前坐标X
        /// </summary>
        public virtual System.Decimal CriOriCoordX
        {
            // The before-repair coordinates accept any decimal, and setting them does not touch
            // the after-repair or correction properties.
            get { return _criOriCoordX; }
            set { _criOriCoordX = value; }
        }

        /// <summary>
        /// 修复前坐标Y
        /// </summary>
        public virtual System.Decimal CriOriCoordY
        {
            get { return _criOriCoordY; }
            set { _criOriCoordY = value; }
        }

        /// <summary>
        /// 修复前坐标Z
        /// </summary>
        public virtual System.Decimal CriOriCoordZ
        {
            get { return _criOriCoordZ; }
            set { _criOriCoordZ = value; }
        }

        /// <summary>
        /// 修复后坐标X
        /// </summary>
        public virtual System.Decimal CriCurCoordX
        {
            get { return _criCurCoordX; }
            set { _criCurCoordX = value; }
        }

        /// <summary>
        /// 修复后坐标Y
        /// </summary>
        public virtual System.Decimal CriCurCoordY
        {
            get { return _criCurCoordY; }
            set { _criCurCoordY = value; }
        }

        /// <summary>
        /// 修复后坐标Z
        /// </summary>
        public virtual System.Decimal CriCurCoordZ
        {
            get { return _criCurCoordZ; }
            set { _criCurCoordZ = value; }
        }

        /// <summary>
        /// 修复前里程
        /// </summary>
        public virtual System.Decimal CriOriChainage
        {
            // Chainage and offset are stored independently of the X/Y/Z coordinates; changing a
            // coordinate does not recompute either of them.
            get { return _criOriChainage; }
            set { _criOriChainage = value; }
        }

        /// <summary>
        /// 修复前偏距
        /// </summary>
        public virtual System.Decimal CriOriOffset
        {
            get { return _criOriOffset; }
            set { _criOriOffset = value; }
        }

        /// <summary>
        /// 修复后里程
        /// </summary>
        public virtual System.Decimal CriCurChainage
        {
            get { return _criCurChainage; }
            set { _criCurChainage = value; }
        }

        /// <summary>
        /// 修复后偏距
        /// </summary>
        public virtual System.Decimal CriCurOffset
        {
            get { return _criCurOffset; }
            set { _criCurOffset = value; }
        }

        /// <summary>
        /// 里程改正数
        /// </summary>
        public virtual System.Decimal CriDeltChainage
        {
            // The correction properties are plain stores: setting a current value does not update
            // them, and setting them does not change the current values.
            get { return _criDeltChainage; }
            set { _criDeltChainage = value; }
        }

        /// <summary>
        /// 横向偏折调整量
        /// </summary>
        public virtual System.Decimal CriDeletOffset
        {
            get { return _criDeletOffset; }
            set { _criDeletOffset = value; }
        }

        /// <summary>
        /// 修复后坐标X改正数
        /// </summary>
        public virtual System.Decimal CriDeltCoordX
        {
            get { return _criDeltCoordX; }
            set { _criDeltCoordX = value; }
        }

        /// <summary>
        /// 修复后坐标Y改正数
        /// </summary>
        public virtual System.Decimal CriDeltCoordY
        {
            get { return _criDeltCoordY; }
            set { _criDeltCoordY = value; }
        }

        /// <summary>
        /// 修复后坐标Z改正数
        /// </summary>
        public virtual System.Decimal CriDeltCoordZ
        {
            get { return _criDeltCoordZ; }
            set { _criDeltCoordZ = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual System.String CriRemark
        {
            get { return _criRemark; }
            set
            {
                // Remarks allow up to 765 characters, the largest limit in this class; 766 throw.
                if( value != null && value.Length > 765)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CriRemark", value, value.ToString());		                
				}
                
                _criRemark = value;			            
            }
        }
        #endregion
      

        #region Private Members
        /// <summary>
        /// </summary>
        protected System.Int32 _id;
        /// <summary>
        /// 线路编码
        /// </summary>
        protected System.String _crilineCode;
        /// <summary>
        /// 工程编码
        /// </summary>
        protected System.String _criProjectNo;
        /// <summary>
        /// CPIII工点编码
        /// </summary>
        protected System.String _criJobCode;
        /// <summary>
        /// 点名
        /// </summary>
        protected System.String _criPointName;
        /// <summary>
        /// 分段ID
        /// </summary>
        protected System.Int32 _criSpliteId;
        /// <summary>
        /// CPIII点类型，缺省为0，0-CPIII，1-测站检核点，2-地形，3-其它点
        /// </summary>
        protected System.Int16 _criType;
        /// <summary>
        /// 主点行进方向
        /// </summary>
        protected System.String _criPointTravel;
        /// <summary>
        /// 修复前坐标X
        /// </summary>
        protected System.Decimal _criOriCoordX;
        /// <summary>
        /// 修复前坐标Y
        /// </summary>
        protected System.Decimal _criOriCoordY;
        /// <summary>
        /// 修复前坐标Z
        /// </summary>
        protected System.Decimal _criOriCoordZ;
        /// <summary>
        /// 修复后坐标X
        /// </summary>
        protected System.Decimal _criCurCoordX;
        /// <summary>
        /// 修复后坐标Y
        /// </summary>
        protected System.Decimal _criCurCoordY;
        /// <summary>
        /// 修复后坐标Z
        /// </summary>
        protected System.Decimal _criCurCoordZ;
        /// <summary>
        /// 修复前里程
        /// </summary>
        protected System.Decimal _criOriChainage;
        /// <summary>
        /// 修复前偏距
        /// </summary>
        protected System.Decimal _criOriOffset;
        /// <summary>
        /// 修复后里程
        /// </summary>
        protected System.Decimal _criCurChainage;
        /// <summary>
        /// 修复后偏距
        /// </summary>
        protected System.Decimal _criCurOffset;
        /// <summary>
        /// 里程改正数
        /// </summary>
        protected System.Decimal _criDeltChainage;
        /// <summary>
        /// 横向偏折调整量
        /// </summary>
        protected System.Decimal _criDeletOffset;
        /// <summary>
        /// 修复后坐标X改正数
        /// </summary>
        protected System.Decimal _criDeltCoordX;
        /// <summary>
        /// 修复后坐标Y改正数
        /// </summary>
        protected System.Decimal _criDeltCoordY;
        /// <summary>
        /// 修复后坐标Z改正数
        /// </summary>
        protected System.Decimal _criDeltCoordZ;
        /// <summary>
        /// 备注
        /// </summary>
        protected System.String _criRemark;
        #endregion
    }
}
