using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 水准观测数据信息
    /// </summary>
    public class Freedifheightobsinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate; all numbers start at zero.
        /// </summary>
        public Freedifheightobsinfo() { }
	    
	    /// <summary>
	    /// Fields are set directly, bypassing the 60-character checks on the job code and point
	    /// names.
	    /// </summary>
	    public Freedifheightobsinfo( string dHOJobCode,  string dHOFrom,  string dHOTo,  decimal dHOObserve,  decimal dHODistance,  decimal dHOWeight )
	    {
            this._dHOJobCode=dHOJobCode;
            this._dHOFrom=dHOFrom;
            this._dHOTo=dHOTo;
            this._dHOObserve=dHOObserve;
            this._dHODistance=dHODistance;
            this._dHOWeight=dHOWeight;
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
		/// Gets or sets the value of 【DHOJobCode】.
		/// 作业编码
		/// </summary>
		public virtual string DHOJobCode
		{
			get { return _dHOJobCode; }
			set 
			{
				// Null passes; over 60 characters throws and the field keeps its old value.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DHOJobCode", value, value.ToString());
			
				_dHOJobCode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DHOFrom】.
		/// 起点
		/// </summary>
		public virtual string DHOFrom
		{
			get { return _dHOFrom; }
			set 
			{
				// Start and end names each allow up to 60 characters or null.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DHOFrom", value, value.ToString());
			
				_dHOFrom = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DHOTo】.
		/// 终点
		/// </summary>
		public virtual string DHOTo
		{
			get { return _dHOTo; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DHOTo", value, value.ToString());
			
				_dHOTo = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DHOObserve】.
		/// 观测值
		/// </summary>
		public virtual decimal DHOObserve
		{
			get { return _dHOObserve; }
			set { _dHOObserve = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DHODistance】.
		/// 劢线长
		/// </summary>
		public virtual decimal DHODistance
		{
			get { return _dHODistance; }
			set { _dHODistance = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DHOWeight】.
		/// 观测值权值
		/// </summary>
		public virtual decimal DHOWeight
		{
			// No check on this value; zero is accepted.
			get { return _dHOWeight; }
			set { _dHOWeight = value; }
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【DHOJobCode】.
		/// 作业编码
		/// </summary>
		protected string _dHOJobCode;
     
		
		/// <summary>
		/// Gets or sets the value of 【DHOFrom】.
		/// 起点
		/// </summary>
		protected string _dHOFrom;
     
		
		/// <summary>
		/// Gets or sets the value of 【DHOTo】.
		/// 终点
		/// </summary>
		protected string _dHOTo;
     
		
		/// <summary>
		/// Gets or sets the value of 【DHOObserve】.
		/// 观测值
		/// </summary>
		protected decimal _dHOObserve;
     
		
		/// <summary>
		/// Gets or sets the value of 【DHODistance】.
		/// 劢线长
		/// </summary>
		protected decimal _dHODistance;
     
		
		/// <summary>
		/// Gets or sets the value of 【DHOWeight】.
		/// 观测值权值
		/// </summary>
		protected decimal _dHOWeight;

		#endregion
	}
}
