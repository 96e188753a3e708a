/*
 * Holds one record's values in protected fields behind virtual get/set properties, and does
 * nothing beyond storing them. String setters throw ArgumentOutOfRangeException for a non-null
 * value longer than that property's limit. Null and shorter values, including the empty string,
 * are stored. Decimal and DateTime setters store any value. The parameterized constructor writes
 * the fields directly, so its arguments skip those length checks, and it leaves Id unset. An
 * instance made with the parameterless constructor starts with null strings, zero decimals and
 * DateTime.MinValue dates until its properties are assigned.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// RailLevelBasePointInfo实体类
	/// </summary>
	public class Raillevelbasepointinfo
	{
		#region Variables
		/// <summary>
		/// Neither constructor sets this, so it stays 0 until the Id property is assigned.
		/// </summary>
		protected int _id;

		/// <summary>
		/// The backing fields are protected, so a derived type can write them without going through
		/// the length checks in the setters.
		/// </summary>
		protected string _lBPName;
		protected string _lBPRailWayNo;
		protected string _lBPFatherRailWayNo;
		protected string _lBPTravelType;
		protected decimal _lBPDK;
		protected string _lBPGrade;
		protected string _lBPPostion;
		protected string _lBPRecord;
		protected string _lBPPhoto1;
		protected string _lBPPhoto2;
		protected string _lBPPhoto3;
		protected string _lBPState;
		protected decimal _lBPPL;
		protected decimal _lBPPB;
		/// <summary>
		/// A date that was never assigned holds DateTime.MinValue, which cannot be told apart from
		/// a minimum date stored on purpose.
		/// </summary>
		protected DateTime _lBPBulidDate;
		protected string _lBPBuildDepart;
		protected DateTime _lBPObservationDate;
		protected string _lBPRemark;
		protected string _lBPDelete;
		#endregion


		#region Constructors

		/// <summary>
		/// 构造函数
		/// </summary> 
		public Raillevelbasepointinfo()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Raillevelbasepointinfo(string lBPName,string lBPRailWayNo,string lBPFatherRailWayNo,string lBPTravelType,decimal lBPDK,string lBPGrade,string lBPPostion,string lBPRecord,string lBPPhoto1,string lBPPhoto2,string lBPPhoto3,string lBPState,decimal lBPPL,decimal lBPPB,DateTime lBPBulidDate,string lBPBuildDepart,DateTime lBPObservationDate,string lBPRemark,string lBPDelete)
		{
			// The fields are assigned directly rather than through the properties, so no limit is
			// enforced here. A 700-character lBPRemark is kept, while assigning it through the
			// LBPRemark setter would throw.
			this._lBPName=lBPName;
			this._lBPRailWayNo=lBPRailWayNo;
			this._lBPFatherRailWayNo=lBPFatherRailWayNo;
			this._lBPTravelType=lBPTravelType;
			this._lBPDK=lBPDK;
			this._lBPGrade=lBPGrade;
			this._lBPPostion=lBPPostion;
			this._lBPRecord=lBPRecord;
			this._lBPPhoto1=lBPPhoto1;
			this._lBPPhoto2=lBPPhoto2;
			this._lBPPhoto3=lBPPhoto3;
			this._lBPState=lBPState;
			this._lBPPL=lBPPL;
			this._lBPPB=lBPPB;
			this._lBPBulidDate=lBPBulidDate;
			this._lBPBuildDepart=lBPBuildDepart;
			this._lBPObservationDate=lBPObservationDate;
			this._lBPRemark=lBPRemark;
			this._lBPDelete=lBPDelete;
		}
		#endregion

		
		#region Public Properties
		/// <summary>
		/// ID
		/// </summary>
		public virtual int Id
		{
			get{ return _id; }
			set{ _id=value; }
		}
		
		public virtual string LBPName
		{
			get{ return _lBPName; }
			set
			{
				// The limit is inclusive: a 60-character value is stored and a 61-character one
				// throws. The null test comes first and short-circuits, so null is accepted and
				// Length is never read on it. In the thrown exception, the "Invalid value for …"
				// text becomes ParamName and the rejected string itself becomes Message.
				if (value!=null && value.Length>60)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPName", value, value.ToString());

				_lBPName=value;
			}
		}

		public virtual string LBPRailWayNo
		{
			get{ return _lBPRailWayNo; }
			set
			{
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPRailWayNo", value, value.ToString());

				_lBPRailWayNo=value;
			}
		}

		public virtual string LBPFatherRailWayNo
		{
			get{ return _lBPFatherRailWayNo; }
			set
			{
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPFatherRailWayNo", value, value.ToString());

				_lBPFatherRailWayNo=value;
			}
		}

		public virtual string LBPTravelType
		{
			get{ return _lBPTravelType; }
			set
			{
				if (value!=null && value.Length>60)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPTravelType", value, value.ToString());

				_lBPTravelType=value;
			}
		}

		/// <summary>
		/// Decimal properties have no range check, so zero and negative values are stored as given.
		/// </summary>
		public virtual decimal LBPDK
		{
			get{ return _lBPDK; }
			set{ _lBPDK=value; }
		}

		public virtual string LBPGrade
		{
			get{ return _lBPGrade; }
			set
			{
				if (value!=null && value.Length>60)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPGrade", value, value.ToString());

				_lBPGrade=value;
			}
		}

		public virtual string LBPPostion
		{
			get{ return _lBPPostion; }
			set
			{
				// The position, record, the three photo strings and the remark share the largest
				// limit of 600 characters.
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPPostion", value, value.ToString());

				_lBPPostion=value;
			}
		}

		public virtual string LBPRecord
		{
			get{ return _lBPRecord; }
			set
			{
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPRecord", value, value.ToString());

				_lBPRecord=value;
			}
		}

		public virtual string LBPPhoto1
		{
			get{ return _lBPPhoto1; }
			set
			{
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPPhoto1", value, value.ToString());

				_lBPPhoto1=value;
			}
		}

		public virtual string LBPPhoto2
		{
			get{ return _lBPPhoto2; }
			set
			{
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPPhoto2", value, value.ToString());

				_lBPPhoto2=value;
			}
		}

		public virtual string LBPPhoto3
		{
			get{ return _lBPPhoto3; }
			set
			{
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPPhoto3", value, value.ToString());

				_lBPPhoto3=value;
			}
		}

		public virtual string LBPState
		{
			get{ return _lBPState; }
			set
			{
				// LBPState allows at most 30 characters.
				if (value!=null && value.Length>30)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPState", value, value.ToString());

				_lBPState=value;
			}
		}

		public virtual decimal LBPPL
		{
			get{ return _lBPPL; }
			set{ _lBPPL=value; }
		}

		public virtual decimal LBPPB
		{
			get{ return _lBPPB; }
			set{ _lBPPB=value; }
		}

		public virtual DateTime LBPBulidDate
		{
			get{ return _lBPBulidDate; }
			set{ _lBPBulidDate=value; }
		}

		public virtual string LBPBuildDepart
		{
			get{ return _lBPBuildDepart; }
			set
			{
				// LBPBuildDepart allows at most 150 characters.
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPBuildDepart", value, value.ToString());

				_lBPBuildDepart=value;
			}
		}

		public virtual DateTime LBPObservationDate
		{
			get{ return _lBPObservationDate; }
			set{ _lBPObservationDate=value; }
		}

		public virtual string LBPRemark
		{
			get{ return _lBPRemark; }
			set
			{
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPRemark", value, value.ToString());

				_lBPRemark=value;
			}
		}

		public virtual string LBPDelete
		{
			get{ return _lBPDelete; }
			set
			{
				// LBPDelete allows at most 6 characters, the shortest limit in this class.
				if (value!=null && value.Length>6)
				  throw new ArgumentOutOfRangeException("Invalid value for LBPDelete", value, value.ToString());

				_lBPDelete=value;
			}
		}
		#endregion
	}
}
