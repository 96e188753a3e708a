using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 基本控高程数据信息
    /// </summary>
    public class Freeheightadjustinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate; strings start null and numbers zero.
        /// </summary>
        public Freeheightadjustinfo() { }
	    
	    /// <summary>
	    /// This constructor bypasses the setters, so the 60-character limits on job code and point
	    /// name are not checked.
	    /// </summary>
	    public Freeheightadjustinfo( string aPHJobCode,  string aPHName,  decimal aPHHeight,  decimal aPHMh )
	    {
            this._aPHJobCode=aPHJobCode;
            this._aPHName=aPHName;
            this._aPHHeight=aPHHeight;
            this._aPHMh=aPHMh;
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
		/// Gets or sets the value of 【APHJobCode】.
		/// 作业编码
		/// </summary>
		public virtual string APHJobCode
		{
			get { return _aPHJobCode; }
			set 
			{
				// Null passes; over 60 characters throws before assignment.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for APHJobCode", value, value.ToString());
			
				_aPHJobCode = value;
			}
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
				// The point name follows the same 60-character rule; null is allowed.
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
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【APHJobCode】.
		/// 作业编码
		/// </summary>
		protected string _aPHJobCode;
     
		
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

		#endregion
	}
}
