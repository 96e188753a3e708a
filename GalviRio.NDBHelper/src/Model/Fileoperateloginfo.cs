/*
 * Holds one log record made of a project number, job code, file name, type, an address string, a
 * record date, a record number, an operation type and a remark. Each value is in a protected field
 * behind a public virtual property. The constructor copies every value except Id directly into the
 * fields. The string setters throw ArgumentOutOfRangeException for non-null values longer than
 * their limits.
 */
using System;
using NHibernate;
using NHibernate.Type;
 
namespace GalviRio.NDBHelper.Model
{
	public class Fileoperateloginfo
	{
		protected int _id;
		protected string _iOLProjectNo;
		protected string _iOLJobCode;
		protected string _iOLFileName;
		protected string _iOLType;
		protected string _iOLMacIP;
		protected DateTime _iOLRecDate;
		protected string _iOLRecNo;
		protected string _iOLOperType;
		protected string _iOLRemark;
        
		public Fileoperateloginfo() { }
       
        /// <summary>
        /// Assigns fields without the setters' length checks and does not stamp IOLRecDate, so the
        /// caller must supply the time.
        /// </summary>
        public Fileoperateloginfo(string iOLProjectNo, string iOLJobCode, string iOLFileName, string iOLType, string iOLMacIP, DateTime iOLRecDate, string iOLRecNo, string iOLOperType, string iOLRemark)
		{
			this._iOLProjectNo = iOLProjectNo;
			this._iOLJobCode = iOLJobCode;
			this._iOLFileName = iOLFileName;
			this._iOLType = iOLType;
			this._iOLMacIP = iOLMacIP;
			this._iOLRecDate = iOLRecDate;
			this._iOLRecNo = iOLRecNo;
			this._iOLOperType = iOLOperType;
			this._iOLRemark = iOLRemark;
		}
		
		public virtual int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		
		public virtual string IOLProjectNo
		{
			get{ return _iOLProjectNo; }
			set
			{
				// A 60-character ceiling, also used for IOLType and IOLMacIP; null passes.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for IOLProjectNo", value, value.ToString());
				_iOLProjectNo = value;
			}
		}
		
		public virtual string IOLJobCode
		{
			get{ return _iOLJobCode; }
			set
			{
				// Job code allows up to 120 characters.
				if( null != value && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for IOLJobCode", value, value.ToString());
				_iOLJobCode = value;
			}
		}
		
		public virtual string IOLFileName
		{
			get{ return _iOLFileName; }
			set
			{
				// File name allows up to 300 characters; 301 throws and the old value is kept.
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for IOLFileName", value, value.ToString());
				_iOLFileName = value;
			}
		}
		
		public virtual string IOLType
		{
			get{ return _iOLType; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for IOLType", value, value.ToString());
				_iOLType = value;
			}
		}
		
		public virtual string IOLMacIP
		{
			get{ return _iOLMacIP; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for IOLMacIP", value, value.ToString());
				_iOLMacIP = value;
			}
		}
		
		/// <summary>
		/// Stored as given; defaults to DateTime.MinValue if never assigned.
		/// </summary>
		public virtual DateTime IOLRecDate
		{
			get{ return _iOLRecDate; }
			set{ _iOLRecDate = value; }
		}
		
		public virtual string IOLRecNo
		{
			get{ return _iOLRecNo; }
			set
			{
				// Record number allows up to 45 characters.
				if( null != value && value.Length > 45)
					throw new ArgumentOutOfRangeException("Invalid value for IOLRecNo", value, value.ToString());
				_iOLRecNo = value;
			}
		}
		
		public virtual string IOLOperType
		{
			get{ return _iOLOperType; }
			set
			{
				// Operation type allows up to 30 characters.
				if( null != value && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for IOLOperType", value, value.ToString());
				_iOLOperType = value;
			}
		}
		
		public virtual string IOLRemark
		{
			get{ return _iOLRemark; }
			set
			{
				// Remark allows up to 600 characters.
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for IOLRemark", value, value.ToString());
				_iOLRemark = value;
			}
		}
	}
}
