namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// VRailwayunitinfoDO对象关联数据库dbo.V_railwayunitinfo并提供对象序列化操作
    /// </summary> 
    public class VRailwayunitinfo
    {
        /// <summary>
        /// The parameterless constructor is needed by NHibernate to materialise rows of this view.
        /// </summary>
        public VRailwayunitinfo()
        {
        }
        /// <summary>
        /// All the string arguments sit next to each other, so a transposed argument compiles
        /// without error. RUStartDK and RUEndDK are stored as given; nothing checks that start is
        /// less than or equal to end.
        /// </summary>
        public VRailwayunitinfo(
    int id, string rURailWayNo, decimal rUStartDK, decimal rUEndDK, string rUUnitNo, string rURemark, string rWBName, string rWBFatherSon, string rWBFatherNo, string uDUnitName, string uDUnitGradeID)
        {
            this._id = id;
            this._rURailWayNo = rURailWayNo;
            this._rUStartDK = rUStartDK;
            this._rUEndDK = rUEndDK;
            this._rUUnitNo = rUUnitNo;
            this._rURemark = rURemark;
            this._rWBName = rWBName;
            this._rWBFatherSon = rWBFatherSon;
            this._rWBFatherNo = rWBFatherNo;
            this._uDUnitName = uDUnitName;
            this._uDUnitGradeID = uDUnitGradeID;
        }
    
		protected int _id;
		protected string _rURailWayNo;
		protected decimal _rUStartDK;
		protected decimal _rUEndDK;
		protected string _rUUnitNo;
		protected string _rURemark;
		protected string _rWBName;
		protected string _rWBFatherSon;
		protected string _rWBFatherNo;
		protected string _uDUnitName;
		protected string _uDUnitGradeID;
        /// <summary>
        /// id
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual int Id
        {
            get{ return this._id; }
            set{ this._id = value; }
        }		
		/// <summary>
		/// RURailWayNo
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string RURailWayNo
		{
			get{ return this._rURailWayNo; }
			set{ this._rURailWayNo = value;}
		}		
		/// <summary>
		/// RUStartDK
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal RUStartDK
		{
			// This is a non-nullable decimal, so a missing chainage reads as 0, which cannot be
			// told apart from a real zero chainage.
			get{ return this._rUStartDK; }
			set{ this._rUStartDK = value; }
		}		
		/// <summary>
		/// RUEndDK
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal RUEndDK
		{
			get{ return this._rUEndDK; }
			set{ this._rUEndDK = value; }
		}		
		/// <summary>
		/// RUUnitNo
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string RUUnitNo
		{
			get{ return this._rUUnitNo; }
			set{ this._rUUnitNo = value;}
		}		
		/// <summary>
		/// RURemark
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string RURemark
		{
			get{ return this._rURemark; }
			set{ this._rURemark = value;}
		}		
		/// <summary>
		/// RWBName
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string RWBName
		{
			get{ return this._rWBName; }
			set{ this._rWBName = value;}
		}		
		/// <summary>
		/// RWBFatherSon
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string RWBFatherSon
		{
			get{ return this._rWBFatherSon; }
			set{ this._rWBFatherSon = value;}
		}		
		/// <summary>
		/// RWBFatherNo
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string RWBFatherNo
		{
			get{ return this._rWBFatherNo; }
			set{ this._rWBFatherNo = value;}
		}		
		/// <summary>
		/// UDUnitName
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string UDUnitName
		{
			get{ return this._uDUnitName; }
			set{ this._uDUnitName = value;}
		}		
		/// <summary>
		/// UDUnitGradeID
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string UDUnitGradeID
		{
			get{ return this._uDUnitGradeID; }
			set{ this._uDUnitGradeID = value;}
		}
	}
}
