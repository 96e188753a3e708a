/*
 * Holds one record keyed by a project number, with two decimal values, two short text codes, a
 * decimal error value and a text precision value, each in a protected field behind a public
 * virtual property. The constructor copies all values except Id directly into the fields. Only the
 * string setters check anything, throwing ArgumentOutOfRangeException for non-null values over
 * their limits.
 */
using System;
using NHibernate;
using NHibernate.Type;
 
namespace GalviRio.NDBHelper.Model
{
	public class Freenetadjustref
	{
		protected int _id;
		protected string _fARProjectNo;
		protected decimal _fARFreeDirV;
		protected decimal _fARFreeDisV;
		protected string _fARWeight;
		protected string _fARWeigEquation;
		protected decimal _fARIteratorError;
		protected string _fARRelaPrecision;
        
		public Freenetadjustref() { }
       
        /// <summary>
        /// Skips the setters, so the 6- and 30-character limits are not enforced on these
        /// arguments; Id stays 0.
        /// </summary>
        public Freenetadjustref(string fARProjectNo, decimal fARFreeDirV, decimal fARFreeDisV, string fARWeight, string fARWeigEquation, decimal fARIteratorError, string fARRelaPrecision)
		{
			this._fARProjectNo = fARProjectNo;
			this._fARFreeDirV = fARFreeDirV;
			this._fARFreeDisV = fARFreeDisV;
			this._fARWeight = fARWeight;
			this._fARWeigEquation = fARWeigEquation;
			this._fARIteratorError = fARIteratorError;
			this._fARRelaPrecision = fARRelaPrecision;
		}
		
		public virtual int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		
		public virtual string FARProjectNo
		{
			get{ return _fARProjectNo; }
			set
			{
				// Project number allows up to 60 characters.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FARProjectNo", value, value.ToString());
				_fARProjectNo = value;
			}
		}
		
		/// <summary>
		/// Both decimal values are stored with no sign or range check.
		/// </summary>
		public virtual decimal FARFreeDirV
		{
			get{ return _fARFreeDirV; }
			set{ _fARFreeDirV = value; }
		}
		
		public virtual decimal FARFreeDisV
		{
			get{ return _fARFreeDisV; }
			set{ _fARFreeDisV = value; }
		}
		
		public virtual string FARWeight
		{
			get{ return _fARWeight; }
			set
			{
				// FARWeight and FARWeigEquation each allow at most 6 characters; a 7-character
				// value throws.
				if( null != value && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for FARWeight", value, value.ToString());
				_fARWeight = value;
			}
		}
		
		public virtual string FARWeigEquation
		{
			get{ return _fARWeigEquation; }
			set
			{
				if( null != value && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for FARWeigEquation", value, value.ToString());
				_fARWeigEquation = value;
			}
		}
		
		/// <summary>
		/// FARIteratorError is a plain decimal; zero or negative values are accepted.
		/// </summary>
		public virtual decimal FARIteratorError
		{
			get{ return _fARIteratorError; }
			set{ _fARIteratorError = value; }
		}
		
		public virtual string FARRelaPrecision
		{
			get{ return _fARRelaPrecision; }
			set
			{
				// Precision text allows up to 30 characters.
				if( null != value && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for FARRelaPrecision", value, value.ToString());
				_fARRelaPrecision = value;
			}
		}
	}
}
