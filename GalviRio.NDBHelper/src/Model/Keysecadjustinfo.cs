/*
 * A mutable record of twelve values plus an integer Id, filled by the full constructor or property
 * by property through virtual setters. Eight string properties check length when set, with limits
 * from 12 to 765 characters; the DateTime, short and two decimal properties take any value. No
 * setter relates one field to another, so the start and end decimals may be stored in either
 * order.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Keysecadjustinfo
	{
		#region Constructors
		
		public Keysecadjustinfo()
		{			
		}

		/// <summary>
		/// Assigns all twelve arguments to the fields without running the setter checks, so for
		/// instance a 20-character ksaFrequency is stored even though the KsaFrequency setter
		/// throws above 12; Id stays 0.
		/// </summary>
		public Keysecadjustinfo(
			string ksaPrjoectName,
			string ksaKeysectionNo,
			string ksaContent,
			string ksaProjectNo,
			string ksaProjectType,
			string ksaProjectSubType,
			DateTime ksaDate,
			short ksaType,
			decimal ksaStartDK,
			decimal ksaEndDK,
			string ksaFrequency,
			string ksaRemark)
		{				
			this._ksaPrjoectName = ksaPrjoectName;
			this._ksaKeysectionNo = ksaKeysectionNo;
			this._ksaContent = ksaContent;
			this._ksaProjectNo = ksaProjectNo;
			this._ksaProjectType = ksaProjectType;
			this._ksaProjectSubType = ksaProjectSubType;
			this._ksaDate = ksaDate;
			this._ksaType = ksaType;
			this._ksaStartDK = ksaStartDK;
			this._ksaEndDK = ksaEndDK;
			this._ksaFrequency = ksaFrequency;
			this._ksaRemark = ksaRemark;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string KsaPrjoectName
		{
			get { return _ksaPrjoectName; }
			set
			{
				// The name and content fields allow 600 characters, but the remark allows 765: a
				// 700-character remark is accepted, while the same text as content throws.
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for KsaPrjoectName", value, value.ToString());
				
				_ksaPrjoectName = value;
			}
		}

		public virtual string KsaKeysectionNo
		{
			get { return _ksaKeysectionNo; }
			set
			{
				if( null != value && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for KsaKeysectionNo", value, value.ToString());
				
				_ksaKeysectionNo = value;
			}
		}

		public virtual string KsaContent
		{
			get { return _ksaContent; }
			set
			{
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for KsaContent", value, value.ToString());
				
				_ksaContent = value;
			}
		}

		public virtual string KsaProjectNo
		{
			get { return _ksaProjectNo; }
			set
			{
				if( null != value && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for KsaProjectNo", value, value.ToString());
				
				_ksaProjectNo = value;
			}
		}

		public virtual string KsaProjectType
		{
			get { return _ksaProjectType; }
			set
			{
				if( null != value && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for KsaProjectType", value, value.ToString());
				
				_ksaProjectType = value;
			}
		}

		public virtual string KsaProjectSubType
		{
			get { return _ksaProjectSubType; }
			set
			{
				if( null != value && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for KsaProjectSubType", value, value.ToString());
				
				_ksaProjectSubType = value;
			}
		}

		public virtual DateTime KsaDate
		{
			get { return _ksaDate; }
			set { _ksaDate = value; }
		}

		/// <summary>
		/// KsaType is a short, so an int value needs an explicit cast to fit -32768 to 32767 before
		/// assignment; no further range is checked.
		/// </summary>
		public virtual short KsaType
		{
			get { return _ksaType; }
			set { _ksaType = value; }
		}

		/// <summary>
		/// Both decimals default to 0 with the empty constructor and accept negative values.
		/// </summary>
		public virtual decimal KsaStartDK
		{
			get { return _ksaStartDK; }
			set { _ksaStartDK = value; }
		}

		public virtual decimal KsaEndDK
		{
			get { return _ksaEndDK; }
			set { _ksaEndDK = value; }
		}

		public virtual string KsaFrequency
		{
			get { return _ksaFrequency; }
			set
			{
				// This is the tightest limit in the class: 12 characters pass, and 13 throw and
				// leave the previous value.
				if( null != value && value.Length > 12)
					throw new ArgumentOutOfRangeException("Invalid value for KsaFrequency", value, value.ToString());
				
				_ksaFrequency = value;
			}
		}

		public virtual string KsaRemark
		{
			get { return _ksaRemark; }
			set
			{
				if( null != value && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for KsaRemark", value, value.ToString());
				
				_ksaRemark = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		/// <summary>
		/// The fields are protected, so a subclass can write them directly and bypass every length
		/// limit.
		/// </summary>
		protected int _id;
		protected string _ksaPrjoectName;
		protected string _ksaKeysectionNo;
		protected string _ksaContent;
		protected string _ksaProjectNo;
		protected string _ksaProjectType;
		protected string _ksaProjectSubType;
		protected DateTime _ksaDate;
		protected short _ksaType;
		protected decimal _ksaStartDK;
		protected decimal _ksaEndDK;
		protected string _ksaFrequency;
		protected string _ksaRemark;
		
		#endregion
	}

}
