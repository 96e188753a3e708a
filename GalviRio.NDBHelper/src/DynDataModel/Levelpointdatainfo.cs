/*
 * Holds one level-point observation record in memory: names and codes as strings, observation and
 * upload times as DateTime, heights, height differences and rates as decimal, and two integer
 * fields for survey order and check type. Values come in either through the full constructor or
 * through the properties. The constructor copies every argument straight into the protected
 * fields. Each string setter instead rejects text longer than a fixed limit by throwing
 * ArgumentOutOfRangeException. Numeric and date properties store whatever they are given, and no
 * code here reads or writes storage.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel
{
    /// <summary>
    /// Levelpointdatainfo 对象
    /// </summary>
    public class Levelpointdatainfo
    {
        #region 初始化变量
        
        /// <summary>
        /// Key value. Neither constructor sets it, so it reads 0 until LPD_ID is assigned.
        /// </summary>
        protected int _id;        
        protected string _lPDName;
        protected string _lPDProjectNo;
        protected string _lPDJobCode;
        /// <summary>
        /// DateTime fields stay at DateTime.MinValue when the parameterless constructor is used and
        /// nothing assigns them.
        /// </summary>
        protected DateTime _lPDObsDate;
        protected decimal _lPDDK;
        protected decimal _lPDH;
        protected DateTime _lPDUploadTime;
        /// <summary>
        /// Decimal fields start at 0 unless given. No setter limits their range or sign.
        /// </summary>
        protected decimal _lPDCurrDetaH;
        protected decimal _lPDTotalDetaH;
        protected decimal _lPDCurrRate;
        protected decimal _lPDTotalRate;
        protected string _lPDType;
        protected string _lPDRemark;
        protected int _lPDSurveyOrder;
        protected int _lPDCheckType;
        #endregion

        #region 构造函数
        
        /// <summary>
        /// Leaves every string null, every number 0 and both dates at DateTime.MinValue, for
        /// callers that fill the object property by property.
        /// </summary>
        public Levelpointdatainfo()
        {
        }
        
        /// <summary>
        /// Copies all fifteen arguments into the fields; the key is not among them. It bypasses the
        /// setters, so a string longer than its property limit, for example a 700-character remark,
        /// is stored without an exception.
        /// </summary>
        public Levelpointdatainfo(string lPDName, string lPDProjectNo, string lPDJobCode, DateTime lPDObsDate, decimal lPDDK, decimal lPDH, DateTime lPDUploadTime, decimal lPDCurrDetaH, decimal lPDTotalDetaH, decimal lPDCurrRate, decimal lPDTotalRate, string lPDType, string lPDRemark, int lPDSurveyOrder, int lPDCheckType)
        {            
            _lPDName = lPDName;           
            _lPDProjectNo = lPDProjectNo;           
            _lPDJobCode = lPDJobCode;           
            _lPDObsDate = lPDObsDate;           
            _lPDDK = lPDDK;           
            _lPDH = lPDH;           
            _lPDUploadTime = lPDUploadTime;           
            _lPDCurrDetaH = lPDCurrDetaH;           
            _lPDTotalDetaH = lPDTotalDetaH;           
            _lPDCurrRate = lPDCurrRate;           
            _lPDTotalRate = lPDTotalRate;           
            _lPDType = lPDType;           
            _lPDRemark = lPDRemark;           
            _lPDSurveyOrder = lPDSurveyOrder;           
            _lPDCheckType = lPDCheckType;           
        }
        #endregion		
        #region Public Properties
        
        ///主键
        public virtual int LPD_ID
        {
            get { return _id; }
            set { _id = value;}
        }
        
        ///点名
        public virtual string LPD_Name
        {
            get { return _lPDName; }
            set
            {
            	// Null skips the length test and is stored. An empty string has length 0, so it
            	// passes too.
            	if( value != null )
                {
            	   // The limit is inclusive: a 75-character name is stored, while a 76-character
            	   // one throws and the field keeps its old value. Length counts UTF-16 code
            	   // units, so a character outside the Basic Multilingual Plane counts as two.
            	   if(value.Length > 75)
                   {
                      // This ArgumentOutOfRangeException overload takes parameter name, actual
                      // value and message. The fixed "Invalid value" text therefore becomes
                      // ParamName, and the rejected string itself becomes the message.
                      throw new ArgumentOutOfRangeException("Invalid value for LPDName", value, value.ToString());
            	   }
            	}
                _lPDName = value;
            }
        }
        
        ///工程编号
        public virtual string LPD_ProjectNo
        {
            get { return _lPDProjectNo; }
            set
            {
            	if( value != null )
                {
            	   // Project numbers may hold at most 60 characters, fewer than the 75 allowed for
            	   // name and job code.
            	   if(value.Length > 60)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LPDProjectNo", value, value.ToString());
            	   }
            	}
                _lPDProjectNo = value;
            }
        }
        
        ///工作区编码
        public virtual string LPD_JobCode
        {
            get { return _lPDJobCode; }
            set
            {
            	if( value != null )
                {
            	   if(value.Length > 75)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LPDJobCode", value, value.ToString());
            	   }
            	}
                _lPDJobCode = value;
            }
        }
        
        ///观测日期
        public virtual DateTime LPD_ObsDate
        {
            get { return _lPDObsDate; }
            set { _lPDObsDate = value;}
        }
        
        ///相对轨面高(DK)
        public virtual decimal LPD_DK
        {
            get { return _lPDDK; }
            set { _lPDDK = value;}
        }
        
        ///构筑物高程值
        public virtual decimal LPD_H
        {
            get { return _lPDH; }
            set { _lPDH = value;}
        }
        
        ///上传时间
        public virtual DateTime LPD_UploadTime
        {
            get { return _lPDUploadTime; }
            set { _lPDUploadTime = value;}
        }
        
        ///本次（速度）(H)
        public virtual decimal LPD_CurrDetaH
        {
            get { return _lPDCurrDetaH; }
            set { _lPDCurrDetaH = value;}
        }
        
        ///累计（速度）(H)
        public virtual decimal LPD_TotalDetaH
        {
            get { return _lPDTotalDetaH; }
            set { _lPDTotalDetaH = value;}
        }
        
        ///本次速率值(mm/m)
        public virtual decimal LPD_CurrRate
        {
            get { return _lPDCurrRate; }
            set { _lPDCurrRate = value;}
        }
        
        ///速率平均值(mm/m)
        public virtual decimal LPD_TotalRate
        {
            get { return _lPDTotalRate; }
            set { _lPDTotalRate = value;}
        }
        
        ///观测点类型
        public virtual string LPD_Type
        {
            get { return _lPDType; }
            set
            {
            	if( value != null )
                {
            	   // Type has the tightest limit in the class: six characters pass, seven throw.
            	   if(value.Length > 6)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LPDType", value, value.ToString());
            	   }
            	}
                _lPDType = value;
            }
        }
        
        ///备注
        public virtual string LPD_Remark
        {
            get { return _lPDRemark; }
            set
            {
            	if( value != null )
                {
            	   // Remark allows up to 600 characters; 601 throws.
            	   if(value.Length > 600)
                   {
                      throw new ArgumentOutOfRangeException("Invalid value for LPDRemark", value, value.ToString());
            	   }
            	}
                _lPDRemark = value;
            }
        }
        
        ///观测顺序
        public virtual int LPD_SurveyOrder
        {
            // Survey order is stored as given, with no check on sign or uniqueness.
            get { return _lPDSurveyOrder; }
            set { _lPDSurveyOrder = value;}
        }
        
        ///是否检核(1代表基准工点，2代表检查基点)
        public virtual int LPD_CheckType
        {
            // Any int is stored. The setter does not restrict the value to the two codes listed in
            // the comment above.
            get { return _lPDCheckType; }
            set { _lPDCheckType = value;}
        }
        #endregion
    }
}
