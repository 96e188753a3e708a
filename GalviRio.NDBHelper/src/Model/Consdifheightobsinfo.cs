using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 水准观测数据信息
    /// </summary>
    public class Consdifheightobsinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate; numbers start at zero and strings at null.
        /// </summary>
        public Consdifheightobsinfo() { }
	    
	    /// <summary>
	    /// This constructor writes fields directly, so the 60-character checks on the route number
	    /// and point names do not apply to values passed here.
	    /// </summary>
	    public Consdifheightobsinfo( string dHOProjectNo,  int dHOConsID,  string dHOFrom,  string dHOTo,  decimal dHOObserve,  decimal dHODistance,  decimal dHOWeight )
	    {
            this._dHOProjectNo=dHOProjectNo;
            this._dHOConsID=dHOConsID;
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
		/// Gets or sets the value of 【DHOProjectNo】.
		/// 路线编号
		/// </summary>
		public virtual string DHOProjectNo
		{
			get { return _dHOProjectNo; }
			set 
			{
				// Null passes; over 60 characters throws and the old value is kept.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DHOProjectNo", value, value.ToString());
			
				_dHOProjectNo = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DHOConsID】.
		/// 环线Id
		/// </summary>
		public virtual int DHOConsID
		{
			// No check on this id; zero unless it is set.
			get { return _dHOConsID; }
			set { _dHOConsID = value; }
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
			// Stored as given; it is not derived from the distance here, and zero or negative
			// values are not rejected.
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
		/// Gets or sets the value of 【DHOProjectNo】.
		/// 路线编号
		/// </summary>
		protected string _dHOProjectNo;

		/// <summary>
		/// Gets or sets the value of 【DHOConsID】.
		/// 环线Id
		/// </summary>
		protected int _dHOConsID;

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
