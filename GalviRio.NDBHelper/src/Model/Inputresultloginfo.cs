/*
 * A mutable record of six values plus an integer Id: the full constructor fills the six, and the
 * virtual properties read and change them. The four string properties throw
 * ArgumentOutOfRangeException when a non-null value exceeds its limit of 45, 60, 60 or 600
 * characters; IRLRecCount and IRLObsDate accept any value.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Inputresultloginfo
	{
		#region Constructors
		
		public Inputresultloginfo()
		{			
		}

		/// <summary>
		/// Writes straight to the fields, so a project number longer than 45 characters is accepted
		/// here even though its setter would reject it.
		/// </summary>
		public Inputresultloginfo(
			string iRLProjectNo,
			string iRLJobCode,
			string iRLType,
			int iRLRecCount,
			DateTime iRLObsDate,
			string iRLRemark)
		{				
			this._iRLProjectNo = iRLProjectNo;
			this._iRLJobCode = iRLJobCode;
			this._iRLType = iRLType;
			this._iRLRecCount = iRLRecCount;
			this._iRLObsDate = iRLObsDate;
			this._iRLRemark = iRLRemark;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string IRLProjectNo
		{
			get { return _iRLProjectNo; }
			set
			{
				// The limit is inclusive: 45 characters are kept, while 46 throw and the previous
				// value stays.
				if( null != value && value.Length > 45)
					throw new ArgumentOutOfRangeException("Invalid value for IRLProjectNo", value, value.ToString());
				
				_iRLProjectNo = value;
			}
		}

		public virtual string IRLJobCode
		{
			get { return _iRLJobCode; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for IRLJobCode", value, value.ToString());
				
				_iRLJobCode = value;
			}
		}

		public virtual string IRLType
		{
			get { return _iRLType; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for IRLType", value, value.ToString());
				
				_iRLType = value;
			}
		}

		/// <summary>
		/// IRLRecCount may be negative or zero; nothing checks it.
		/// </summary>
		public virtual int IRLRecCount
		{
			get { return _iRLRecCount; }
			set { _iRLRecCount = value; }
		}

		public virtual DateTime IRLObsDate
		{
			get { return _iRLObsDate; }
			set { _iRLObsDate = value; }
		}

		public virtual string IRLRemark
		{
			get { return _iRLRemark; }
			set
			{
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for IRLRemark", value, value.ToString());
				
				_iRLRemark = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		protected int _id;
		protected string _iRLProjectNo;
		protected string _iRLJobCode;
		protected string _iRLType;
		protected int _iRLRecCount;
		protected DateTime _iRLObsDate;
		protected string _iRLRemark;
		
		#endregion
	}

}
