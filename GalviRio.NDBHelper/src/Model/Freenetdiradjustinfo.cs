/*
 * Holds one record made of a job code, start and end point names, four decimal values, a remark
 * and an integer quality value, each in a protected field behind a public virtual property. The
 * constructor copies every value except Id directly into the fields. The string setters throw
 * ArgumentOutOfRangeException for non-null values longer than their limits. The numbers are stored
 * without checks, and none is derived from another.
 */
using System;
using NHibernate;
using NHibernate.Type;
 
namespace GalviRio.NDBHelper.Model
{
	public class Freenetdiradjustinfo
	{
		protected int _id;
		protected string _fRAJobCode;
		protected string _fRAStartPoint;
		protected string _fRAEndPoint;
		protected decimal _fRAObsVal;
		protected decimal _fRACorrection;
		protected decimal _fRAAdjustVal;
		protected decimal _fRAMidError;
		protected string _fRARemark;
		protected int _fRAQuality;
        
		public Freenetdiradjustinfo() { }
       
        /// <summary>
        /// Assigns fields directly, so an over-long job code or remark passed here is stored
        /// without the setters' checks; Id stays 0.
        /// </summary>
        public Freenetdiradjustinfo(string fRAJobCode, string fRAStartPoint, string fRAEndPoint, decimal fRAObsVal, decimal fRACorrection, decimal fRAAdjustVal, decimal fRAMidError, string fRARemark, int fRAQuality)
		{
			this._fRAJobCode = fRAJobCode;
			this._fRAStartPoint = fRAStartPoint;
			this._fRAEndPoint = fRAEndPoint;
			this._fRAObsVal = fRAObsVal;
			this._fRACorrection = fRACorrection;
			this._fRAAdjustVal = fRAAdjustVal;
			this._fRAMidError = fRAMidError;
			this._fRARemark = fRARemark;
			this._fRAQuality = fRAQuality;
		}
		
		public virtual int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		
		public virtual string FRAJobCode
		{
			get{ return _fRAJobCode; }
			set
			{
				// Job code and both point names share the 60-character limit; 61 throws before the
				// field changes.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FRAJobCode", value, value.ToString());
				_fRAJobCode = value;
			}
		}
		
		public virtual string FRAStartPoint
		{
			get{ return _fRAStartPoint; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FRAStartPoint", value, value.ToString());
				_fRAStartPoint = value;
			}
		}
		
		public virtual string FRAEndPoint
		{
			get{ return _fRAEndPoint; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FRAEndPoint", value, value.ToString());
				_fRAEndPoint = value;
			}
		}
		
		/// <summary>
		/// FRAObsVal, FRACorrection, FRAAdjustVal and FRAMidError are stored independently; this
		/// class computes none of them from the others, so callers must keep them consistent.
		/// </summary>
		public virtual decimal FRAObsVal
		{
			get{ return _fRAObsVal; }
			set{ _fRAObsVal = value; }
		}
		
		public virtual decimal FRACorrection
		{
			get{ return _fRACorrection; }
			set{ _fRACorrection = value; }
		}
		
		public virtual decimal FRAAdjustVal
		{
			get{ return _fRAAdjustVal; }
			set{ _fRAAdjustVal = value; }
		}
		
		public virtual decimal FRAMidError
		{
			get{ return _fRAMidError; }
			set{ _fRAMidError = value; }
		}
		
		public virtual string FRARemark
		{
			get{ return _fRARemark; }
			set
			{
				// Remark allows up to 600 characters.
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for FRARemark", value, value.ToString());
				_fRARemark = value;
			}
		}
		
		/// <summary>
		/// FRAQuality is an unchecked int; the class gives no meaning to its values.
		/// </summary>
		public virtual int FRAQuality
		{
			get{ return _fRAQuality; }
			set{ _fRAQuality = value; }
		}
	}
}
