using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 平差后信息
    /// </summary>
    public class Freenetdisadjustinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate to use; strings start null and numbers start at
        /// zero.
        /// </summary>
        public Freenetdisadjustinfo() { }
	    
	    /// <summary>
	    /// This constructor bypasses the setters, so the 60-character limit on job code and point
	    /// names and the 600-character limit on the remark are not checked when building through
	    /// it.
	    /// </summary>
	    public Freenetdisadjustinfo( string fSAJobCode,  string fSAStartPoint,  string fSAEndPoint,  decimal fSAObsVal,  decimal fSACorrection,  decimal fSAAdjustVal,  decimal fSAMidError,  string fSARemark,  int fSAQuality )
	    {
            this._fSAJobCode=fSAJobCode;
            this._fSAStartPoint=fSAStartPoint;
            this._fSAEndPoint=fSAEndPoint;
            this._fSAObsVal=fSAObsVal;
            this._fSACorrection=fSACorrection;
            this._fSAAdjustVal=fSAAdjustVal;
            this._fSAMidError=fSAMidError;
            this._fSARemark=fSARemark;
            this._fSAQuality=fSAQuality;
        }
	    #endregion
	
	
		#region Properties
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// 主键id
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSAJobCode】.
		/// 任务编码
		/// </summary>
		public virtual string FSAJobCode
		{
			get { return _fSAJobCode; }
			set 
			{
				// A null job code is allowed; only a non-null value longer than 60 characters
				// throws, and the stored value is left as it was.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FSAJobCode", value, value.ToString());
			
				_fSAJobCode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSAStartPoint】.
		/// 起点名称
		/// </summary>
		public virtual string FSAStartPoint
		{
			get { return _fSAStartPoint; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FSAStartPoint", value, value.ToString());
			
				_fSAStartPoint = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSAEndPoint】.
		/// 终点名称
		/// </summary>
		public virtual string FSAEndPoint
		{
			get { return _fSAEndPoint; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FSAEndPoint", value, value.ToString());
			
				_fSAEndPoint = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSAObsVal】.
		/// 观测值
		/// </summary>
		public virtual decimal FSAObsVal
		{
			get { return _fSAObsVal; }
			set { _fSAObsVal = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSACorrection】.
		/// 改正值
		/// </summary>
		public virtual decimal FSACorrection
		{
			get { return _fSACorrection; }
			set { _fSACorrection = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSAAdjustVal】.
		/// 平差值
		/// </summary>
		public virtual decimal FSAAdjustVal
		{
			// This is kept as its own stored value and is not computed from the observation and
			// correction, so nothing here keeps the three consistent; each must be set by the
			// caller.
			get { return _fSAAdjustVal; }
			set { _fSAAdjustVal = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSAMidError】.
		/// 中误差
		/// </summary>
		public virtual decimal FSAMidError
		{
			get { return _fSAMidError; }
			set { _fSAMidError = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSARemark】.
		/// 备注
		/// </summary>
		public virtual string FSARemark
		{
			get { return _fSARemark; }
			set 
			{
				// The remark limit is 600 characters; null passes.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for FSARemark", value, value.ToString());
			
				_fSARemark = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【FSAQuality】.
		/// 观测值质量值
		/// </summary>
		public virtual int FSAQuality
		{
			// Any int is accepted; no range is enforced here.
			get { return _fSAQuality; }
			set { _fSAQuality = value; }
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// 主键id
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【FSAJobCode】.
		/// 任务编码
		/// </summary>
		protected string _fSAJobCode;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSAStartPoint】.
		/// 起点名称
		/// </summary>
		protected string _fSAStartPoint;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSAEndPoint】.
		/// 终点名称
		/// </summary>
		protected string _fSAEndPoint;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSAObsVal】.
		/// 观测值
		/// </summary>
		protected decimal _fSAObsVal;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSACorrection】.
		/// 改正值
		/// </summary>
		protected decimal _fSACorrection;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSAAdjustVal】.
		/// 平差值
		/// </summary>
		protected decimal _fSAAdjustVal;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSAMidError】.
		/// 中误差
		/// </summary>
		protected decimal _fSAMidError;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSARemark】.
		/// 备注
		/// </summary>
		protected string _fSARemark;
     
		
		/// <summary>
		/// Gets or sets the value of 【FSAQuality】.
		/// 观测值质量值
		/// </summary>
		protected int _fSAQuality;

		#endregion
	}
}
