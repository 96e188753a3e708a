/*
 * Holds one record's values in protected fields behind virtual get/set properties. String setters
 * throw ArgumentOutOfRangeException when a non-null value exceeds the property's character limit,
 * and accept null or anything up to that limit. The decimal setters, including the three DK
 * positions, store values without checks. The parameterized constructor writes the fields
 * directly, skipping the limits, and does not set Id.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// RailStationInfo实体类
	/// </summary>
	public class Railstationinfo
	{
		#region Variables
		/// <summary>
		/// Neither constructor sets this, so it remains 0 until Id is assigned.
		/// </summary>
		protected int _id;

		protected string _rSNo;
		protected string _rSName;
		protected string _rSRailWayNo;
		protected string _rSFatherRailWayNo;
		protected string _rSStationLKJNo;
		protected string _rSTravelType;
		/// <summary>
		/// The start, end and mid DK values are stored independently. Nothing computes the mid
		/// value or checks that start is at most end or that mid lies between them.
		/// </summary>
		protected decimal _rSStartDK;
		protected decimal _rSEndDK;
		protected decimal _rSMidDK;
		protected decimal _rSPL;
		protected decimal _rSPB;
		protected string _rSPinYinCode;
		protected string _rSRailWayTrack;
		protected string _rSRemark;
		protected string _rSDelete;
		#endregion


		#region Constructors

		/// <summary>
		/// 构造函数
		/// </summary> 
		public Railstationinfo()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Railstationinfo(string rSNo,string rSName,string rSRailWayNo,string rSFatherRailWayNo,string rSStationLKJNo,string rSTravelType,decimal rSStartDK,decimal rSEndDK,decimal rSMidDK,decimal rSPL,decimal rSPB,string rSPinYinCode,string rSRailWayTrack,string rSRemark,string rSDelete)
		{
			// Assigning fields instead of properties means an over-long argument is kept. For
			// example, a 40-character rSNo is stored, although the RSNo setter would throw.
			this._rSNo=rSNo;
			this._rSName=rSName;
			this._rSRailWayNo=rSRailWayNo;
			this._rSFatherRailWayNo=rSFatherRailWayNo;
			this._rSStationLKJNo=rSStationLKJNo;
			this._rSTravelType=rSTravelType;
			this._rSStartDK=rSStartDK;
			this._rSEndDK=rSEndDK;
			this._rSMidDK=rSMidDK;
			this._rSPL=rSPL;
			this._rSPB=rSPB;
			this._rSPinYinCode=rSPinYinCode;
			this._rSRailWayTrack=rSRailWayTrack;
			this._rSRemark=rSRemark;
			this._rSDelete=rSDelete;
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
		
		public virtual string RSNo
		{
			get{ return _rSNo; }
			set
			{
				// The limit is inclusive: 33 characters pass and 34 throw. Null passes because the
				// check short-circuits.
				if (value!=null && value.Length>33)
				  throw new ArgumentOutOfRangeException("Invalid value for RSNo", value, value.ToString());

				_rSNo=value;
			}
		}

		public virtual string RSName
		{
			get{ return _rSName; }
			set
			{
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RSName", value, value.ToString());

				_rSName=value;
			}
		}

		public virtual string RSRailWayNo
		{
			get{ return _rSRailWayNo; }
			set
			{
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for RSRailWayNo", value, value.ToString());

				_rSRailWayNo=value;
			}
		}

		public virtual string RSFatherRailWayNo
		{
			get{ return _rSFatherRailWayNo; }
			set
			{
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for RSFatherRailWayNo", value, value.ToString());

				_rSFatherRailWayNo=value;
			}
		}

		public virtual string RSStationLKJNo
		{
			get{ return _rSStationLKJNo; }
			set
			{
				// RSStationLKJNo allows at most 27 characters.
				if (value!=null && value.Length>27)
				  throw new ArgumentOutOfRangeException("Invalid value for RSStationLKJNo", value, value.ToString());

				_rSStationLKJNo=value;
			}
		}

		public virtual string RSTravelType
		{
			get{ return _rSTravelType; }
			set
			{
				if (value!=null && value.Length>60)
				  throw new ArgumentOutOfRangeException("Invalid value for RSTravelType", value, value.ToString());

				_rSTravelType=value;
			}
		}

		public virtual decimal RSStartDK
		{
			get{ return _rSStartDK; }
			set{ _rSStartDK=value; }
		}

		public virtual decimal RSEndDK
		{
			get{ return _rSEndDK; }
			set{ _rSEndDK=value; }
		}

		public virtual decimal RSMidDK
		{
			get{ return _rSMidDK; }
			set{ _rSMidDK=value; }
		}

		public virtual decimal RSPL
		{
			get{ return _rSPL; }
			set{ _rSPL=value; }
		}

		public virtual decimal RSPB
		{
			get{ return _rSPB; }
			set{ _rSPB=value; }
		}

		public virtual string RSPinYinCode
		{
			get{ return _rSPinYinCode; }
			set
			{
				// The pinyin code and the railway track strings each allow 150 characters.
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RSPinYinCode", value, value.ToString());

				_rSPinYinCode=value;
			}
		}

		public virtual string RSRailWayTrack
		{
			get{ return _rSRailWayTrack; }
			set
			{
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RSRailWayTrack", value, value.ToString());

				_rSRailWayTrack=value;
			}
		}

		public virtual string RSRemark
		{
			get{ return _rSRemark; }
			set
			{
				// RSRemark allows up to 600 characters.
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for RSRemark", value, value.ToString());

				_rSRemark=value;
			}
		}

		public virtual string RSDelete
		{
			get{ return _rSDelete; }
			set
			{
				// RSDelete allows at most 6 characters.
				if (value!=null && value.Length>6)
				  throw new ArgumentOutOfRangeException("Invalid value for RSDelete", value, value.ToString());

				_rSDelete=value;
			}
		}
		#endregion
	}
}
