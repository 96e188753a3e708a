/*
 * Holds the values of one retest record: an integer Id, a count, a decimal start and end, a name,
 * an update time, a project number and a remark. The constructor writes all fields except Id
 * directly. The three string setters throw ArgumentOutOfRangeException when their limit of 60, 120
 * or 600 characters is exceeded, and they keep the old value.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'pathwayretestinfo'.
	/// </summary>
	public class Pathwayretestinfo
	{
		#region Protected Variables
		protected int _id;
		/// <summary>
		/// Any int is accepted, including 0 and negatives.
		/// </summary>
		protected int _rTSNum;
		/// <summary>
		/// Start and end are not compared, so a start greater than the end is stored unchanged.
		/// </summary>
		protected decimal _rTSStartDk;
		protected decimal _rTSEndDk;
		protected string _rTSMan;
		protected DateTime _rTSUpDateTime;
		protected string _rTSProjectNo;
		protected string _rTSRemark;
		#endregion

		#region Constructors
		public Pathwayretestinfo()
		{
		}

		/// <summary>
		/// Skips the length checks. The two consecutive decimals rTSStartDk and rTSEndDk can be
		/// swapped without a compile error.
		/// </summary>
		public Pathwayretestinfo(	int rTSNum,
			decimal rTSStartDk,
			decimal rTSEndDk,
			string rTSMan,
			DateTime rTSUpDateTime,
			string rTSProjectNo,
			string rTSRemark)
		{
			_rTSNum = rTSNum;
			_rTSStartDk = rTSStartDk;
			_rTSEndDk = rTSEndDk;
			_rTSMan = rTSMan;
			_rTSUpDateTime = rTSUpDateTime;
			_rTSProjectNo = rTSProjectNo;
			_rTSRemark = rTSRemark;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual int RTSNum
		{
			get { return _rTSNum;}
			set { _rTSNum = value; }
		}
		public virtual decimal RTSStartDk
		{
			get { return _rTSStartDk;}
			set { _rTSStartDk = value; }
		}
		public virtual decimal RTSEndDk
		{
			get { return _rTSEndDk;}
			set { _rTSEndDk = value; }
		}
		public virtual string RTSMan
		{
			get { return _rTSMan;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for RTSMan", value, value.ToString());
				
				_rTSMan = value;
			}
		}
		public virtual DateTime RTSUpDateTime
		{
			get { return _rTSUpDateTime;}
			set { _rTSUpDateTime = value; }
		}
		public virtual string RTSProjectNo
		{
			get { return _rTSProjectNo;}
			set 
			{ 
				// A 120-character limit, stricter than PBProjectNo's 300 in Pathwayprojectinfo.
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for RTSProjectNo", value, value.ToString());
				
				_rTSProjectNo = value;
			}
		}
		public virtual string RTSRemark
		{
			get { return _rTSRemark;}
			set 
			{ 
				// The largest limit in this class: 600 characters are stored and 601 throw.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for RTSRemark", value, value.ToString());
				
				_rTSRemark = value;
			}
		}
		#endregion
	}
}
