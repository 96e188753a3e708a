/*
 * Holds the values of one project record: an integer Id, seven strings, a date-time, two decimal
 * positions and an integer flag. The full constructor assigns all arguments except Id directly.
 * The seven string setters each enforce a maximum length and throw ArgumentOutOfRangeException
 * without storing when it is exceeded. The date-time, decimal and int setters accept any value.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'pathwayprojectinfo'.
	/// </summary>
	public class Pathwayprojectinfo
	{
		#region Protected Variables
		/// <summary>
		/// Not among the constructor parameters, so it stays 0 until set.
		/// </summary>
		protected int _id;
		protected string _pBName;
		protected string _pBProjectNo;
		protected string _pBRailNo;
		protected string _pBRailWay;
		protected string _pBWorkDirect;
		protected string _pBMeasureMode;
		protected string _pBPrismPosition;
		/// <summary>
		/// Defaults to DateTime.MinValue when the parameterless constructor is used and nothing
		/// assigns it.
		/// </summary>
		protected DateTime _pBDateTime;
		/// <summary>
		/// Start and end are stored independently, and nothing checks that PBStartDK is less than
		/// or equal to PBEndDK.
		/// </summary>
		protected decimal _pBStartDK;
		protected decimal _pBEndDK;
		/// <summary>
		/// An int rather than a bool, so any integer is stored as given, not only 0 or 1.
		/// </summary>
		protected int _pBIsNeedEvaluate;
		#endregion

		#region Constructors
		public Pathwayprojectinfo()
		{
		}

		/// <summary>
		/// The first seven parameters are all strings, so swapping two of them, such as pBRailNo
		/// and pBRailWay, compiles silently. None of them is length-checked here.
		/// </summary>
		public Pathwayprojectinfo(	string pBName,
			string pBProjectNo,
			string pBRailNo,
			string pBRailWay,
			string pBWorkDirect,
			string pBMeasureMode,
			string pBPrismPosition,
			DateTime pBDateTime,
			decimal pBStartDK,
			decimal pBEndDK,
			int pBIsNeedEvaluate)
		{
			_pBName = pBName;
			_pBProjectNo = pBProjectNo;
			_pBRailNo = pBRailNo;
			_pBRailWay = pBRailWay;
			_pBWorkDirect = pBWorkDirect;
			_pBMeasureMode = pBMeasureMode;
			_pBPrismPosition = pBPrismPosition;
			_pBDateTime = pBDateTime;
			_pBStartDK = pBStartDK;
			_pBEndDK = pBEndDK;
			_pBIsNeedEvaluate = pBIsNeedEvaluate;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual string PBName
		{
			get { return _pBName;}
			set 
			{ 
				// PBName and PBProjectNo both allow 300 characters, the largest limit in this
				// class.
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for PBName", value, value.ToString());
				
				_pBName = value;
			}
		}
		public virtual string PBProjectNo
		{
			get { return _pBProjectNo;}
			set 
			{ 
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for PBProjectNo", value, value.ToString());
				
				_pBProjectNo = value;
			}
		}
		public virtual string PBRailNo
		{
			get { return _pBRailNo;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBRailNo", value, value.ToString());
				
				_pBRailNo = value;
			}
		}
		public virtual string PBRailWay
		{
			get { return _pBRailWay;}
			set 
			{ 
				// PBRailWay allows 120 characters. PBRailNo, PBWorkDirect, PBMeasureMode and
				// PBPrismPosition allow 60.
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for PBRailWay", value, value.ToString());
				
				_pBRailWay = value;
			}
		}
		public virtual string PBWorkDirect
		{
			get { return _pBWorkDirect;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBWorkDirect", value, value.ToString());
				
				_pBWorkDirect = value;
			}
		}
		public virtual string PBMeasureMode
		{
			get { return _pBMeasureMode;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBMeasureMode", value, value.ToString());
				
				_pBMeasureMode = value;
			}
		}
		public virtual string PBPrismPosition
		{
			get { return _pBPrismPosition;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBPrismPosition", value, value.ToString());
				
				_pBPrismPosition = value;
			}
		}
		public virtual DateTime PBDateTime
		{
			get { return _pBDateTime;}
			set { _pBDateTime = value; }
		}
		public virtual decimal PBStartDK
		{
			get { return _pBStartDK;}
			set { _pBStartDK = value; }
		}
		public virtual decimal PBEndDK
		{
			get { return _pBEndDK;}
			set { _pBEndDK = value; }
		}
		public virtual int PBIsNeedEvaluate
		{
			get { return _pBIsNeedEvaluate;}
			set { _pBIsNeedEvaluate = value; }
		}
		#endregion
	}
}
