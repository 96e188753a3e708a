using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 高差计算信息
    /// </summary>
    public class Consheightadjustinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate; the over-limit flag defaults to 0.
        /// </summary>
        public Consheightadjustinfo() { }
	    
	    /// <summary>
	    /// Fields are assigned directly, so the 60-character limits on the line code and point name
	    /// are not checked here.
	    /// </summary>
	    public Consheightadjustinfo( string aPHLineCode,  int aPHConsID,  string aPHName,  decimal aPHHeight,  decimal aPHMh,  int aPHMhOverRun )
	    {
            this._aPHLineCode=aPHLineCode;
            this._aPHConsID=aPHConsID;
            this._aPHName=aPHName;
            this._aPHHeight=aPHHeight;
            this._aPHMh=aPHMh;
            this._aPHMhOverRun=aPHMhOverRun;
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
		/// Gets or sets the value of 【APHLineCode】.
		/// 路线编号
		/// </summary>
		public virtual string APHLineCode
		{
			get { return _aPHLineCode; }
			set 
			{
				// The limit is 60 characters and null passes; the exception message names
				// APHProjectNo even though this is the APHLineCode property.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for APHProjectNo", value, value.ToString());
			
				_aPHLineCode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【APHConsID】.
		/// 环线Id
		/// </summary>
		public virtual int APHConsID
		{
			get { return _aPHConsID; }
			set { _aPHConsID = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【APHName】.
		/// 点名
		/// </summary>
		public virtual string APHName
		{
			get { return _aPHName; }
			set 
			{
				// The point name allows up to 60 characters; null is accepted.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for APHName", value, value.ToString());
			
				_aPHName = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【APHHeight】.
		/// 观测值
		/// </summary>
		public virtual decimal APHHeight
		{
			get { return _aPHHeight; }
			set { _aPHHeight = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【APHMh】.
		/// 起循环点段高差中误差
		/// </summary>
		public virtual decimal APHMh
		{
			get { return _aPHMh; }
			set { _aPHMh = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【APHMhOverRun】.
		/// 起循环点段高差中误差是否超限
		/// （0-正常 1-超限）
		/// </summary>
		public virtual int APHMhOverRun
		{
			// Any int is stored; the 0 and 1 meanings in the summary are not enforced.
			get { return _aPHMhOverRun; }
			set { _aPHMhOverRun = value; }
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【APHLineCode】.
		/// 路线编号
		/// </summary>
		protected string _aPHLineCode;

		/// <summary>
		/// Gets or sets the value of 【APHConsID】.
		/// 环线Id
		/// </summary>
		protected int _aPHConsID;

		/// <summary>
		/// Gets or sets the value of 【APHName】.
		/// 点名
		/// </summary>
		protected string _aPHName;
     
		
		/// <summary>
		/// Gets or sets the value of 【APHHeight】.
		/// 观测值
		/// </summary>
		protected decimal _aPHHeight;
     
		
		/// <summary>
		/// Gets or sets the value of 【APHMh】.
		/// 起循环点段高差中误差
		/// </summary>
		protected decimal _aPHMh;

		/// <summary>
		/// Gets or sets the value of 【APHMhOverRun】.
		/// 起循环点段高差中误差是否超限
		/// （0-正常 1-超限）
		/// </summary>
		protected int _aPHMhOverRun;

		#endregion
	}
}
