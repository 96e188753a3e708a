/*
 * Holds one settlement section record. Most values are strings: code, type, name, travel type,
 * project code, position, two location strings, railway code, structure, transition type, person,
 * check state, remark, and railway and project names. DK is a decimal, the point count an int, and
 * there are setup and check dates. The full constructor copies its twenty arguments into the
 * protected fields without validation. Each string setter enforces a maximum length and throws
 * ArgumentOutOfRangeException when it is exceeded, leaving the old value. Integer, decimal and
 * date properties store any value given, and the key property is named Id rather than carrying a
 * prefix like the other model classes.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel
{
    /// <summary>
    /// Settlementsecinfo 对象
    /// </summary>
    public class Settlementsecinfo
    {
        #region 初始化变量
        
        /// <summary>
        /// Backing field for Id. It is not a constructor argument, so it stays 0 until set.
        /// </summary>
        protected int _id;        
        protected string _sSNo;
        protected string _sSType;
        protected string _sSName;
        protected decimal _sSDK;
        protected string _sSTravelType;
        protected string _sSProjectNo;
        protected string _sSPosition;
        protected string _sSLocation1;
        protected string _sSLocation2;
        protected string _sSRailWayNo;
        protected string _sSBulidName;
        protected string _sSTranSec;
        /// <summary>
        /// Holds whatever count is assigned. No code here derives it from point records.
        /// </summary>
        protected int _sSSecPointCount;
        protected DateTime _sSDate;
        protected string _sSPerson;
        /// <summary>
        /// The check state is a string, not a bool, limited to 30 characters.
        /// </summary>
        protected string _sSCheckState;
        protected DateTime _sSCheckDate;
        protected string _sSRemark;
        protected string _sSRailWayName;
        protected string _sSProjectName;
        #endregion

        #region 构造函数
        
        /// <summary>
        /// Leaves strings null, SSDK and SSSecPointCount at 0, and both dates at DateTime.MinValue.
        /// </summary>
        public Settlementsecinfo()
        {
        }
        
        /// <summary>
        /// Writes all twenty fields directly, so the setter limits don't apply. An SSType of 45
        /// characters passed here is kept, while assigning it through SSType throws.
        /// </summary>
        public Settlementsecinfo(string sSNo, string sSType, string sSName, decimal sSDK, string sSTravelType, string sSProjectNo, string sSPosition, string sSLocation1, string sSLocation2, string sSRailWayNo, string sSBulidName, string sSTranSec, int sSSecPointCount, DateTime sSDate, string sSPerson, string sSCheckState, DateTime sSCheckDate, string sSRemark, string sSRailWayName, string sSProjectName)
        {            
            _sSNo = sSNo;           
            _sSType = sSType;           
            _sSName = sSName;           
            _sSDK = sSDK;           
            _sSTravelType = sSTravelType;           
            _sSProjectNo = sSProjectNo;           
            _sSPosition = sSPosition;           
            _sSLocation1 = sSLocation1;           
            _sSLocation2 = sSLocation2;           
            _sSRailWayNo = sSRailWayNo;           
            _sSBulidName = sSBulidName;           
            _sSTranSec = sSTranSec;           
            _sSSecPointCount = sSSecPointCount;           
            _sSDate = sSDate;           
            _sSPerson = sSPerson;           
            _sSCheckState = sSCheckState;           
            _sSCheckDate = sSCheckDate;           
            _sSRemark = sSRemark;           
            _sSRailWayName = sSRailWayName;           
            _sSProjectName = sSProjectName;           
        }
        #endregion		
        #region Public Properties
        
        ///主键
        public virtual int Id
        {
            get { return _id; }
            set { _id = value;}
        }
        
        ///区段编码
        public virtual string SSNo
        {
            get { return _sSNo; }
            set
            {
            	// Null passes and clears the code; only non-null text is measured.
            	if( value != null )
                {
            	   // Section code: 75 characters pass, 76 throw.
            	   if(value.Length > 75)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSNo", value, value.ToString());
            	   }
            	}
                _sSNo = value;
            }
        }
        
        ///区段类型
        public virtual string SSType
        {
            get { return _sSType; }
            set
            {
            	if( value != null )
                {
            	   // The type limit is 39 characters: 39 pass, 40 throw.
            	   if(value.Length > 39)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSType", value, value.ToString());
            	   }
            	}
                _sSType = value;
            }
        }
        
        ///区段名
        public virtual string SSName
        {
            get { return _sSName; }
            set
            {
            	if( value != null )
                {
            	   // Section name: up to 150 characters.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSName", value, value.ToString());
            	   }
            	}
                _sSName = value;
            }
        }
        
        ///相对轨面高
        public virtual decimal SSDK
        {
            get { return _sSDK; }
            set { _sSDK = value;}
        }
        
        ///公里标对应行别
        public virtual string SSTravelType
        {
            get { return _sSTravelType; }
            set
            {
            	if( value != null )
                {
            	   // Travel type allows up to 30 characters.
            	   if(value.Length > 30)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSTravelType", value, value.ToString());
            	   }
            	}
                _sSTravelType = value;
            }
        }
        
        ///项目编码
        public virtual string SSProjectNo
        {
            get { return _sSProjectNo; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSProjectNo", value, value.ToString());
            	   }
            	}
                _sSProjectNo = value;
            }
        }
        
        ///区段位置
        public virtual string SSPosition
        {
            get { return _sSPosition; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSPosition", value, value.ToString());
            	   }
            	}
                _sSPosition = value;
            }
        }
        
        ///工点1
        public virtual string SSLocation1
        {
            get { return _sSLocation1; }
            set
            {
            	if( value != null )
                {
            	   // Both location strings share a 150-character limit, checked separately.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSLocation1", value, value.ToString());
            	   }
            	}
                _sSLocation1 = value;
            }
        }
        
        ///工点2
        public virtual string SSLocation2
        {
            get { return _sSLocation2; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSLocation2", value, value.ToString());
            	   }
            	}
                _sSLocation2 = value;
            }
        }
        
        ///线路编码
        public virtual string SSRailWayNo
        {
            get { return _sSRailWayNo; }
            set
            {
            	if( value != null )
                {
            	   // The railway code is capped at 15 characters, the same as SP_RailWayNo and
            	   // CP3D_RailWayNo.
            	   if(value.Length > 15)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSRailWayNo", value, value.ToString());
            	   }
            	}
                _sSRailWayNo = value;
            }
        }
        
        ///区段所属构筑物
        public virtual string SSBulidName
        {
            get { return _sSBulidName; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSBulidName", value, value.ToString());
            	   }
            	}
                _sSBulidName = value;
            }
        }
        
        ///过渡段类型
        public virtual string SSTranSec
        {
            get { return _sSTranSec; }
            set
            {
            	if( value != null )
                {
            	   // Transition type allows 30 characters.
            	   if(value.Length > 30)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSTranSec", value, value.ToString());
            	   }
            	}
                _sSTranSec = value;
            }
        }
        
        ///区段点数
        public virtual int SSSecPointCount
        {
            get { return _sSSecPointCount; }
            // Any int is accepted, including zero and negative values.
            set { _sSSecPointCount = value;}
        }
        
        ///日期
        public virtual DateTime SSDate
        {
            get { return _sSDate; }
            set { _sSDate = value;}
        }
        
        ///设置人
        public virtual string SSPerson
        {
            get { return _sSPerson; }
            set
            {
            	if( value != null )
                {
            	   // Person is limited to 30 characters here, half the 60 allowed for SP_Person.
            	   if(value.Length > 30)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSPerson", value, value.ToString());
            	   }
            	}
                _sSPerson = value;
            }
        }
        
        ///区段是否需要检核
        public virtual string SSCheckState
        {
            get { return _sSCheckState; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 30)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSCheckState", value, value.ToString());
            	   }
            	}
                _sSCheckState = value;
            }
        }
        
        ///检核日期
        public virtual DateTime SSCheckDate
        {
            // No check that the check date follows SSDate.
            get { return _sSCheckDate; }
            set { _sSCheckDate = value;}
        }
        
        ///备注
        public virtual string SSRemark
        {
            get { return _sSRemark; }
            set
            {
            	if( value != null )
                {
            	   // Remark limit of 600 characters, as in the other records; longer text throws
            	   // with the remark as the message.
            	   if(value.Length > 600)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSRemark", value, value.ToString());
            	   }
            	}
                _sSRemark = value;
            }
        }
        
        ///线路名
        public virtual string SSRailWayName
        {
            get { return _sSRailWayName; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSRailWayName", value, value.ToString());
            	   }
            	}
                _sSRailWayName = value;
            }
        }
        
        ///项目名称
        public virtual string SSProjectName
        {
            get { return _sSProjectName; }
            set
            {
            	if( value != null )
                {
            	   // Project name: 150 characters pass, 151 throw.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SSProjectName", value, value.ToString());
            	   }
            	}
                _sSProjectName = value;
            }
        }
        #endregion
    }
}
