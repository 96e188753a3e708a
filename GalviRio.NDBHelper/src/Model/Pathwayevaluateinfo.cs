/*
 * Holds one evaluation record. It has a project name and job code, an observation date, start and
 * end DK values, a score, many decimal counts and distances, integer quality, state and number,
 * and three text fields, all exposed through virtual get/set properties. The full constructor
 * copies its 27 arguments straight into the protected fields, so it bypasses the setter checks.
 * Those checks are limited to the string setters: EvlPrjName, EvlJobCode and EvlUnit reject more
 * than 120 characters, EvlResult and EvlReason more than 6000, and all of them accept null.
 * Neither constructor sets Id, so it stays 0 until assigned.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// PathwayevaluateinfoDO对象关联数据库dbo.PathwayEvaluateInfo并提供对象序列化操作
    /// </summary> 
    public class Pathwayevaluateinfo
    {
        /// <summary>
        /// Leaves every field at its C# default: null for strings, 0 for numbers and
        /// DateTime.MinValue for EvlObsDate, not the defaults listed in the property summaries such
        /// as getdate() or 1.
        /// </summary>
        public Pathwayevaluateinfo()
        {
        }
        /// <summary>
        /// Parameter order follows the field order below except for Id, which is not a parameter;
        /// swapping two neighbouring decimal arguments still compiles, because they share a type.
        /// </summary>
        public Pathwayevaluateinfo(
        string evlPrjName, 
        string evlJobCode, 
        System.DateTime evlObsDate, 
        decimal evlStartDk, 
        decimal evlEndDk, 
        decimal evlScore, 
        decimal evlHorizontalCount, 
        decimal evlVerticalCount, 
        decimal evlMaxDis1, 
        decimal evlOverDis1, 
        decimal evlGaugeCount, 
        decimal evlExtraHighCount, 
        decimal evlCode, 
        decimal evlOverDis2, 
        decimal evlMaxDis2, 
        decimal evlHorizontalCount2, 
        decimal evlVerticalCount2, 
        decimal evlDjGaugeCount, 
        decimal evlDjExtraHighCount, 
        decimal evlDjHorizontalCount, 
        decimal evlDjVerticalCount, 
        int evlQuality, 
        int evlState, 
        int evlNum, 
        string evlUnit, 
        string evlResult, 
        string evlReason)
        {
            // These are direct field writes, so a string longer than the property limit is stored
            // here without the ArgumentOutOfRangeException the setter would raise.
            this._evlPrjName = evlPrjName;
            this._evlJobCode = evlJobCode;
            this._evlObsDate = evlObsDate;
            this._evlStartDk = evlStartDk;
            this._evlEndDk = evlEndDk;
            this._evlScore = evlScore;
            this._evlHorizontalCount = evlHorizontalCount;
            this._evlVerticalCount = evlVerticalCount;
            this._evlMaxDis1 = evlMaxDis1;
            this._evlOverDis1 = evlOverDis1;
            this._evlGaugeCount = evlGaugeCount;
            this._evlExtraHighCount = evlExtraHighCount;
            this._evlCode = evlCode;
            this._evlOverDis2 = evlOverDis2;
            this._evlMaxDis2 = evlMaxDis2;
            this._evlHorizontalCount2 = evlHorizontalCount2;
            this._evlVerticalCount2 = evlVerticalCount2;
            this._evlDjGaugeCount = evlDjGaugeCount;
            this._evlDjExtraHighCount = evlDjExtraHighCount;
            this._evlDjHorizontalCount = evlDjHorizontalCount;
            this._evlDjVerticalCount = evlDjVerticalCount;
            this._evlQuality = evlQuality;
            this._evlState = evlState;
            this._evlNum = evlNum;
            this._evlUnit = evlUnit;
            this._evlResult = evlResult;
            this._evlReason = evlReason;
        }

		//{{Model
		protected int _id;
        /// <summary>
        /// The backing fields are protected, so subclasses can read and write them without going
        /// through the length checks.
        /// </summary>
        protected string _evlPrjName;
        protected string _evlJobCode;
        /// <summary>
        /// A value type, so it can never hold null; an unassigned date reads as DateTime.MinValue.
        /// </summary>
        protected DateTime _evlObsDate;
        protected decimal _evlStartDk;
        protected decimal _evlEndDk;
        protected decimal _evlScore;
        protected decimal _evlHorizontalCount;
        protected decimal _evlVerticalCount;
        protected decimal _evlMaxDis1;
        protected decimal _evlOverDis1;
        protected decimal _evlGaugeCount;
        protected decimal _evlExtraHighCount;
        protected decimal _evlCode;
        protected decimal _evlOverDis2;
        protected decimal _evlMaxDis2;
        protected decimal _evlHorizontalCount2;
        protected decimal _evlVerticalCount2;
        protected decimal _evlDjGaugeCount;
        protected decimal _evlDjExtraHighCount;
        protected decimal _evlDjHorizontalCount;
        protected decimal _evlDjVerticalCount;
        /// <summary>
        /// Quality, state and number are int fields, unlike the decimal counts above.
        /// </summary>
        protected int _evlQuality;
        protected int _evlState;
        protected int _evlNum;
        protected string _evlUnit;
        protected string _evlResult;
        protected string _evlReason;
        /// <summary>
        /// 
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual int Id
        {
            // Id is not part of either constructor; it remains 0 until this setter is called.
            get{ return this._id; }
            set{ this._id = value; }
        }		
		/// <summary>
		/// 
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string EvlPrjName
		{
			get{ return this._evlPrjName; }
			// Null and lengths up to 120 pass, while a 121-character name throws. The exception
			// gets the "Invalid value" text as its parameter name and the rejected string as both
			// its actual value and its message.
			set{ if( value != null && value.Length > 120)
				throw new ArgumentOutOfRangeException("Invalid value for EvlPrjName", value, value.ToString());
			
				// Reached only when the check passes, so after any setter call the field holds
				// null or at most 120 characters.
				this._evlPrjName = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string EvlJobCode
		{
			get{ return this._evlJobCode; }
			// Same 120-character rule as EvlPrjName.
			set{ if( value != null && value.Length > 120)
				throw new ArgumentOutOfRangeException("Invalid value for EvlJobCode", value, value.ToString());
			
				this._evlJobCode = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 getdate()
		/// 允许空 False
		/// </summary>			
		public virtual DateTime EvlObsDate
		{
			// No range check: any DateTime, including MinValue, is accepted.
			get{ return this._evlObsDate; }
			set{ this._evlObsDate = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlStartDk
		{
			get{ return this._evlStartDk; }
			set{ this._evlStartDk = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlEndDk
		{
			get{ return this._evlEndDk; }
			// Nothing ties this value to EvlStartDk; an end below the start is stored as given.
			set{ this._evlEndDk = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlScore
		{
			get{ return this._evlScore; }
			// Stored as given; no range is enforced on the score.
			set{ this._evlScore = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlHorizontalCount
		{
			get{ return this._evlHorizontalCount; }
			// The count properties are decimal, so fractional values such as 2.5 are kept without
			// rounding.
			set{ this._evlHorizontalCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlVerticalCount
		{
			get{ return this._evlVerticalCount; }
			set{ this._evlVerticalCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlMaxDis1
		{
			get{ return this._evlMaxDis1; }
			set{ this._evlMaxDis1 = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlOverDis1
		{
			get{ return this._evlOverDis1; }
			set{ this._evlOverDis1 = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlGaugeCount
		{
			get{ return this._evlGaugeCount; }
			set{ this._evlGaugeCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlExtraHighCount
		{
			get{ return this._evlExtraHighCount; }
			set{ this._evlExtraHighCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlCode
		{
			get{ return this._evlCode; }
			set{ this._evlCode = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlOverDis2
		{
			get{ return this._evlOverDis2; }
			set{ this._evlOverDis2 = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlMaxDis2
		{
			get{ return this._evlMaxDis2; }
			set{ this._evlMaxDis2 = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlHorizontalCount2
		{
			get{ return this._evlHorizontalCount2; }
			set{ this._evlHorizontalCount2 = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlVerticalCount2
		{
			get{ return this._evlVerticalCount2; }
			set{ this._evlVerticalCount2 = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlDjGaugeCount
		{
			get{ return this._evlDjGaugeCount; }
			set{ this._evlDjGaugeCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlDjExtraHighCount
		{
			get{ return this._evlDjExtraHighCount; }
			set{ this._evlDjExtraHighCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlDjHorizontalCount
		{
			get{ return this._evlDjHorizontalCount; }
			set{ this._evlDjHorizontalCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual decimal EvlDjVerticalCount
		{
			get{ return this._evlDjVerticalCount; }
			set{ this._evlDjVerticalCount = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual int EvlQuality
		{
			get{ return this._evlQuality; }
			set{ this._evlQuality = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 1
		/// 允许空 False
		/// </summary>			
		public virtual int EvlState
		{
			get{ return this._evlState; }
			// The setter does not apply the summary default of 1; an instance built with the
			// parameterless constructor starts at 0.
			set{ this._evlState = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 0
		/// 允许空 False
		/// </summary>			
		public virtual int EvlNum
		{
			get{ return this._evlNum; }
			set{ this._evlNum = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 ([EvlUnit])
		/// 允许空 True
		/// </summary>			
		public virtual string EvlUnit
		{
			get{ return this._evlUnit; }
			// Same 120-character limit as the other short text fields.
			set{ if( value != null && value.Length > 120)
				throw new ArgumentOutOfRangeException("Invalid value for EvlUnit", value, value.ToString());
			
				this._evlUnit = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 ([evlResult])
		/// 允许空 True
		/// </summary>			
		public virtual string EvlResult
		{
			get{ return this._evlResult; }
			// The two long text fields allow 6000 characters; a 6001-character result throws and
			// leaves the old value in place.
			set{ if( value != null && value.Length > 6000)
				throw new ArgumentOutOfRangeException("Invalid value for EvlResult", value, value.ToString());
			
				this._evlResult = value; }
		}		
		/// <summary>
		/// 
		/// 默认值 null
		/// 允许空 True
		/// </summary>			
		public virtual string EvlReason
		{
			get{ return this._evlReason; }
			// Same 6000-character rule as EvlResult; null is accepted and clears the field.
			set{ if( value != null && value.Length > 6000)
				throw new ArgumentOutOfRangeException("Invalid value for EvlReason", value, value.ToString());
			
				this._evlReason = value; }
		}
		//}}Model
	}
}
