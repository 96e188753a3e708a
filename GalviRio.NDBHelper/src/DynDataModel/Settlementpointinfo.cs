/*
 * Holds one settlement point record as strings: point name and code, owning section code, type,
 * structure, position, use state, person, remark, and railway, project and section names and
 * codes. It also holds a DK decimal and setup and check dates. The full constructor copies all
 * seventeen arguments straight into the protected fields, skipping validation. Each string setter
 * compares the new text with a fixed maximum length and, when it is longer, throws
 * ArgumentOutOfRangeException before touching the field. Date and decimal properties store
 * whatever is assigned, and the section, railway and project codes are plain strings that nothing
 * here checks against other records.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel
{
    /// <summary>
    /// Settlementpointinfo 对象
    /// </summary>
    public class Settlementpointinfo
    {
        #region 初始化变量
        
        /// <summary>
        /// Key value. No constructor sets it, so it reads 0 until SP_ID is assigned.
        /// </summary>
        protected int _id;        
        protected string _sPPointName;
        protected string _sPPointNo;
        protected string _sPSettlementSecNo;
        protected decimal _sPDK;
        protected string _sPPointType;
        protected string _sPBulidName;
        protected string _sPPosition;
        /// <summary>
        /// Under the parameterless constructor, both dates read as DateTime.MinValue until
        /// assigned.
        /// </summary>
        protected DateTime _sPBuildDate;
        protected string _sPUseState;
        protected DateTime _sPDate;
        protected string _sPPerson;
        protected string _sPRemark;
        protected string _sPRailWayNo;
        protected string _sPRailWayName;
        protected string _sPProjectName;
        protected string _sPProjectNo;
        protected string _sPSecName;
        #endregion

        #region 构造函数
        
        /// <summary>
        /// Leaves all strings null, SP_DK at 0 and both dates at DateTime.MinValue.
        /// </summary>
        public Settlementpointinfo()
        {
        }
        
        /// <summary>
        /// Copies the arguments into the fields without the setter checks. A 100-character point
        /// name given here is kept, though SP_PointName rejects anything above 60.
        /// </summary>
        public Settlementpointinfo(string sPPointName, string sPPointNo, string sPSettlementSecNo, decimal sPDK, string sPPointType, string sPBulidName, string sPPosition, DateTime sPBuildDate, string sPUseState, DateTime sPDate, string sPPerson, string sPRemark, string sPRailWayNo, string sPRailWayName, string sPProjectName, string sPProjectNo, string sPSecName)
        {            
            _sPPointName = sPPointName;           
            _sPPointNo = sPPointNo;           
            _sPSettlementSecNo = sPSettlementSecNo;           
            _sPDK = sPDK;           
            _sPPointType = sPPointType;           
            _sPBulidName = sPBulidName;           
            _sPPosition = sPPosition;           
            _sPBuildDate = sPBuildDate;           
            _sPUseState = sPUseState;           
            _sPDate = sPDate;           
            _sPPerson = sPPerson;           
            _sPRemark = sPRemark;           
            _sPRailWayNo = sPRailWayNo;           
            _sPRailWayName = sPRailWayName;           
            _sPProjectName = sPProjectName;           
            _sPProjectNo = sPProjectNo;           
            _sPSecName = sPSecName;           
        }
        #endregion		
        #region Public Properties
        
        ///主键
        public virtual int SP_ID
        {
            get { return _id; }
            set { _id = value;}
        }
        
        ///点名
        public virtual string SP_PointName
        {
            get { return _sPPointName; }
            set
            {
            	// Null is stored as is; only non-null values are measured.
            	if( value != null )
                {
            	   // The point name limit is 60 characters: 60 pass, while 61 throws and the field
            	   // keeps its previous value.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPPointName", value, value.ToString());
            	   }
            	}
                _sPPointName = value;
            }
        }
        
        ///点编码
        public virtual string SP_PointNo
        {
            get { return _sPPointNo; }
            set
            {
            	if( value != null )
                {
            	   // The point code allows 75 characters, more than the point name.
            	   if(value.Length > 75)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPPointNo", value, value.ToString());
            	   }
            	}
                _sPPointNo = value;
            }
        }
        
        ///所属区段
        public virtual string SP_SettlementSecNo
        {
            get { return _sPSettlementSecNo; }
            set
            {
            	if( value != null )
                {
            	   // The owning section code allows 60 characters, although Settlementsecinfo.SSNo
            	   // accepts up to 75. A section code of 61 to 75 characters can therefore be
            	   // stored on a section but not assigned here.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPSettlementSecNo", value, value.ToString());
            	   }
            	}
                _sPSettlementSecNo = value;
            }
        }
        
        ///相对轨面高
        public virtual decimal SP_DK
        {
            get { return _sPDK; }
            set { _sPDK = value;}
        }
        
        ///点类型
        public virtual string SP_PointType
        {
            get { return _sPPointType; }
            set
            {
            	if( value != null )
                {
            	   // Type, structure, position and use state each allow up to 150 characters.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPPointType", value, value.ToString());
            	   }
            	}
                _sPPointType = value;
            }
        }
        
        ///所属结构物
        public virtual string SP_BulidName
        {
            get { return _sPBulidName; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPBulidName", value, value.ToString());
            	   }
            	}
                _sPBulidName = value;
            }
        }
        
        ///构筑物位置
        public virtual string SP_Position
        {
            get { return _sPPosition; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPPosition", value, value.ToString());
            	   }
            	}
                _sPPosition = value;
            }
        }
        
        ///设置日期
        public virtual DateTime SP_BuildDate
        {
            // No check ties this date to SP_Date; either may be earlier.
            get { return _sPBuildDate; }
            set { _sPBuildDate = value;}
        }
        
        ///使用状态
        public virtual string SP_UseState
        {
            get { return _sPUseState; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPUseState", value, value.ToString());
            	   }
            	}
                _sPUseState = value;
            }
        }
        
        ///检测日期
        public virtual DateTime SP_Date
        {
            get { return _sPDate; }
            set { _sPDate = value;}
        }
        
        ///检测人
        public virtual string SP_Person
        {
            get { return _sPPerson; }
            set
            {
            	if( value != null )
                {
            	   // Person names are limited to 60 characters.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPPerson", value, value.ToString());
            	   }
            	}
                _sPPerson = value;
            }
        }
        
        ///备注
        public virtual string SP_Remark
        {
            get { return _sPRemark; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 600)
                   {
                      // The rejected remark becomes the exception message, so a remark over 600
                      // characters appears in full in that exception's message text.
                      throw new ArgumentOutOfRangeException("Invalid value for SPRemark", value, value.ToString());
            	   }
            	}
                _sPRemark = value;
            }
        }
        
        ///路线编码
        public virtual string SP_RailWayNo
        {
            get { return _sPRailWayNo; }
            set
            {
            	if( value != null )
                {
            	   // Railway code: 15 characters pass, 16 throw.
            	   if(value.Length > 15)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPRailWayNo", value, value.ToString());
            	   }
            	}
                _sPRailWayNo = value;
            }
        }
        
        ///线路名
        public virtual string SP_RailWayName
        {
            get { return _sPRailWayName; }
            set
            {
            	if( value != null )
                {
            	   // Railway name allows up to 150 characters.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPRailWayName", value, value.ToString());
            	   }
            	}
                _sPRailWayName = value;
            }
        }
        
        ///项目名
        public virtual string SP_ProjectName
        {
            get { return _sPProjectName; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPProjectName", value, value.ToString());
            	   }
            	}
                _sPProjectName = value;
            }
        }
        
        ///项目编码
        public virtual string SP_ProjectNo
        {
            get { return _sPProjectNo; }
            set
            {
            	if( value != null )
                {
            	   // The project code is limited to 60 characters, the same as
            	   // Levelpointdatainfo.LPD_ProjectNo.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPProjectNo", value, value.ToString());
            	   }
            	}
                _sPProjectNo = value;
            }
        }
        
        ///SP_SecName
        public virtual string SP_SecName
        {
            get { return _sPSecName; }
            set
            {
            	if( value != null )
                {
            	   // The section name allows 150 characters, the same as Settlementsecinfo.SSName.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for SPSecName", value, value.ToString());
            	   }
            	}
                _sPSecName = value;
            }
        }
        #endregion
    }
}
