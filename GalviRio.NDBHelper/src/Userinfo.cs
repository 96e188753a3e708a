/*
 * Holds one user record: account, password, a UNo string, an int UPowerID, a state string, a
 * modify date, a creator number, a user type, validity start and end times, and a UDeviceSN
 * string. Unlike the other records, its fields are private, so a subclass must go through the
 * virtual properties. Only length limits are enforced, and only by the string setters; the dates
 * and ints take any value.
 */
using System ;
using System . Collections ;

namespace GalviRio . NDBHelper . Model
{
	public class Userinfo
	{
		#region Private fields

		/// <summary>
		/// Not part of the full constructor, so it stays 0 until set through Id.
		/// </summary>
		private int _id ;
		private string _uAccount ;
		private string _uPassword ;
		private string _uNo ;
		private int _uPowerID ;
		private string _uState ;
		private DateTime _uModifyDate ;
		private string _uCreaterNo ;
		private string _uUserType ;
		private DateTime _uValidStartTime ;
		private DateTime _uValidEndTime ;
		private string _uDeviceSN ;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves strings null, ints 0 and all three DateTime fields at DateTime.MinValue.
		/// </summary>
		public Userinfo() {}
 
		/// <summary>
		/// Assigns fields directly, so none of the string length limits apply on this path.
		/// </summary>
		public Userinfo(string uAccount, string uPassword, string uNo, int uPowerID, string uState, DateTime uModifyDate, string uCreaterNo, string uUserType, DateTime uValidStartTime, DateTime uValidEndTime, string uDeviceSN)
		{
			this._uAccount=uAccount;
			this._uPassword=uPassword;
			this._uNo=uNo;
			this._uPowerID=uPowerID;
			this._uState=uState;
			this._uModifyDate=uModifyDate;
			this._uCreaterNo=uCreaterNo;
			this._uUserType=uUserType;
			this._uValidStartTime=uValidStartTime;
			this._uValidEndTime=uValidEndTime;
			this._uDeviceSN=uDeviceSN;
		}
 
		#endregion end Constructors

		#region Public Properties

		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string UAccount
		{
			get { return _uAccount; }
			set 
			{
				// Null passes. Up to 300 characters is accepted, and 301 throws, keeping the old
				// value. UPassword uses the same limit.
				if ( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for UAccount", value, value.ToString());
				
				_uAccount = value;
			}
		}

		public virtual string UPassword
		{
			get { return _uPassword; }
			set 
			{
				if ( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for UPassword", value, value.ToString());
				
				_uPassword = value;
			}
		}

		public virtual string UNo
		{
			get { return _uNo; }
			set 
			{
				// UNo and UCreaterNo share a 39-character limit.
				if ( value != null && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for UNo", value, value.ToString());
				
				_uNo = value;
			}
		}

		public virtual int UPowerID
		{
			get { return _uPowerID; }
			set { _uPowerID = value; }
		}

		public virtual string UState
		{
			get { return _uState; }
			set 
			{
				if ( value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for UState", value, value.ToString());
				
				_uState = value;
			}
		}

		public virtual DateTime UModifyDate
		{
			get { return _uModifyDate; }
			set { _uModifyDate = value; }
		}

		public virtual string UCreaterNo
		{
			get { return _uCreaterNo; }
			set 
			{
				if ( value != null && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for UCreaterNo", value, value.ToString());
				
				_uCreaterNo = value;
			}
		}

		public virtual string UUserType
		{
			get { return _uUserType; }
			set 
			{
				// Allows at most 6 characters; a 7-character type throws before assignment.
				if ( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for UUserType", value, value.ToString());
				
				_uUserType = value;
			}
		}

		public virtual DateTime UValidStartTime
		{
			get { return _uValidStartTime; }
			set { _uValidStartTime = value; }
		}

		/// <summary>
		/// Nothing checks that this is later than UValidStartTime; any pair of dates is stored.
		/// </summary>
		public virtual DateTime UValidEndTime
		{
			get { return _uValidEndTime; }
			set { _uValidEndTime = value; }
		}

		public virtual string UDeviceSN
		{
			get { return _uDeviceSN; }
			set 
			{
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDeviceSN", value, value.ToString());
				
				_uDeviceSN = value;
			}
		}

		#endregion
	}
}
