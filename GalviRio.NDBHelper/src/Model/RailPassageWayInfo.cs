/*
 * Holds one record's values in protected fields behind virtual get/set properties, and has no
 * other behaviour. Each string setter accepts null or a value up to its own character limit and
 * throws ArgumentOutOfRangeException above that limit. The decimal setters accept any value. The
 * parameterized constructor assigns the fields directly, so it applies none of those limits and
 * never sets Id. With the parameterless constructor, strings start null and decimals start at
 * zero.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// RailPassageWayInfo实体类
	/// </summary>
	public class Railpassagewayinfo
	{
		#region Variables
		/// <summary>
		/// Neither constructor assigns this, so it stays 0 until Id is set.
		/// </summary>
		protected int _id;

		protected string _rPWNo;
		protected string _rPWPassWayOrder;
		protected string _rPWName;
		protected string _rPWLeftOrRight;
		protected string _rPWRailWayNo;
		protected string _rPWFatherRailWayNo;
		protected string _rPWTravelType;
		protected decimal _rPWPL;
		protected decimal _rPWPB;
		protected decimal _rPWDK;
		protected string _rPWStructName;
		protected string _rPWNum;
		protected string _rPWType;
		protected string _rPWRemark;
		protected string _rPWDelete;
		protected string _rPWState;
		#endregion


		#region Constructors

		/// <summary>
		/// 构造函数
		/// </summary> 
		public Railpassagewayinfo()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Railpassagewayinfo(string rPWNo,string rPWPassWayOrder,string rPWName,string rPWLeftOrRight,string rPWRailWayNo,string rPWFatherRailWayNo,string rPWTravelType,decimal rPWPL,decimal rPWPB,decimal rPWDK,string rPWStructName,string rPWNum,string rPWType,string rPWRemark,string rPWDelete,string rPWState)
		{
			// Direct field writes bypass the setters. A 40-character rPWNo is kept here, although
			// the RPWNo setter would reject anything over 33.
			this._rPWNo=rPWNo;
			this._rPWPassWayOrder=rPWPassWayOrder;
			this._rPWName=rPWName;
			this._rPWLeftOrRight=rPWLeftOrRight;
			this._rPWRailWayNo=rPWRailWayNo;
			this._rPWFatherRailWayNo=rPWFatherRailWayNo;
			this._rPWTravelType=rPWTravelType;
			this._rPWPL=rPWPL;
			this._rPWPB=rPWPB;
			this._rPWDK=rPWDK;
			this._rPWStructName=rPWStructName;
			this._rPWNum=rPWNum;
			this._rPWType=rPWType;
			this._rPWRemark=rPWRemark;
			this._rPWDelete=rPWDelete;
			this._rPWState=rPWState;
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
		
		public virtual string RPWNo
		{
			get{ return _rPWNo; }
			set
			{
				// The limit is inclusive: 33 characters are stored and 34 throw. The null test
				// short-circuits, so null is accepted. The exception carries the "Invalid value"
				// text as ParamName and the rejected string as Message.
				if (value!=null && value.Length>33)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWNo", value, value.ToString());

				_rPWNo=value;
			}
		}

		public virtual string RPWPassWayOrder
		{
			get{ return _rPWPassWayOrder; }
			set
			{
				// RPWPassWayOrder is a string limited to 90 characters, and its content is not
				// checked for any format.
				if (value!=null && value.Length>90)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWPassWayOrder", value, value.ToString());

				_rPWPassWayOrder=value;
			}
		}

		public virtual string RPWName
		{
			get{ return _rPWName; }
			set
			{
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWName", value, value.ToString());

				_rPWName=value;
			}
		}

		public virtual string RPWLeftOrRight
		{
			get{ return _rPWLeftOrRight; }
			set
			{
				if (value!=null && value.Length>30)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWLeftOrRight", value, value.ToString());

				_rPWLeftOrRight=value;
			}
		}

		public virtual string RPWRailWayNo
		{
			get{ return _rPWRailWayNo; }
			set
			{
				// The railway number and the father railway number each allow 15 characters, the
				// same limit the other record classes in this folder use for these fields.
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWRailWayNo", value, value.ToString());

				_rPWRailWayNo=value;
			}
		}

		public virtual string RPWFatherRailWayNo
		{
			get{ return _rPWFatherRailWayNo; }
			set
			{
				if (value!=null && value.Length>15)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWFatherRailWayNo", value, value.ToString());

				_rPWFatherRailWayNo=value;
			}
		}

		public virtual string RPWTravelType
		{
			get{ return _rPWTravelType; }
			set
			{
				if (value!=null && value.Length>60)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWTravelType", value, value.ToString());

				_rPWTravelType=value;
			}
		}

		/// <summary>
		/// RPWPL, RPWPB and RPWDK are stored without any range check.
		/// </summary>
		public virtual decimal RPWPL
		{
			get{ return _rPWPL; }
			set{ _rPWPL=value; }
		}

		public virtual decimal RPWPB
		{
			get{ return _rPWPB; }
			set{ _rPWPB=value; }
		}

		public virtual decimal RPWDK
		{
			get{ return _rPWDK; }
			set{ _rPWDK=value; }
		}

		public virtual string RPWStructName
		{
			get{ return _rPWStructName; }
			set
			{
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWStructName", value, value.ToString());

				_rPWStructName=value;
			}
		}

		public virtual string RPWNum
		{
			get{ return _rPWNum; }
			set
			{
				if (value!=null && value.Length>60)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWNum", value, value.ToString());

				_rPWNum=value;
			}
		}

		public virtual string RPWType
		{
			get{ return _rPWType; }
			set
			{
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWType", value, value.ToString());

				_rPWType=value;
			}
		}

		public virtual string RPWRemark
		{
			get{ return _rPWRemark; }
			set
			{
				if (value!=null && value.Length>600)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWRemark", value, value.ToString());

				_rPWRemark=value;
			}
		}

		public virtual string RPWDelete
		{
			get{ return _rPWDelete; }
			set
			{
				// RPWDelete allows at most 6 characters.
				if (value!=null && value.Length>6)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWDelete", value, value.ToString());

				_rPWDelete=value;
			}
		}

		public virtual string RPWState
		{
			get{ return _rPWState; }
			set
			{
				// RPWState allows 150 characters here, while LBPState in the level base point
				// class allows only 30.
				if (value!=null && value.Length>150)
				  throw new ArgumentOutOfRangeException("Invalid value for RPWState", value, value.ToString());

				_rPWState=value;
			}
		}
		#endregion
	}
}
