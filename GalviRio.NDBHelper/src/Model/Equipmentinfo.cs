/*
 * Holds one record describing an item with identifying text, calibration dates, an integer
 * validity length, a certificate, a unit number, a use state, creation details, a deletion marker
 * and a remark. Each value sits in a protected field behind a public virtual property, and the
 * constructor copies all of them except Id directly into the fields. String setters reject
 * non-null values over their limits with ArgumentOutOfRangeException. The dates and the integer
 * are stored unchecked, so the class does not keep the calibration date, the valid-until date and
 * the validity length consistent with each other; callers must do that.
 */
using System;
using NHibernate;
using NHibernate.Type;
 
namespace GalviRio.NDBHelper.Model
{
	public class Equipmentinfo
	{
		protected int _id;
		protected string _pENo;
		protected string _pEName;
		protected string _pEType;
		protected string _pEBrand;
		protected string _pEModel;
		protected string _pEPrecision;
		protected DateTime _pECalibraDate;
		protected DateTime _pECalibraValidDate;
		protected int _pEValidTimeLenth;
		protected string _pECertificate;
		protected string _pEUnitNo;
		protected string _pEUseState;
		protected DateTime _pECreateTime;
		protected string _pECreateUser;
		protected string _pEDelete;
		protected string _pERemark;
        
		public Equipmentinfo() { }
       
        /// <summary>
        /// Bypasses the setters, so the length limits do not apply to constructor arguments; Id is
        /// not set and stays 0.
        /// </summary>
        public Equipmentinfo(string pENo, string pEName, string pEType, string pEBrand, string pEModel, string pEPrecision, DateTime pECalibraDate, DateTime pECalibraValidDate, int pEValidTimeLenth, string pECertificate, string pEUnitNo, string pEUseState, DateTime pECreateTime, string pECreateUser, string pEDelete, string pERemark)
		{
			this._pENo = pENo;
			this._pEName = pEName;
			this._pEType = pEType;
			this._pEBrand = pEBrand;
			this._pEModel = pEModel;
			this._pEPrecision = pEPrecision;
			this._pECalibraDate = pECalibraDate;
			this._pECalibraValidDate = pECalibraValidDate;
			this._pEValidTimeLenth = pEValidTimeLenth;
			this._pECertificate = pECertificate;
			this._pEUnitNo = pEUnitNo;
			this._pEUseState = pEUseState;
			this._pECreateTime = pECreateTime;
			this._pECreateUser = pECreateUser;
			this._pEDelete = pEDelete;
			this._pERemark = pERemark;
		}
		
		public virtual int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		
		public virtual string PENo
		{
			get{ return _pENo; }
			set
			{
				// PENo allows up to 42 characters; 43 throws.
				if( null != value && value.Length > 42)
					throw new ArgumentOutOfRangeException("Invalid value for PENo", value, value.ToString());
				_pENo = value;
			}
		}
		
		public virtual string PEName
		{
			get{ return _pEName; }
			set
			{
				// PEName allows up to 180 characters.
				if( null != value && value.Length > 180)
					throw new ArgumentOutOfRangeException("Invalid value for PEName", value, value.ToString());
				_pEName = value;
			}
		}
		
		public virtual string PEType
		{
			get{ return _pEType; }
			set
			{
				// A 90-character ceiling, the same one used for brand, model, precision, use state
				// and creating user.
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PEType", value, value.ToString());
				_pEType = value;
			}
		}
		
		public virtual string PEBrand
		{
			get{ return _pEBrand; }
			set
			{
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PEBrand", value, value.ToString());
				_pEBrand = value;
			}
		}
		
		public virtual string PEModel
		{
			get{ return _pEModel; }
			set
			{
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PEModel", value, value.ToString());
				_pEModel = value;
			}
		}
		
		public virtual string PEPrecision
		{
			get{ return _pEPrecision; }
			set
			{
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PEPrecision", value, value.ToString());
				_pEPrecision = value;
			}
		}
		
		/// <summary>
		/// Both calibration dates default to DateTime.MinValue if never assigned, and neither is
		/// derived from the other.
		/// </summary>
		public virtual DateTime PECalibraDate
		{
			get{ return _pECalibraDate; }
			set{ _pECalibraDate = value; }
		}
		
		public virtual DateTime PECalibraValidDate
		{
			get{ return _pECalibraValidDate; }
			set{ _pECalibraValidDate = value; }
		}
		
		/// <summary>
		/// PEValidTimeLenth is an unchecked int and is not used to compute PECalibraValidDate, so
		/// changing one leaves the other as it was.
		/// </summary>
		public virtual int PEValidTimeLenth
		{
			get{ return _pEValidTimeLenth; }
			set{ _pEValidTimeLenth = value; }
		}
		
		public virtual string PECertificate
		{
			get{ return _pECertificate; }
			set
			{
				// Certificate text allows up to 300 characters.
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for PECertificate", value, value.ToString());
				_pECertificate = value;
			}
		}
		
		public virtual string PEUnitNo
		{
			get{ return _pEUnitNo; }
			set
			{
				// PEUnitNo allows up to 30 characters.
				if( null != value && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for PEUnitNo", value, value.ToString());
				_pEUnitNo = value;
			}
		}
		
		public virtual string PEUseState
		{
			get{ return _pEUseState; }
			set
			{
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PEUseState", value, value.ToString());
				_pEUseState = value;
			}
		}
		
		/// <summary>
		/// Not stamped automatically; it stays DateTime.MinValue unless the caller assigns a time.
		/// </summary>
		public virtual DateTime PECreateTime
		{
			get{ return _pECreateTime; }
			set{ _pECreateTime = value; }
		}
		
		public virtual string PECreateUser
		{
			get{ return _pECreateUser; }
			set
			{
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PECreateUser", value, value.ToString());
				_pECreateUser = value;
			}
		}
		
		public virtual string PEDelete
		{
			get{ return _pEDelete; }
			set
			{
				// PEDelete allows at most 6 characters, and the class does not restrict which
				// short strings are used.
				if( null != value && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for PEDelete", value, value.ToString());
				_pEDelete = value;
			}
		}
		
		public virtual string PERemark
		{
			get{ return _pERemark; }
			set
			{
				// Remark allows up to 600 characters; 601 throws.
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for PERemark", value, value.ToString());
				_pERemark = value;
			}
		}
	}
}
