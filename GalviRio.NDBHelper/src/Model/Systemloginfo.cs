/*
 * Keeps one entry of string, date and integer values behind virtual properties. The string setters
 * accept null, throw ArgumentOutOfRangeException for text over their limit, and leave the field
 * unchanged on throw. The dates and the integer user value accept anything. Filling the object
 * through the full constructor skips those checks, because it writes the fields directly, and it
 * never sets Id.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Systemloginfo
	{
		protected int _id;
		protected string _sLIName;
		/// <summary>
		/// Both times default to DateTime.MinValue when not supplied. No code compares them, so an
		/// off-line time earlier than the on-line time is stored as given.
		/// </summary>
		protected System.DateTime _sLIOnLineTime;
		protected System.DateTime _sLIOffLineTime;
		protected string _sLIState;
		protected string _sLIIP;
		protected string _sLIMac;
		protected string _sLIUnitName;
		protected int _sLIUserID;

		public Systemloginfo() {}
		public Systemloginfo(string sLIName, System.DateTime sLIOnLineTime, System.DateTime sLIOffLineTime, string sLIState, string sLIIP, string sLIMac, string sLIUnitName, int sLIUserID)
		{
			this._sLIName = sLIName;
			this._sLIOnLineTime = sLIOnLineTime;
			this._sLIOffLineTime = sLIOffLineTime;
			this._sLIState = sLIState;
			this._sLIIP = sLIIP;
			this._sLIMac = sLIMac;
			this._sLIUnitName = sLIUnitName;
			this._sLIUserID = sLIUserID;
		}
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public virtual string SLIName
		{
			get { return _sLIName; }
			set
			{
				// SLIName allows up to 90 characters.
				if (value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for SLIName", value, value.ToString());
				_sLIName = value;
			}
		}
		
		public virtual System.DateTime SLIOnLineTime
		{
			get { return _sLIOnLineTime; }
			set { _sLIOnLineTime = value; }
		}
		
		public virtual System.DateTime SLIOffLineTime
		{
			get { return _sLIOffLineTime; }
			set { _sLIOffLineTime = value; }
		}
		
		public virtual string SLIState
		{
			get { return _sLIState; }
			set
			{
				// SLIState allows 60 characters.
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SLIState", value, value.ToString());
				_sLIState = value;
			}
		}
		
		public virtual string SLIIP
		{
			get { return _sLIIP; }
			set
			{
				// SLIIP, SLIMac and SLIUnitName each allow 150 characters; a 151-character value
				// throws.
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for SLIIP", value, value.ToString());
				_sLIIP = value;
			}
		}
		
		public virtual string SLIMac
		{
			get { return _sLIMac; }
			set
			{
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for SLIMac", value, value.ToString());
				_sLIMac = value;
			}
		}
		
		public virtual string SLIUnitName
		{
			get { return _sLIUnitName; }
			set
			{
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for SLIUnitName", value, value.ToString());
				_sLIUnitName = value;
			}
		}
		
		public virtual int SLIUserID
		{
			get { return _sLIUserID; }
			set { _sLIUserID = value; }
		}
	}
}
