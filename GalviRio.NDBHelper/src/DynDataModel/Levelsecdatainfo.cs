/*
 * Holds one level-section summary record: a section name and code, a starting DK value, maximum,
 * total and average settlement decimals, and remark, job code and point type strings. The full
 * constructor copies its nine arguments directly into the protected fields. Each string property
 * setter throws ArgumentOutOfRangeException when the new text exceeds its fixed length, leaving
 * the previous value in place. Decimal properties accept any value, and no code here derives the
 * average or total from other fields.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel
{
    /// <summary>
    /// Levelsecdatainfo 对象
    /// </summary>
    public class Levelsecdatainfo
    {
        #region 初始化变量
        
        /// <summary>
        /// Key value. It is not a constructor argument, so it stays 0 until LSD_ID is set.
        /// </summary>
        protected int _id;        
        protected string _lSDName;
        protected string _lSDSecNo;
        protected decimal _lSDDK;
        /// <summary>
        /// Max, total and average are independent stored values. No code here checks that they
        /// agree with each other.
        /// </summary>
        protected decimal _lSDMax;
        protected decimal _lSDTotal;
        protected decimal _lSDAverage;
        protected string _lSDRemark;
        protected string _lSDJobCode;
        protected string _lSDPointType;
        #endregion

        #region 构造函数
        
        /// <summary>
        /// All strings start null and all decimals 0.
        /// </summary>
        public Levelsecdatainfo()
        {
        }
        
        /// <summary>
        /// Writes the fields without the setter checks. A 200-character name given here is kept,
        /// whereas assigning it through LSD_Name throws.
        /// </summary>
        public Levelsecdatainfo(string lSDName, string lSDSecNo, decimal lSDDK, decimal lSDMax, decimal lSDTotal, decimal lSDAverage, string lSDRemark, string lSDJobCode, string lSDPointType)
        {            
            _lSDName = lSDName;           
            _lSDSecNo = lSDSecNo;           
            _lSDDK = lSDDK;           
            _lSDMax = lSDMax;           
            _lSDTotal = lSDTotal;           
            _lSDAverage = lSDAverage;           
            _lSDRemark = lSDRemark;           
            _lSDJobCode = lSDJobCode;           
            _lSDPointType = lSDPointType;           
        }
        #endregion		
        #region Public Properties
        
        ///主键
        public virtual int LSD_ID
        {
            get { return _id; }
            set { _id = value;}
        }
        
        ///区段名
        public virtual string LSD_Name
        {
            get { return _lSDName; }
            set
            {
            	// Null skips the length test and clears the field.
            	if( value != null )
                {
            	   // Section names up to 150 characters pass; 151 throws.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LSDName", value, value.ToString());
            	   }
            	}
                _lSDName = value;
            }
        }
        
        ///区段编码
        public virtual string LSD_SecNo
        {
            get { return _lSDSecNo; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 75)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LSDSecNo", value, value.ToString());
            	   }
            	}
                _lSDSecNo = value;
            }
        }
        
        ///区段起始DK值
        public virtual decimal LSD_DK
        {
            get { return _lSDDK; }
            set { _lSDDK = value;}
        }
        
        ///最大差异沉降(MAX)
        public virtual decimal LSD_Max
        {
            get { return _lSDMax; }
            set { _lSDMax = value;}
        }
        
        ///区段总沉降(TOTAL)
        public virtual decimal LSD_Total
        {
            get { return _lSDTotal; }
            set { _lSDTotal = value;}
        }
        
        ///区段平均沉降(AVERAGE)
        public virtual decimal LSD_Average
        {
            get { return _lSDAverage; }
            set { _lSDAverage = value;}
        }
        
        ///备注
        public virtual string LSD_Remark
        {
            get { return _lSDRemark; }
            set
            {
            	if( value != null )
                {
            	   // Remark allows up to 600 characters; longer text throws, and the rejected
            	   // remark becomes the exception message.
            	   if(value.Length > 600)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LSDRemark", value, value.ToString());
            	   }
            	}
                _lSDRemark = value;
            }
        }
        
        ///工作区编号
        public virtual string LSD_JobCode
        {
            get { return _lSDJobCode; }
            set
            {
            	if( value != null )
                {
            	   // The job code is limited to 60 characters here, while Levelpointdatainfo
            	   // allows 75 for its job code. A 70-character code therefore fits that class but
            	   // throws here.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LSDJobCode", value, value.ToString());
            	   }
            	}
                _lSDJobCode = value;
            }
        }
        
        ///点类型
        public virtual string LSD_PointType
        {
            get { return _lSDPointType; }
            set
            {
            	if( value != null )
                {
            	   // Point type allows up to 60 characters; 61 throws.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LSDPointType", value, value.ToString());
            	   }
            	}
                _lSDPointType = value;
            }
        }
        #endregion
    }
}
