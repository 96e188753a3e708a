/*
 * Holds the values of one rail record: an integer Id, three strings and a decimal length. The
 * constructor copies its four arguments directly, while each string setter rejects text longer
 * than 60 characters. The Id and decimal setters take any value.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'pathwayrailinfo'.
	/// </summary>
	public class Pathwayrailinfo
	{
		#region Protected Variables
		protected int _id;
		protected string _rWBName;
		protected string _rWBRailWayNo;
		protected string _rWBType;
		protected decimal _rWBLenth;
		#endregion

		#region Constructors
		public Pathwayrailinfo()
		{
		}

		/// <summary>
		/// Assigns the three strings without the 60-character checks the setters apply, so longer
		/// names are kept when they are passed here.
		/// </summary>
		public Pathwayrailinfo(	string rWBName,
			string rWBRailWayNo,
			string rWBType,
			decimal rWBLenth)
		{
			_rWBName = rWBName;
			_rWBRailWayNo = rWBRailWayNo;
			_rWBType = rWBType;
			_rWBLenth = rWBLenth;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual string RWBName
		{
			get { return _rWBName;}
			set 
			{ 
				// RWBName, RWBRailWayNo and RWBType all stop at 60: 60 characters are stored and
				// 61 throw.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for RWBName", value, value.ToString());
				
				_rWBName = value;
			}
		}
		public virtual string RWBRailWayNo
		{
			get { return _rWBRailWayNo;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for RWBRailWayNo", value, value.ToString());
				
				_rWBRailWayNo = value;
			}
		}
		public virtual string RWBType
		{
			get { return _rWBType;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for RWBType", value, value.ToString());
				
				_rWBType = value;
			}
		}
		/// <summary>
		/// Any decimal is stored, including zero and negative values. It defaults to 0.
		/// </summary>
		public virtual decimal RWBLenth
		{
			get { return _rWBLenth;}
			set { _rWBLenth = value; }
		}
		#endregion
	}
}
