using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 平差后信息
    /// </summary>
    public class Freedifheightadjustinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate; decimals start at zero, strings at null.
        /// </summary>
        public Freedifheightadjustinfo() { }
	    
	    /// <summary>
	    /// This constructor skips the setters, so the 60-character limits on the job code and both
	    /// point names are not applied.
	    /// </summary>
	    public Freedifheightadjustinfo( string aDHJobCode,  string aDHFROM,  string aDHTo,  decimal aDHVALUE,  decimal aDHMdh,  decimal aDHV,  decimal aDHRESULT )
	    {
            this._aDHJobCode=aDHJobCode;
            this._aDHFROM=aDHFROM;
            this._aDHTo=aDHTo;
            this._aDHVALUE=aDHVALUE;
            this._aDHMdh=aDHMdh;
            this._aDHV=aDHV;
            this._aDHRESULT=aDHRESULT;
        }
	    #endregion
	
	
		#region Properties
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHJobCode】.
		/// 作业编码
		/// </summary>
		public virtual string ADHJobCode
		{
			get { return _aDHJobCode; }
			set 
			{
				// Null passes; a value over 60 characters throws before assignment.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for ADHJobCode", value, value.ToString());
			
				_aDHJobCode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHFROM】.
		/// 起点
		/// </summary>
		public virtual string ADHFROM
		{
			get { return _aDHFROM; }
			set 
			{
				// The start and end names share the same 60-character rule.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for ADHFROM", value, value.ToString());
			
				_aDHFROM = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHTo】.
		/// 终点
		/// </summary>
		public virtual string ADHTo
		{
			get { return _aDHTo; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for ADHTo", value, value.ToString());
			
				_aDHTo = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHVALUE】.
		/// 高差
		/// </summary>
		public virtual decimal ADHVALUE
		{
			get { return _aDHVALUE; }
			set { _aDHVALUE = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHMdh】.
		/// 高差中误差
		/// </summary>
		public virtual decimal ADHMdh
		{
			get { return _aDHMdh; }
			set { _aDHMdh = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHV】.
		/// 残差
		/// </summary>
		public virtual decimal ADHV
		{
			get { return _aDHV; }
			set { _aDHV = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHRESULT】.
		/// 高差改正数
		/// </summary>
		public virtual decimal ADHRESULT
		{
			// Stored as given; this class does not compute it from the height difference or
			// residual.
			get { return _aDHRESULT; }
			set { _aDHRESULT = value; }
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【ADHJobCode】.
		/// 作业编码
		/// </summary>
		protected string _aDHJobCode;
     
		
		/// <summary>
		/// Gets or sets the value of 【ADHFROM】.
		/// 起点
		/// </summary>
		protected string _aDHFROM;
     
		
		/// <summary>
		/// Gets or sets the value of 【ADHTo】.
		/// 终点
		/// </summary>
		protected string _aDHTo;
     
		
		/// <summary>
		/// Gets or sets the value of 【ADHVALUE】.
		/// 高差
		/// </summary>
		protected decimal _aDHVALUE;
     
		
		/// <summary>
		/// Gets or sets the value of 【ADHMdh】.
		/// 高差中误差
		/// </summary>
		protected decimal _aDHMdh;
     
		
		/// <summary>
		/// Gets or sets the value of 【ADHV】.
		/// 残差
		/// </summary>
		protected decimal _aDHV;
     
		
		/// <summary>
		/// Gets or sets the value of 【ADHRESULT】.
		/// 高差改正数
		/// </summary>
		protected decimal _aDHRESULT;

		#endregion
	}
}
