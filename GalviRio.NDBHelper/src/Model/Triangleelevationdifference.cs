/*
 * Holds one record with a line code, a chainage, start and end point names, decimal LevelDist and
 * LevelDiff, and integer Status, TravelType and StaNum. The constructor writes its nine arguments
 * straight to the fields. This skips the setter limits of 30 characters for LineCode and 90 for
 * StartPoint and EndPoint. Neither constructor sets Id, so it stays 0 until assigned.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// TriangleelevationdifferenceDO对象关联数据库dbo.TriangleElevationDifference并提供对象序列化操作
    /// </summary>
    public class Triangleelevationdifference
    {
        /// <summary>
        /// Every field keeps its C# default: null for strings and 0 for every number.
        /// </summary>
        public Triangleelevationdifference()
        {
        }
        public Triangleelevationdifference(
        string lineCode, 
        decimal chainage, 
        string startPoint, 
        string endPoint, 
        decimal levelDist, 
        decimal levelDiff, 
        int status, 
        int travelType, 
        int staNum)
        {
            // No length check here, so a LineCode longer than 30 characters is stored as given.
            this._lineCode = lineCode;
            this._chainage = chainage;
            this._startPoint = startPoint;
            this._endPoint = endPoint;
            this._levelDist = levelDist;
            this._levelDiff = levelDiff;
            this._status = status;
            this._travelType = travelType;
            this._staNum = staNum;
        }
          
		/// <summary>
		/// Protected backing fields; a subclass can get round the setter checks by writing them
		/// directly.
		/// </summary>
		protected int _id;
        protected string _lineCode;
        protected decimal _chainage;
        protected string _startPoint;
        protected string _endPoint;
        protected decimal _levelDist;
        protected decimal _levelDiff;
        protected int _status;
        protected int _travelType;
        protected int _staNum;
        /// <summary>
        /// 
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual int Id
        {
            get{ return this._id; }
            set{ this._id = value; }
        }		
		/// <summary>
		/// 
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string LineCode
		{
			get{ return this._lineCode; }
			// Null and up to 30 characters pass; 31 characters throw ArgumentOutOfRangeException
			// and the old value stays.
			set{ if( value != null && value.Length > 30)
				throw new ArgumentOutOfRangeException("Invalid value for LineCode", value, value.ToString());
			
				this._lineCode = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal Chainage
		{
			get{ return this._chainage; }
			set{ this._chainage = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string StartPoint
		{
			get{ return this._startPoint; }
			// Both point names share a 90-character limit, and null is allowed.
			set{ if( value != null && value.Length > 90)
				throw new ArgumentOutOfRangeException("Invalid value for StartPoint", value, value.ToString());
			
				this._startPoint = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string EndPoint
		{
			get{ return this._endPoint; }
			set{ if( value != null && value.Length > 90)
				throw new ArgumentOutOfRangeException("Invalid value for EndPoint", value, value.ToString());
			
				this._endPoint = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal LevelDist
		{
			get{ return this._levelDist; }
			set{ this._levelDist = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal LevelDiff
		{
			get{ return this._levelDiff; }
			// Stored unchecked; a negative LevelDiff is kept as it is.
			set{ this._levelDiff = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual int Status
		{
			get{ return this._status; }
			set{ this._status = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual int TravelType
		{
			get{ return this._travelType; }
			// Any int is accepted; no set of allowed travel types is enforced here.
			set{ this._travelType = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual int StaNum
		{
			get{ return this._staNum; }
			set{ this._staNum = value; }
		}
	}
}
