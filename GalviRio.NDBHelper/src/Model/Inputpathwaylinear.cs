/*
 * A mutable record of twelve values plus an integer Id, filled by the full constructor or set
 * property by property. Five string properties enforce a maximum length when set, while the
 * decimal, integer and DateTime properties accept anything. PWLObsDate is kept as text rather than
 * as a DateTime, so no date parsing or format check happens here.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Inputpathwaylinear
	{
		#region Constructors
		
		public Inputpathwaylinear()
		{			
		}

		/// <summary>
		/// Stores every argument directly in the fields, bypassing the setter limits, and leaves Id
		/// at 0.
		/// </summary>
		public Inputpathwaylinear(
			string pWLPrjName,
			string pWLJobName,
			string pWLObsDate,
			decimal pWLStartDk,
			decimal pWLEndDk,
			int pWLMinID,
			int pWLMaxID,
			int pWLCount,
			DateTime pWLDate,
			string pWLMan,
			int pWLState,
			string pWLRemark)
		{				
			this._pWLPrjName = pWLPrjName;
			this._pWLJobName = pWLJobName;
			this._pWLObsDate = pWLObsDate;
			this._pWLStartDk = pWLStartDk;
			this._pWLEndDk = pWLEndDk;
			this._pWLMinID = pWLMinID;
			this._pWLMaxID = pWLMaxID;
			this._pWLCount = pWLCount;
			this._pWLDate = pWLDate;
			this._pWLMan = pWLMan;
			this._pWLState = pWLState;
			this._pWLRemark = pWLRemark;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string PWLPrjName
		{
			get { return _pWLPrjName; }
			set
			{
				// Null is stored as is; 120 characters pass, and 121 throw with the field
				// unchanged.
				if( null != value && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for PWLPrjName", value, value.ToString());
				
				_pWLPrjName = value;
			}
		}

		public virtual string PWLJobName
		{
			get { return _pWLJobName; }
			set
			{
				if( null != value && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for PWLJobName", value, value.ToString());
				
				_pWLJobName = value;
			}
		}

		public virtual string PWLObsDate
		{
			get { return _pWLObsDate; }
			set
			{
				// Any text up to 60 characters is accepted, whether or not it reads as a date; for
				// instance "n/a" is stored unchanged.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PWLObsDate", value, value.ToString());
				
				_pWLObsDate = value;
			}
		}

		public virtual decimal PWLStartDk
		{
			get { return _pWLStartDk; }
			set { _pWLStartDk = value; }
		}

		public virtual decimal PWLEndDk
		{
			get { return _pWLEndDk; }
			set { _pWLEndDk = value; }
		}

		/// <summary>
		/// PWLMinID, PWLMaxID and PWLCount are independent: setting a minimum above the maximum, or
		/// a count that does not match the span, raises nothing.
		/// </summary>
		public virtual int PWLMinID
		{
			get { return _pWLMinID; }
			set { _pWLMinID = value; }
		}

		public virtual int PWLMaxID
		{
			get { return _pWLMaxID; }
			set { _pWLMaxID = value; }
		}

		public virtual int PWLCount
		{
			get { return _pWLCount; }
			set { _pWLCount = value; }
		}

		public virtual DateTime PWLDate
		{
			get { return _pWLDate; }
			set { _pWLDate = value; }
		}

		public virtual string PWLMan
		{
			get { return _pWLMan; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PWLMan", value, value.ToString());
				
				_pWLMan = value;
			}
		}

		/// <summary>
		/// PWLState is a plain int with no range check, so any value from int.MinValue to
		/// int.MaxValue is kept.
		/// </summary>
		public virtual int PWLState
		{
			get { return _pWLState; }
			set { _pWLState = value; }
		}

		public virtual string PWLRemark
		{
			get { return _pWLRemark; }
			set
			{
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for PWLRemark", value, value.ToString());
				
				_pWLRemark = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		protected int _id;
		protected string _pWLPrjName;
		protected string _pWLJobName;
		protected string _pWLObsDate;
		protected decimal _pWLStartDk;
		protected decimal _pWLEndDk;
		protected int _pWLMinID;
		protected int _pWLMaxID;
		protected int _pWLCount;
		protected DateTime _pWLDate;
		protected string _pWLMan;
		protected int _pWLState;
		protected string _pWLRemark;
		
		#endregion
	}

}
