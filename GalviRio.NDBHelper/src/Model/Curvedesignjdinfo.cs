/*
 * Holds the element values for one curve: its number, split id, intersection-point coordinates and
 * two decimal distances. It also keeps a set of curve measurements (deflection angle, turn
 * direction, radius, tangent and curve lengths, superelevation, grade start and end, remark) plus
 * a track number. Apart from Id, the split id and the two distances, every element is kept as
 * text. The class therefore does no numeric parsing or range checking of those elements. Each
 * string setter throws ArgumentOutOfRangeException above its own character limit, while the
 * all-fields constructor writes the backing fields directly without those checks.
 */
using System;
using Iesi.Collections;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 曲线实测要素信息
    /// </summary>
    public class Curvedesignjdinfo
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Curvedesignjdinfo() { }
		
        /// <summary>
        /// Constructor for required fields.
        /// </summary>
        public Curvedesignjdinfo(
			System.String cANumber,
			System.Int32 cA1SplitID,
			System.String cA2JDX,
			System.String cA3JDY,
			System.Decimal cA4ZHZYDK,
			System.Decimal cA5HZYZDK,
			System.String cA6PJ,
			System.String cA7ZX,
			System.String cA8BJ,
			System.String cA9QQC,
			System.String cA10ZQC,
			System.String cA11QXC,
			System.String cA12QH,
			System.String cA13ZH,
			System.String cA14WSJ,
			System.String cA15CG,
			System.String cA16ZCCQD,
			System.String cA17ZCCZD,
			System.String cA18BZ,
			System.String cARailWayNo)
        {
			// This constructor bypasses the setters. A 200-character CA2JDX or a 20-character
			// CARailWayNo is stored here, though either would throw if later assigned through its
			// property.
			this._cANumber = cANumber;
			this._cA1SplitID = cA1SplitID;
			this._cA2JDX = cA2JDX;
			this._cA3JDY = cA3JDY;
			this._cA4ZHZYDK = cA4ZHZYDK;
			this._cA5HZYZDK = cA5HZYZDK;
			this._cA6PJ = cA6PJ;
			this._cA7ZX = cA7ZX;
			this._cA8BJ = cA8BJ;
			this._cA9QQC = cA9QQC;
			this._cA10ZQC = cA10ZQC;
			this._cA11QXC = cA11QXC;
			this._cA12QH = cA12QH;
			this._cA13ZH = cA13ZH;
			this._cA14WSJ = cA14WSJ;
			this._cA15CG = cA15CG;
			this._cA16ZCCQD = cA16ZCCQD;
			this._cA17ZCCZD = cA17ZCCZD;
			this._cA18BZ = cA18BZ;
			this._cARailWayNo = cARailWayNo;
        }
        #endregion
    
        #region Public Properties

        /// <summary>
        /// </summary>
        public virtual System.Int32 Id
        {
            // Id is not set by either constructor and stays 0 until assigned.
            get { return _id; }
            set { _id = value; }
        }
		
        /// <summary>
        /// 曲线编号
        /// </summary>
        public virtual System.String CANumber
        {
            get { return _cANumber; }
            set
            {
                // Curve numbers allow up to 30 characters; null and empty strings pass, and 31
                // characters throw.
                if( value != null && value.Length > 30)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CANumber", value, value.ToString());		                
				}
                
                _cANumber = value;			            
            }
        }

        /// <summary>
        /// 分段ID
        /// </summary>
        public virtual System.Int32 CA1SplitID
        {
            // The split id accepts any Int32; this class holds no reference to any other object
            // through it.
            get { return _cA1SplitID; }
            set { _cA1SplitID = value; }
        }

        /// <summary>
        /// 交点坐标-X
        /// </summary>
        public virtual System.String CA2JDX
        {
            get { return _cA2JDX; }
            set
            {
                // The X coordinate text allows 120 characters, while the Y text below allows only
                // 90. A 100-character value fits CA2JDX but throws in CA3JDY.
                if( value != null && value.Length > 120)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA2JDX", value, value.ToString());		                
				}
                
                _cA2JDX = value;			            
            }
        }

        /// <summary>
        /// 交点坐标-Y
        /// </summary>
        public virtual System.String CA3JDY
        {
            get { return _cA3JDY; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA3JDY", value, value.ToString());		                
				}
                
                _cA3JDY = value;			            
            }
        }

        /// <summary>
        /// 直缓点对应坐标点的距离
        /// </summary>
        public virtual System.Decimal CA4ZHZYDK
        {
            // The two distances are the only decimal elements. They accept any value, including
            // negatives, and are not compared with each other.
            get { return _cA4ZHZYDK; }
            set { _cA4ZHZYDK = value; }
        }

        /// <summary>
        /// 缓直点对应坐标点的距离
        /// </summary>
        public virtual System.Decimal CA5HZYZDK
        {
            get { return _cA5HZYZDK; }
            set { _cA5HZYZDK = value; }
        }

        /// <summary>
        /// 偏角/度
        /// </summary>
        public virtual System.String CA6PJ
        {
            get { return _cA6PJ; }
            set
            {
                // Because the deflection angle is text, any string, numeric or not, is accepted up
                // to 90 characters.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA6PJ", value, value.ToString());		                
				}
                
                _cA6PJ = value;			            
            }
        }

        /// <summary>
        /// 左/右转
        /// </summary>
        public virtual System.String CA7ZX
        {
            get { return _cA7ZX; }
            set
            {
                // Turn direction is free text; the setter does not restrict it to a left or right
                // value.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA7ZX", value, value.ToString());		                
				}
                
                _cA7ZX = value;			            
            }
        }

        /// <summary>
        /// 半径/米
        /// </summary>
        public virtual System.String CA8BJ
        {
            get { return _cA8BJ; }
            set
            {
                // The radius is text too, so no check for a positive or numeric value takes place.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA8BJ", value, value.ToString());		                
				}
                
                _cA8BJ = value;			            
            }
        }

        /// <summary>
        /// 前切长
        /// </summary>
        public virtual System.String CA9QQC
        {
            get { return _cA9QQC; }
            set
            {
                // This setter and the following curve-element setters through CA18BZ all share the
                // 90-character limit. A 90-character value is stored, while 91 characters throw
                // and leave the earlier value.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA9QQC", value, value.ToString());		                
				}
                
                _cA9QQC = value;			            
            }
        }

        /// <summary>
        /// 直曲切长
        /// </summary>
        public virtual System.String CA10ZQC
        {
            get { return _cA10ZQC; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA10ZQC", value, value.ToString());		                
				}
                
                _cA10ZQC = value;			            
            }
        }

        /// <summary>
        /// 曲线长/米
        /// </summary>
        public virtual System.String CA11QXC
        {
            get { return _cA11QXC; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA11QXC", value, value.ToString());		                
				}
                
                _cA11QXC = value;			            
            }
        }

        /// <summary>
        /// 切   线
        /// </summary>
        public virtual System.String CA12QH
        {
            get { return _cA12QH; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA12QH", value, value.ToString());		                
				}
                
                _cA12QH = value;			            
            }
        }

        /// <summary>
        /// 直线长
        /// </summary>
        public virtual System.String CA13ZH
        {
            get { return _cA13ZH; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA13ZH", value, value.ToString());		                
				}
                
                _cA13ZH = value;			            
            }
        }

        /// <summary>
        /// 终止里程
        /// </summary>
        public virtual System.String CA14WSJ
        {
            get { return _cA14WSJ; }
            set
            {
                // Although the summary describes an end chainage, the value is text, so no
                // ordering against other chainage values is enforced.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA14WSJ", value, value.ToString());		                
				}
                
                _cA14WSJ = value;			            
            }
        }

        /// <summary>
        /// 超高
        /// </summary>
        public virtual System.String CA15CG
        {
            get { return _cA15CG; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA15CG", value, value.ToString());		                
				}
                
                _cA15CG = value;			            
            }
        }

        /// <summary>
        /// 坡长前起点
        /// </summary>
        public virtual System.String CA16ZCCQD
        {
            get { return _cA16ZCCQD; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA16ZCCQD", value, value.ToString());		                
				}
                
                _cA16ZCCQD = value;			            
            }
        }

        /// <summary>
        /// 坡长前终点
        /// </summary>
        public virtual System.String CA17ZCCZD
        {
            get { return _cA17ZCCZD; }
            set
            {
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA17ZCCZD", value, value.ToString());		                
				}
                
                _cA17ZCCZD = value;			            
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual System.String CA18BZ
        {
            get { return _cA18BZ; }
            set
            {
                // The remark here is limited to 90 characters, unlike the 765-character remarks of
                // the other records.
                if( value != null && value.Length > 90)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CA18BZ", value, value.ToString());		                
				}
                
                _cA18BZ = value;			            
            }
        }

        /// <summary>
        /// 股道编号
        /// </summary>
        public virtual System.String CARailWayNo
        {
            get { return _cARailWayNo; }
            set
            {
                // The track number has the tightest limit in the class at 15 characters; a
                // 16-character value throws.
                if( value != null && value.Length > 15)
                {
					throw new ArgumentOutOfRangeException("Invalid value for CARailWayNo", value, value.ToString());		                
				}
                
                _cARailWayNo = value;			            
            }
        }
        #endregion
      

        #region Private Members
        /// <summary>
        /// </summary>
        protected System.Int32 _id;
        /// <summary>
        /// 曲线编号
        /// </summary>
        protected System.String _cANumber;
        /// <summary>
        /// 分段ID
        /// </summary>
        protected System.Int32 _cA1SplitID;
        /// <summary>
        /// 交点坐标 -X
        /// </summary>
        protected System.String _cA2JDX;
        /// <summary>
        /// 交点坐标 -Y
        /// </summary>
        protected System.String _cA3JDY;
        /// <summary>
        /// 直缓点对应坐标点的距离
        /// </summary>
        protected System.Decimal _cA4ZHZYDK;
        /// <summary>
        /// 缓直点对应坐标点的距离
        /// </summary>
        protected System.Decimal _cA5HZYZDK;
        /// <summary>
        /// 偏角/度
        /// </summary>
        protected System.String _cA6PJ;
        /// <summary>
        /// 左/右转
        /// </summary>
        protected System.String _cA7ZX;
        /// <summary>
        /// 半径/米
        /// </summary>
        protected System.String _cA8BJ;
        /// <summary>
        /// 前切长
        /// </summary>
        protected System.String _cA9QQC;
        /// <summary>
        /// 直曲切长
        /// </summary>
        protected System.String _cA10ZQC;
        /// <summary>
        /// 曲线长/米
        /// </summary>
        protected System.String _cA11QXC;
        /// <summary>
        /// 切   线
        /// </summary>
        protected System.String _cA12QH;
        /// <summary>
        /// 直线长
        /// </summary>
        protected System.String _cA13ZH;
        /// <summary>
        /// 终止里程
        /// </summary>
        protected System.String _cA14WSJ;
        /// <summary>
        /// 超高
        /// </summary>
        protected System.String _cA15CG;
        /// <summary>
        /// 坡长前起点
        /// </summary>
        protected System.String _cA16ZCCQD;
        /// <summary>
        /// 坡长前终点
        /// </summary>
        protected System.String _cA17ZCCZD;
        /// <summary>
        /// 备注
        /// </summary>
        protected System.String _cA18BZ;
        /// <summary>
        /// 股道编号
        /// </summary>
        protected System.String _cARailWayNo;
        #endregion
    }
}
