/*
 * Holds one row of the consnetadjustrecord table as plain data for NHibernate to load and save.
 * Every member is virtual so NHibernate can build proxy subclasses over the class. The
 * parameterless constructor is the one a mapper can use, and the other constructor fills every
 * column except the key. Only the three string properties check input: their setters reject text
 * longer than the column width, and when they throw the stored value is left unchanged.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// ConsnetAdjustRecord object for NHibernate mapped table 'consnetadjustrecord'.
	/// </summary>
	public class ConsnetAdjustRecord
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets this field, so it stays 0 until the Id setter gives it a value.
		/// </summary>
		protected int _id;
		protected int _aCNSpliteId;
		protected int _aCNAdjType;
		protected string _aCNLineCode;
		protected string _aCNFrom;
		protected string _aCNTo;
		protected decimal _aCNStartDk;
		protected decimal _aCNEndDk;
		protected DateTime _aCNCreateTime;
		protected int _aCNQuality;
		protected int _aCNState;
		
		#endregion
		
		#region Constructors
		
		public ConsnetAdjustRecord() { }
		
		public ConsnetAdjustRecord(
										int aCNSpliteId, 
										int aCNAdjType, 
										string aCNLineCode, 
										string aCNFrom, 
										string aCNTo, 
										decimal aCNStartDk, 
										decimal aCNEndDk, 
										DateTime aCNCreateTime, 
										int aCNQuality, 
										int aCNState
			)
		{
			// Fields are written directly here, so the setters' length limits are not applied to
			// constructor arguments. For example, a 50-character line code is stored here but
			// would throw if assigned through ACNLineCode.
			_aCNSpliteId = aCNSpliteId;
			_aCNAdjType = aCNAdjType;
			_aCNLineCode = aCNLineCode;
			_aCNFrom = aCNFrom;
			_aCNTo = aCNTo;
			_aCNStartDk = aCNStartDk;
			_aCNEndDk = aCNEndDk;
			_aCNCreateTime = aCNCreateTime;
			_aCNQuality = aCNQuality;
			_aCNState = aCNState;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual int ACNSpliteId
		{
			get	{ return _aCNSpliteId;  }
			set {  _aCNSpliteId = value; }
		}
		
		public virtual int ACNAdjType
		{
			get	{ return _aCNAdjType;  }
			set {  _aCNAdjType = value; }
		}
		
		public virtual string ACNLineCode
		{
			get	{ return _aCNLineCode;  }
			set 
			{  
			// Null and empty strings pass this check. Exactly 45 characters is accepted, while 46
			// throws ArgumentOutOfRangeException before the field is assigned.
			if( value != null && value.Length > 45)
					throw new ArgumentOutOfRangeException("Invalid value for ACNLineCode", value, value.ToString());
				
				_aCNLineCode = value;
			}
		}
		
		public virtual string ACNFrom
		{
			get	{ return _aCNFrom;  }
			set 
			{  
			// ACNTo uses the same cap of 75 characters, so a value that fits one of the two fits
			// the other.
			if( value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for ACNFrom", value, value.ToString());
				
				_aCNFrom = value;
			}
		}
		
		public virtual string ACNTo
		{
			get	{ return _aCNTo;  }
			set 
			{  
			if( value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for ACNTo", value, value.ToString());
				
				_aCNTo = value;
			}
		}
		
		public virtual decimal ACNStartDk
		{
			get	{ return _aCNStartDk;  }
			set {  _aCNStartDk = value; }
		}
		
		public virtual decimal ACNEndDk
		{
			get	{ return _aCNEndDk;  }
			set {  _aCNEndDk = value; }
		}
		
		public virtual DateTime ACNCreateTime
		{
			get	{ return _aCNCreateTime;  }
			set {  _aCNCreateTime = value; }
		}
		
		public virtual int ACNQuality
		{
			get	{ return _aCNQuality;  }
			set {  _aCNQuality = value; }
		}
		
		public virtual int ACNState
		{
			get	{ return _aCNState;  }
			set {  _aCNState = value; }
		}
		#endregion
	}
}
