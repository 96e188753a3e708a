using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 水准平差后信息
    /// </summary>
    public class Consdifheightadjustinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate; ints and decimals start at zero, so an unset
        /// over-limit flag reads as 0.
        /// </summary>
        public Consdifheightadjustinfo() { }
	    
	    /// <summary>
	    /// The setters are skipped here, so the 60-character limits on the route number and both
	    /// point names are not enforced through this constructor.
	    /// </summary>
	    public Consdifheightadjustinfo( string aDHProjectNo,  int aDHConsID,  string aDHFROM,  string aDHTo,  decimal aDHVALUE,  decimal aDHMdh,  int aDHMdhOverRun,  decimal aDHV,  int aDHVOverRun,  decimal aDHRESULT )
	    {
            this._aDHProjectNo=aDHProjectNo;
            this._aDHConsID=aDHConsID;
            this._aDHFROM=aDHFROM;
            this._aDHTo=aDHTo;
            this._aDHVALUE=aDHVALUE;
            this._aDHMdh=aDHMdh;
            this._aDHMdhOverRun=aDHMdhOverRun;
            this._aDHV=aDHV;
            this._aDHVOverRun=aDHVOverRun;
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
		/// Gets or sets the value of 【ADHProjectNo】.
		/// 路线编号
		/// </summary>
		public virtual string ADHProjectNo
		{
			get { return _aDHProjectNo; }
			set 
			{
				// Null passes; a value over 60 characters throws before the field is set.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for ADHProjectNo", value, value.ToString());
			
				_aDHProjectNo = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHConsID】.
		/// 环线Id
		/// </summary>
		public virtual int ADHConsID
		{
			// A plain int with no check; zero is the default when it is not given.
			get { return _aDHConsID; }
			set { _aDHConsID = value; }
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
				// The start and end point names share the 60-character limit; null is allowed for
				// each.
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
		/// Gets or sets the value of 【ADHMdhOverRun】.
		/// 高差中误差是否超限
		/// </summary>
		public virtual int ADHMdhOverRun
		{
			// The over-limit flags are plain ints; nothing here ties them to the stored errors or
			// restricts them to particular values.
			get { return _aDHMdhOverRun; }
			set { _aDHMdhOverRun = value; }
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
		/// Gets or sets the value of 【ADHVOverRun】.
		/// 残差是否超限
		/// </summary>
		public virtual int ADHVOverRun
		{
			get { return _aDHVOverRun; }
			set { _aDHVOverRun = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【ADHRESULT】.
		/// 高差改正数
		/// </summary>
		public virtual decimal ADHRESULT
		{
			// This is stored as given and is not computed from the other values in this class.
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
		/// Gets or sets the value of 【ADHProjectNo】.
		/// 路线编号
		/// </summary>
		protected string _aDHProjectNo;

		/// <summary>
		/// Gets or sets the value of 【ADHConsID】.
		/// 环线Id
		/// </summary>
		protected int _aDHConsID;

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
		/// Gets or sets the value of 【ADHMdhOverRun】.
		/// 高差中误差是否超限
		/// </summary>
		protected int _aDHMdhOverRun;

		/// <summary>
		/// Gets or sets the value of 【ADHV】.
		/// 残差
		/// </summary>
		protected decimal _aDHV;

		/// <summary>
		/// Gets or sets the value of 【ADHVOverRun】.
		/// 残差是否超限
		/// </summary>
		protected int _aDHVOverRun;
     
		
		/// <summary>
		/// Gets or sets the value of 【ADHRESULT】.
		/// 高差改正数
		/// </summary>
		protected decimal _aDHRESULT;

		#endregion
	}
}
