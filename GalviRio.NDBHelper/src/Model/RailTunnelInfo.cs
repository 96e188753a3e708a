/*
 * Holds one record's values in protected fields behind virtual get/set properties. Each string
 * setter rejects a non-null value longer than its limit by throwing ArgumentOutOfRangeException.
 * The decimal setters store any value. The parameterized constructor assigns the fields directly,
 * so its arguments are not length-checked, and it leaves Id at 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// RailTunnelInfo实体类
	/// </summary>
	public class Railtunnelinfo
	{
		#region Variables
		/// <summary>
		/// No constructor assigns this, so it stays 0 until the Id property is set.
		/// </summary>
		protected int _id;

		protected string _rTNo;
		protected string _rTName;
		protected string _rTTunnelOrder;
		protected string _rTRailWayNo;
		protected string _rTFatherRailWayNo;
		protected string _rTTravelType;
		/// <summary>
		/// RTLength is stored on its own. Nothing derives it from RTStartDK and RTEndDK or checks
		/// it against their difference.
		/// </summary>
		protected decimal _rTLength;
		protected decimal _rTPL;
		protected decimal _rTPB;
		protected decimal _rTStartDK;
		protected decimal _rTEndDK;
		protected decimal _rTMidDK;
		protected string _rTRemark;
		protected string _rTDelete;
		#endregion


		#region Constructors

		/// <summary>
		/// 构造函数
		/// </summary> 
		public Railtunnelinfo()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Railtunnelinfo(string rTNo,string rTName,string rTTunnelOrder,string rTRailWayNo,string rTFatherRailWayNo,string rTTravelType,decimal rTLength,decimal rTPL,decimal rTPB,decimal rTStartDK,decimal rTEndDK,decimal rTMidDK,string rTRemark,string rTDelete)
		{
			// These direct assignments skip the setter limits. A 40-character rTNo is kept here,
			// but the RTNo setter would throw.
			this._rTNo=rTNo;
			this._rTName=rTName;
			this._rTTunnelOrder=rTTunnelOrder;
			this._rTRailWayNo=rTRailWayNo;
			this._rTFatherRailWayNo=rTFatherRailWayNo;
			this._rTTravelType=rTTravelType;
			this._rTLength=rTLength;
			this._rTPL=rTPL;
			this._rTPB=rTPB;
			this._rTStartDK=rTStartDK;
			this._rTEndDK=rTEndDK;
			this._rTMidDK=rTMidDK;
			this._rTRemark=rTRemark;
			this._rTDelete=rTDelete;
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
		
		public virtual string RTNo
		{
			get{ return _rTNo; }
			set
			{
				// The limit is inclusive: a 33-character value is stored and a 34-character one
				// throws. Null is accepted because the null test runs first.
				if (value!=null && value.Length>33)
				  throw new ArgumentOutOfRangeException("Invalid value for RTNo", value, value.ToString());

				_rTNo=value;
			}
		}

		public virtual string RTName
		{
			get{ return _rTName; }
			set
			{
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RTName", value, value.ToString());

				_rTName=value;
			}
		}

		public virtual string RTTunnelOrder
		{
			get{ return _rTTunnelOrder; }
			set
			{
				// RTTunnelOrder is held as a string of at most 30 characters, and its format is
				// not checked.
				if (value!=null && value.Length>30)
				  throw new ArgumentOutOfRangeException("Invalid value for RTTunnelOrder", value, value.ToString());

				_rTTunnelOrder=value;
			}
		}

		public virtual string RTRailWayNo
		{
			get{ return _rTRailWayNo; }
			set
			{
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for RTRailWayNo", value, value.ToString());

				_rTRailWayNo=value;
			}
		}

		public virtual string RTFatherRailWayNo
		{
			get{ return _rTFatherRailWayNo; }
			set
			{
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for RTFatherRailWayNo", value, value.ToString());

				_rTFatherRailWayNo=value;
			}
		}

		public virtual string RTTravelType
		{
			get{ return _rTTravelType; }
			set
			{
				if (value!=null && value.Length>60)
				  throw new ArgumentOutOfRangeException("Invalid value for RTTravelType", value, value.ToString());

				_rTTravelType=value;
			}
		}

		public virtual decimal RTLength
		{
			get{ return _rTLength; }
			set{ _rTLength=value; }
		}

		public virtual decimal RTPL
		{
			get{ return _rTPL; }
			set{ _rTPL=value; }
		}

		public virtual decimal RTPB
		{
			get{ return _rTPB; }
			set{ _rTPB=value; }
		}

		public virtual decimal RTStartDK
		{
			get{ return _rTStartDK; }
			set{ _rTStartDK=value; }
		}

		public virtual decimal RTEndDK
		{
			get{ return _rTEndDK; }
			set{ _rTEndDK=value; }
		}

		public virtual decimal RTMidDK
		{
			get{ return _rTMidDK; }
			set{ _rTMidDK=value; }
		}

		public virtual string RTRemark
		{
			get{ return _rTRemark; }
			set
			{
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for RTRemark", value, value.ToString());

				_rTRemark=value;
			}
		}

		public virtual string RTDelete
		{
			get{ return _rTDelete; }
			set
			{
				// RTDelete allows at most 6 characters.
				if (value!=null && value.Length>6)
				  throw new ArgumentOutOfRangeException("Invalid value for RTDelete", value, value.ToString());

				_rTDelete=value;
			}
		}
		#endregion
	}
}
