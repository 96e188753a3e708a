/*
 * Holds one Railcpiiipinfo record: names, codes, travel type, flag strings, a build date and a
 * department as strings, and DK, GTDK, PL and PB as decimals. The full constructor copies its
 * fourteen arguments into the protected fields without validation. The string property setters
 * each enforce a maximum length and throw ArgumentOutOfRangeException when it is exceeded. Values
 * such as CP3D_IsBC and CP3D_Delete are plain strings checked only for length, so the class
 * imposes no fixed set of values on them. Decimal properties are unchecked.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel
{
    /// <summary>
    /// Railcpiiipinfo 对象
    /// </summary>
    public class Railcpiiipinfo
    {
        #region 初始化变量
        
        /// <summary>
        /// Key value. Both constructors leave it at 0.
        /// </summary>
        protected int _id;        
        protected string _cP3DName;
        protected decimal _cP3DDK;
        protected string _cP3DTravelType;
        protected string _cP3DIsBC;
        /// <summary>
        /// The build date is kept as text, not DateTime, so no date parsing or validation happens
        /// here; only its length is checked.
        /// </summary>
        protected string _cP3DBulidDate;
        protected string _cP3DRemark;
        protected decimal _cP3DGTDK;
        protected string _cP3DUniqName;
        /// <summary>
        /// Railway number and father railway number share a 15-character limit. No code here links
        /// a record to its father line.
        /// </summary>
        protected string _cP3DRailWayNo;
        protected string _cP3DFatherRailWayNo;
        protected string _cP3DDelete;
        protected string _cP3DBuildDepart;
        protected decimal _cP3DPL;
        protected decimal _cP3DPB;
        #endregion

        #region 构造函数
        
        /// <summary>
        /// Leaves strings null and decimals 0, for property-by-property filling.
        /// </summary>
        public Railcpiiipinfo()
        {
        }
        
        /// <summary>
        /// Fields are assigned directly. A 20-character railway number passed here is stored, while
        /// the same value assigned to CP3D_RailWayNo throws.
        /// </summary>
        public Railcpiiipinfo(string cP3DName, decimal cP3DDK, string cP3DTravelType, string cP3DIsBC, string cP3DBulidDate, string cP3DRemark, decimal cP3DGTDK, string cP3DUniqName, string cP3DRailWayNo, string cP3DFatherRailWayNo, string cP3DDelete, string cP3DBuildDepart, decimal cP3DPL, decimal cP3DPB)
        {            
            _cP3DName = cP3DName;           
            _cP3DDK = cP3DDK;           
            _cP3DTravelType = cP3DTravelType;           
            _cP3DIsBC = cP3DIsBC;           
            _cP3DBulidDate = cP3DBulidDate;           
            _cP3DRemark = cP3DRemark;           
            _cP3DGTDK = cP3DGTDK;           
            _cP3DUniqName = cP3DUniqName;           
            _cP3DRailWayNo = cP3DRailWayNo;           
            _cP3DFatherRailWayNo = cP3DFatherRailWayNo;           
            _cP3DDelete = cP3DDelete;           
            _cP3DBuildDepart = cP3DBuildDepart;           
            _cP3DPL = cP3DPL;           
            _cP3DPB = cP3DPB;           
        }
        #endregion		
        #region Public Properties
        
        ///主键
        public virtual int CP3D_ID
        {
            get { return _id; }
            set { _id = value;}
        }
        
        ///线路辅助名称
        public virtual string CP3D_Name
        {
            get { return _cP3DName; }
            set
            {
            	// Null is accepted and stored; only non-null text is measured.
            	if( value != null )
                {
            	   // A 150-character name is the longest accepted; 151 throws and the field keeps
            	   // its previous value.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DName", value, value.ToString());
            	   }
            	}
                _cP3DName = value;
            }
        }
        
        ///公里标
        public virtual decimal CP3D_DK
        {
            get { return _cP3DDK; }
            set { _cP3DDK = value;}
        }
        
        ///行别
        public virtual string CP3D_TravelType
        {
            get { return _cP3DTravelType; }
            set
            {
            	if( value != null )
                {
            	   // Travel type allows up to 60 characters.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DTravelType", value, value.ToString());
            	   }
            	}
                _cP3DTravelType = value;
            }
        }
        
        ///是否有对应的上下行
        public virtual string CP3D_IsBC
        {
            get { return _cP3DIsBC; }
            set
            {
            	if( value != null )
                {
            	   // IsBC takes any string up to 60 characters; no fixed set of values is
            	   // enforced.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DIsBC", value, value.ToString());
            	   }
            	}
                _cP3DIsBC = value;
            }
        }
        
        ///竣工日期
        public virtual string CP3D_BulidDate
        {
            get { return _cP3DBulidDate; }
            set
            {
            	if( value != null )
                {
            	   // The date text is limited to 90 characters, and its format is not checked.
            	   if(value.Length > 90)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DBulidDate", value, value.ToString());
            	   }
            	}
                _cP3DBulidDate = value;
            }
        }
        
        ///备注
        public virtual string CP3D_Remark
        {
            get { return _cP3DRemark; }
            set
            {
            	if( value != null )
                {
            	   // Remark allows up to 600 characters. Over that, the rejected text itself
            	   // becomes the exception message.
            	   if(value.Length > 600)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DRemark", value, value.ToString());
            	   }
            	}
                _cP3DRemark = value;
            }
        }
        
        ///股道DK
        public virtual decimal CP3D_GTDK
        {
            get { return _cP3DGTDK; }
            set { _cP3DGTDK = value;}
        }
        
        ///AT表上下行的唯一名称
        public virtual string CP3D_UniqName
        {
            get { return _cP3DUniqName; }
            set
            {
            	if( value != null )
                {
            	   // The unique name is capped at 120 characters, but this class does not check it
            	   // for uniqueness.
            	   if(value.Length > 120)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DUniqName", value, value.ToString());
            	   }
            	}
                _cP3DUniqName = value;
            }
        }
        
        ///线路编码
        public virtual string CP3D_RailWayNo
        {
            get { return _cP3DRailWayNo; }
            set
            {
            	if( value != null )
                {
            	   // The 15-character limit is inclusive: 15 characters pass, 16 throw.
            	   if(value.Length > 15)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DRailWayNo", value, value.ToString());
            	   }
            	}
                _cP3DRailWayNo = value;
            }
        }
        
        ///父线路编码
        public virtual string CP3D_FatherRailWayNo
        {
            get { return _cP3DFatherRailWayNo; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 15)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DFatherRailWayNo", value, value.ToString());
            	   }
            	}
                _cP3DFatherRailWayNo = value;
            }
        }
        
        ///是否删除
        public virtual string CP3D_Delete
        {
            get { return _cP3DDelete; }
            set
            {
            	if( value != null )
                {
            	   // The delete marker allows at most six characters.
            	   if(value.Length > 6)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DDelete", value, value.ToString());
            	   }
            	}
                _cP3DDelete = value;
            }
        }
        
        ///上道部门
        public virtual string CP3D_BuildDepart
        {
            get { return _cP3DBuildDepart; }
            set
            {
            	if( value != null )
                {
            	   // Department text allows up to 150 characters.
            	   if(value.Length > 150)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for CP3DBuildDepart", value, value.ToString());
            	   }
            	}
                _cP3DBuildDepart = value;
            }
        }
        
        ///正线码
        public virtual decimal CP3D_PL
        {
            // PL and PB are decimals with no range check.
            get { return _cP3DPL; }
            set { _cP3DPL = value;}
        }
        
        ///配变码
        public virtual decimal CP3D_PB
        {
            get { return _cP3DPB; }
            set { _cP3DPB = value;}
        }
        #endregion
    }
}
